/*
 * A checkable list of TagGroupViewModel wrappers, each holding its TagGroup in Group. Simple
 * search keeps view models whose group name contains the typed text, ignoring case. The default
 * action goes to the first handler that applies: the keyboard consumer for key presses, then the
 * consumer, then the consumer check, and finally a floating quotation reader for the group.
 * Drag-and-drop unwraps the view model to its TagGroup and uses the same two-step service path as
 * the plain tag group list. A drag's data object carries both the view models and their groups.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
    using RENVETIX.ElsaTia.Model.CoreModel;
    using RENVETIX.ElsaTia.Model.CoreModel.Groups;
    using RENVETIX.ElsaTia.UI;
    using RENVETIX.ElsaTia.UI.DragAndDrop;
    using RENVETIX.ElsaTia.UI.Services;
    using RENVETIX.ElsaTia.UI.Services.DragDrop;

    #endregion

    /// <summary>
    /// Interaction logic for TagGroupModelList.xaml
    /// </summary>
    public partial class TagGroupModelList : CheckableListView
    {
        #region Constructors & Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TagGroupModelList"/> class.
        /// </summary>
        public TagGroupModelList()
        {
            this.InitializeComponent();
        }

        #endregion

        #region CheckableListView

        public override Type ItemType
        {
            get { return typeof(TagGroupViewModel); }
        }

        protected override Predicate<Object> GetSimpleSearchFilter(String text)
        {
            // The null checks short-circuit in order, so a non-view-model item, a missing group or
            // an unnamed group yields false instead of throwing. Example: text "ab" matches the
            // name "LAB tags", because IndexOf ignoring case returns 1.
            return obj =>
                   {
                       var tagGroupViewModel = obj as TagGroupViewModel;
                       return tagGroupViewModel != null &&
                              tagGroupViewModel.Group != null &&
                              tagGroupViewModel.Group.Name != null &&
                              tagGroupViewModel.Group.Name.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) != -1;
                   };
        }

        protected override void DefaultItemActionAsync(object item, bool wasMouseInitiated)
        {
            var tagGroupViewModel = item as TagGroupViewModel;
            // Items that are not TagGroupViewModel are ignored.
            if (tagGroupViewModel == null)
            {
                return;
            }
            // The keyboard consumer only takes actions that did not come from the mouse. Each
            // handler returns at once, so only one handler ever acts on an item.
            if (this.KeyboardConsumer != null && !wasMouseInitiated)
            {
                this.KeyboardConsumer.PressReturn(tagGroupViewModel);
                return;
            }
            if (this.Consumer != null)
            {
                this.Consumer.DoubleClickedOnto(tagGroupViewModel);
                return;
            }
            // The reader is opened only when DefaultActionHasBeenDoneByConsumer returns false.
            if (!DefaultActionHasBeenDoneByConsumer(tagGroupViewModel, wasMouseInitiated))
            {
                // The reader runs inside the callback with the ProjectUiSession that
                // ExecuteActionWithProjectUiSession supplies, not with this.Session as the drop
                // handlers use.
                this.ExecuteActionWithProjectUiSession(
                    delegate(ProjectUiSession projectSession)
                    {
                        OpenQuotationReaderService.Execute(projectSession,
                            new OpenQuotationReaderService.Parameters
                                {
                                    Entity = tagGroupViewModel.Group,
                                    Floating = true,
                                    UiService = this.UiService
                                });
                    });
            }
        }

        protected override DragDropEffects? DefaultOnQueryDrop(DragEventArgs e, Int32 itemIndex, Object item)
        {
            // The null-conditional unwrap gives a null group for any item that is not a view
            // model, and that null is still passed to both services.
            var tagGroup = (item as TagGroupViewModel)?.Group;
            var executeEventArgs = TagGroupDragDropService.Execute(this.Session,
                new DragDropService<TagGroup>.Parameters(this.UiService, tagGroup, e, validateOnly: true, dropTarget: this));
            return NewGroupService<TagGroup, Tag>.QueryDrop(e, tagGroup, this.Session, executeEventArgs.Result);
        }

        protected override DragDropEffects DefaultOnPerformDrop(DragEventArgs e, Int32 itemIndex, Object item)
        {
            var tagGroup = (item as TagGroupViewModel)?.Group;
            var executeEventArgs = TagGroupDragDropService.Execute(this.Session,
                new DragDropService<TagGroup>.Parameters(this.UiService, tagGroup, e, validateOnly: false, dropTarget: this));
            return NewGroupService<TagGroup, Tag>.PerformDrop(e, tagGroup, this.Session, this.UiService, executeEventArgs.Result);
        }

        protected override DataObject GetDragDataObject(IEnumerable<Object> selection, DataObject dataObject, DragDropData data)
        {
            // The groups are appended after the original selection. Example: selection [vm1, vm2]
            // becomes [vm1, vm2, vm1.Group, vm2.Group] when the data object is built. Because the
            // sequence is lazy, selection is enumerated twice.
            return base.GetDragDataObject(
                selection.Concat(
                    selection.OfType<TagGroupViewModel>().Select(
                        vm => vm.Group)),
                dataObject,
                data);
        }

        #endregion

    }
}
