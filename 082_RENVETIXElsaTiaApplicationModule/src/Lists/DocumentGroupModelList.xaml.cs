/*
 * A checkable list of document group view models. It filters, opens, drags and drops groups by
 * reaching through each view model to its DocumentGroup. The search filter matches on the group's
 * name. The default action runs only if no consumer has handled the item, and then inside a
 * project UI session. Drops call the same drag-drop service as DocumentGroupList, but its result
 * is returned directly. Drags add each underlying group to the payload beside its view model.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Markup;
using System.Linq;

using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Services.DragDrop;
using RENVETIX.ElsaTia.UI.ViewModels;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI.DragAndDrop;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
    using RENVETIX.ElsaTia.Model.CoreModel.Groups;
    using ViewModel;

    public partial class DocumentGroupModelList : CheckableListView
    {
        #region Constructors

        public DocumentGroupModelList() : base()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Properties

        public override Type ItemType => typeof(DocumentGroupViewModel);

        #endregion Properties

        #region Methods

        protected override Predicate<object> GetSimpleSearchFilter(string text)
        {
            return (obj) =>
            {
                var viewModel = obj as DocumentGroupViewModel;
                // Each null link, whether a non-view-model item, a missing Group or a missing
                // Name, yields false instead of an exception. The test is a case-insensitive
                // substring search in the current culture, so text "inv" matches a group named
                // "Invoices". Empty text gives index 0, which lets every group that has a name
                // pass.
                var result = viewModel != null
                             && viewModel.Group != null
                             && viewModel.Group.Name != null
                             && viewModel.Group.Name.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) != -1;
                return result;
            };
        }

        protected override void DefaultItemActionAsync(object item, bool wasMouseInitiated)
        {
            var viewModel = item as DocumentGroupViewModel;
            if (item == null) { return; }

            // The action service runs only when this returns false, that is, when no consumer has
            // already taken the action for this item.
            if (!DefaultActionHasBeenDoneByConsumer(viewModel, wasMouseInitiated))
            {
                ExecuteActionWithProjectUiSession((projectSession) =>
                {
                    // This call uses the session supplied by the helper, not the list's Session
                    // that the drop handlers use.
                    DefaultDocumentGroupActionService.Execute(projectSession, new DefaultDocumentGroupActionService.Parameters
                    {
                        DocumentGroup = viewModel.Group,
                        UiService = UiService,
                        WasMouseInitiated = wasMouseInitiated
                    });
                    return;
                });
            }
        }

        protected override DragDropEffects? DefaultOnQueryDrop(DragEventArgs e, int itemIndex, object item)
        {
            var viewModel = item as DocumentGroupViewModel;
            // viewModel?.Group passes null for an item that is not a group view model. The
            // nullable result goes back unchanged, so a null result reaches the base list as null.
            var result = DocumentGroupDragDropService.Execute(Session, new DragDropService<DocumentGroup>.Parameters(UiService, viewModel?.Group, e, validateOnly: true, dropTarget: this));
            return result.Result;
        }

        protected override DragDropEffects DefaultOnPerformDrop(DragEventArgs e, int itemIndex, object item)
        {
            var viewModel = item as DocumentGroupViewModel;
            var result = DocumentGroupDragDropService.Execute(Session, new DragDropService<DocumentGroup>.Parameters(UiService, viewModel?.Group, e, validateOnly: false, dropTarget: this));
            // A null result becomes DragDropEffects.None, the enum's zero default.
            return result.Result.GetValueOrDefault();
        }

        protected override DataObject GetDragDataObject(IEnumerable<object> selection, DataObject dataObject, DragDropData data)
        {
            var viewModels = selection.OfType<DocumentGroupViewModel>();
            // The original selection is kept and each view model's Group is appended after it. A
            // selection of two view models therefore passes four objects: both view models, then
            // both groups.
            return base.GetDragDataObject(selection.Concat(viewModels.Select(vm => vm.Group)), dataObject, data);
        }
        #endregion Methods
    }
}
