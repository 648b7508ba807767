/*
 * Base view model for the final summary page. It has no next page, goes back to the target page
 * that matches Configuration.ActionType, and opens a path in the file explorer on request.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Library
{
	public class BaseSummaryPageViewModel : BasePageViewModel
	{
		public BaseSummaryPageViewModel(LibraryLocationConfiguration configuration)
			: base(configuration)
		{
		}

		public void OpenFileUri(string path)
		{
			try
			{
				// Any exception thrown while opening is caught and dropped, so a failed open never
				// reaches the caller.
				OpenExplorer(path);
			}
			catch (Exception)
			{
			}
		}

		public override PageKey KeyForNextPage => PageKey.None;

		public override PageKey KeyForPreviousPage
		{
			get
			{
				if (Configuration.ActionType == LocationActionType.NewLocation)
				{
					return PageKey.TargetNew;
				}
				else if (Configuration.ActionType == LocationActionType.OpenLocation)
				{
					return PageKey.TargetOpen;
				}
				else if (Configuration.ActionType == LocationActionType.MoveLocation)
				{
					return PageKey.TargetMove;
				}
				return PageKey.None;
			}
		}
	}
}
