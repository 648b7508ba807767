/*
 * Wraps a tag entity as a node in an object explorer tree and supplies the tag-specific behaviour
 * around it. Tag values such as density and colour fall back to 0 or null when the wrapped entity
 * is not a Tag. Single- and multi-selection context menus are built from the shared Add…Command
 * helpers, with some items shown only for particular parent types or for smart tags. Delete,
 * rename and create-group workflows are handed off to action and dialog-client objects. Subclasses
 * decide through HasChilderen whether the node has child references.
 */
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Resources;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer
{
    using System.Collections.Generic;
    using System.Linq;
    using RENVETIX.ElsaTia.Common;
    using Browsers;
    using Common;
    using Common.I18N;
    using Common.Managers;
    using Internal;
    using WindowOpenOption = RENVETIX.ElsaTia.UI.WindowOpenOption;
    using Managers;
    using Managers.Groups;
    using Managers.Tags;
    using Managers.TagGroups;
    using Model.BusinessModel.Tags;
    using Model.CoreModel;
    using Model.MediaModel;
    using UI;
    using UI.Controls;
    using UI.Controls.Dialogs;
    using UI.Utilities;

    /// <summary>
    /// Abstract: a concrete node type must implement HasChilderen, which HasReferencesForChildren
    /// relies on to answer for non-leaf nodes.
    /// </summary>
    public abstract class BaseTagTreeViewModel : ObjectExplorerTreeViewModel
    {
        /// <summary>
        /// Every tag node passes false as the third base constructor argument.
        /// </summary>
        public BaseTagTreeViewModel(ObjectExplorerTreeViewModel parent, Entity entity)
            : base(parent, entity, false)
        {
        }

        public string RelationType { get; internal set; }

        public int Density
        {
            get
            {
                // A non-Tag entity yields 0 rather than an exception, so data bindings still
                // receive a number.
                if (this.Tag == null)
                    return 0;
                return this.Tag.Density;
            }
        }

        public int Grounding
        {
            get
            {
                if (this.Tag == null)
                    return 0;
                return this.Tag.Grounding;
            }
        }

        /// <summary>
        /// Casts with `as`, so this is null whenever the wrapped entity is not a Tag; the
        /// properties around it guard for that case.
        /// </summary>
        public Tag Tag
        {
            get { return this.Entity as Tag; }
        }

        public ColorDefinition ColorDefinition
        {
            get
            {
                if (this.Tag == null)
                    return null;
                return this.Tag.ColorDefinition;
            }
        }

        public override bool ParentIsGroup
        {
            get
            {
                // True only when the parent node is a TagGroupViewModel; the context menus use
                // this to decide whether to offer removal from the group.
                return this.Parent is TagGroupViewModel;
            }
        }

        public override bool ParentIsNotSmartGroup
        {
            get
            {
                var ntgvm = this.Parent as TagGroupViewModel;
                // A parent that is not a tag group counts as "not a non-smart group", so the
                // result is false rather than true.
                if (ntgvm == null)
                    return false;
                return !ntgvm.IsSmartGroup;
            }
        }

        public override bool ParentIsLinked
        {
            get
            {
                // A memo parent always counts as linked. A tag parent counts only when it is a
                // plain, non-smart tag. Any other parent gives false. This controls the cut-link
                // menu item.
                if (this.Parent is MemoViewModel)
                    return true;
                else if (this.Parent is BaseTagTreeViewModel)
                {
                    var tag = this.Parent.Entity as Tag;
                    return tag != null && !tag.IsSmart;
                }
                return false;
            }
        }

        public override bool IsSmartCode
        {
            get
            {
                if (this != null)
                {
                    var tag = this.Entity as Tag;
                    // True only when the wrapped entity is a Tag flagged as smart.
                    return tag != null && tag.IsSmart;
                }
                return false;
            }
        }

        public override bool ProvidesQuotations
        {
            get
            {
                var tag = this.Entity as Tag;
                // True when the tag has at least one query element. It is passed to
                // AddShowQuotationsCommand for the show-quotations menu item.
                return tag != null && tag.AllQueryElements.Count > 0;
            }
        }

        public override void OpenInManager()
        {
            // Hands the tags-manager opener to the shared OpenManager routine.
            OpenManager(ManagerHelper.OpenTagsManager);
        }

        internal override TitledContextMenu CreateContextMenu()
        {
            var menu = new TitledContextMenu();

            // The title embeds the entity name through a format string from the UI resources.
            menu.Title = string.Format(UiStrings.BaseTagTreeViewModel__CreateContextMenu__menu_Title, this.Entity.Name);
            this.AddExpandMenu(menu, UiStrings.BaseTagTreeViewModel__CreateContextMenu);
            menu.Items.Add(new System.Windows.Controls.Separator());
            this.AddCopyToClipboradCommand(menu);
            menu.Items.Add(new System.Windows.Controls.Separator());
            this.AddEditCommentCommand(menu, UiStrings.BaseTagTreeViewModel__CreateContextMenu2);
            this.AddRenameEntityCommand(menu, UiStrings.BaseTagTreeViewModel__CreateContextMenu3);
            this.AddDeleteEntityCommand(menu, UiStrings.BaseTagTreeViewModel__CreateContextMenu4);

            menu.Items.Add(new System.Windows.Controls.Separator());
            this.AddCreateNewGroupCommand(menu, UiStrings.BaseTagTreeViewModel__CreateContextMenu12,
                "/Images/Small/CodeGroups/CodeGroup.png".NlsNeutral());
            // The remove-from-group item is added only under a group parent (see ParentIsGroup).
            if (this.ParentIsGroup)
                this.AddRemoveFromGroupCommand(menu, UiStrings.BaseTagTreeViewModel__CreateContextMenu5);

            menu.Items.Add(new System.Windows.Controls.Separator());
            this.AddShowInManagerCommand(menu, UiStrings.BaseTagTreeViewModel__CreateContextMenu13,
                "/Images/Small/ObjectExplorer/TagManager.png".NlsNeutral());
            this.AddOpenInNetworkViewCommand(menu, UiStrings.BaseTagTreeViewModel__CreateContextMenu14);
            this.AddShowQuotationsCommand(menu, UiStrings.BaseTagTreeViewModel__CreateContextMenu9, this.ProvidesQuotations);

            // The edit-smart-code item is built by hand rather than through a helper. It reads Tag
            // directly, so the entity is expected to be a Tag when this menu is built.
            if (this.Tag.IsSmart)
            {
                var editSmartCodeMenuItem = new System.Windows.Controls.MenuItem();
                editSmartCodeMenuItem.Header = UiStrings.BaseTagTreeViewModel__CreateContextMenu__item_Header;
                editSmartCodeMenuItem.Command = Commands.EditSmartCodeCommand;
                editSmartCodeMenuItem.SetIcon(ImageLoader.Load("/Images/Small/ObjectExplorer/QueryTool.png".NlsNeutral()));
                menu.Items.Add(editSmartCodeMenuItem);
            }

            // Cut link is offered only when ParentIsLinked holds, i.e. under a memo or a non-smart
            // tag.
            if (this.ParentIsLinked)
            {
                this.AddCutLinkCommand(menu, UiStrings.BaseTagTreeViewModel__CreateContextMenu6);
            }

            menu.Items.Add(new System.Windows.Controls.Separator());
            this.AddOpenWordCloudCommand(menu, UiStrings.BaseTagTreeViewModel__CreateContextMenu10);
            this.AddOpenWordListCommand(menu, UiStrings.BaseTagTreeViewModel__CreateContextMenu11);
            return menu;
        }

        /// <summary>
        /// Unlike the single-item menu, this menu has no comment, rename, smart-code edit or
        /// cut-link entries. It deletes through the plural delete command and adds an item that
        /// creates a smart code from the selection.
        /// </summary>
        internal override System.Windows.Controls.ContextMenu CreateMultiSelectionContextMenu()
        {
            var menu = new TitledContextMenu();

            menu.Title = UiStrings.BaseTagTreeViewModel__CreateMultiSelectionContextMenu__menu_Title;
            this.AddExpandMenu(menu, UiStrings.BaseTagTreeViewModel__CreateContextMenu);
            menu.Items.Add(new System.Windows.Controls.Separator());
            this.AddCopyToClipboradCommand(menu);
            menu.Items.Add(new System.Windows.Controls.Separator());
            this.AddDeleteEntitiesCommand(menu, UiStrings.BaseTagTreeViewModel__CreateContextMenu4);

            menu.Items.Add(new System.Windows.Controls.Separator());
            this.AddCreateNewGroupCommand(menu, UiStrings.BaseTagTreeViewModel__CreateMultiSelectionContextMenu,
                "/Images/Small/CodeGroups/CodeGroup.png".NlsNeutral());
            var scsfsm = new System.Windows.Controls.MenuItem();
            scsfsm.Header = UiStrings.BaseTagTreeViewModel__CreateMultiSelectionContextMenu__item_Header;
            scsfsm.Command = Commands.CreateSmartCodeCommand;
            scsfsm.SetIcon(ImageLoader.Load("/Images/Small/Codes/Manager/CreateSmartCodeFromSelected.png".NlsNeutral()));
            menu.Items.Add(scsfsm);

            if (this.ParentIsGroup)
                this.AddRemoveFromGroupCommand(menu, UiStrings.BaseDocumentViewModel__CreateContextMenu7);
            menu.Items.Add(new System.Windows.Controls.Separator());
            this.AddShowInManagerCommand(menu, UiStrings.BaseTagTreeViewModel__CreateMultiSelectionContextMenu2,
                "/Images/Small/ObjectExplorer/TagManager.png".NlsNeutral());
            this.AddOpenInNetworkViewCommand(menu, UiStrings.BaseTagTreeViewModel__CreateMultiSelectionContextMenu3);
            menu.Items.Add(new System.Windows.Controls.Separator());
            this.AddOpenWordCloudCommand(menu, UiStrings.BaseTagTreeViewModel__CreateContextMenu10);
            this.AddOpenWordListCommand(menu, UiStrings.BaseTagTreeViewModel__CreateContextMenu11);
            return menu;
        }

        public override ExecuteWorkInfo GetDeleteItemsExecuteWorkInfo(
            ProjectUiSession session,
            List<Entity> entities)
        {
            // Non-Tag entities in the selection are ignored. If no tags remain, null is returned,
            // so the caller gets no work to execute.
            var tags = entities.OfType<Tag>().ToArray();
            if (tags.Length == 0)
                return null;

            // This path never deletes quotations; the overload below lets the caller choose.
            DeleteTagsAction action = new DeleteTagsAction(session, tags, false);
            var undoText = UiStrings.BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__undoText.UiString();
            var caption = UiStrings.BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__caption.UiString();
            var success = UiStrings.BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__success.UiString();
            // With one tag the singular undo, caption and success texts are used. With two or more
            // (e.g. 3 tags) the plural "2" variants replace all three.
            if (tags.Length > 1)
            {
                undoText = UiStrings.BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__undoText2.UiString();
                caption = UiStrings.BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__caption2.UiString();
                success = UiStrings.BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__success2.UiString();
            }

            return ExecuteWorkInfo.Create(action, undoText, caption, success);
        }

        public ExecuteWorkInfo GetDeleteItemsExecuteWorkInfo(
            ProjectUiSession session,
            bool deleteQuotations,
            List<Tag> tags)
        {
            // This overload applies the caller's deleteQuotations choice. It uses the singular
            // texts whatever the list length and does not check for an empty list.
            DeleteTagsAction action = new DeleteTagsAction(session, tags, deleteQuotations);
            var undoText = UiStrings.BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__undoText.UiString();
            var caption = UiStrings.BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__caption.UiString();
            var success = UiStrings.BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__success.UiString();

            return ExecuteWorkInfo.Create(action, undoText, caption, success);
        }

        public override RenameDialogClient GetRenameDialogClient(ProjectUiSession session)
        {
            Tag tag = this.Entity as Tag;
            // No rename client is offered for a non-Tag entity.
            if (tag == null) return null;
            return new RenameCodeRenameDialogClient(session, tag);
        }

        public override CreateGroupDialogClient GetCreateGroupFromSelectedDialogClient(
            ProjectUiSession session,
            IEnumerable<Entity> selected)
        {
            // Only the Tag items from the selection go into the new normal tag group; other entity
            // types are silently dropped.
            return new CreateNormalTagGroupDialogClient(session, selected.OfType<Tag>().ToArray(), true);
        }

        public override bool HasTextualContent()
        {
            Tag tag = this.Entity as Tag;
            if (tag != null)
            {
                // Stops at the first quotation that QuotationHasTextualContent accepts. A tag with
                // no query elements returns false.
                foreach (Quotation quotation in tag.AllQueryElements)
                {
                    if (this.QuotationHasTextualContent(quotation))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public override List<Tag> GetTagsContaingText()
        {
            List<Tag> tags = new List<Tag>();
            // Returns either a one-element list holding this tag or an empty list, never null.
            if (this.HasTextualContent())
            {
                tags.Add(this.Entity as Tag);
            }
            return tags;
        }

        protected override void ApplyLocalFilter(string filterTerm)
        {
            // A null or empty filter leaves IsVisible as it was. Otherwise the node is visible
            // when its name contains the term, ignoring case, so "inter" matches "Interview".
            if (!string.IsNullOrEmpty(filterTerm))
                this.IsVisible = this.Entity.Name.IndexOf(filterTerm, System.StringComparison.InvariantCultureIgnoreCase) != -1;
        }

        public override bool HasReferencesForChildren
        {
            get
            {
                // Leaf nodes and non-Tag entities report no child references without asking the
                // subclass.
                if (this.IsLeaf)
                    return false;
                if (this.Tag == null)
                    return false;
                return this.HasChilderen(this.Tag);
            }
        }

        public override List<string> CreateExpandMenu()
        {
            // The expand menu has exactly one localized entry.
            return new List<string>()
            {
                UiStrings.BaseTagTreeViewModel__CreateExpandMenu.UiString()
            };
        }

        public override void PerformDoubleClickAction()
        {
            // Opens the quotation browser for this tag as a floating window that restores its last
            // window state. A non-Tag entity makes the double-click do nothing.
            if(Tag != null)
            {
                OpenQuotationBrowserService.Execute(GetSession(), new OpenQuotationBrowserService.Parameters() { Entity = Tag, Floating = true, Area = default(ContentArea), WindowOpenOption = WindowOpenOption.RemeberLastState });
            }
        }

        public override UiString CreateWordListSingleSelectTitle()
        {
            // Formats the entity name into the word-list title; the multi-selection variant below
            // uses a fixed title.
            return (UiString)string.Format(UiStrings.BaseTagTreeViewModel__CreateWordListSingleSelectTitle, this.Entity.Name);
        }

        public override UiString CreateWordListMultiSelectTitle()
        {
            return UiStrings.BaseTagTreeViewModel__CreateWordListMultiSelectTitle.UiString();
        }

        /// <summary>
        /// Implemented by subclasses to say whether the given tag has child references; called only
        /// from HasReferencesForChildren.
        /// </summary>
        internal abstract bool HasChilderen(Tag tag);

        internal bool ReferesTextDocument()
        {
            Tag tag = this.Entity as Tag;
            if (tag != null)
            {
                foreach (Quotation quotation in tag.AllQueryElements)
                {
                    // Returns true at the first quotation whose document medium is of type Text or
                    // AHml. A non-Tag entity, or a tag with no such quotation, gives false.
                    if (quotation.Document.Medium.MediaType == MediaContentType.Text || quotation.Document.Medium.MediaType == MediaContentType.AHml)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
