/*
 * Slide-to-confirm control whose template must supply a Slider named PART_Slider. A slider value
 * of 90 or more sets IsConfirmed, and anything below clears it. When the slider loses mouse
 * capture, it snaps to 100 if confirmed and back to 0 otherwise, so a partial drag does not stay
 * where it was left.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Controls
{
    public class ConfirmControl : Control
    {
        static ConfirmControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ConfirmControl), new FrameworkPropertyMetadata(typeof(ConfirmControl)));
        }

        public static readonly DependencyProperty ConfirmTextProperty = DependencyProperty.Register(nameof(ConfirmText), typeof(UiString), typeof(ConfirmControl), new PropertyMetadata(UiString.Null));

        public UiString ConfirmText
        {
            get => (UiString)GetValue(ConfirmTextProperty);
            set => SetValue(ConfirmTextProperty, value!);
        }
        
        public static readonly DependencyProperty ConfirmedTextProperty =
            DependencyProperty.Register(nameof(ConfirmedText), typeof(UiString), typeof(ConfirmControl), new PropertyMetadata(UiString.Null));

        public UiString ConfirmedText
        {
            get => (UiString)GetValue(ConfirmedTextProperty);
            set => SetValue(ConfirmedTextProperty, value!);
        }

        public static readonly DependencyProperty IsConfirmedProperty =
            DependencyProperty.Register(nameof(IsConfirmed), typeof(bool), typeof(ConfirmControl), new PropertyMetadata(false));

        public bool IsConfirmed
        {
            get => (bool)GetValue(IsConfirmedProperty);
            set => SetValue(IsConfirmedProperty, value);
        }

        private System.Windows.Controls.Slider Slider;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The template child is cast and used without a check, so the template must contain
            // PART_Slider as a Slider or the lines below throw.
            Slider = (System.Windows.Controls.Slider)GetTemplateChild("PART_Slider".NlsNeutral());
            Slider.ValueChanged += Slider_ValueChanged;
            Slider.LostMouseCapture += Slider_LostMouseCapture;
        }

        /// <summary>
        /// Example: releasing at 95 leaves IsConfirmed true and snaps to 100. Releasing at 70 snaps
        /// to 0, which raises ValueChanged again and keeps IsConfirmed false.
        /// </summary>
        private void Slider_LostMouseCapture(object sender, MouseEventArgs e)
        {
            if (IsConfirmed)
            {
                Slider.Value = 100;
                return;
            }
            
            Slider.Value = 0;
        }

        /// <summary>
        /// The threshold of 90 is compared against the slider's own value, in the same units as the
        /// 0 and 100 snap values.
        /// </summary>
        public void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
            => IsConfirmed = Slider.Value >= 90;
    }
}
