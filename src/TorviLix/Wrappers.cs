/*
 * Managed wrappers around a native product search object and around fixed-size native records.
 * CProductSearch allocates and constructs the native search in its constructor. While that pointer
 * is non-null, it forwards settings and queries to QpdNative, and it frees the search on Dispose
 * or in the finalizer. CkQvL02Point and CQpdParamCorrection keep plain field values and copy them
 * to and from byte buffers. Each buffer holds a 6-byte ANSI text field followed by packed numbers,
 * and attItemLen gives the byte count each record needs. CUnits keeps no state, and its dispose
 * methods release nothing.
 */
using System;
using System.Runtime.ExceptionServices;
using Qbase;

namespace TorviLix
{
    public class CProductSearch : IDisposable
    {
        /// <summary>
        /// Null when the native allocation failed or after release; destroy and finalizeNative
        /// reset it, so a second release does nothing.
        /// </summary>
        protected unsafe CQpdProductSearch* m_ps;

        public unsafe CProductSearch()
        {
            // Allocates 100 bytes of native memory, and initSearch then constructs the search in
            // it; if initSearch throws, constructed stays false and the finally block frees the
            // raw block.
            CQpdProductSearch* ptr = (CQpdProductSearch*)QpdNative.@new(100u);
            bool constructed = false;
            CQpdProductSearch* ps;
            try
            {
                if (ptr != null)
                {
                    ps = QpdNative.initSearch(ptr);
                }
                else
                {
                    ps = null;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    QpdNative.delete(ptr);
                }
            }
            // Set only after construction finished; a failed allocation leaves it null, and every
            // null-guarded method then does nothing or returns its default.
            this.m_ps = ps;
        }

        /// <summary>
        /// Finalizer path: releases the native search through Dispose(false) when Dispose was never
        /// called.
        /// </summary>
        ~CProductSearch()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Destroys the native search before freeing its memory, then nulls the pointer so later
        /// calls skip the release.
        /// </summary>
        private unsafe void destroy()
        {
            CQpdProductSearch* ps = this.m_ps;
            if (ps != null)
            {
                QpdNative.destroySearch(ps);
                QpdNative.delete(ps);
                this.m_ps = null;
            }
        }

        public unsafe void setDataSource(dataSourceIds srcId)
        {
            CQpdProductSearch* ps = this.m_ps;
            if (ps != null)
            {
                // The managed enum is cast by numeric value, so srcUserDb reaches the native call
                // as 2.
                QpdNative.setDataSource(ps, (CQpdProductSearch.dataSourceId)srcId);
            }
        }

        /// <summary>
        /// Static: calls the native user database reset without needing a search instance.
        /// </summary>
        public static void resetUserDb()
        {
            QpdNative.resetUserDb();
        }

        public unsafe void setDescriptionLng(int qlgLngId)
        {
            CQpdProductSearch* ps = this.m_ps;
            if (ps != null)
            {
                // unchecked keeps only the low 16 bits, so an id of 65537 arrives as 1.
                QpdNative.setDescriptionLng(ps, unchecked((short)qlgLngId));
            }
        }

        public unsafe int descriptionLngId()
        {
            CQpdProductSearch* ps = this.m_ps;
            if (ps != null)
            {
                return QpdNative.descriptionLngId(ps);
            }
            // Falls back to QpdNative.defaultLngId when there is no native search.
            return QpdNative.defaultLngId;
        }

        public unsafe void setQmodelMaxVersionId(short qmdVerId)
        {
            CQpdProductSearch* ps = this.m_ps;
            if (ps != null)
            {
                QpdNative.setQmodelMaxVersionId(ps, qmdVerId);
            }
        }

        public unsafe short qmodelMaxVersionId()
        {
            CQpdProductSearch* ps = this.m_ps;
            if (ps != null)
            {
                return QpdNative.qmodelMaxVersionId(ps);
            }
            // Returns 0 when there is no native search.
            return 0;
        }

        public unsafe void setPc(partClassId pcId)
        {
            CQpdProductSearch* ps = this.m_ps;
            if (ps != null)
            {
                // Clears the part-class list first, so exactly one class, pcId truncated to short,
                // remains.
                QpdNative.clear(QpdNative.pcList(ps));
                QpdNative.append(QpdNative.pcList(this.m_ps), unchecked((short)pcId));
            }
        }

        public unsafe void setPcs(partClassId[] pcIds)
        {
            CQpdProductSearch* ps = this.m_ps;
            if (ps != null)
            {
                // Clears the list, then appends each id in array order; an empty array leaves the
                // list empty, and a null array throws NullReferenceException after the clear.
                QpdNative.clear(QpdNative.pcList(ps));
                for (int i = 0; i < pcIds.Length; i++)
                {
                    QpdNative.append(QpdNative.pcList(this.m_ps), unchecked((short)pcIds[i]));
                }
            }
        }

        public static bool isFilterAvailableForClass(searchCriteriaId criteriaId, partClassId pcId)
        {
            // Static query: the criteria id goes in as an int and the class id is truncated to
            // short.
            return QpdNative.isFilterAvailableForClass((int)criteriaId, unchecked((short)pcId));
        }

        public unsafe void resetFilters()
        {
            CQpdProductSearch* ps = this.m_ps;
            if (ps != null)
            {
                QpdNative.resetFilters(ps);
            }
        }

        public static disciplineId disciplineOfPartClass(partClassId pcId)
        {
            return QpdNative.disciplineOfPartClass(pcId);
        }

        public unsafe bool getProductPropertiesInfo(ref CProductSearchItem node, ref CPropertyItem[] props)
        {
            // Passes false to the shared native properties call, whereas getSearchPropertiesInfo
            // passes true; both pass m_ps unchecked, and ref lets the call replace node and props.
            return QpdNative.getPropertiesInfo(this.m_ps, ref node, ref props, false);
        }

        public unsafe bool getSearchPropertiesInfo(ref CProductSearchItem node, ref CPropertyItem[] props)
        {
            return QpdNative.getPropertiesInfo(this.m_ps, ref node, ref props, true);
        }

        public unsafe void resetLastError()
        {
            CQpdProductSearch* ps = this.m_ps;
            if (ps != null)
            {
                QpdNative.resetLastError(ps);
            }
        }

        public unsafe short lastError()
        {
            CQpdProductSearch* ps = this.m_ps;
            if (ps != null)
            {
                return QpdNative.lastError(ps);
            }
            // Returns 0 when there is no native search.
            return 0;
        }

        /// <summary>
        /// Performs the same release steps as destroy; Dispose(false) reaches it from the
        /// finalizer.
        /// </summary>
        private unsafe void finalizeNative()
        {
            CQpdProductSearch* ps = this.m_ps;
            if (ps != null)
            {
                QpdNative.destroySearch(ps);
                QpdNative.delete(ps);
                this.m_ps = null;
            }
        }

        /// <summary>
        /// Both branches free the same native search; disposing only selects which private helper
        /// runs.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.destroy();
            }
            else
            {
                this.finalizeNative();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Finalization is no longer needed because m_ps is already null.
            GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Keeps no state; construction and disposal do nothing beyond the standard dispose pattern.
    /// </summary>
    public class CUnits : IDisposable
    {
        public CUnits()
        {
        }

        ~CUnits()
        {
            this.Dispose(false);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// One record made of a text key and two floats, copied to and from a 14-byte native layout.
    /// </summary>
    public class CkQvL02Point : IDisposable
    {
        protected string m_k;

        protected float m_qv;

        protected float m_L02;

        public CkQvL02Point()
        {
            this.m_k = "";
            this.m_qv = 0f;
            this.m_L02 = 0f;
        }

        ~CkQvL02Point()
        {
            this.Dispose(false);
        }

        private void destroy()
        {
        }

        public void reset()
        {
            this.m_k = "";
            this.m_qv = 0f;
            this.m_L02 = 0f;
        }

        public string kValue
        {
            get
            {
                return this.m_k;
            }
            set
            {
                this.m_k = value;
            }
        }

        public float qv
        {
            get
            {
                return this.m_qv;
            }
            set
            {
                this.m_qv = value;
            }
        }

        public float L02
        {
            get
            {
                return this.m_L02;
            }
            set
            {
                this.m_L02 = value;
            }
        }

        public static short attItemLen()
        {
            // 6 text bytes + 4 + 4 = 14; the fixed offsets in readNativeItem and writeNativeItem
            // follow this layout.
            return (short)(6 + sizeof(float) + sizeof(float));
        }

        protected internal unsafe bool readNativeItem(byte* buf, int bufLen)
        {
            // Fields are cleared first, so a null buffer or a bufLen of 0 to 13 returns false and
            // leaves the fields empty.
            this.m_k = "";
            this.m_qv = 0f;
            this.m_L02 = 0f;
            if (buf != null && (uint)bufLen >= (uint)CkQvL02Point.attItemLen())
            {
                // Layout: ANSI key in bytes 0 to 5, qv at offset 6, L02 at offset 10.
                this.m_k = QpdNative.readTextField((sbyte*)buf, 6, qbCharsetId.cs_ansi);
                this.m_qv = *(float*)(buf + 6);
                this.m_L02 = *(float*)(buf + 10);
                return true;
            }
            return false;
        }

        protected internal unsafe bool writeNativeItem(byte* buf, int bufLen)
        {
            // With a null buffer or a bufLen of 0 to 13, the buffer is left untouched and the
            // method returns false.
            if (buf != null && (uint)bufLen >= (uint)CkQvL02Point.attItemLen())
            {
                // The key fills the first 6 bytes as ANSI, then the floats follow at offsets 6 and
                // 10.
                QpdNative.writeTextField(this.m_k, (sbyte*)buf, 6, qbCharsetId.cs_ansi);
                *(float*)(buf + 6) = this.m_qv;
                *(float*)(buf + 10) = this.m_L02;
                return true;
            }
            return false;
        }

        private void finalizeNative()
        {
        }

        /// <summary>
        /// Both helpers are empty, so disposing releases nothing.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.destroy();
            }
            else
            {
                this.finalizeNative();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// A text value plus four numeric factors, copied to and from an 18-byte native record.
    /// </summary>
    public class CQpdParamCorrection : IDisposable
    {
        protected string m_value;

        protected float m_kDp;

        protected short m_kLw;

        protected short m_kdLw;

        protected float m_kL02;

        public CQpdParamCorrection()
        {
            this.m_value = "";
            this.m_kDp = 0f;
            this.m_kLw = 0;
            this.m_kdLw = 0;
            this.m_kL02 = 0f;
        }

        ~CQpdParamCorrection()
        {
            this.Dispose(false);
        }

        private void destroy()
        {
        }

        public void reset()
        {
            this.m_value = "";
            this.m_kDp = 0f;
            this.m_kLw = 0;
            this.m_kdLw = 0;
            this.m_kL02 = 0f;
        }

        public string value
        {
            get
            {
                return this.m_value;
            }
            set
            {
                this.m_value = value;
            }
        }

        public float kDp
        {
            get
            {
                return this.m_kDp;
            }
            set
            {
                this.m_kDp = value;
            }
        }

        public short kLw
        {
            get
            {
                return this.m_kLw;
            }
            set
            {
                this.m_kLw = value;
            }
        }

        public short kdLw
        {
            get
            {
                return this.m_kdLw;
            }
            set
            {
                this.m_kdLw = value;
            }
        }

        public float kL02
        {
            get
            {
                return this.m_kL02;
            }
            set
            {
                this.m_kL02 = value;
            }
        }

        public static short attItemLen()
        {
            // 6 + 4 + 2 + 2 + 4 = 18 bytes.
            return (short)(6 + sizeof(float) + sizeof(short) + sizeof(short) + sizeof(float));
        }

        protected internal unsafe bool readNativeItem(byte* buf, int bufLen)
        {
            // All fields are reset first, so any failure returns false with default values.
            this.m_value = "";
            this.m_kDp = 0f;
            this.m_kLw = 0;
            this.m_kdLw = 0;
            this.m_kL02 = 0f;
            if (buf != null && (uint)bufLen >= (uint)CQpdParamCorrection.attItemLen())
            {
                // Offsets: text in bytes 0 to 5, kDp at 6, kLw at 10, kdLw at 12, kL02 at 14.
                this.m_value = QpdNative.readTextField((sbyte*)buf, 6, qbCharsetId.cs_ansi);
                this.m_kDp = *(float*)(buf + 6);
                this.m_kLw = *(short*)(buf + 10);
                this.m_kdLw = *(short*)(buf + 12);
                this.m_kL02 = *(float*)(buf + 14);
                return true;
            }
            return false;
        }

        protected internal unsafe bool writeNativeItem(byte* buf, int bufLen)
        {
            if (buf != null && (uint)bufLen >= (uint)CQpdParamCorrection.attItemLen())
            {
                // Uses the same offsets as readNativeItem, so a write followed by a read
                // round-trips the numeric fields.
                QpdNative.writeTextField(this.m_value, (sbyte*)buf, 6, qbCharsetId.cs_ansi);
                *(float*)(buf + 6) = this.m_kDp;
                *(short*)(buf + 10) = this.m_kLw;
                *(short*)(buf + 12) = this.m_kdLw;
                *(float*)(buf + 14) = this.m_kL02;
                return true;
            }
            return false;
        }

        private void finalizeNative()
        {
        }

        /// <summary>
        /// Both branches call empty helpers; this type owns no native memory.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.destroy();
            }
            else
            {
                this.finalizeNative();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
