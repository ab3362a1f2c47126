namespace TorviLix
{
    /// <summary>
    /// One property that a node of the product search offers.
    /// </summary>
    public class CPropertyItem
    {
        protected propertyId m_id;

        public CPropertyItem()
        {
            this.m_id = propertyId.none;
        }

        public propertyId id
        {
            get
            {
                return this.m_id;
            }
            set
            {
                this.m_id = value;
            }
        }
    }
}
