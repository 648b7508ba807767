/*
 * Opens the stop-and-go list editor in the primary region, reusing an editor item already there or
 * adding a new one, then activates it. The static entry point builds a coordinator holding
 * session, service, region and list; NewStopwordListEditor adds a titled, iconed item and
 * registers it for closing.
 */
using System.Linq;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
	public class StopwordListCoordinator
	{
		public static void OpenStopGoWordEditor(ProjectUiSession session, IUiService service, IPrimaryRegion region, WordList list)
		{
			StopwordListCoordinator coordinator = new StopwordListCoordinator(session, service, region, list);

			coordinator.OpenEditor();
		
		}

		private ProjectUiSession Session;
		private IUiService Service;
		private IPrimaryRegion Region;
		private WordList List;

		public StopwordListCoordinator(ProjectUiSession session, IUiService service, IPrimaryRegion region, WordList list)
		{
			Session = session;
			Service = service;
			Region = region;
			List = list;
		}

		private void OpenEditor()
		{
			// Reusing the first found editor means repeated calls add no second item.
			PrimaryItem pi = Region.Items.FirstOrDefault(item => item.Content is StopwordListEditor);

			if (pi == null)
			{
				pi = NewStopwordListEditor();
			}

			pi?.MakeActive();


			// A reused editor may show another list, so a non-null list is pushed through
			// ShowList; null keeps the current one.
			if (List != null)
			{
				if (pi.Content is StopwordListEditor editor)
				{
					editor.ShowList(List);
				}
			}
		}

		public PrimaryItem NewStopwordListEditor()
		{
			StopwordListEditor editor = new StopwordListEditor(Session, Service, List);
			PrimaryItem pi = Region.AddItem(new AddPrimaryItemParameters(UiStrings.Global__Stop_and_Go_Lists.UiString(), editor, false));

			pi.IconPath = "UI/Commands/Documents/WordList".NlsNeutral();

			editor.RegisterClose(pi);

			return pi;
		}
	}
}
