/*
 * Describes a request to show AI concepts for a set of entities within a region. The class is
 * abstract, so the actual work is done by whichever subclass the session runs. The static Execute
 * checks the entities and the region, fills Parameters with a fixed localized window title and
 * dispatches them through the session.
 */
using System.Collections.Generic;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;


namespace RENVETIX.ElsaTia.UI.Services;

public abstract class ConceptService : ServiceBase<ConceptService.Parameters>
{
    public ProjectUiSession Session { get; }
    public ConceptService(ProjectUiSession session) => Session = session;

    public static void Execute(ProjectUiSession session, List<Entity> entities, ScopeClassification classification,
        IPrimaryRegion region)
    {
        Contract.RequiresNotNull(entities, nameof(entities));
        Contract.RequiresNotNull(region, nameof(region));
        var parameters = new Parameters
        {
            Entities = entities,
            Classification = classification,
            Region = region,
            WindowsTitle = (string)UiStrings.PDFDocumentToolbarTemplates__Concepts_〳ParenOpen〵AI〳ParenClose〵.UiString()
        };
        session.ExecuteService<ConceptService, Parameters>(parameters);
    }
    /// <summary>
    /// Only the Parameters object itself is required here. The entity and region checks happen in
    /// Execute alone, so Parameters built elsewhere may still carry nulls.
    /// </summary>
    protected override void CheckParameters(Parameters parameters) => Contract.RequiresNotNull(parameters, nameof(parameters));

    public class Parameters
    {
        /// <summary>
        /// Marked obsolete as an error: any code that reads or writes this field fails to compile.
        /// </summary>
        [System.Obsolete("Do not pass ui service for primary components. Instead use ui service from primary item", true)]
        public IUiService Service;
        public IPrimaryRegion Region;
        /// <summary>
        /// Declared as IEnumerable, so any sequence fits here, though Execute passes a List.
        /// </summary>
        public IEnumerable<Entity> Entities;
        public ScopeClassification Classification;
        public string WindowsTitle;
        /// <summary>
        /// Also obsolete as an error, so it cannot be used at all.
        /// </summary>
        [System.Obsolete("Do not pass owner for primary components.", true)]
        public Window Owner;
    }
    
}
