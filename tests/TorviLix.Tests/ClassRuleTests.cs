/*
 * Checks the class rules through CProductSearch: the discipline each class range maps to, which
 * criteria apply to sample classes, and how the product and search property lists of a node
 * differ, including the failure on a null node and the empty list of a class with no discipline.
 */
using System.Linq;
using TorviLix;
using Xunit;

namespace TorviLix.Tests
{
    public class ClassRuleTests
    {
        /// <summary>
        /// One class per rule of disciplineOfPartClass, including one with ventilation and piping
        /// together and one outside every range.
        /// </summary>
        [Theory]
        [InlineData(partClassId.pcdDuct, disciplineId.dl_ventilation)]
        [InlineData(partClassId.pcpFlange, disciplineId.dl_piping)]
        [InlineData(partClassId.pcsSewerPoint, disciplineId.dl_sewerage)]
        [InlineData(partClassId.pcxFanCoilUnit, disciplineId.dl_ventilation | disciplineId.dl_piping)]
        [InlineData(partClassId.pcgasComponent, disciplineId.dl_piping)]
        [InlineData(partClassId.pceSwitchboard, disciplineId.dl_electrical)]
        [InlineData(partClassId.pctOthers, disciplineId.dl_tele_data)]
        [InlineData(partClassId.pcbaSubStation, disciplineId.dl_building_automation)]
        [InlineData(partClassId.pcrTrayUnion, disciplineId.dl_cable_route)]
        [InlineData(partClassId.pcgOthers, disciplineId.dl_none)]
        public void DisciplineFollowsClassRanges(partClassId pc, disciplineId expected)
        {
            Assert.Equal(expected, CProductSearch.disciplineOfPartClass(pc));
        }

        /// <summary>
        /// Each branch of isFilterAvailableForClass is tried with a class it admits and, where the
        /// answer depends on the class, one it refuses; a class without a discipline refuses even a
        /// general criterion, and scUnknown is refused for any class.
        /// </summary>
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

        /// <summary>
        /// The product and the search property ids of a node of the class, as a caller reads them.
        /// </summary>
        private static (propertyId[] product, propertyId[] searched) Infos(partClassId pc)
        {
            // Both lists come from one fresh search and node, and the ids are copied out before
            // the search is disposed.
            using (CProductSearch search = new CProductSearch())
            {
                CProductSearchItem node = new CProductSearchItem();
                node.pc = pc;
                CPropertyItem[] product = null;
                CPropertyItem[] searched = null;
                Assert.True(search.getProductPropertiesInfo(ref node, ref product));
                Assert.True(search.getSearchPropertiesInfo(ref node, ref searched));
                return (product.Select(p => p.id).ToArray(), searched.Select(p => p.id).ToArray());
            }
        }

        [Fact]
        public void SearchInfoLeavesOutPropertiesThatNoCriterionFilters()
        {
            (propertyId[] product, propertyId[] searched) = Infos(partClassId.pceLuminaire);
            propertyId[] electric = { propertyId.electricActivePower_W, propertyId.electricVoltage_V, propertyId.electricCurrent_A };
            propertyId[] general =
            {
                propertyId.productCode, propertyId.productDescription, propertyId.manufacturerName,
                propertyId.length_mm, propertyId.width_mm, propertyId.height_mm, propertyId.IPclass,
            };
            // Product info has the three electric values after the general ones and the IP class,
            // in that order; search info drops them because their criterion is scUnknown.
            Assert.Equal(general.Concat(electric), product);
            Assert.Equal(general, searched);
        }

        [Fact]
        public void AirDeviceSearchInfoMatchesProductInfo()
        {
            (propertyId[] product, propertyId[] searched) = Infos(partClassId.pcdAirSupplyDevice);
            // Equal lists mean every property of this class has an applicable criterion and none
            // is an electric value.
            Assert.Equal(product, searched);
            // Twenty is 6 general, 2 duct connection and 4 air ids plus the sound attenuation
            // bands.
            Assert.Equal(20, product.Length);
            Assert.Contains(propertyId.ductConnectionNominalHeight_mm, product);
            Assert.Contains(propertyId.soundAttenuationMin_8k, product);
            Assert.DoesNotContain(propertyId.pipeConnectionNominalDiameter_mm, product);
            Assert.DoesNotContain(propertyId.liqQvNom_ls, product);
        }

        [Fact]
        public void PropertyInfoOfNoNodeFailsAndSetsLastError()
        {
            using (CProductSearch search = new CProductSearch())
            {
                CProductSearchItem node = null;
                CPropertyItem[] props = new CPropertyItem[0];
                CPropertyItem[] before = props;
                // A null node fails without replacing props and sets a nonzero last error, which
                // resetLastError clears.
                Assert.False(search.getProductPropertiesInfo(ref node, ref props));
                Assert.Same(before, props);
                Assert.NotEqual(0, search.lastError());
                search.resetLastError();
                Assert.Equal(0, search.lastError());

                node = new CProductSearchItem();
                node.pc = partClassId.pcRoot;
                // pcRoot has no discipline, so the call still succeeds but yields an empty array.
                Assert.True(search.getSearchPropertiesInfo(ref node, ref props));
                Assert.Empty(props);
            }
        }
    }
}
