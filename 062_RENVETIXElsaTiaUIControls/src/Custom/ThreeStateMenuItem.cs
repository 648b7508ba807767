/*
 * MenuItem with an extra boolean dependency property, IsIntermediate (default false), that styles
 * and bindings can read alongside the usual checked state.
 */
namespace RENVETIX.ElsaTia.UI.Controls.Custom
{
    using System.Windows;
    using System.Windows.Controls;

    public class ThreeStateMenuItem : MenuItem
    {
        public static readonly DependencyProperty IsIntermediateProperty = DependencyProperty
            .Register(nameof(IsIntermediate), typeof(bool), typeof(ThreeStateMenuItem), new PropertyMetadata(false));

        public bool IsIntermediate
        {
            get => (bool) GetValue(IsIntermediateProperty);
            set => SetValue(IsIntermediateProperty, value);
        }
    }
}
