// Stand-in for the Foxit PDF SDK's page size and rotation record (read through
// foxit.pdf.PDFDoc.GetPageBasicInfo), written from part 108's callers.
using foxit.common;

namespace foxit.pdf
{
    /// <summary>
    /// A page's width and height in PDF units and its rotation.
    /// </summary>
    public class PageBasicInfo
    {
        public float width;
        public float height;
        public Rotation rotation;

        internal PageBasicInfo(float width, float height, Rotation rotation)
        {
            this.width = width;
            this.height = height;
            this.rotation = rotation;
        }
    }
}
