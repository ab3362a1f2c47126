/*
 * Keeps the search state in zeroed unmanaged memory: @new allocates it, initSearch sets its
 * defaults, the getters and setters read and write its fields, and destroySearch frees the class
 * list before delete frees the block. The class list is a native short array that append grows by
 * doubling and clear empties in place. The class rules start from disciplineOfPartClass, which
 * maps code ranges to discipline flags; isFilterAvailableForClass builds on it, and
 * getPropertiesInfo uses both to list a node's properties. Text fields go through one code page
 * 1252 encoding, and the user database flag is one static shared by every search.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Qbase;

namespace TorviLix
{
    /// <summary>
    /// The native layer that the wrapper classes call: the search object on unmanaged memory, its
    /// class list, the class rules and the fixed-width text fields of the native records.
    /// </summary>
    internal static unsafe class QpdNative
    {
        /// <summary>
        /// Set by getPropertiesInfo when it is asked for the properties of no node.
        /// </summary>
        private const short errNoNode = 1;

        /// <summary>
        /// The first growth of an empty list makes room for eight shorts; each later growth doubles
        /// it, so capacities run 8, 16, 32.
        /// </summary>
        private const int pcListFirstCapacity = 8;

        internal const short defaultLngId = 1512;

        /// <summary>
        /// The disciplines whose classes have an IP class and electric values.
        /// </summary>
        private const disciplineId ipClassDisciplines = disciplineId.dl_electrical | disciplineId.dl_tele_data | disciplineId.dl_building_automation;

        /// <summary>
        /// The user database is one for the whole module, shared by every search whose source is
        /// srcUserDb; it is opened when a search selects it and closed by resetUserDb.
        /// </summary>
        internal static bool m_userDbOpen;

        /// <summary>
        /// The text fields of the records are cs_ansi, which is Windows-1252.
        /// </summary>
        private static readonly Encoding m_ansi = QpdNative.ansiEncoding();

        private static Encoding ansiEncoding()
        {
            // On .NET Core, legacy code pages such as 1252 are only available after this provider
            // is registered; without it, GetEncoding throws.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            return Encoding.GetEncoding(1252);
        }

        public static void* @new(uint size)
        {
            // Zeroed memory gives the class list a null buffer and zero count and capacity, which
            // append relies on; the block must go back through delete.
            return NativeMemory.AllocZeroed(size);
        }

        public static void delete(void* p)
        {
            if (p != null)
            {
                NativeMemory.Free(p);
            }
        }

        public static CQpdProductSearch* initSearch(CQpdProductSearch* ps)
        {
            ps->m_src = CQpdProductSearch.dataSourceId.srcContentFolder;
            ps->m_lngId = defaultLngId;
            ps->m_maxVerId = 0;
            ps->m_lastError = 0;
            ps->m_pcs = new CQpdShortArray();
            return ps;
        }

        public static void destroySearch(CQpdProductSearch* ps)
        {
            // Frees only the class buffer, not the search block, which still needs delete; zeroing
            // the list makes a second call pass null, which delete skips.
            QpdNative.delete(ps->m_pcs.m_data);
            ps->m_pcs = new CQpdShortArray();
        }

        public static void setDataSource(CQpdProductSearch* ps, CQpdProductSearch.dataSourceId srcId)
        {
            ps->m_src = srcId;
            // Only choosing the user database touches the shared flag; switching a search to
            // another source later leaves it set for every search until resetUserDb.
            if (srcId == CQpdProductSearch.dataSourceId.srcUserDb)
            {
                m_userDbOpen = true;
            }
        }

        public static void resetUserDb()
        {
            m_userDbOpen = false;
        }

        public static void setDescriptionLng(CQpdProductSearch* ps, short lngId)
        {
            ps->m_lngId = lngId;
        }

        public static short descriptionLngId(CQpdProductSearch* ps)
        {
            return ps->m_lngId;
        }

        public static void setQmodelMaxVersionId(CQpdProductSearch* ps, short verId)
        {
            ps->m_maxVerId = verId;
        }

        public static short qmodelMaxVersionId(CQpdProductSearch* ps)
        {
            return ps->m_maxVerId;
        }

        public static void resetLastError(CQpdProductSearch* ps)
        {
            ps->m_lastError = 0;
        }

        public static short lastError(CQpdProductSearch* ps)
        {
            return ps->m_lastError;
        }

        public static CQpdShortArray* pcList(CQpdProductSearch* ps)
        {
            // The pointer points into the search block, so it is valid only until that block is
            // deleted.
            return &ps->m_pcs;
        }

        public static void clear(CQpdShortArray* list)
        {
            // Only the count is reset; the buffer and capacity stay, so refilling up to the old
            // capacity allocates nothing.
            list->m_count = 0;
        }

        public static void append(CQpdShortArray* list, short value)
        {
            if (list->m_count == list->m_capacity)
            {
                // Example: the ninth append at capacity 8 reallocates to 16 shorts, 32 bytes; the
                // first append reallocates a null buffer, which Realloc treats as a new
                // allocation.
                int capacity = list->m_capacity == 0 ? pcListFirstCapacity : list->m_capacity * 2;
                list->m_data = (short*)NativeMemory.Realloc(list->m_data, (nuint)(capacity * sizeof(short)));
                list->m_capacity = capacity;
            }
            list->m_data[list->m_count] = value;
            list->m_count++;
        }

        public static void resetFilters(CQpdProductSearch* ps)
        {
            QpdNative.clear(&ps->m_pcs);
        }

        /// <summary>
        /// The discipline of a class, by the code ranges of partClassId; the cooling units carry
        /// both air and water.
        /// </summary>
        public static disciplineId disciplineOfPartClass(partClassId pcId)
        {
            // The checks run in order and the first match wins. Example: 205 is ventilation; 401
            // misses the three ranges before it and is a cooling unit, giving ventilation and
            // piping together; 330 and 420 match nothing and give dl_none.
            int pc = (int)pcId;
            if (pc >= 101 && pc <= 212)
            {
                return disciplineId.dl_ventilation;
            }
            if ((pc >= 301 && pc <= 329) || (pc >= 421 && pc <= 422))
            {
                return disciplineId.dl_piping;
            }
            if (pc >= 351 && pc <= 368)
            {
                return disciplineId.dl_sewerage;
            }
            if (QpdNative.isCoolingUnit(pc))
            {
                return disciplineId.dl_ventilation | disciplineId.dl_piping;
            }
            if (pc >= 501 && pc <= 508)
            {
                return disciplineId.dl_electrical;
            }
            if (pc >= 601 && pc <= 609)
            {
                return disciplineId.dl_tele_data;
            }
            if (pc >= 650 && pc <= 654)
            {
                return disciplineId.dl_building_automation;
            }
            if (pc >= 701 && pc <= 706)
            {
                return disciplineId.dl_cable_route;
            }
            return disciplineId.dl_none;
        }

        private static bool isCoolingUnit(int pc)
        {
            return pc == 401 || pc == 402;
        }

        /// <summary>
        /// Air devices are only 201–212, the top of the ventilation range, so a ventilation class
        /// such as 150 has a discipline but no air criteria.
        /// </summary>
        private static bool isAirDeviceOrCoolingUnit(int pc)
        {
            return (pc >= 201 && pc <= 212) || QpdNative.isCoolingUnit(pc);
        }

        /// <summary>
        /// Piping devices are 301–319, so piping classes 320–329 and 421–422 get no liquid
        /// criteria.
        /// </summary>
        private static bool isPipingDeviceOrCoolingUnit(int pc)
        {
            return (pc >= 301 && pc <= 319) || QpdNative.isCoolingUnit(pc);
        }

        private static bool hasDiscipline(disciplineId dl, disciplineId any)
        {
            // True when the flags share any bit: ventilation|piping against dl_piping gives true.
            return (dl & any) != disciplineId.dl_none;
        }

        /// <summary>
        /// Whether a search criterion applies to a class; only product classes, those with a
        /// discipline, have any.
        /// </summary>
        public static bool isFilterAvailableForClass(int criteriaId, short pcId)
        {
            // A class with no discipline gets false for every criterion, the general ones
            // included.
            disciplineId dl = QpdNative.disciplineOfPartClass((partClassId)pcId);
            if (dl == disciplineId.dl_none)
            {
                return false;
            }
            switch ((searchCriteriaId)criteriaId)
            {
                case searchCriteriaId.scProductCode:
                case searchCriteriaId.scDescription:
                case searchCriteriaId.scCodeOrDesc:
                case searchCriteriaId.scManufacturer:
                case searchCriteriaId.scFamilyHasAttribute:
                case searchCriteriaId.scLength:
                case searchCriteriaId.scWidth:
                case searchCriteriaId.scHeight:
                    return true;
                case searchCriteriaId.scConnectionSize:
                    // Any one of the three is enough, so cooling units qualify and electrical,
                    // tele data, building automation and cable route classes do not.
                    return QpdNative.hasDiscipline(dl, disciplineId.dl_ventilation | disciplineId.dl_piping | disciplineId.dl_sewerage);
                case searchCriteriaId.scAirQv:
                case searchCriteriaId.scAirDp:
                case searchCriteriaId.scAirLpA:
                case searchCriteriaId.scInstallationPlace:
                case searchCriteriaId.scIsDpAdjustable:
                case searchCriteriaId.scSoundAttenuation:
                    return QpdNative.isAirDeviceOrCoolingUnit(pcId);
                case searchCriteriaId.scLiqQv:
                case searchCriteriaId.scLiqDp:
                    return QpdNative.isPipingDeviceOrCoolingUnit(pcId);
                case searchCriteriaId.scIPclass:
                    return QpdNative.hasDiscipline(dl, ipClassDisciplines);
                default:
                    // Any other criterion, scUnknown among them, is never available;
                    // getPropertiesInfo relies on this to drop the electric values in search mode.
                    return false;
            }
        }

        /// <summary>
        /// The properties of a node's class, each with the criterion that filters it; with search
        /// set, only those that the criterion allows for the class.
        /// </summary>
        public static bool getPropertiesInfo(CQpdProductSearch* ps, ref CProductSearchItem node, ref CPropertyItem[] props, bool search)
        {
            // On a null node the last error is set when there is a search to set it on, props
            // keeps what it held, and false is returned.
            if (node == null)
            {
                if (ps != null)
                {
                    ps->m_lastError = errNoNode;
                }
                return false;
            }
            int pc = (int)node.pc;
            // Each group below tests the discipline or the class code on its own, so a class can
            // collect several groups; a cooling unit collects all but the IP class group.
            disciplineId dl = QpdNative.disciplineOfPartClass(node.pc);
            List<CPropertyItem> list = new List<CPropertyItem>();
            // A class without a discipline is in no group below either, so it ends with an empty
            // list.
            if (dl != disciplineId.dl_none)
            {
                QpdNative.add(list, pc, search, propertyId.productCode, searchCriteriaId.scProductCode);
                QpdNative.add(list, pc, search, propertyId.productDescription, searchCriteriaId.scDescription);
                QpdNative.add(list, pc, search, propertyId.manufacturerName, searchCriteriaId.scManufacturer);
                QpdNative.add(list, pc, search, propertyId.length_mm, searchCriteriaId.scLength);
                QpdNative.add(list, pc, search, propertyId.width_mm, searchCriteriaId.scWidth);
                QpdNative.add(list, pc, search, propertyId.height_mm, searchCriteriaId.scHeight);
            }
            if (QpdNative.hasDiscipline(dl, disciplineId.dl_ventilation))
            {
                QpdNative.add(list, pc, search, propertyId.ductConnectionNominalWidth_mm, searchCriteriaId.scConnectionSize);
                QpdNative.add(list, pc, search, propertyId.ductConnectionNominalHeight_mm, searchCriteriaId.scConnectionSize);
            }
            if (QpdNative.hasDiscipline(dl, disciplineId.dl_piping | disciplineId.dl_sewerage))
            {
                QpdNative.add(list, pc, search, propertyId.pipeConnectionNominalDiameter_mm, searchCriteriaId.scConnectionSize);
            }
            if (QpdNative.isAirDeviceOrCoolingUnit(pc))
            {
                QpdNative.add(list, pc, search, propertyId.airQvMin_ls, searchCriteriaId.scAirQv);
                QpdNative.add(list, pc, search, propertyId.airQvMax_ls, searchCriteriaId.scAirQv);
                QpdNative.add(list, pc, search, propertyId.installationPlacement, searchCriteriaId.scInstallationPlace);
                QpdNative.add(list, pc, search, propertyId.dpAdjustmentTypeId, searchCriteriaId.scIsDpAdjustable);
                // Adds every propertyId value from soundAttenuationMin_63 to
                // soundAttenuationMin_8k inclusive, so any id declared between them counts as
                // sound attenuation.
                for (propertyId id = propertyId.soundAttenuationMin_63; id <= propertyId.soundAttenuationMin_8k; id++)
                {
                    QpdNative.add(list, pc, search, id, searchCriteriaId.scSoundAttenuation);
                }
            }
            if (QpdNative.isPipingDeviceOrCoolingUnit(pc))
            {
                QpdNative.add(list, pc, search, propertyId.liqQvNom_ls, searchCriteriaId.scLiqQv);
                QpdNative.add(list, pc, search, propertyId.liqQvMin_ls, searchCriteriaId.scLiqQv);
                QpdNative.add(list, pc, search, propertyId.liqQvMax_ls, searchCriteriaId.scLiqQv);
                QpdNative.add(list, pc, search, propertyId.liqDpNom_pa, searchCriteriaId.scLiqDp);
            }
            if (QpdNative.hasDiscipline(dl, ipClassDisciplines))
            {
                QpdNative.add(list, pc, search, propertyId.IPclass, searchCriteriaId.scIPclass);
                // The electric values carry scUnknown, so they appear in product info and never in
                // search info.
                QpdNative.add(list, pc, search, propertyId.electricActivePower_W, searchCriteriaId.scUnknown);
                QpdNative.add(list, pc, search, propertyId.electricVoltage_V, searchCriteriaId.scUnknown);
                QpdNative.add(list, pc, search, propertyId.electricCurrent_A, searchCriteriaId.scUnknown);
            }
            // A new array replaces props even when empty, never null; the order of the add calls
            // is the order callers see.
            props = list.ToArray();
            return true;
        }

        private static void add(List<CPropertyItem> list, int pc, bool search, propertyId id, searchCriteriaId criteriaId)
        {
            // Without search every id is kept; with search only ids whose criterion applies to the
            // class.
            if (!search || QpdNative.isFilterAvailableForClass((int)criteriaId, (short)pc))
            {
                CPropertyItem item = new CPropertyItem();
                item.id = id;
                list.Add(item);
            }
        }

        /// <summary>
        /// Reads a fixed-width text field: at most len bytes, up to the first NUL.
        /// </summary>
        public static string readTextField(sbyte* buf, int len, qbCharsetId cs)
        {
            int n = 0;
            // Stops at len even without a NUL, so a field filled to its width reads all len bytes
            // and nothing past them.
            while (n < len && buf[n] != 0)
            {
                n++;
            }
            return m_ansi.GetString((byte*)buf, n);
        }

        /// <summary>
        /// Writes a fixed-width text field: at most len bytes, the rest filled with NULs.
        /// </summary>
        public static void writeTextField(string s, sbyte* buf, int len, qbCharsetId cs)
        {
            Span<byte> field = new Span<byte>(buf, len);
            // Clearing first pads a short string with NULs; a string of len bytes or more leaves
            // no NUL, which readTextField accepts since it stops at len.
            field.Clear();
            byte[] bytes = m_ansi.GetBytes(s ?? "");
            // Cut by bytes: with len 6, K1234567 is stored as K12345.
            bytes.AsSpan(0, Math.Min(bytes.Length, len)).CopyTo(field);
        }
    }
}
