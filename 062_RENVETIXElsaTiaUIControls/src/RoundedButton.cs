/*
 * Button whose template border corner radius follows ButtonRadius; the property's change callback
 * writes the value into the PART_Border template child. OnApplyTemplate sets the radius to 4 when
 * RegistryHelper reports Windows 11 and to 0 otherwise. This happens after the base call, so the
 * template parts already exist.
 */
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Controls
{
    public class RoundedButton : Button
    {
        #region Props

        public static readonly DependencyProperty IsLeftProperty =
            DependencyProperty.Register("IsLeft", typeof(bool), typeof(RoundedButton), new PropertyMetadata(false));

        public bool IsLeft
        {
            get => (bool)GetValue(IsLeftProperty);
            set => SetValue(IsLeftProperty, value);
        }

        public static readonly DependencyProperty ButtonRadiusProperty =
            DependencyProperty.Register(nameof(ButtonRadius),
                typeof(double),
                typeof(RoundedButton), 
                new FrameworkPropertyMetadata(0d, ButtonRadiusPropertyChanged));

        public double ButtonRadius
        {
            get => (double)GetValue(ButtonRadiusProperty);
            set => SetValue(ButtonRadiusProperty, value); 
        }

        /// <summary>
        /// Runs only when the value actually changes. On a system not reported as Windows 11,
        /// setting 0 over the default 0 does not fire this callback, so the border keeps its
        /// template radius.
        /// </summary>
        private static void ButtonRadiusPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is RoundedButton buttonControl)
            {
                buttonControl.UpdateBorderCornerRadius();
            }
        }

        #endregion Props

        #region Construction

        static RoundedButton()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(RoundedButton), new FrameworkPropertyMetadata(typeof(RoundedButton)));
        }

        /// <summary>
        /// Chains to the bool constructor, so IsLeft is set before Content and Command.
        /// </summary>
        public RoundedButton(object content, GenericCommand command, bool isLeft = false)
            : this(isLeft)
        {
            Content = content;
            Command = command;
        }

        public RoundedButton() : this(false) { }
        
        public RoundedButton(bool isLeft = false)
        {
            IsLeft = isLeft;
        }

        #endregion Construction
        
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Overwrites any ButtonRadius assigned before the template was applied, and runs again
            // on each template application.
            if (RegistryHelper.IsRunningOnWindows11())
            {
                ButtonRadius = 4; // Or any other radius you want for Windows 11
            }
            else
            {
                ButtonRadius = 0; // Default radius for pre-Windows 11
            }
        }

        /// <summary>
        /// Does nothing until a template with a Border named PART_Border has been applied.
        /// </summary>
        private void UpdateBorderCornerRadius()
        {
            if (GetTemplateChild(StringExtensions.NlsNeutral("PART_Border")) is Border border)
            {
                border.CornerRadius = new CornerRadius(ButtonRadius);
            }
        }
    }
}
