/*
 * Exercises CProductSearch through a subclass that reads its native search block: defaults, the
 * values setters store, behaviour after Dispose, the data source, replacing and clearing the part
 * class list, and the shared user database flag.
 */
using System;
using TorviLix;
using Xunit;

namespace TorviLix.Tests
{
    /// <summary>
    /// Reads the native search that a CProductSearch owns.
    /// </summary>
    internal sealed unsafe class ProbeSearch : CProductSearch
    {
        public CQpdProductSearch* Native
        {
            get
            {
                // m_ps is the native block the base class owns; the probe only reads it.
                return this.m_ps;
            }
        }

        public short[] Pcs()
        {
            CQpdShortArray list = this.m_ps->m_pcs;
            // Copies the m_count shorts out of the native buffer, so the result stays valid after
            // the list grows or is cleared.
            return new ReadOnlySpan<short>(list.m_data, list.m_count).ToArray();
        }
    }

    public class ProductSearchTests
    {
        [Fact]
        public unsafe void SearchLivesAndAnswersWithoutNativeObjectAfterDispose()
        {
            ProbeSearch search = new ProbeSearch();
            Assert.True(search.Native != null);
            Assert.Equal(1512, search.descriptionLngId());
            Assert.Equal(0, search.qmodelMaxVersionId());
            Assert.Equal(0, search.lastError());
            search.setDescriptionLng(77);
            search.setQmodelMaxVersionId(5);
            search.setPcs(new[] { partClassId.pcdFan, partClassId.pcpPump });

            search.Dispose();
            // A second Dispose is expected to be harmless.
            search.Dispose();

            Assert.True(search.Native == null);
            search.setDescriptionLng(99);
            search.setPc(partClassId.pcdFan);
            // After Dispose the native block is null, setters do nothing and getters return the
            // defaults 1512, 0 and 0 instead of the values set before.
            Assert.Equal(1512, search.descriptionLngId());
            Assert.Equal(0, search.qmodelMaxVersionId());
            Assert.Equal(0, search.lastError());
        }

        [Fact]
        public void LanguageWrapsToShortAndModelVersionReadsBack()
        {
            using (CProductSearch search = new CProductSearch())
            {
                search.setDescriptionLng(70000);
                search.setQmodelMaxVersionId(42);
                // 70000 does not fit a short and wraps to 70000 - 65536 = 4464.
                Assert.Equal(unchecked((short)70000), search.descriptionLngId());
                Assert.Equal(42, search.qmodelMaxVersionId());
            }
        }

        [Fact]
        public unsafe void DataSourceIsStoredInNativeSearch()
        {
            using (ProbeSearch search = new ProbeSearch())
            {
                search.setDataSource(dataSourceIds.srcWebFolder);
                Assert.Equal(CQpdProductSearch.dataSourceId.srcWebFolder, search.Native->m_src);
            }
        }

        [Fact]
        public void PartClassSelectionReplacesAndClears()
        {
            using (ProbeSearch search = new ProbeSearch())
            {
                partClassId[] all = (partClassId[])Enum.GetValues(typeof(partClassId));
                search.setPc(partClassId.pcdFan);
                // Setting a list replaces the single class set before; with every enum value it
                // may grow past the first capacity of eight.
                search.setPcs(all);
                Assert.Equal(Array.ConvertAll(all, pc => (short)pc), search.Pcs());

                search.setPc(partClassId.pcpPump);
                Assert.Equal(new[] { (short)partClassId.pcpPump }, search.Pcs());

                search.setPcs(new partClassId[0]);
                Assert.Empty(search.Pcs());

                search.setPcs(new[] { partClassId.pcdFan, partClassId.pceSocket });
                search.resetFilters();
                Assert.Empty(search.Pcs());
            }
        }

        [Fact]
        public void ResetUserDbClosesTheSharedUserDatabase()
        {
            using (CProductSearch search = new CProductSearch())
            {
                search.setDataSource(dataSourceIds.srcUserDb);
                Assert.True(QpdNative.m_userDbOpen);
                CProductSearch.resetUserDb();
                Assert.False(QpdNative.m_userDbOpen);
                search.setDataSource(dataSourceIds.srcUserDb);
                Assert.True(QpdNative.m_userDbOpen);
                // The flag is static and shared across searches, so it is reset before the test
                // ends to leave it closed for other tests.
                CProductSearch.resetUserDb();
            }
        }
    }
}
