using System;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.ColorModel
{
  public static class ColorExtensions
  {
    /// <summary>
    /// Returns a new Color that is lighter than this Color by the specified percent amount.
    /// </summary>
    /// <param name="self"></param>
    /// <param name="percentLighter">The amount by which to lighten the specified Color.</param>
    /// <returns>A new Color that is lighter than this Color by the specified percent amount.</returns>
    public static Color Lighter(this Color self, float percentLighter)
    {
      var hls = (HslColor)self;
      // Lightness moves toward 1 by the given fraction, e.g. 0.4 with 0.5 gives 0.4 + 0.6 × 0.5 =
      // 0.7.
      hls.Lightness += (1f - hls.Lightness) * percentLighter;
      // The implicit HslColor to Color conversion goes through RgbColor.
      return hls;
    }

    /// <summary>
    /// Returns a new Color that is darker than this Color by the specified percent amount.
    /// </summary>
    /// <param name="self"></param>
    /// <param name="percentLighter">The amount by which to darkenthe specified Color.</param>
    /// <returns>A new Color that is darker than this Color by the specified percent amount.</returns>
    public static Color Darker(this Color self, float percentLighter)
    {
      var hls = (HslColor)self;
      // Lightness shrinks toward 0 by the fraction, e.g. 0.4 with 0.25 gives 0.3.
      hls.Lightness -= (hls.Lightness) * percentLighter;
      return hls;
    }

    /// <summary>
    /// Returns a new Color that has it's saturation multiplied by saturationFactor
    /// </summary>
    /// <param name="self"></param>
    /// <param name="saturationFactor">The amount by which to multiply saturation.</param>
    /// <returns>A new Color that has it's saturation multiplied by saturationFactor</returns>
    public static Color MultiplySaturation(this Color self, float saturationFactor)
    {
      var hls = (HslColor)self;
      // The setter clamps the result to 0..1, so factors above 1 stop at full saturation.
      hls.Saturation *= saturationFactor;
      return hls;
    }

    /// <summary>
    /// Returns a new Color that has it's lightness multiplied by lightness factor
    /// </summary>
    /// <param name="self"></param>
    /// <param name="lightnessFactor">The amount by which to multiply lightness.</param>
    /// <returns>A new Color that has it's lightness multiplied by lightnessFactor</returns>
    public static Color MultiplyLightness(this Color self, float lightnessFactor)
    {
      var hls = (HslColor)self;
      hls.Lightness *= lightnessFactor;
      return hls;
    }

    /// <summary>
    /// Convert this Color to its HSL components
    /// </summary>
    /// <param name="self"></param>
    /// <returns>HslColor corresponding to this Color</returns>
    public static HslColor ToHslColor(this Color self)
    {
      return (HslColor)self;
    }

    /// <summary>
    /// Convert this Color to its RGB components
    /// </summary>
    /// <param name="self"></param>
    /// <returns>RgbColor corresponding to this <see cref="Color"/></returns>
    public static RgbColor ToRgbColor(this Color self)
    {
      return (RgbColor)self;
    }

    /// <summary>
    /// Mix two colors by amount
    /// </summary>
    /// <param name="self"></param>
    /// <param name="mixColor"> the other color </param>
    /// <param name="amount"> a float between 0 and 1, 0 = 100% of this color, 1 = 100% of mix color</param>
    /// <returns></returns>
    public static Color Mix(this Color self, Color mixColor, float amount)
    {
      // After clamping, an out-of-range amount returns one of the two colours unchanged.
      amount = MathExtensions.Clamp(amount, 0f, 1f);

      var self_c = (RgbColor)self;
      var mix_c = (RgbColor)mixColor;

      var one_minus_amount = 1f - amount;

      // Each channel, alpha included, is interpolated in 0..1 space, e.g. amount 0.25 between red
      // 1 and red 0 gives 0.75.
      return new RgbColor(
        self_c.Alpha * one_minus_amount + mix_c.Alpha * amount,
        self_c.Red * one_minus_amount + mix_c.Red * amount,
        self_c.Green * one_minus_amount + mix_c.Green * amount,
        self_c.Blue * one_minus_amount + mix_c.Blue * amount);
    }

    /// <summary>
    /// Mix two colors  them together in equal parts (.5 amount each)
    /// </summary>
    /// <param name="self"></param>
    /// <param name="mixColor"></param>
    /// <returns></returns>
    public static Color Mix(this Color self, Color mixColor)
    {
      return self.Mix(mixColor, 0.5f);
    }

    public static string ToHexString(this Color self, bool? includeAlpha = null)
    {
      var hexDigits = new[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };

      byte[] values;
      // Alpha is written when requested, or when unspecified and the colour is not fully opaque.
      // The output has no leading '#', e.g. opaque red gives "FF0000".
      if ((!includeAlpha.HasValue && self.A == byte.MaxValue) || (includeAlpha.HasValue && !includeAlpha.Value))
      {
        values = new byte[3];
        values[0] = self.R;
        values[1] = self.G;
        values[2] = self.B;
      }
      else
      {
        values = new byte[4];
        values[0] = self.A;
        values[1] = self.R;
        values[2] = self.G;
        values[3] = self.B;
      }

      var result = new char[values.Length * 2];

      for (var i = 0; i < values.Length; i++)
      {
        var v = values[i];
        // Each byte becomes two digits, high nibble first.
        result[i * 2] = hexDigits[v >> 4];
        result[i * 2 + 1] = hexDigits[v & 0xF];
      }

      return new string(result);
    }

    public static Color AppropriateForegroundColor(this Color c)
    {
      // Backgrounds with a brightness under 130 on the 0..255 scale get white text. All others get
      // dark grey.
      if (c.PerceivedBrightness() < 130)
        return Colors.White;

      return (Color)ColorConverter.ConvertFromString("#404040");
    }

    public static Color AppropriateForegroundColor(this Color background, Color color1, Color color2)
    {
      var bgColor = color1;
      var fgColor = color2;

      // After this swap, fgColor always holds the darker candidate and bgColor the brighter one. A
      // dark background therefore gets the brighter colour.
      if (color1.PerceivedBrightness() < color2.PerceivedBrightness())
      {
        fgColor = color1;
        bgColor = color2;
      }

      if (background.PerceivedBrightness() < 130)
        return bgColor;

      return fgColor;
    }

    public static double PerceivedBrightness(this Color c)
    {
      // This is a weighted root of squared channels. The weights sum to 1, so white gives 255 and
      // pure green about 212.
      return Math.Sqrt((c.R * c.R * 0.241) + (c.G * c.G * 0.691) + (c.B * c.B * 0.068));
    }
  }
}
