/*
 * Keeps the template's PART_Button toggle part and the split button's own IsChecked in step, both
 * ways.
 */
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Fluent;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Controls.Custom;

public class ManualRibbonSplitButton : SplitButton
{
	public override void OnApplyTemplate()
	{
		base.OnApplyTemplate();

		var button = GetTemplateChild(StringExtensions.NlsNeutral("PART_Button")) as System.Windows.Controls.Primitives.ToggleButton;

		// A template without that part, or with a non-toggle one, gets no binding.
		if (button != null)
		{
			var binding = new Binding("IsChecked")
				{
					Mode = BindingMode.TwoWay,
					Source = this
				};
			button.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty, binding);
		}
	}
}
