/*
 * Opens a new, empty query tool as a tab in the main window's active region. Each run records a
 * telemetry event and builds a query view model and a scope view model, each on its own fresh
 * graph. It wraps both in a QueryTool view, adds the view as a primary item with the caller's icon
 * and floating choice, and activates the item. Nothing is reused, so every call opens another
 * tool.
 */
using System.Windows;
using yWorks.Graph;
using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.Views;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;

// ReSharper disable once CheckNamespace
namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.Services
{
    public class OpenQueryToolService : DefaultOpenQueryToolService
    {
        #region Constructors

        public OpenQueryToolService(ProjectUiSession session) : base(session){}

        #endregion

        #region Service Overrides

        protected override void InternalExecute(Parameters parameters)
        {
            // Tracked before any UI work, so the event is counted even if adding the item later
            // throws.
            ITelemetry.TrackEvent("Feature.Analysis.QueryTool");

            var region = Session.MainWindow.PrimaryContent.ActiveRegion;
            UiString NewQueryUiTitle = UiStrings.Global__Query_Tool.UiString();

            // Query and scope view models each get their own graph.
            var queryViewModel = new QueryToolViewModel(Session, new DefaultGraph());
            var scopeViewModel = new ScopeToolViewModel(Session, new DefaultGraph());
            var view = new QueryTool(Session, queryViewModel, scopeViewModel);

            // A null Floating is treated as false.
            var primaryItemParameters = new AddPrimaryItemParameters(NewQueryUiTitle, view, parameters.Floating ?? false);

            var newPrimaryItem = region.AddItem(
                primaryItemParameters,
                i =>
                {
                    i.IconPath = parameters.IconPath;
                }
            );

            // AddItem can return null; in that case nothing is activated.
            newPrimaryItem?.MakeActive();
        }

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            // Always Normal, so this service accepts every request whatever its parameters.
            return ServiceMerit.Normal;
        }

        #endregion
    }
}
