/*
 * Line styles and node shapes for graph elements; Unspecified comes first in each enum, so it is
 * the zero default value.
 */
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Graph
{
    public enum QDPXLineStyle
    {
        Unspecified,
        Dotted,
        Dashed,
        Solid
    }

    public enum QDPXShape
    {
        Unspecified,
        Person,
        Oval,
        Rectangle,
        RoundedRectangle,
        Star,
        LeftTriangle, RightTriangle, UpTriangle, DownTriangle,
        Note
    }
}
