
namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
    /// <summary>
    /// Interface for Text element.
    /// </summary>
    public interface IText
    {
        /// <summary>
        /// Search range of the text within its container element
        /// </summary>
        Range RangeInsideContainer { get; }

        /// <summary>
        /// Search range of the text within the whole document. 
        /// </summary>
        Range AbsoluteRange { get; }

        /// <summary>
        /// Content of the Text
        /// </summary>
        string Content { get; }

        /// <summary>
        /// Index of the Node, if it can be calculated. 
        /// </summary>
        int Index { get; set; } 
    }
}
