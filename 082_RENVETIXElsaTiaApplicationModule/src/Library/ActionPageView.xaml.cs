/*
 * Code-behind for the action page control; its constructor only loads the layout defined in XAML.
 */
#region Using Directives

using System.Windows.Controls;

#endregion

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Library
{
	public partial class ActionPageView : UserControl
	{
		public ActionPageView()
		{
			InitializeComponent();
		}
	}
}
