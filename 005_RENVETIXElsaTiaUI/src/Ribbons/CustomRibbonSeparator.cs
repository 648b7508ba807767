/*
 * Gives this Separator subclass its own default style key, so WPF applies a theme style keyed on
 * this type rather than the base Separator style.
 */
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Ribbons
{
    public class CustomRibbonSeparator : Separator

    {
        #region Static Ctor + Properties

        /// <summary>
        /// Static constructor
        /// </summary>
        static CustomRibbonSeparator()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CustomRibbonSeparator),
                new FrameworkPropertyMetadata(typeof(CustomRibbonSeparator)));
        }

        #endregion
    }
}
