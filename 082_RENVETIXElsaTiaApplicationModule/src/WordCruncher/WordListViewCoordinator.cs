/*
 * Opens a word list for a set of entities as a new, active item in a primary region. The static
 * OpenListView is the entry point: it builds a coordinator that holds the session, UI service,
 * region, classification and entity list, then calls the private instance OpenListView. That
 * method records a telemetry event and calls NewOpenWordList. NewOpenWordList builds a
 * WordCruncherControl from the classification, entities and session, adds it to the region under a
 * localized title, sets its small icon, and returns the item for activation.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Utilities;
using RENVETIX.ElsaTia.Common.Telemetry;
using RENVETIX.ElsaTia.ApplicationModules.I18N;
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
    public class WordListViewCoordinator
    {
        private IPrimaryRegion Region;
        private ProjectUiSession Session;
        private IUiService UiService;
        private List<Entity> Entities;
        protected ScopeClassification Classification;

        public static void OpenListView(ProjectUiSession session, IUiService service, IPrimaryRegion region, ScopeClassification classification, List<Entity> entities)
        {
            WordListViewCoordinator c = new WordListViewCoordinator(session, service, region, classification, entities);
            // The instance OpenListView is private, so callers from outside can only reach it
            // through this static method.
            c.OpenListView();
        }

        public WordListViewCoordinator(ProjectUiSession session, IUiService service, IPrimaryRegion region, ScopeClassification classification, List<Entity> entities)
        {
            Session = session;
            UiService = service;
            Region = region;
            Classification = classification;
            Entities = entities;
        }

        private void OpenListView()
        {
            // The telemetry event is recorded before the control is built, so it is counted even
            // if building or adding the item throws.
            Telemetry.TrackEvent(TelemetryKeys.FeatureAnalysisWordList);

            PrimaryItem item;
            // MakeActive runs only when NewOpenWordList returned an item; a null result leaves the
            // region's active item unchanged.
            if ((item = NewOpenWordList()) != null) item.MakeActive();
        }

        private PrimaryItem NewOpenWordList()
        {
            var control = new WordCruncherControl(Classification, Entities, Session);
            var primItem = Region.AddItem(new AddPrimaryItemParameters(global::RENVETIX.ElsaTia.ApplicationModules.I18N.I18N.UiStrings.WordListViewCoordinator__NewOpenWordList__primItem__ctor_AddPrimaryItemParameters.UiString(), control, false));
            // The icon is set only after the region has created the item.
            primItem.SmallIcon = ImageLoader.Load(this, "Images/Small/WordCruncher/OpenWordList.png".NlsNeutral());
            return primItem;
        }

    }
}
