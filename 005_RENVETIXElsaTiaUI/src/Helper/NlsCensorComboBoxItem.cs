using System;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Helper
{
    /// <summary>
    /// A combo box row that shows the element it holds (an item with the translated text) and gives
    /// the combo box, as the row's text, the neutral value in that element's Tag instead of the
    /// translation, so that the combo box's Text holds the same value in every language.
    /// </summary>
    public class NlsCensorComboBoxItem : ComboBoxItem
    {
        /// <summary>
        /// Takes the held element's Tag as the row's text once the row and its content are built.
        /// </summary>
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            TextSearch.SetText(this, (Content as FrameworkElement)?.Tag?.ToString());
        }
    }
}
