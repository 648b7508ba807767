// Stand-in for the Foxit PDF SDK's affine matrix (foxit.common.fxcrt.Matrix2D), written from part
// 108's callers: a page's display matrix, its inverse, and point transformation.
using System;

namespace foxit.common.fxcrt
{
    /// <summary>
    /// Affine matrix: x' = a*x + c*y + e, y' = b*x + d*y + f.
    /// </summary>
    public class Matrix2D : IDisposable
    {
        public float a;
        public float b;
        public float c;
        public float d;
        public float e;
        public float f;

        /// <summary>
        /// The identity.
        /// </summary>
        public Matrix2D() : this(1, 0, 0, 1, 0, 0)
        {
        }

        internal Matrix2D(float a, float b, float c, float d, float e, float f)
        {
            this.a = a;
            this.b = b;
            this.c = c;
            this.d = d;
            this.e = e;
            this.f = f;
        }

        /// <summary>
        /// Makes this matrix the inverse of the given one; a matrix that has none gives the
        /// identity.
        /// </summary>
        public void SetReverse(Matrix2D matrix)
        {
            var det = (double)matrix.a * matrix.d - (double)matrix.b * matrix.c;
            if (det == 0)
            {
                a = 1; b = 0; c = 0; d = 1; e = 0; f = 0;
                return;
            }

            var ia = matrix.d / det;
            var ib = -matrix.b / det;
            var ic = -matrix.c / det;
            var id = matrix.a / det;
            a = (float)ia;
            b = (float)ib;
            c = (float)ic;
            d = (float)id;
            e = (float)(-(ia * matrix.e + ic * matrix.f));
            f = (float)(-(ib * matrix.e + id * matrix.f));
        }

        /// <summary>
        /// Transforms the point in place.
        /// </summary>
        public void TransformPoint(ref float x, ref float y)
        {
            var tx = a * x + c * y + e;
            var ty = b * x + d * y + f;
            x = tx;
            y = ty;
        }

        /// <inheritdoc/>
        public void Dispose()
        {
        }
    }
}
