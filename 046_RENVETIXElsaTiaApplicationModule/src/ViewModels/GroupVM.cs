/*
 * Base view model for network-editor nodes that stand for a group, whose members all share one
 * entity type read from the group's EntryType. The Contains flags, the details panel built in
 * LoadDetails and the icon chosen in LoadIcon all branch on that type. Subclasses supply the
 * member list through GetAllEntries, which feeds the group-membership virtual links. Cutting a
 * link from a group without a query to an entity of its member type is reported as removing an
 * item rather than deleting the link.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.ApplicationModules.Managers.DocumentGroups.Converters;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
    public abstract class GroupVM : NodeVM
    {
        /// <summary>
        /// Supplies the entities drawn as group-membership virtual links; each subclass decides
        /// where they come from.
        /// </summary>
        protected abstract IEnumerable<Entity> GetAllEntries();

        protected GroupVM(EditorVM parentViewModel, NetworkViewNode networkViewNode, NodeAppearance appearance) : base(parentViewModel, networkViewNode, appearance)
        {
        }

        public bool HasQuery
        {
            get { return ((Group)Entity).HasQuery(); }
        }

        public EntityType ItemType
        {
            get { return ((Group)Entity).EntryType; }
        }

        public bool ContainsDocuments
        {
            get { return ItemType == EntityType.PrimaryDocument; }
        }

        public bool ContainsCodes
        {
            get { return ItemType == EntityType.Code; }
        }

        public bool ContainsMemos
        {
            get { return ItemType == EntityType.Memo; }
        }

        public bool ContainsNetworkViews
        {
            get { return ItemType == EntityType.NetworkView; }
        }

        /// <summary>
        /// The create-group command is never available on a group node.
        /// </summary>
        public override bool CreateGroupCommand_CanExecute()
        {
            return false;
        }

        internal override void UpdateColors()
        {
            base.UpdateColors();
            CurrentForeground = ParentViewModel.StyleRepository.GroupForeground;
            CurrentBackground = ParentViewModel.StyleRepository.GroupBackground;
        }

        /// <summary>
        /// The transitive flag plays no part here, since membership links are rebuilt the same way
        /// either way. Nothing happens while the node has no parent editor.
        /// </summary>
        protected override void UpdateVirtualLinkViewModels(bool transitive)
        {
            if(ParentViewModel == null)
            {
                return;
            }
            UpdateVirtualLinkViewModels(ParentViewModel.GroupMembershipRelationViewModel, GetAllEntries);
        }

        public override CutLinkStrategy GetCutLinkStrategy(LinkVM linkViewModel)
        {
            // Only a group without a query whose member type matches the link target counts the
            // cut as item removal, e.g. a memo group linked to a memo; every other case falls back
            // to the base rule.
            if(HasQuery == false && ItemType == linkViewModel.Target.Entity.EntityType)
            {
                return CutLinkStrategy.RemoveItem;
            }
            return base.GetCutLinkStrategy(linkViewModel);
        }


        public override async System.Threading.Tasks.Task LoadDetails()
        {
            await base.LoadDetails().ConfigureAwait(true);
            Group group = (Group)Entity;

            GroupDetailsVM detailsVM;
            // Picks a details view model matching the member type; any other type gets the plain
            // GroupDetailsVM.
            switch(group.EntryType)
            {
                case EntityType.PrimaryDocument:
                    detailsVM = new DocumentGroupDetailsVM(group, this.OpenCommand);
                    break;
                case EntityType.Memo:
                    detailsVM = new MemoGroupDetailsVM(group, this.OpenCommand);
                    break;
                case EntityType.Code:
                    detailsVM = new TagGroupDetailsVM(group, this.OpenCommand);
                    break;
                case EntityType.NetworkView:
                    detailsVM = new NetworkViewGroupDetailsVM(group, this.OpenCommand);
                    break;
                default:
                    detailsVM = new GroupDetailsVM(group, this.OpenCommand);
                    break;
            }
            // Comment state comes from the node and the group, and the title from the group's
            // name.
            detailsVM.CommentText = CommentText;
            detailsVM.HasComments = group.HasComments;
            DetailsViewModel = detailsVM;
            detailsVM.Title = group.Name;
            DetailsViewModel = detailsVM;
        }

        internal override void LoadIcon()
        {
            Group group = (Group)Entity;
            object[] iconProperties = new object[] { HasQuery, HasComments };
            // Only the four known member types set IconPath; for any other type the previous icon
            // path stays. The memo converter takes the same two flags packed into an object array.
            switch(group.EntryType)
            {
                case EntityType.PrimaryDocument:
                    IconPath = DocumentGroupIconConverter.GetImageName(HasQuery, HasComments);
                    break;
                case EntityType.Memo:
                    IconPath = MemoGroupIconConverter.GetImageName(iconProperties);
                    break;
                case EntityType.Code:
                    IconPath = Managers.TagGroups.Converters.TagGroupIconConverter.GetImageName(HasQuery, HasComments);
                    break;
                case EntityType.NetworkView:
                    IconPath = Managers.NetworkViewGroups.Converters.NetworkViewGroupIconConverter.GetImageName(HasQuery, HasComments);
                    break;

            }
        }

        protected override void InformParentShowHideComment()
        {
            // The change is reported under the Group entity type, not the member type, so the
            // editor updates the show-comment state for groups.
            ParentViewModel.UpdateIsShowCommentProperty(EntityType.Group);
        }
    }
}
