/*
 * WPF shader effect that applies a compiled pixel shader, loaded as a pack resource from this same
 * assembly, to its Input brush, which is sampled through register 0.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.MediaKit.Effects
{
    public class DeeperColorEffect : ShaderEffect
    {
        static string _AssemblyShortName;

        public DeeperColorEffect()
        {
            var uri = new Uri($"pack://application:,,,/{AssemblyShortName};component/MediaKit/Effects/DeeperColor.ps"
                .NlsNeutral());
            PixelShader = new PixelShader { UriSource = uri };
            // Pushes the Input property's current value to the newly assigned shader.
            UpdateShaderValue(InputProperty);
        }

        static string AssemblyShortName => _AssemblyShortName ??= typeof(DeeperColorEffect).Assembly.ToString()
            .Split(new[] { ',' })[0];

        public Brush Input
        {
            get => (Brush) GetValue(InputProperty);
            set => SetValue(InputProperty, value);
        }

        public static DependencyProperty InputProperty = RegisterPixelShaderSamplerProperty("Input",
            typeof(DeeperColorEffect), 0);
    }
}
