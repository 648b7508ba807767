using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.Views;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using yWorks.Graph;

// ReSharper disable once CheckNamespace
namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.Services
{
    /// <summary>
    /// Opens the editor of a smart group (of codes, documents, memos or networks) as a tab, or
    /// brings forward the tab already showing it.
    /// </summary>
    public class OpenSmartGroupEditorService : DefaultOpenSmartGroupEditorService
    {
        #region Constructors

        public OpenSmartGroupEditorService(ProjectUiSession session) : base(session)
        {
        }

        #endregion

        #region Service Overrides

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            // Only smart groups of a kind that has an editor are taken.
            return parameters.SmartGroup != null && parameters.SmartGroup.IsSmart
                   && (parameters.SmartGroup is TagGroup || parameters.SmartGroup is DocumentGroup || parameters.SmartGroup is MemoGroup || parameters.SmartGroup is NetworkViewGroup)
                ? ServiceMerit.Normal
                : ServiceMerit.Uncapable;
        }

        protected override void InternalExecute(Parameters parameters)
        {
            if (Session == null)
            {
                return;
            }

            // One tab per smart group: a new editor opens only when no open tab shows this group.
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
        /// The first tab whose smart group editor edits the same group (by reference), or null.
        /// </summary>
        private PrimaryItem GetEditor(Parameters parameters)
        {
            foreach (var primaryItem in Session.MainWindow.PrimaryContent.Items)
            {
                if (primaryItem.Content is SmartGroupEditor groupEditor && ReferenceEquals(groupEditor.Group, parameters.SmartGroup))
                {
                    return primaryItem;
                }
            }

            return null;
        }

        private void OpenNewEditor(Parameters parameters)
        {
            var group = parameters.SmartGroup;
            // The tab title is the group's name.
            var title = (UiString)group.Name;
            var region = Session.MainWindow.PrimaryContent.ActiveRegion;

            SmartGroupEditor view = group switch
            {
                TagGroup => new SmartTagGroupEditor(Session, group, new SmartGroupEditorViewModel<TagGroup, Tag>(Session, new DefaultGraph(), group)),
                DocumentGroup => new SmartDocumentGroupEditor(Session, group, new SmartGroupEditorViewModel<DocumentGroup, Document>(Session, new DefaultGraph(), group)),
                MemoGroup => new SmartMemoGroupEditor(Session, group, new SmartGroupEditorViewModel<MemoGroup, Memo>(Session, new DefaultGraph(), group)),
                _ => new SmartNetworkViewGroupEditor(Session, group, new SmartGroupEditorViewModel<NetworkViewGroup, NetworkView>(Session, new DefaultGraph(), group)),
            };

            // AddItem may return null, in which case activation is skipped.
            region.AddItem(
                new AddPrimaryItemParameters(title, view, parameters.Floating ?? false),
                i =>
                {
                    i.IconPath = parameters.IconPath;
                }
            )?.MakeActive();
        }

        #endregion
    }
}
