// Plain ShaderEffect: a pixel shader is run by the renderer and no shader compiler is at hand,
// so this effect carries its dependency properties but no compiled shader (PixelShader stays
// unset and the element is drawn unchanged).
using System.Windows;
using System.Windows.Media.Effects;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.WpfPixelShaders
{
    /// <summary>
    /// Desaturates the element it is applied to: 0 leaves the colors, 1 gives gray tones only.
    /// </summary>
    public class GrayscaleEffect : ShaderEffect
    {
        /// <summary>
        /// The brush of the element the effect is applied to (shader register s0).
        /// </summary>
        public static readonly DependencyProperty InputProperty =
            RegisterPixelShaderSamplerProperty("Input".NlsNeutral(), typeof(GrayscaleEffect), 0);

        /// <summary>
        /// Identifies the <see cref="DesaturationFactor"/> dependency property (shader register c0).
        /// </summary>
        public static readonly DependencyProperty DesaturationFactorProperty =
            DependencyProperty.Register("DesaturationFactor".NlsNeutral(), typeof(double), typeof(GrayscaleEffect),
                new UIPropertyMetadata(0.0, PixelShaderConstantCallback(0)));

        public GrayscaleEffect()
        {
            UpdateShaderValue(InputProperty);
            UpdateShaderValue(DesaturationFactorProperty);
        }

        /// <summary>
        /// The brush of the element the effect is applied to.
        /// </summary>
        public System.Windows.Media.Brush Input
        {
            get => (System.Windows.Media.Brush)GetValue(InputProperty);
            set => SetValue(InputProperty, value);
        }

        /// <summary>
        /// How far the colors are turned to gray, from 0 (unchanged) to 1 (gray only).
        /// </summary>
        public double DesaturationFactor
        {
            get => (double)GetValue(DesaturationFactorProperty);
            set => SetValue(DesaturationFactorProperty, value);
        }
    }
}
