/*
 * Translates network editor routing and layout enum values to and from the string tokens used in
 * transfer bundles. Export maps each known value to a fixed token, and import matches tokens by
 * exact, case-sensitive comparison. A round trip therefore keeps every listed value. Unknown enum
 * values, and unrecognized, null or empty strings, fall back to Straight routing or no layout.
 */
using RENVETIX.ElsaTia.Common.NetworkEditor;

namespace RENVETIX.ElsaTia.ProjectTransfer.TransferBundle
{
    static class ValueMappingHelper
    {
        #region Routing types
        public static string RoutingTypeForExport(RouteType routeType)
        {
            switch (routeType)
            {
                case RouteType.Straight:
                    return "straight";
                case RouteType.Orthogonal:
                    return "orthogonalRounded";
                // Any other route type is exported as straight, so it imports back as Straight.
                default:
                    return "straight";
            }
        }

        /// <summary>
        /// Only the exact token orthogonalRounded gives Orthogonal; for example,
        /// "OrthogonalRounded" or null gives Straight.
        /// </summary>
        public static RouteType RoutingTypeForImport(string routeType)
        {
            if (!string.IsNullOrEmpty(routeType) && routeType == "orthogonalRounded")
            {
                return RouteType.Orthogonal;
            }
            else
            {
                return RouteType.Straight;
            }
        }
        #endregion

        #region Layout types
        public static string LayoutTypeForExport(LayoutType layoutType)
        {
            switch (layoutType)
            {
                case LayoutType.Circular:
                    return "circular";
                case LayoutType.HierarchicalLeftToRight:
                    return "hierarchicalLeftToRight";
                case LayoutType.HierarchicalRightToLeft:
                    return "hierarchicalRightToLeft";
                case LayoutType.HierarchicalBottomToTop:
                    return "hierarchicalBottomToTop";
                // None shares the default branch; case order does not matter in a C# switch, so
                // HierarchicalTopToBottom below is still matched.
                case LayoutType.None:
                default:
                    return "none";
                case LayoutType.HierarchicalTopToBottom:
                    return "hierarchicalTopToBottom";
            }
        }

        /// <summary>
        /// Accepts the tokens written by LayoutTypeForExport; "none" has no case of its own and
        /// reaches None through the fallback, as does any unknown token.
        /// </summary>
        public static LayoutType LayoutTypeForImport(string layoutType)
        {
            if (!string.IsNullOrEmpty(layoutType))
            {
                switch (layoutType)
                {
                    case "circular":
                        return LayoutType.Circular;
                    case "hierarchicalLeftToRight":
                        return LayoutType.HierarchicalLeftToRight;
                    case "hierarchicalRightToLeft":
                        return LayoutType.HierarchicalRightToLeft;
                    case "hierarchicalTopToBottom":
                        return LayoutType.HierarchicalTopToBottom;
                    case "hierarchicalBottomToTop":
                        return LayoutType.HierarchicalBottomToTop;
                    default:
                        // keep in using the Standard for this.
                        break;
                }
            }
            return LayoutType.None;
        }
        #endregion
    }
}
