using AngleSharp;
using AngleSharp.Css;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal
{
  /// <summary>
  /// A class that provides dimension data specific to the target medium and
  /// display.
  /// </summary>
  /// <remarks>
  /// This exists solely to avoid a dependency on AngleSharp.Media. We don't need
  /// it and don't want to bring it in.
  /// </remarks>
  internal class RenderDevice : IRenderDevice
  {
    /// <summary>
    /// Fixed 100-unit viewport and device sizes; style evaluation against viewport units depends on
    /// these values.
    /// </summary>
    public int ViewPortWidth { get; set; } = 100;

    public int ViewPortHeight { get; set; } = 100;

    public int DeviceWidth { get; set; } = 100;

    public int DeviceHeight { get; set; } = 100;

    public double RenderWidth => 100;

    public double RenderHeight => 100;

    public int ColorBits { get; set; } = 32;

    public int Resolution { get; set; } = 96;

    /// <summary>
    /// A fixed 16 base font size used when resolving relative font units.
    /// </summary>
    public double FontSize => 16;

    public bool IsInterlaced => false;

    public bool IsScripting => false;

    public bool IsGrid => false;

    public int Frequency => 60;

    public int MonochromeBits => 0;

    /// <summary>
    /// default is the first DeviceCategory value, whichever that is.
    /// </summary>
    public DeviceCategory Category => default;

    public IBrowsingContext Context { get; }

    public RenderDevice(IBrowsingContext context)
    {
      Contract.RequiresNotNull(context, nameof(context));

      Context = context;
    }
  }
}
