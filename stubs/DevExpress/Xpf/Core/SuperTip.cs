// Stand-in for the super tips of the WPF controls (DevExpress.Xpf.Core): SuperTipControl, the
// tool tip content that shows a super tip, and SuperTip, its items.
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace DevExpress.Xpf.Core
{
	/// <summary>A rich tool tip: a list of items (title, text, separators).</summary>
	public class SuperTip
	{
		/// <summary>The items.</summary>
		public ObservableCollection<object> Items { get; } = new ObservableCollection<object>();
	}

	/// <summary>The tool tip content that shows a super tip.</summary>
	public class SuperTipControl : ContentControl
	{
		/// <summary>The super tip shown.</summary>
		public SuperTip SuperTip { get; set; } = new SuperTip();
	}
}
