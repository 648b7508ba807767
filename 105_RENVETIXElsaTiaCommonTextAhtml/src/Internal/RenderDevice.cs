/*
 * Describes a fixed output device for AngleSharp's CSS evaluation. The viewport and device are 100
 * by 100 by default and can be changed, with a resolution of 96 and 32 color bits, while the
 * remaining values are constant. The browsing context is required.
 */
using AngleSharp;
using AngleSharp.Css;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal
{
    internal class RenderDevice : IRenderDevice
    {
        public IBrowsingContext Context { get; }
        public int ViewPortWidth { get; set; } = 100;
        public int ViewPortHeight { get; set; } = 100;
        public int DeviceWidth { get; set; } = 100;
        public int DeviceHeight { get; set; } = 100;
        public int Resolution { get; set; } = 96;
        public int ColorBits { get; set; } = 32;
        public double RenderWidth => 100;
        public double RenderHeight => 100;
        public double FontSize => 16;
        public bool IsInterlaced => false;
        public bool IsScripting => false;
        public bool IsGrid => false;
        public int Frequency => 60;
        public int MonochromeBits => 0;
        /// <summary>
        /// The default value of the category enum.
        /// </summary>
        public DeviceCategory Category => default(DeviceCategory);

        public RenderDevice(IBrowsingContext context)
        {
            Contract.RequiresNotNull(context, nameof(context));
            Context = context;
        }
    }
}
