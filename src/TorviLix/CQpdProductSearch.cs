namespace TorviLix
{
    /// <summary>
    /// Native search object, laid out in the 100 bytes that CProductSearch allocates.
    /// </summary>
    public unsafe struct CQpdProductSearch
    {
        /// <summary>
        /// dataSourceIds is cast straight to this enum, so the two keep the same values.
        /// </summary>
        public enum dataSourceId
        {
            srcContentFolder = 0,
            srcWebFolder = 1,
            srcUserDb = 2
        }

        internal dataSourceId m_src;

        internal short m_lngId;

        internal short m_maxVerId;

        internal short m_lastError;

        internal CQpdShortArray m_pcs;
    }

    /// <summary>
    /// Native growable array of short, owned by the struct that holds it.
    /// </summary>
    internal unsafe struct CQpdShortArray
    {
        internal short* m_data;

        internal int m_count;

        internal int m_capacity;
    }
}
