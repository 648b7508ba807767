// Stand-in for the bar items of the WPF toolbars (DevExpress.Xpf.Bars): BarSplitButtonEditItem, an
// item that holds an edit value, which the rich-text commands read their value from.
namespace DevExpress.Xpf.Bars
{
	/// <summary>A split button of a bar that holds an edit value.</summary>
	public class BarSplitButtonEditItem
	{
		/// <summary>The item's value.</summary>
		public object EditValue { get; set; }
	}
}
