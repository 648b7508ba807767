namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents an abstract base class for all table elements.
    /// </summary>
    public abstract class TableElement : MiscContentElement
    {
        /// <summary>
        /// Base type for table sections and column groups.
        /// </summary>
        internal TableElement(Element parent)
            : base(parent)
        {
        }
    }
}
