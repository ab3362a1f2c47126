namespace TorviLix
{
    /// <summary>
    /// A node of the product search; its part class decides which properties it has.
    /// </summary>
    public class CProductSearchItem
    {
        protected partClassId m_pc;

        public CProductSearchItem()
        {
            this.m_pc = partClassId.pcUnknown;
        }

        public partClassId pc
        {
            get
            {
                return this.m_pc;
            }
            set
            {
                this.m_pc = value;
            }
        }
    }
}
