// Stand-in for the Foxit PDF SDK's integer rectangle (foxit.common.fxcrt.RectI), used by part 108
// as the renderer's clip rectangle.
namespace foxit.common.fxcrt
{
    /// <summary>
    /// A rectangle in device pixels.
    /// </summary>
    public class RectI
    {
        public int left;
        public int top;
        public int right;
        public int bottom;

        /// <summary>
        /// A rectangle from its four values.
        /// </summary>
        public RectI(int left, int top, int right, int bottom)
        {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
        }
    }
}
