using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Library
{
	/// <summary>
	/// Last page for a new empty library: where it will be made.
	/// </summary>
	public class SummaryNewLibraryPageViewModel : BaseSummaryPageViewModel
	{
		public SummaryNewLibraryPageViewModel(LibraryLocationConfiguration configuration)
			: base(configuration)
		{
		}

		public override UiString PageTitle => global::RENVETIX.ElsaTia.ApplicationModules.I18N.I18N.UiStrings.SummaryNewLibraryPageViewModel__get_PageTitle.UiString();

		public string LibraryLocation => Configuration.UseDefaultLocation == UseDefaultLibrary.True ? Configuration.DefaultBaseLocation : Configuration.LocationForNewLibrary;
	}

	/// <summary>
	/// Last page for switching to an existing library: which one.
	/// </summary>
	public class SummaryOpenLibraryPageViewModel : BaseSummaryPageViewModel
	{
		public SummaryOpenLibraryPageViewModel(LibraryLocationConfiguration configuration)
			: base(configuration)
		{
		}

		public override UiString PageTitle => UiStrings.Global__Please_confirm_library_switch〳Period〵.UiString();

		public string LibraryLocation => Configuration.LocationForNewLibrary;
	}

	/// <summary>
	/// Last page for moving the current library: from where to where, and whether the old one stays.
	/// </summary>
	public class SummaryMoveLibraryPageViewModel : BaseSummaryPageViewModel
	{
		public SummaryMoveLibraryPageViewModel(LibraryLocationConfiguration configuration)
			: base(configuration)
		{
		}

		public override UiString PageTitle => global::RENVETIX.ElsaTia.ApplicationModules.I18N.I18N.UiStrings.SummaryMoveLibraryPageViewModel__get_PageTitle.UiString();

		public string CopyOrMove => Configuration.DeleteLibrary ? UiStrings.SummaryMoveLibraryPageViewModel__Move_current_library_from〳Colon〵 : UiStrings.SummaryMoveLibraryPageViewModel__Copy_current_library_from〳Colon〵;

		public string SourceLibraryLocation => Configuration.CurrentBaseLocation;

		public string TargetLibraryLocation => Configuration.UseDefaultLocation == UseDefaultLibrary.True ? Configuration.DefaultBaseLocation : Configuration.LocationForNewLibrary;
	}
}
