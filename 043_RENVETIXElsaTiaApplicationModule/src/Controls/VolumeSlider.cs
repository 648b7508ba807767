/*
 * Hides the template part named "TrackBackground" once the slider's template is applied, if that
 * part exists, and keeps the rest of the Slider template.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Controls
{
    using RENVETIX.ElsaTia.Common;
    using System.Windows;
    using System.Windows.Controls;

    public class VolumeSlider : Slider
    {
        public override void OnApplyTemplate()
        {
            // The base call runs first so the template children exist before the lookup.
            base.OnApplyTemplate();

            // remove the former position track from the slider
            var element = GetTemplateChild("TrackBackground".NlsNeutral()) as UIElement;
            if (element != null)
            {
                element.Visibility = Visibility.Collapsed;
            }
        }
    }
}
