using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Utilities;
using RENVETIX.ElsaTia.ApplicationModules.I18N;
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
    /// <summary>
    /// Opens the word cruncher for a set of entities as a word cloud tab in a primary region.
    /// </summary>
    public class WordCloudCoordinator
    {
        private IPrimaryRegion Region;
        private ProjectUiSession Session;
        private IUiService UiService;
        private List<Entity> Entities;
        protected ScopeClassification Classification;

        /// <summary>
        /// Opens a new word cloud tab for the given entities in the given region.
        /// </summary>
        public static void OpenWordCloud(ProjectUiSession session, IUiService service, IPrimaryRegion region, ScopeClassification classification, List<Entity> entities)
        {
            WordCloudCoordinator c = new WordCloudCoordinator(session, service, region, classification, entities);
            c.OpenWordCloud();
        }

        /// <summary>
        /// Keeps what the word cloud tab is built from.
        /// </summary>
        public WordCloudCoordinator(ProjectUiSession session, IUiService service, IPrimaryRegion region, ScopeClassification classification, List<Entity> entities)
        {
            Session = session;
            UiService = service;
            Region = region;
            Classification = classification;
            Entities = entities;
        }

        private void OpenWordCloud()
        {
            var control = new WordCruncherControl(Classification, Entities, Session);
            var primItem = Region.AddItem(new AddPrimaryItemParameters(global::RENVETIX.ElsaTia.ApplicationModules.I18N.I18N.UiStrings.WordCloudCoordinator__OpenWordCloud__primItem__ctor_AddPrimaryItemParameters.UiString(), control, false));
            if (primItem != null)
            {
                primItem.SmallIcon = ImageLoader.Load(this, "Images/Small/WordCruncher/OpenWordCloud.png".NlsNeutral());
                primItem.MakeActive();
            }
        }
    }
}
