using System.Linq;
using TorviLix;
using Xunit;

namespace TorviLix.Tests
{
    public class ClassRuleTests
    {
        [Theory]
        [InlineData(partClassId.pcdDuct, disciplineId.dl_ventilation)]
        [InlineData(partClassId.pcdManifold, disciplineId.dl_ventilation)]
        [InlineData(partClassId.pcpFlange, disciplineId.dl_piping)]
        [InlineData(partClassId.pcsSewerPoint, disciplineId.dl_sewerage)]
        [InlineData(partClassId.pcxFanCoilUnit, disciplineId.dl_ventilation | disciplineId.dl_piping)]
        [InlineData(partClassId.pcgasComponent, disciplineId.dl_piping)]
        [InlineData(partClassId.pceSwitchboard, disciplineId.dl_electrical)]
        [InlineData(partClassId.pctOthers, disciplineId.dl_tele_data)]
        [InlineData(partClassId.pcbaSubStation, disciplineId.dl_building_automation)]
        [InlineData(partClassId.pcrTrayUnion, disciplineId.dl_cable_route)]
        [InlineData(partClassId.pcRoot, disciplineId.dl_none)]
        [InlineData(partClassId.pcgOthers, disciplineId.dl_none)]
        [InlineData(partClassId.pcProvisionOfVoid, disciplineId.dl_none)]
        public void DisciplineFollowsClassRanges(partClassId pc, disciplineId expected)
        {
            Assert.Equal(expected, CProductSearch.disciplineOfPartClass(pc));
        }

        [Theory]
        [InlineData(searchCriteriaId.scFamilyHasAttribute, partClassId.pcrTraySegment, true)]
        [InlineData(searchCriteriaId.scProductCode, partClassId.pcvInstCodes, false)]
        [InlineData(searchCriteriaId.scUnknown, partClassId.pcdFan, false)]
        [InlineData(searchCriteriaId.scConnectionSize, partClassId.pcsPipe, true)]
        [InlineData(searchCriteriaId.scConnectionSize, partClassId.pceSocket, false)]
        [InlineData(searchCriteriaId.scAirLpA, partClassId.pcxCoolingBeam, true)]
        [InlineData(searchCriteriaId.scAirQv, partClassId.pcdDuct, false)]
        [InlineData(searchCriteriaId.scLiqDp, partClassId.pcpPump, true)]
        [InlineData(searchCriteriaId.scLiqQv, partClassId.pcpPipe, false)]
        [InlineData(searchCriteriaId.scIPclass, partClassId.pcbaProbe, true)]
        [InlineData(searchCriteriaId.scIPclass, partClassId.pcrTrayBend, false)]
        public void FilterAvailabilityFollowsClassGroups(searchCriteriaId criteria, partClassId pc, bool expected)
        {
            Assert.Equal(expected, CProductSearch.isFilterAvailableForClass(criteria, pc));
        }

        private static propertyId[] Ids(CPropertyItem[] props)
        {
            return props.Select(p => p.id).ToArray();
        }

        [Fact]
        public void SearchInfoLeavesOutPropertiesThatNoCriterionFilters()
        {
            using (CProductSearch search = new CProductSearch())
            {
                CProductSearchItem node = new CProductSearchItem();
                node.pc = partClassId.pceLuminaire;
                CPropertyItem[] product = null;
                CPropertyItem[] searched = null;
                Assert.True(search.getProductPropertiesInfo(ref node, ref product));
                Assert.True(search.getSearchPropertiesInfo(ref node, ref searched));

                propertyId[] electric = { propertyId.electricActivePower_W, propertyId.electricVoltage_V, propertyId.electricCurrent_A };
                propertyId[] general =
                {
                    propertyId.productCode, propertyId.productDescription, propertyId.manufacturerName,
                    propertyId.length_mm, propertyId.width_mm, propertyId.height_mm, propertyId.IPclass,
                };
                Assert.Equal(general.Concat(electric), Ids(product));
                Assert.Equal(general, Ids(searched));
            }
        }

        [Fact]
        public void AirDeviceSearchInfoMatchesProductInfo()
        {
            using (CProductSearch search = new CProductSearch())
            {
                CProductSearchItem node = new CProductSearchItem();
                node.pc = partClassId.pcdAirSupplyDevice;
                CPropertyItem[] product = null;
                CPropertyItem[] searched = null;
                Assert.True(search.getProductPropertiesInfo(ref node, ref product));
                Assert.True(search.getSearchPropertiesInfo(ref node, ref searched));

                propertyId[] ids = Ids(product);
                Assert.Equal(ids, Ids(searched));
                Assert.Equal(20, ids.Length);
                Assert.Contains(propertyId.ductConnectionNominalHeight_mm, ids);
                Assert.Contains(propertyId.soundAttenuationMin_8k, ids);
                Assert.DoesNotContain(propertyId.pipeConnectionNominalDiameter_mm, ids);
                Assert.DoesNotContain(propertyId.liqQvNom_ls, ids);
            }
        }

        [Fact]
        public void PropertyInfoOfNoNodeFailsAndSetsLastError()
        {
            using (CProductSearch search = new CProductSearch())
            {
                CProductSearchItem node = null;
                CPropertyItem[] props = new CPropertyItem[0];
                CPropertyItem[] before = props;
                Assert.False(search.getProductPropertiesInfo(ref node, ref props));
                Assert.Same(before, props);
                Assert.NotEqual(0, search.lastError());
                search.resetLastError();
                Assert.Equal(0, search.lastError());

                node = new CProductSearchItem();
                node.pc = partClassId.pcRoot;
                Assert.True(search.getSearchPropertiesInfo(ref node, ref props));
                Assert.Empty(props);
            }
        }
    }
}
