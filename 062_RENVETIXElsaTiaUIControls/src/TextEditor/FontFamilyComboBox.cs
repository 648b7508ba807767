/*
 * Fluent ribbon ComboBox whose template's header-and-icon panel is collapsed, when that panel
 * exists, after the template is applied.
 */
using System.Windows;
using System.Windows.Controls;
using Fluent;

namespace RENVETIX.ElsaTia.UI.Controls.TextEditor
{
	public class FontFamilyComboBox : Fluent.ComboBox
	{
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			if ((GetTemplateChild("headerAndIconPanel") is StackPanel headerAndIconPanel))
			{
				headerAndIconPanel.Visibility = Visibility.Collapsed;
			}
		}
	}
}
