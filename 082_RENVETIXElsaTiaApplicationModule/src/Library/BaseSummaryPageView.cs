/*
 * Base control for summary pages that hands hyperlink clicks to its view model so the clicked path
 * is opened.
 */
using System.Windows.Controls;
using System.Windows.Navigation;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Library
{
	public class BaseSummaryPageView : UserControl
	{
		protected void OpenFileUri(object sender, RequestNavigateEventArgs e)
		{

			// Only a SummaryMoveLibraryPageViewModel data context is handled; with any other, the
			// click does nothing.
			if (DataContext is SummaryMoveLibraryPageViewModel model)
			{
				model.OpenFileUri(e.Uri.OriginalString);
			}
		}
	}
}
