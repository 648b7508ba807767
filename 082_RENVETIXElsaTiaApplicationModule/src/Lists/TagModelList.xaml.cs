/*
 * A checkable list that mixes TagViewModel and FolderViewModel items, extending the item-type
 * check so that folders count as items too. Search, the default action and drag data each branch
 * on that type: folders match on Name, open a reader captioned with their grounding and name, and
 * add their Folder entity to a drag. Tags match on LocalName and open a reader for the tag. Query
 * and perform drops share one method, which reuses TagList.AllowReparenting to choose the
 * hierarchy flag. Bring-into-view requests are swallowed, and two static helpers open a reader and
 * compare view models by color.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.I18N;
    using RENVETIX.ElsaTia.Model.CoreModel;
    using RENVETIX.ElsaTia.Model.CoreModel.Folders;
    using RENVETIX.ElsaTia.UI;
    using RENVETIX.ElsaTia.UI.Controls.Lists;
    using RENVETIX.ElsaTia.UI.DragAndDrop;
    using RENVETIX.ElsaTia.UI.Services;
    using RENVETIX.ElsaTia.UI.Services.DragDrop;

    #endregion

    /// <summary>
    /// Codebehind for <see cref="TagModelList"/>.
    /// </summary>
    public partial class TagModelList : CheckableListView
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TagModelList"/> class.
        /// </summary>
        public TagModelList()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the action that shows newly created entities (first list) and the entities to
        /// select (second list, may be null) in the hosting window, as handed on to context menus.
        /// </summary>
        public Action<IReadOnlyList<Entity>, IReadOnlyList<Entity>> ShowEntities { get; set; }

        #endregion

        #region CheckableListView

        public override Type ItemType
        {
            get { return typeof(TagViewModel); }
        }

        protected override Boolean IsOfItemType(Object value)
        {
            // Accepts whatever the base check accepts, plus FolderViewModel items.
            return base.IsOfItemType(value) || value is FolderViewModel;
        }

        protected override Predicate<Object> GetSimpleSearchFilter(String text)
        {
            return obj =>
            {
                var folderViewModel = obj as FolderViewModel;
                if (folderViewModel != null)
                {
                    // Folders match on their Name, while tags match on LocalName rather than Name.
                    // Matching ignores case, so "ab" finds "Lab".
                    return folderViewModel.Name != null && folderViewModel.Name.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) != -1;
                }
                var tagViewModel = obj as TagViewModel;
                return tagViewModel != null &&
                            tagViewModel.Tag != null &&
                            tagViewModel.Tag.LocalName != null &&
                            tagViewModel.Tag.LocalName.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) != -1;
            };
        }

        protected override void DefaultItemActionAsync(Object item, Boolean wasMouseInitiated)
        {
            var folder = item as FolderViewModel;
            if (folder != null)
            {
                // The folder branch always returns, so the tag path never runs for a folder, even
                // when the consumer has already done the action.
                if (!DefaultActionHasBeenDoneByConsumer(folder, wasMouseInitiated))
                {
                    var folderEntity = folder.Folder;
                    // A folder view model without a Folder entity does nothing.
                    if (folderEntity == null) { return; }
                    OpenQuotationReader(this.Session, folderEntity, folderEntity.Grounding, folderEntity.Name);
                }
                return;
            }
            var tagViewModel = item as TagViewModel;
            if (tagViewModel == null)
            {
                return;
            }
            if (!DefaultActionHasBeenDoneByConsumer(tagViewModel, wasMouseInitiated))
            {
                var tag = tagViewModel.Tag;
                if (tag == null) { return; }
                // Same caption format as OpenQuotationReader, built from the tag's grounding and
                // name.
                OpenQuotationReaderService.Execute(this.Session,
                    new OpenQuotationReaderService.Parameters
                        {
                            Entity = tag,
                            Caption = String.Format(UiStrings.Global__〳0〵_quotations_for_〳1〵, tagViewModel.Tag.Grounding, tag.Name).UiString(),
                            Floating = true
                        });
            }
        }

        protected override DragDropEffects? DefaultOnQueryDrop(DragEventArgs e, Int32 itemIndex, Object item)
        {
            return this.QueryPerformDrop(e, item, true);
        }

        protected override DragDropEffects DefaultOnPerformDrop(DragEventArgs e, Int32 itemIndex, Object item)
        {
            // A null result from the shared method becomes DragDropEffects.None.
            return this.QueryPerformDrop(e, item, false).GetValueOrDefault();
        }

        private DragDropEffects? QueryPerformDrop(DragEventArgs e, Object item, Boolean queryOnly)
        {
            // Without a session, neither path runs the service: a query reports null and a drop
            // reports None.
            if (this.Session == null)
            {
                return null;
            }
            var reparent = false;
            var tagViewModel = item as TagViewModel;
            Tag tag = null;
            if (tagViewModel != null)
            {
                tag = tagViewModel.Tag;
            }
            // A known tag uses the tag rules. For a folder or any item that is not a tag,
            // reparenting is allowed only in DescendantsList mode. The tag, even when null, is
            // still passed to the service.
            if (tag != null)
            {
                reparent = TagList.AllowReparenting(tag, e, this.Session);
            }
            else
            {
                reparent = this.ListMode == ListMode.DescendantsList;
            }
            return TagDragDropService.Execute(
                this.Session,
                new TagDragDropService.Parameters(this.UiService, tag, e, queryOnly, reparent, dropTarget: this)).Result;
        }

        protected override DataObject GetDragDataObject(IEnumerable<Object> selection, DataObject dataObject, DragDropData data)
        {
            // Folders come from SelectedItems, not from the selection argument. A null
            // SelectedItems gives an empty sequence.
            var folders = this.SelectedItems?.Cast<Object>().OfType<FolderViewModel>() ?? Enumerable.Empty<FolderViewModel>();

            // Example order: selection [tagVm] with selected folder f gives [tagVm, f, tagVm.Tag,
            // f.Folder]. The sequence is lazy, so selection and folders are each enumerated twice
            // when it is consumed.
            return base.GetDragDataObject(
                    selection
                        .Concat(folders)
                        .Concat(selection.OfType<TagViewModel>().Select(vm => vm.Tag))
                        .Concat(folders.Select(vm => vm.Folder)),
                    dataObject,
                    data);
        }

        private void CheckableListView_OnRequestBringIntoView(Object sender, RequestBringIntoViewEventArgs e)
        {
            // Marking the routed request handled stops it from bubbling to ancestor scroll
            // viewers, so they do not scroll to bring the element into view.
            e.Handled = true;
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Opens a floating reader captioned with the entity's grounding and name. The folder
        /// branch of the default action uses it.
        /// </summary>
        internal static void OpenQuotationReader(ProjectUiSession session, Entity entity, Int32 grounding, String name)
        {
            OpenQuotationReaderService.Execute(session,
                new OpenQuotationReaderService.Parameters
                {
                    Entity = entity,
                    Caption = String.Format(UiStrings.Global__〳0〵_quotations_for_〳1〵, grounding, name).UiString(),
                    Floating = true
                });
        }

        /// <summary>
        /// Applies the TagList.CompareColorHue ordering to the Tag of each view model: no color on
        /// either means by name, no color before color, otherwise by ColorSortNumber.
        /// </summary>
        public static Int32 CompareColorHue(TagViewModel modelA, TagViewModel modelB)
        {
            Entity a = modelA.Tag;
            Entity b = modelB.Tag;

            if (a.ColorDefinition == null && b.ColorDefinition == null) return a.Name.CompareTo(b.Name);
            if (a.ColorDefinition == null) return -1;
            if (b.ColorDefinition == null) return 1;
            return a.ColorDefinition.ForgroundColorValue.ColorSortNumber.CompareTo(b.ColorDefinition.ForgroundColorValue.ColorSortNumber);
        }
        #endregion
    }
}
