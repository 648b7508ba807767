/*
 * A WPF list view that shows the entries of one scope as ScopeListItem and FolderViewModel rows.
 * Setting Scope picks the sort column and the filter mode, then tells a ScopeListControlViewModel
 * data context to refresh. Once rows are shown, the rest of the class works per row. It supplies
 * the text filter and an ordering helper. It routes the default action (such as a double-click)
 * and both drag-and-drop phases to one service per entity type. It builds the drag payload and
 * finds the project's root folder for the current scope.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Services.DragDrop;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
    using System;
    using UI.Services;

    public partial class ScopeGenericListView
    {
        /// <summary>
        /// Changes to Scope go through the static callback below and on to the instance
        /// ScopeChanged. The callback runs only when the value actually changes, so a view left at
        /// the enum's default value keeps an empty SortOrderColumnName and an untouched ListMode.
        /// </summary>
        public static readonly DependencyProperty ScopeProperty = DependencyProperty.Register(
            "Scope", typeof(ScopeClassification), typeof(ScopeGenericListView), new PropertyMetadata(default(ScopeClassification), ScopeChanged));


        public ScopeClassification Scope
        {
            get { return (ScopeClassification)GetValue(ScopeProperty); }
            set { SetValue(ScopeProperty, value); }
        }

        /// <summary>
        /// The cast cannot fail here, because this property is registered only on
        /// ScopeGenericListView.
        /// </summary>
        private static void ScopeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ScopeGenericListView)d).ScopeChanged((ScopeClassification)e.OldValue, (ScopeClassification)e.NewValue);
        }

        /// <summary>
        /// Documents, tags and memos share one hierarchical layout: they sort by the combined
        /// color, icon and name column, and the filter text is applied to hierarchy parents and
        /// siblings. Every other scope sorts by Name and filters on the plain hierarchy.
        /// </summary>
        private void ScopeChanged(ScopeClassification oldValue, ScopeClassification newValue)
        {
            switch (newValue)
            {
                case ScopeClassification.Documents:
                case ScopeClassification.Tags:
                case ScopeClassification.Memos:
                    SortOrderColumnName = "HierarchyColorIconAndName".NlsNeutral();
                    ListMode = ListMode.ApplyFilterTextOnHierarchyParentSiblings;
                    break;
                default:
                    SortOrderColumnName = "Name".NlsNeutral();
                    ListMode = ListMode.ApplyFilterTextOnHierarchy;
                    break;
            }
            // The view model is told only after both SortOrderColumnName and ListMode hold the new
            // scope's values. Any other DataContext type gets no notification.
            if (this.DataContext is ScopeListControlViewModel svm)
            {
                svm.ScopeChanged();
            }
        }

        /// <summary>
        /// This stays at string.Empty until a Scope change sets it to one of the two column names.
        /// </summary>
        public static readonly DependencyProperty SortOrderColumnNameProperty = DependencyProperty.Register(
            "SortOrderColumnName", typeof(string), typeof(ScopeGenericListView), new PropertyMetadata(string.Empty));

        public string SortOrderColumnName
        {
            get { return (string)GetValue(SortOrderColumnNameProperty); }
            set { SetValue(SortOrderColumnNameProperty, value); }
        }

        public ScopeGenericListView()
        {
            InitializeComponent();
        }

        public override Type ItemType { get { return typeof(ScopeListItem); } }

        /// <summary>
        /// Folder rows are accepted as list items in addition to whatever the base class accepts,
        /// so folders can sit beside ScopeListItem rows.
        /// </summary>
        protected override bool IsOfItemType(object value)
        {
            if (value is FolderViewModel)
            {
                return true;
            }

            return base.IsOfItemType(value);
        }

        /// <summary>
        /// The predicate matches a case-insensitive substring using the current culture. Folders
        /// match on Name, quotations on SearchCriteriaContent rather than their name, and other
        /// scope items on Name; any other object is hidden. For example, "inter" matches a folder
        /// named "Interviews". IndexOf with an empty string returns 0, so empty text keeps every
        /// folder and item row.
        /// </summary>
        protected override Predicate<object> GetSimpleSearchFilter(string text)
        {
            return obj =>
            {
                if (obj is FolderViewModel fvm)
                {
                    return fvm.Name.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) != -1;
                }
                else if (obj is ScopeListItem svm)
                {
                    if (svm.Entity is Quotation quotation)
                    {
                        return quotation.SearchCriteriaContent.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) != -1;
                    }
                    else
                    {
                        return svm.Name.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) != -1;
                    }
                }
                return false;
            };
        }

        /// <summary>
        /// Orders rows as follows: null first, then documents by Number, then quotations by
        /// CompareQuotationID, then everything else by Name. For example, documents numbered 3 and
        /// 10 compare by number, so 3 comes first. A quotation against a memo returns -1, and a
        /// memo against a document returns 1.
        /// </summary>
        public static int CompareScopeListItems(ScopeListItem a, ScopeListItem b)
        {
            if (a == null && b == null) return 0;
            if (a == null) return -1;
            if (b == null) return 1;

            if (a.Entity is Document aDoc)
            {
                // A document always precedes a non-document.
                if (!(b.Entity is Document bDoc)) return -1;

                return aDoc.Number.CompareTo(bDoc.Number);
            }
            else if (a.Entity is Quotation aQuot)
            {
                // A quotation sorts after a document and before any other item.
                if (b.Entity is Document) return 1;
                if (!(b.Entity is Quotation bQuot)) return -1;

                return QuotationList.CompareQuotationID(aQuot, bQuot);
            }

            // Here a is neither a document nor a quotation, so a document or quotation in b sorts
            // ahead of it.
            if (b.Entity is Document || b.Entity is Quotation) return 1;

            // Names are compared with string.CompareTo, which uses the current culture rather than
            // ordinal order.
            return a.Name.CompareTo(b.Name);
        }

        /// <summary>
        /// Runs the default action for a row by handing the entity to the service for its
        /// EntityType, passing Session and usually UiService. Folder rows and other
        /// non-ScopeListItem objects get no action here.
        /// </summary>
        protected override void DefaultItemActionAsync(object item, bool wasMouseInitiated)
        {
            if (item is ScopeListItem slvm)
            {
                Entity entity = slvm.Entity;
                // Each case casts the entity to the concrete type named by its EntityType.
                // EntityType must therefore agree with the runtime type, or the cast throws
                // InvalidCastException.
                switch (entity.EntityType)
                {
                    case EntityType.Document:
                        DefaultDocumentActionService.Execute(
                            Session, new DefaultDocumentActionService.Parameters
                            {
                                Source = (Document) entity,
                                UiService = UiService,
                                WasMouseInitiated = wasMouseInitiated
                            });
                        break;
                    case EntityType.DocumentGroup:
                        // DocumentGroup entities are handled as a Group, and the group's EntryType
                        // picks the service. Group entry types other than the four listed do
                        // nothing.
                        Group group = entity as Group;
                        switch (group.EntryType)
                        {
                            case EntityType.Document:
                                DefaultDocumentGroupActionService.Execute(
                                    Session, new DefaultDocumentGroupActionService.Parameters
                                    {
                                        DocumentGroup = (DocumentGroup)group,
                                        UiService = UiService,
                                        WasMouseInitiated = wasMouseInitiated
                                    });
                                break;
                            // A tag group opens the quotation reader in a floating window, just as
                            // a single tag does below.
                            case EntityType.Tag:
                                OpenQuotationReaderService.Execute(
                                    Session, new OpenQuotationReaderService.Parameters
                                    {
                                        Entity = entity,
                                        Floating = true,
                                        UiService = UiService
                                    });
                                break;
                            case EntityType.Memo:
                                DefaultMemoGroupActionService.Execute(
                                    Session, new DefaultMemoGroupActionService.Parameters
                                    {
                                        MemoGroup = (MemoGroup) group,
                                        UiService = UiService,
                                        WasMouseInitiated = wasMouseInitiated
                                    });
                                break;
                            case EntityType.NetworkView:
                                DefaultNetworkGroupActionService.Execute(
                                    Session, new DefaultNetworkGroupActionService.Parameters
                                    {
                                        NetworkViewGroup = (NetworkViewGroup) group,
                                        UiService = UiService,
                                        WasMouseInitiated = wasMouseInitiated
                                    });
                                break;
                        }
                        break;
                    case EntityType.Tag:
                        OpenQuotationReaderService.Execute(
                            Session, new OpenQuotationReaderService.Parameters
                            {
                                Entity = entity,
                                Floating = true,
                                UiService = UiService
                            });
                        break;
                    case EntityType.Quotation:
                        DefaultQuotationActionService.Execute(
                            Session, new DefaultQuotationActionService.Parameters
                            {
                                Quotation = (Quotation) entity,
                                UiService = UiService,
                                WasMouseInitiated = wasMouseInitiated
                            });
                        break;
                    // Holding Alt asks the service to open another network view instead of reusing
                    // one. This service gets no UiService and no mouse flag.
                    case EntityType.NetworkView:
                        DefaultOpenNetworkViewService.Execute(
                            Session, new DefaultOpenNetworkViewService.Parameters
                            {
                                View = (NetworkView) entity,
                                OpenMultiple = Keyboard.Modifiers.HasFlag(ModifierKeys.Alt)
                            });
                        break;
                    // Holding either Ctrl key requests the memo's alternative action. The list's
                    // PrimaryItem goes along as the parent context.
                    case EntityType.Memo:
                        DefaultMemoActionService.Execute(
                            Session, new DefaultMemoActionService.Parameters
                            {
                                Memo = (Memo) entity,
                                UiService = UiService,
                                WasMouseInitiated = wasMouseInitiated,
                                ForceAlternativeAction = Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl),
                                ParentPrimaryItem = PrimaryItem
                            });
                        break;
                    // Session entries have no default action, and EntityType values with no case
                    // fall through likewise.
                    case EntityType.AtlasTiSession:
                        break;
                }
            }
        }



        /// <summary>
        /// Answers the hover phase of a drop. Every service is called with the query flag set to
        /// true, so it reports the effect it would apply. A null result from a service is passed
        /// through unchanged. Document and tag groups hand the service result to
        /// NewGroupService.QueryDrop, which returns the final effect. Groups of other entry types,
        /// unknown rows and unmatched entities give DragDropEffects.None.
        /// </summary>
        protected override DragDropEffects? DefaultOnQueryDrop(DragEventArgs e, int itemIndex, object item)
        {
            if (item is ScopeListItem svm)
            {
                if (svm.EntityType == EntityType.Tag && svm.Entity is Tag t)
                {
                    // Whether the dragged data may re-parent this tag is decided by
                    // TagList.AllowReparenting for the same tag, event and session. The answer is
                    // then passed into the tag service.
                    bool reparentAllowed = Lists.TagList.AllowReparenting(t, e, Session);
                    return TagDragDropService.Execute(Session, new TagDragDropService.Parameters(UiService, t, e, true, reparentAllowed, this)).Result;
                }
                else if (svm.EntityType == EntityType.Document && svm.Entity is Document d)
                {
                    return DocumentDragDropService.Execute(Session, new DragDropService<Document>.Parameters(UiService, d, e, true, this)).Result;
                }
                else if (svm.EntityType == EntityType.DocumentGroup && svm.Entity is Group group)
                {
                    if (group.EntryType == EntityType.Document && group is DocumentGroup docGroup)
                    {
                        var result = DocumentGroupDragDropService.Execute(Session, new DragDropService<DocumentGroup>.Parameters(UiService, docGroup, e, true, this));

                        return NewGroupService<DocumentGroup, Document>.QueryDrop(e, docGroup, Session, result.Result);
                    }
                    else if (group.EntryType == EntityType.Tag && group is TagGroup tagGroup)
                    {
                        var result = TagGroupDragDropService.Execute(Session, new DragDropService<TagGroup>.Parameters(UiService, tagGroup, e, true, this));
                        return NewGroupService<TagGroup, Tag>.QueryDrop(e, tagGroup, Session, result.Result);
                    }
                }
                else if (svm.EntityType == EntityType.Quotation && svm.Entity is Quotation q)
                {
                    return QuotationDragDropService.Execute(Session, new DragDropService<Quotation>.Parameters(UiService, q, e, true, this)).Result;
                }
            }
            else if (item is FolderViewModel fvm)
            {
                Folder f = fvm.Folder;
                return FolderDragDropService.Execute(Session, new DragDropService<Folder>.Parameters(UiService, f, e, true, this)).Result;
            }
            return DragDropEffects.None;
        }

        /// <summary>
        /// Mirrors DefaultOnQueryDrop but with the query flag set to false, so the services carry
        /// out the drop. This method's return type is not nullable, so each direct service result
        /// that is null becomes DragDropEffects.None.
        /// </summary>
        protected override DragDropEffects DefaultOnPerformDrop(DragEventArgs e, int itemIndex, object item)
        {
            if (item is ScopeListItem svm)
            {
                if (svm.EntityType == EntityType.Tag && svm.Entity is Tag t)
                {
                    bool reparentAllowed = Lists.TagList.AllowReparenting(t, e, Session);
                    return TagDragDropService.Execute(Session, new TagDragDropService.Parameters(UiService, t, e, false, reparentAllowed, this)).Result ?? DragDropEffects.None;
                }
                else if (svm.EntityType == EntityType.Document && svm.Entity is Document d)
                {
                    return DocumentDragDropService.Execute(Session, new DragDropService<Document>.Parameters(UiService, d, e, false, this)).Result ?? DragDropEffects.None;
                }
                else if (svm.EntityType == EntityType.DocumentGroup && svm.Entity is Group group)
                {
                    if (group.EntryType == EntityType.Document && group is DocumentGroup docGroup)
                    {
                        var result = DocumentGroupDragDropService.Execute(Session, new DragDropService<DocumentGroup>.Parameters(UiService, docGroup, e, false, this));

                        // The group service result, which may be null, goes unchanged to
                        // NewGroupService.PerformDrop, which returns the final effect.
                        return NewGroupService<DocumentGroup, Document>.PerformDrop(e, docGroup, Session, UiService, result.Result);
                    }
                    else if (group.EntryType == EntityType.Tag && group is TagGroup tagGroup)
                    {
                        var result = TagGroupDragDropService.Execute(Session, new DragDropService<TagGroup>.Parameters(UiService, tagGroup, e, false, this));
                        return NewGroupService<TagGroup, Tag>.PerformDrop(e, tagGroup, Session, UiService, result.Result);
                    }
                }
                else if (svm.EntityType == EntityType.Quotation && svm.Entity is Quotation q)
                {
                    return QuotationDragDropService.Execute(Session, new DragDropService<Quotation>.Parameters(UiService, q, e, false, this)).Result ?? DragDropEffects.None;
                }
            }
            else if (item is FolderViewModel fvm)
            {
                Folder f = fvm.Folder;
                return FolderDragDropService.Execute(Session, new DragDropService<Folder>.Parameters(UiService, f, e, false, this)).Result ?? DragDropEffects.None;
            }
            return DragDropEffects.None;
        }

        /// <summary>
        /// Builds the drag payload from two sources. The first is the dragged selection with its
        /// folder rows unwrapped to Folder objects, plus any selected folder rows that are not in
        /// the dragged selection. The second is the entity of each ScopeListItem. A ScopeListItem
        /// therefore appears twice, as the row and as its entity. For example, with selection {row
        /// A for entity E, folder F1} and F2 also selected, the payload is A, F1's folder, F2's
        /// folder, E.
        /// </summary>
        protected override DataObject GetDragDataObject(IEnumerable<object> selection, DataObject dataObject, DragDropData data)
        {
            // A null SelectedItems is treated as no extra selected folders.
            var selectedFolderVms = SelectedItems?.Cast<object>().OfType<FolderViewModel>() ?? Enumerable.Empty<FolderViewModel>();

            var folders = selection.OfType<FolderViewModel>().Concat(selectedFolderVms.Where(f => !selection.Contains(f))).Select(fvm => fvm.Folder);

            var selectedItems = selection.Where(item => !(item is FolderViewModel)).Concat(folders).Concat(selection.OfType<ScopeListItem>().Select(vm => vm.Entity));


            return base.GetDragDataObject(selectedItems, dataObject, data);
        }

        /// <summary>
        /// Returns the project folder that serves as the root for the current scope: documents,
        /// tags or memos. It returns null when there is no session yet or when the scope is any
        /// other value.
        /// </summary>
        protected RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder GetRootFolder()
        {
            if (this.SessionOrNull == null)
            {
                return null;
            }

            if (Scope == ScopeClassification.Documents)
            {
                return this.SessionOrNull.Project.DocumentFolder;
            }
            else if (Scope == ScopeClassification.Tags)
            {
                return this.SessionOrNull.Project.TagFolder;
            }
            else if (Scope == ScopeClassification.Memos)
            {
                return this.SessionOrNull.Project.MemoFolder;
            }

            return null;
        }
    }
}
