using System.Windows;

namespace RENVETIX.ElsaTia.UI.Ribbons
{
    /// <summary>
    /// Attached properties for the items of a ribbon.
    /// </summary>
    public static class RibbonAssist
    {
        /// <summary>
        /// The key that names a ribbon item across the ribbons of the modules (for example
        /// "MainRibbon.ImportSurveyImport").
        /// </summary>
        public static readonly DependencyProperty KeyProperty =
            DependencyProperty.RegisterAttached("Key", typeof(string), typeof(RibbonAssist), new PropertyMetadata(null));

        /// <summary>Gets the key of the item.</summary>
        public static string GetKey(DependencyObject element)
        {
            return (string)element.GetValue(KeyProperty);
        }

        /// <summary>Sets the key of the item.</summary>
        public static void SetKey(DependencyObject element, string value)
        {
            element.SetValue(KeyProperty, value);
        }
    }
}
