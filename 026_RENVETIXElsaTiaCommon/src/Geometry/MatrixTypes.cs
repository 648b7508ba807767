/*
 * Transform matrix kinds; identity is zero and the other values are distinct single bits.
 */
namespace RENVETIX.ElsaTia.Common.Geometry
{
    internal enum MatrixTypes
    {
        TRANSFORM_IS_IDENTITY      = 0,
        TRANSFORM_IS_TRANSLATION   = 1,
        TRANSFORM_IS_SCALING       = 2,
        TRANSFORM_IS_UNKNOWN       = 4
    }
}
