/*
 * Lets the user pick one of three library location actions (open, move or new) and maps that
 * choice to the next wizard page. InitializeUI copies Configuration.ActionType into three option
 * flags. Setting any flag to true writes the matching action back to Configuration and enables
 * forward navigation, so KeyForNextPage follows the configuration rather than the flags. The
 * previous page is always Welcome.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Library
{
	public class ActionPageViewModel : BasePageViewModel
	{
		public ActionPageViewModel(LibraryLocationConfiguration configuration)
			: base(configuration)
		{
		}

		public override void InitializeUI()
		{
			OpenLibrarySelected = Configuration.ActionType == LocationActionType.OpenLocation;
			MoveLibrarySelected = Configuration.ActionType == LocationActionType.MoveLocation;
			NewLibrarySelected = Configuration.ActionType == LocationActionType.NewLocation;

			// Navigation starts enabled only if ActionType matched one of the three actions; any
			// other value leaves all flags false and navigation disabled.
			CanNavigateToNextPage = OptionSelected();
		}

		private bool _OpenLibrarySelected;
		public bool OpenLibrarySelected
		{
			get
			{
				return _OpenLibrarySelected;
			}
			set
			{
				// A false value only stores the flag; ActionType and CanNavigateToNextPage keep
				// whatever the last true selection set.
				_OpenLibrarySelected = value;
				if (value)
				{
					Configuration.ActionType = LocationActionType.OpenLocation;
					CanNavigateToNextPage = true;
				}
			}
		}

		private bool _MoveLibrarySelected;
		public bool MoveLibrarySelected
		{
			get
			{
				return _MoveLibrarySelected;
			}
			set
			{
				_MoveLibrarySelected = value;
				if (value)
				{
					Configuration.ActionType = LocationActionType.MoveLocation;
					CanNavigateToNextPage = true;
				}
			}
		}

		private bool _NewLibrarySelected;
		public bool NewLibrarySelected
		{
			get
			{
				return _NewLibrarySelected;
			}
			set
			{
				_NewLibrarySelected = value;
				if (value)
				{
					Configuration.ActionType = LocationActionType.NewLocation;
					CanNavigateToNextPage = true;
				}
			}
		}

		/// <summary>
		/// Inverse of Configuration.RecoveryMode, read again on every access.
		/// </summary>
		public bool IsNotRecoverMode
		{
			get
			{
				return !Configuration.RecoveryMode;
			}
		}

		public override UiString PageTitle => UiString.Null;

		public override PageKey KeyForNextPage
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
				// Any ActionType other than the three handled actions yields PageKey.None.
				return PageKey.None;
			}
		}

		public override PageKey KeyForPreviousPage => PageKey.Welcome;

		private bool OptionSelected()
		{
			return OpenLibrarySelected || MoveLibrarySelected || NewLibrarySelected;
		}
	}
}
