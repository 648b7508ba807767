// Stand-in for the Foxit PDF SDK's float rectangle (foxit.common.fxcrt.RectF), written from part
// 108's callers. It is in PDF page space: origin bottom left, so top is above bottom.
namespace foxit.common.fxcrt
{
    /// <summary>
    /// A rectangle in PDF page space.
    /// </summary>
    public class RectF
    {
        public float left;
        public float bottom;
        public float right;
        public float top;

        /// <summary>
        /// An empty rectangle at the origin.
        /// </summary>
        public RectF()
        {
        }

        /// <summary>
        /// A rectangle from its edges, in PDF order: left, bottom, right, top.
        /// </summary>
        public RectF(float left, float bottom, float right, float top)
        {
            this.left = left;
            this.bottom = bottom;
            this.right = right;
            this.top = top;
        }

        /// <summary>
        /// True when the rectangle has no area.
        /// </summary>
        public bool IsEmpty()
        {
            return right <= left || top <= bottom;
        }

        /// <summary>
        /// Right minus left.
        /// </summary>
        public float Width()
        {
            return right - left;
        }

        /// <summary>
        /// Top minus bottom.
        /// </summary>
        public float Height()
        {
            return top - bottom;
        }
    }
}
