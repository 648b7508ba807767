/*
 * Opens a code co-occurrence table as a new item in the active region of the main window's primary
 * content and makes it active. If any tags or folders were passed, it then preselects them either
 * as rows or as columns, depending on the requested selection type.
 */
using System.Linq;

using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.CodeCooccurrenceTables;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.Services
{
	public class OpenCodeCoocurenceTableServiceImplementation : OpenCodeCoocurenceTableService
	{
		public OpenCodeCoocurenceTableServiceImplementation(ProjectUiSession session) : base(session)
		{
		}

		protected override void InternalExecute(Parameters parameters)
		{
			// The second argument is true only when the parameters carry no tags.
			var contentView = new CodeCooccurrenceTable(Session, parameters.Tags.Count == 0);
			var primaryItem = new AddPrimaryItemParameters(
				UiStrings.ApplicationPreferences__Code_Co〳Hyphen〵occurrence_Analysis.UiString(),
				contentView,
				false) { OpenOption = contentView.GetWindowOpenOption() };

			Session.MainWindow.PrimaryContent.ActiveRegion.AddItem(
				primaryItem,
				item => item.IconPath = "UI/Commands/Analysis/Cooctable".NlsNeutral()
			).MakeActive();
			// Folders is null-checked here but Tags is not, so Tags must always be non-null, even
			// when it is empty.
			if (parameters.Tags.Any() || parameters.Folders is not null && parameters.Folders.Any())
			{
				// Any selection type other than Row selects the tags as columns.
				if (parameters.SelectionType == CodeCoocurrenceSelectionType.Row)
					contentView.ViewModel.SelectTags(parameters.Tags, parameters.Folders);
				else
					contentView.ViewModel.SelectColumnTags(parameters.Tags, parameters.Folders);
			}
		}
	}
}
