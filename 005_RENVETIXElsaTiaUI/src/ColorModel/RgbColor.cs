/*
 * Holds a colour as four floats in 0 to 1, clamped by each setter, and converts it to WPF Color by
 * scaling to bytes and to HslColor by the usual hexcone formulas. HslColor has no conversion logic
 * of its own; both of its operators route through the operators here.
 */
using System;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.ColorModel
{
  /// <summary>
  /// Represents a Color in the normalized RGB color model
  /// </summary>
  public struct RgbColor : IEquatable<RgbColor>
  {
    private float _Alpha;
    /// <summary>
    /// Gets or sets Transparency
    /// </summary>
    public float Alpha
    {
      get { return _Alpha; }
      set { _Alpha = MathExtensions.Clamp(value, 0, 1); }
    }

    private float _Red;
    /// <summary>
    /// Gets or sets Red
    /// </summary>
    public float Red
    {
      get { return _Red; }
      set { _Red = MathExtensions.Clamp(value, 0, 1); }
    }

    private float _Green;
    /// <summary>
    /// Gets or sets Green
    /// </summary>
    public float Green
    {
      get { return _Green; }
      set { _Green = MathExtensions.Clamp(value, 0, 1); }
    }

    private float _Blue;
    /// <summary>
    /// Gets or sets Blue
    /// </summary>
    public float Blue
    {
      get { return _Blue; }
      set { _Blue = MathExtensions.Clamp(value, 0, 1); }
    }

    public RgbColor(float alpha, float red, float green, float blue)
      : this()
    {
      this.Alpha = alpha;
      this.Red = red;
      this.Green = green;
      this.Blue = blue;
    }

    /// <summary>
    /// Bytes are divided by 255, so 255 maps to 1 and 128 to about 0.502.
    /// </summary>
    public RgbColor(Color color)
      : this(color.A / 255f, color.R / 255f, color.G / 255f, color.B / 255f)
    {
    }

    public override int GetHashCode()
    {
      return this.Alpha.GetHashCode() ^ this.Red.GetHashCode() ^ this.Green.GetHashCode() ^ this.Blue.GetHashCode();
    }

    public bool Equals(RgbColor other)
    {
      return this.Alpha == other.Alpha && this.Red == other.Red && this.Green == other.Green && this.Blue == other.Blue;
    }

    public override bool Equals(object obj)
    {
      if (!(obj is RgbColor))
        return false;
      return Equals((RgbColor)obj);
    }

    public static bool operator ==(RgbColor left, RgbColor right)
    {
      return left.Equals(right);
    }

    public static bool operator !=(RgbColor left, RgbColor right)
    {
      return !left.Equals(right);
    }

    public Color Color
    {
      // Each component is scaled by 255 and the cast truncates, so 0.999 yields 254, not 255.
      get { return Color.FromArgb((byte)(this.Alpha * 255), (byte)(this.Red * 255), (byte)(this.Green * 255), (byte)(this.Blue * 255)); }
    }

    public bool IsChromatic
    {
      get
      {
        bool isHueDefined;
        bool isSaturationDefined;
        RgbToHsl(this, out isHueDefined, out isSaturationDefined);
        // True whenever the channels are not all equal; grays, black and white have no defined
        // hue.
        return isHueDefined;
      }
    }

    public static implicit operator Color(RgbColor color)
    {
      return color.Color;
    }

    public static implicit operator RgbColor(Color color)
    {
      return new RgbColor(color);
    }

    public static implicit operator HslColor(RgbColor color)
    {
      bool isHueDefined;
      bool isSaturationDefined;
      return RgbToHsl(color, out isHueDefined, out isSaturationDefined);
    }

    public static implicit operator RgbColor(HslColor color)
    {
      return HslToRgb(color);
    }

    private static HslColor RgbToHsl(RgbColor rgbColor, out bool isHueDefined, out bool isSaturationDefined)
    {
      var min = Math.Min(rgbColor.Red, Math.Min(rgbColor.Green, rgbColor.Blue));
      var max = Math.Max(rgbColor.Red, Math.Max(rgbColor.Green, rgbColor.Blue));

      var h = 0f;
      var l = (min + max) / 2;
      var s = 0f;

      // Equal channels mean a gray: hue and saturation stay 0, and saturation counts as defined
      // only strictly between black and white.
      if (min == max)
      {
        isHueDefined = false;
        isSaturationDefined = (l > 0) && (l < 1);
      }
      else
      {
        isHueDefined = isSaturationDefined = true;
        var delta = max - min;
        // For (0, 0.5, 1), lightness is 0.5 and delta 1, so saturation is 1 / (0 + 1) = 1.
        s = l <= 0.5f ? delta / (min + max) : delta / (2 - min - max);

        s = MathExtensions.Clamp(s, 0, 1);

        // The largest channel picks a sector two units wide: for (0, 0.5, 1) blue is largest, so h
        // = 4 + (0 - 0.5) / 1 = 3.5, and 3.5 / 6 ≈ 0.583.
        if (rgbColor.Red == max)
          h = (rgbColor.Green - rgbColor.Blue) / delta;
        else if (rgbColor.Green == max)
          h = 2 + (rgbColor.Blue - rgbColor.Red) / delta;
        else
          h = 4 + (rgbColor.Red - rgbColor.Green) / delta;

        // Only the red branch can go negative, when blue exceeds green: (1, 0, 0.5) gives -0.5,
        // wrapped to 5.5.
        if (h < 0)
          h += 6;

        h /= 6;
      }

      return new HslColor(rgbColor.Alpha, h, s, l);
    }

    private static RgbColor HslToRgb(HslColor hlsColor)
    {
      float r, g, b;

      if (hlsColor.Saturation == 0)
        r = g = b = hlsColor.Lightness;
      else
      {
        // Hue becomes six sectors; subtracting the floor maps hue 1 to 0, the same red.
        var hue = (float)((hlsColor.Hue - Math.Floor(hlsColor.Hue)) * 6f);

        float adjust;
        // adjust becomes the largest channel and brightness the smallest; for pure red (hue 0,
        // saturation 1, lightness 0.5) they are 1 and 0.
        if (hlsColor.Lightness <= 0.5f)
          adjust = hlsColor.Lightness * (1 + hlsColor.Saturation);
        else
          adjust = hlsColor.Lightness + hlsColor.Saturation - hlsColor.Lightness * hlsColor.Saturation;

        var brightness = 2f * hlsColor.Lightness - adjust;
        // The three channels sample one profile two sectors apart: for pure red, HlsValue at 2, 0
        // and 4 returns 1, 0 and 0.
        r = HlsValue(brightness, adjust, hue + 2f);
        g = HlsValue(brightness, adjust, hue);
        b = HlsValue(brightness, adjust, hue - 2f);
      }

      return new RgbColor(hlsColor.Alpha, r, g, b);
    }

    private static float HlsValue(float n1, float n2, float hue)
    {
      // Callers shift a hue in 0 to 6 by at most two, so one wrap brings it back into range.
      if (hue < 0)
        hue += 6;
      else if (hue >= 6)
        hue -= 6;

      // The profile rises from n1 to n2 over sector 0, holds n2 through sectors 1 and 2, falls
      // over sector 3 and stays at n1 after that.
      if (hue < 1)
        return n1 + ((n2 - n1) * hue);

      if (hue < 3)
        return n2;

      if (hue < 4)
        return n1 + ((n2 - n1) * (4 - hue));

      return n1;
    }
  }
}
