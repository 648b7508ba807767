/*
 * Turns a LayoutType value into a new ILayout sized to the given canvas, creating either a
 * typewriter or a spiral layout.
 */
using System;
using System.Drawing;
using RENVETIX.ElsaTia.UI.Controls.WordCloud.Geometry;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Controls.WordCloud.Control
{
    public static class LayoutFactory
    {
        public static ILayout CreateLayout(LayoutType layoutType, SizeF size)
        {
            switch (layoutType)
            {
                case LayoutType.Typewriter:
                    return new TypewriterLayout(size);
                case LayoutType.Spiral: return new SpiralLayout(size);
                // Any other enum value, including an integer cast to LayoutType, throws so that an
                // unsupported layout type fails immediately.
                default:
                    throw new ArgumentException("No constructor specified to create a layout instance for " + layoutType, nameof(layoutType));
            }
        }
    }
}
