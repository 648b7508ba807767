using System.Windows;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal
{
    /// <summary>
    /// Attached property that, when its value changes on a FloatingWindowContent, waits for that
    /// content to load. Then, if its DataContext implements ICloseWindows, the data context's Close
    /// event closes the hosting main window.
    /// </summary>
    public class WindowCloser
    {
        public static readonly DependencyProperty EnableWindowClosingProperty;

        public static bool GetEnableWindowClosing(DependencyObject obj)
        {
            return (bool)obj.GetValue(EnableWindowClosingProperty);
        }

        public static void SetEnableWindowClosing(DependencyObject obj, bool value)
        {
            obj.SetValue(EnableWindowClosingProperty, value);
        }

        /// <summary>
        /// Elements that are not FloatingWindowContent are ignored; the DataContext is checked only
        /// when Loaded fires, so a data context assigned after that is not hooked.
        /// </summary>
        private static void OnEnableWindowClosingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is FloatingWindowContent floatingWindowContent)
            {
                floatingWindowContent.Loaded += (s, a) =>
                                                {
                                                    if (floatingWindowContent.DataContext is ICloseWindows iFloatingWindowContent)
                                                    {
                                                        iFloatingWindowContent.Close += () => floatingWindowContent.MainWindow.CloseWindow();
                                                    }
                                                };
            }
        }

        /// <summary>
        /// Registers the attached property with a false default and the change callback before any
        /// static accessor can use the field.
        /// </summary>
        static WindowCloser()
        {
            EnableWindowClosingProperty = DependencyProperty.RegisterAttached("EnableWindowClosing", typeof(bool), typeof(WindowCloser), new PropertyMetadata(false, OnEnableWindowClosingChanged));
        }
    }
}
