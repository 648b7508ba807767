/*
 * Opens an editor for a given smart code, or brings forward the one already open for it. Merit is
 * granted only when the request carries a smart code. Execution first scans the main window's
 * primary items for a QueryTool already bound to that object. If one is found it is activated.
 * Otherwise a new QueryTool is built with the smart code loaded into its query view model and a
 * fresh scope view model, and it is added to the active region, titled with the entity's name.
 */
using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.Views;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using yWorks.Graph;

// ReSharper disable once CheckNamespace
namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.Services
{
    public class OpenSmartCodeEditorService : DefaultOpenSmartCodeEditorService
    {
        #region Constructors

        public OpenSmartCodeEditorService(ProjectUiSession session) : base(session)
        {
        }

        #endregion

        #region Service Overrides

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            // Without a smart code the service reports itself incapable, so it is not chosen for
            // such requests.
            return parameters.SmartCode != null ? ServiceMerit.Normal : ServiceMerit.Uncapable;
        }

        protected override void InternalExecute(Parameters parameters)
        {
            // With no session there is no window to search or add to, so the request is silently
            // dropped.
            if (Session == null)
            {
                return;
            }

            var editor = GetEditor(parameters);

            if (editor == null)
            {
                OpenNewEditor(parameters);
            }
            else
            {
                editor.MakeActive();
            }
        }
        
        /// <summary>
        /// Checks every primary item, not just those in the active region. A match requires the
        /// same object reference, so an equal but distinct smart-code instance gets a second
        /// editor.
        /// </summary>
        private PrimaryItem GetEditor(Parameters parameters)
        {
            foreach (var primaryItem in Session.MainWindow.PrimaryContent.Items)
            {
                var queryTool = primaryItem.Content as QueryTool;
                if (queryTool != null && ReferenceEquals(queryTool.ViewModel.QueryViewModel.Entity, parameters.SmartCode))
                {
                    return primaryItem;
                }
            }

            return null;
        }

        private void OpenNewEditor(Parameters parameters)
        {
            // The explicit cast throws if SmartCode is not an Entity; the entity's Name becomes
            // the tab title.
            var NewQueryUiTitle = (UiString)((Entity) parameters.SmartCode).Name;

            var region = Session.MainWindow.PrimaryContent.ActiveRegion;

            // Unlike the blank query tool, the smart code is passed in here, so the editor opens
            // on that entity.
            var queryViewModel = new QueryToolViewModel(Session, new DefaultGraph(), parameters.SmartCode);
            var scopeViewModel = new ScopeToolViewModel(Session, new DefaultGraph());
            var view = new QueryTool(Session, queryViewModel, scopeViewModel);

            region.AddItem(
                new AddPrimaryItemParameters(NewQueryUiTitle, view, parameters.Floating ?? false),
                i =>
                {
                    i.IconPath = parameters.IconPath;
                }
            )?.MakeActive();
        }

        #endregion
    }
}
