/*
 * Lists tags and tag folders together, filters them by name, opens a quotation reader for the
 * activated folder or tag, and routes drag and drop. A drop is resolved in three tiers: onto a row
 * holding a folder, onto the list background (which targets the project's root tag folder), and
 * otherwise through the base handling. Per-item drops go through TagDragDropService. A drag
 * carries the selected view models together with their underlying tags and folders. A static
 * comparison orders tag view models by the sort number of their foreground colour.
 */
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common.DragAndDrop;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Services.DragDrop;
using System.Linq;
using RENVETIX.ElsaTia.Model.Core;
using System;
using System.ComponentModel;
using System.Data;
using System.Collections;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
    public partial class ManagerTagModelList
    {
        public ManagerTagModelList()
        {
            InitializeComponent();
        }


        public override Type ItemType => typeof(TagViewModel);

        /// <summary>
        /// Widens the accepted item type so that folder view models can sit in the list next to
        /// TagViewModel items.
        /// </summary>
        protected override bool IsOfItemType(object value)
        {
            return base.IsOfItemType(value) || value is FolderViewModel;
        }

        protected override Predicate<object> GetSimpleSearchFilter(string text)
        {
            // Folders match on Name and tags on Tag.LocalName, as a case-insensitive substring in
            // the current culture. For example, the text "mot" matches "Emotion". Items with a
            // null name, and items of any other type, are filtered out.
            return obj =>
                       {
                           if (obj is FolderViewModel tvm)
                           {
                               return tvm.Name != null && tvm.Name.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) != -1;
                           }

                           if (obj is TagViewModel tg)
                           {
                               return tg.Tag != null && tg.Tag.LocalName != null && tg.Tag.LocalName.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) != -1;
                           }

                           return false;
                       };
        }

        protected override void DefaultItemActionAsync(object item, bool wasMouseInitiated)
        {
            // Folders and tags are opened the same way. A null Folder or Tag, or an item of any
            // other type, does nothing.
            if (item is FolderViewModel folderViewModel)
            {
                Folder folder = folderViewModel.Folder;
                if (folder == null)
                {
                    return;
                }

                // The folder is passed with its own Grounding and Name, exactly as a tag is opened
                // below.
                TagModelList.OpenQuotationReader(Session, folder, folder.Grounding, folder.Name);
                return;
            }

            if (!(item is TagViewModel quotationTag))
            {
                return;
            }

            Tag tag = quotationTag.Tag;
            if (tag == null)
            {
                return;
            }

            TagModelList.OpenQuotationReader(Session, tag, tag.Grounding, tag.Name);
        }

        /// <summary>
        /// This is the query-only counterpart of OnPerformDrop and chooses its target the same way:
        /// a row holding a folder first, then the list itself as the root tag folder, then the base
        /// handling.
        /// </summary>
        protected override DragDropEffects? OnQueryDrop(DragEventArgs e, IDropClient dropClient)
        {
            // Handle drop over FVM inside ManagerTag - Lists
            if (dropClient is ListViewItem dropOverListViewItem)
            {
                if (dropOverListViewItem.Content is FolderViewModel dropOverFvm)
                {
                    return QueryPerformDropOnFolder(e, dropOverFvm.Folder, queryOnly: true);
                }
            }



            //else::: Handle drop anywhere in ManagerTag - Lists
            if (dropClient == this)
            {
                // A drop on the list outside any folder row targets the project's root tag folder.
                // Without a session, the drop falls through to the base handling.
                if (Session?.Project.TagFolder != null)
                {
                    return QueryPerformDropOnFolder(e, Session.Project.TagFolder, queryOnly: true);
                }
            }


            // Rows holding a tag rather than a folder reach this line, because such a row is
            // neither a folder row nor the list itself.
            return base.OnQueryDrop(e, dropClient);
        }



        protected override DragDropEffects OnPerformDrop(DragEventArgs e, IDropClient dropClient)
        {
            // Handle drop into a folder of ManagerTag - Lists
            if (dropClient is ListViewItem dropOverListViewItem)
            {
                if (dropOverListViewItem.Content is FolderViewModel dropOverFvm)
                {
                    // A null result from the folder helper means no drop is possible, so it is
                    // reported as None.
                    return QueryPerformDropOnFolder(e, dropOverFvm.Folder, queryOnly: false) ?? DragDropEffects.None;
                }
            }




            // Handle drop before, after, or in Tag-Folder-Root of ManagerTag – Lists
            if (dropClient == this)
            {
                if (Session?.Project.TagFolder != null)
                {
                    return QueryPerformDropOnFolder(e, Session.Project.TagFolder, queryOnly: false) ?? DragDropEffects.None;
                }
            }



            return base.OnPerformDrop(e, dropClient);
        }


        /// <summary>
        /// Shared by the query and perform paths; queryOnly is handed to DefaultDropHelper
        /// unchanged. Returns null when there is no session or no target folder.
        /// </summary>
        private DragDropEffects? QueryPerformDropOnFolder(DragEventArgs e, Folder targetFolder, bool queryOnly)
        {
            if (Session == null || targetFolder == null)
            {
                return null;
            }

            DragDropServiceParameters<Entity> parameters = new DragDropServiceParameters<Entity>(UiService, targetFolder, e, queryOnly, this);
            return DefaultDropHelper.Execute(Session, parameters);
        }




        protected override DragDropEffects? DefaultOnQueryDrop(DragEventArgs e, int itemIndex, object item)
        {
            return QueryPerformDrop(e, item, true);
        }

        protected override DragDropEffects DefaultOnPerformDrop(DragEventArgs e, int itemIndex, object item)
        {
            return QueryPerformDrop(e, item, false) ?? DragDropEffects.None;
        }


        private DragDropEffects? QueryPerformDrop(DragEventArgs e, object item, bool queryOnly)
        {
            if (Session == null)
            {
                return null;
            }

            // When the item wraps a tag, TagList.AllowReparenting decides whether reparenting is
            // allowed. With no tag (for example, when the item is a folder view model or null),
            // reparenting is allowed only while the list is in Selection mode.
            bool allowReparenting = false;
            TagViewModel tagViewModel = item as TagViewModel;
            Tag tag = null;
            if (tagViewModel != null)
            {
                tag = tagViewModel.Tag;
            }

            if (tag != null)
            {
                allowReparenting = TagList.AllowReparenting(tag, e, Session);
            }
            else
            {
                allowReparenting = ListMode == ListMode.Selection;
            }

            // The tag passed on may be null. DefaultOnPerformDrop turns a null result into None.
            return TagDragDropService.Execute(Session, new TagDragDropService.Parameters(UiService, tag, e, queryOnly, allowReparenting, this)).Result;
        }


        protected override DataObject GetDragDataObject(IEnumerable<object> selection, DataObject dataObject, DragDropData data)
        {
            // Folders come from SelectedItems rather than from selection. An empty sequence stands
            // in when SelectedItems is null.
            IEnumerable<FolderViewModel> selectedFolderViewModels = SelectedItems?.Cast<object>().OfType<FolderViewModel>() ?? Enumerable.Empty<FolderViewModel>();
            // The payload holds the selection itself, the selected folder view models, the Tag of
            // each selected TagViewModel and the Folder of each selected folder view model, so a
            // drop target can read either view models or model entities.
            var folderTagsFoldersAndTags = selection
                                           .Concat(selectedFolderViewModels)
                                           .Concat(selection.OfType<TagViewModel>().Select(vm => vm.Tag))
                                           .Concat(selectedFolderViewModels.Select(vm => vm.Folder));

            return base.GetDragDataObject(folderTagsFoldersAndTags, dataObject, data);
        }

        private void CheckableListView_OnRequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            // Marking the request handled stops it from bubbling to an enclosing ScrollViewer, so
            // a row coming into focus does not scroll the list.
            e.Handled = true;
        }

        /// <summary>
        /// Compares by Name when neither tag has a colour definition, and otherwise by the
        /// foreground colour's ColorSortNumber. For example, an uncoloured tag compared with a
        /// coloured one returns -1, so it sorts first.
        /// </summary>
        public static int CompareColorHue(TagViewModel modelA, TagViewModel modelB)
        {
            Entity a = modelA.Tag;
            Entity b = modelB.Tag;

            // Object does not have a ColorDefinition
            if (a.ColorDefinition == null && b.ColorDefinition == null)
            {
                return a.Name.CompareTo(b.Name);
            }

            // Loose when without a definition
            if (a.ColorDefinition == null)
            {
                return -1;
            }

            if (b.ColorDefinition == null)
            {
                return 1;
            }

            // Both tags have a colour here. Equal sort numbers compare as 0, whatever the names
            // are.
            float thisAargbSortValueNumber = a.ColorDefinition.ForgroundColorValue.ColorSortNumber;
            return thisAargbSortValueNumber.CompareTo(b.ColorDefinition.ForgroundColorValue.ColorSortNumber);
        }
    }
}
