/*
 * Starts opinion mining over a list of entities in a given primary region, with a fixed localized
 * window title. Execute builds the parameters and runs the service through the UI session.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.UI.Services;

public abstract class OpinionMiningService : ServiceBase<OpinionMiningService.Parameters>
{
    public ProjectUiSession Session { get; }

    public OpinionMiningService(ProjectUiSession session)
    {
        Session = session;
    }

    public static void Execute(ProjectUiSession session, List<Entity> entities, ScopeClassification classification, IPrimaryRegion region)
    {
        // Entities and region are checked here, but the classification is passed on as given.
        Contract.RequiresNotNull(entities, "entities");
        Contract.RequiresNotNull(region, "region");

        Parameters parameters = new Parameters()
        {
            Entities = entities,
            Classification = classification,
            Region = region,
            WindowsTitle = (string)UiStrings.PDFDocumentToolbarTemplates__Opinion_Mining_〳ParenOpen〵AI〳ParenClose〵.UiString()
        };
        // The service result is ignored, so callers get no sign of whether a provider ran.
        session.ExecuteService<OpinionMiningService, Parameters>(parameters);
    }

    protected override void CheckParameters(Parameters parameters)
    {
        Contract.RequiresNotNull(parameters, "parameters");
    }

    public class Parameters
    {
        /// <summary>
        /// Marked obsolete with error set, so any code that reads or assigns this field fails to
        /// compile; the same holds for Owner below.
        /// </summary>
        [Obsolete("Do not pass ui service for primary components. Instead use ui service from primary item", true)]
        public IUiService Service;

        public IPrimaryRegion Region;
        public IEnumerable<Entity> Entities;
        public ScopeClassification Classification;
        public string WindowsTitle;

        [Obsolete("Do not pass owner for primary components.", true)]
        public System.Windows.Window Owner;
    }
}
