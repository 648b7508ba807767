// Plain ShaderEffect: a pixel shader is run by the renderer and no shader compiler is at hand,
// so this effect carries its dependency properties but no compiled shader (PixelShader stays
// unset and the element is drawn unchanged).
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.DragAndDrop
{
    /// <summary>
    /// Desaturates the element and tones it between a dark and a light color.
    /// </summary>
    public class ColorToneEffect : ShaderEffect
    {
        /// <summary>
        /// The brush of the element the effect is applied to (shader register s0).
        /// </summary>
        public static readonly DependencyProperty InputProperty =
            RegisterPixelShaderSamplerProperty("Input".NlsNeutral(), typeof(ColorToneEffect), 0);

        /// <summary>
        /// Identifies the <see cref="Desaturation"/> dependency property (shader register c0).
        /// </summary>
        public static readonly DependencyProperty DesaturationProperty =
            DependencyProperty.Register("Desaturation".NlsNeutral(), typeof(double), typeof(ColorToneEffect),
                new UIPropertyMetadata(0.5, PixelShaderConstantCallback(0)));

        /// <summary>
        /// Identifies the <see cref="Toned"/> dependency property (shader register c1).
        /// </summary>
        public static readonly DependencyProperty TonedProperty =
            DependencyProperty.Register("Toned".NlsNeutral(), typeof(double), typeof(ColorToneEffect),
                new UIPropertyMetadata(1.0, PixelShaderConstantCallback(1)));

        /// <summary>
        /// Identifies the <see cref="LightColor"/> dependency property (shader register c2).
        /// </summary>
        public static readonly DependencyProperty LightColorProperty =
            DependencyProperty.Register("LightColor".NlsNeutral(), typeof(Color), typeof(ColorToneEffect),
                new UIPropertyMetadata(Colors.White, PixelShaderConstantCallback(2)));

        /// <summary>
        /// Identifies the <see cref="DarkColor"/> dependency property (shader register c3).
        /// </summary>
        public static readonly DependencyProperty DarkColorProperty =
            DependencyProperty.Register("DarkColor".NlsNeutral(), typeof(Color), typeof(ColorToneEffect),
                new UIPropertyMetadata(Colors.Black, PixelShaderConstantCallback(3)));

        public ColorToneEffect()
        {
            UpdateShaderValue(InputProperty);
            UpdateShaderValue(DesaturationProperty);
            UpdateShaderValue(TonedProperty);
            UpdateShaderValue(LightColorProperty);
            UpdateShaderValue(DarkColorProperty);
        }

        /// <summary>
        /// The brush of the element the effect is applied to.
        /// </summary>
        public Brush Input
        {
            get => (Brush)GetValue(InputProperty);
            set => SetValue(InputProperty, value);
        }

        /// <summary>
        /// How far the colors are turned to gray, from 0 (unchanged) to 1 (gray only).
        /// </summary>
        public double Desaturation
        {
            get => (double)GetValue(DesaturationProperty);
            set => SetValue(DesaturationProperty, value);
        }

        /// <summary>
        /// How strongly the gray tones are mapped between <see cref="DarkColor"/> and <see cref="LightColor"/>, from 0 to 1.
        /// </summary>
        public double Toned
        {
            get => (double)GetValue(TonedProperty);
            set => SetValue(TonedProperty, value);
        }

        /// <summary>
        /// The color the light tones are toned to.
        /// </summary>
        public Color LightColor
        {
            get => (Color)GetValue(LightColorProperty);
            set => SetValue(LightColorProperty, value);
        }

        /// <summary>
        /// The color the dark tones are toned to.
        /// </summary>
        public Color DarkColor
        {
            get => (Color)GetValue(DarkColorProperty);
            set => SetValue(DarkColorProperty, value);
        }
    }
}
