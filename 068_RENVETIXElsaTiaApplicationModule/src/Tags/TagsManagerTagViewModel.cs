using System;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls.Lists;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Tags
{
    /// <summary>
    /// A code row of the codes manager. Its parent is its folder (unless that is the project's
    /// root code folder) or else its parent code, both taken from the owning manager's caches.
    /// </summary>
    public class TagsManagerTagViewModel : TagViewModel
    {
        public TagsManagerViewModel Owner;

        public TagsManagerTagViewModel(TagsManagerViewModel owner, Tag tag)
            : base(owner.Session, tag)
        {
            Owner = owner;
        }

        protected override IHierarchicalItem ResolveParentOverride(Func<object, Func<object, IHierarchicalItem, bool>, IHierarchicalItem> resolver)
        {
            if (Tag.Folder != null)
            {
                var folder = Tag.Folder;
                // The root code folder does not count as a parent folder.
                var isTagFolder = folder.Id == Owner.Session?.Project?.TagFolderId;

                if (!isTagFolder)
                {
                    return Owner.GetFolderModel(folder);
                }
            }

            return Owner.GetTagModel(Tag.Parent);
        }
    }
}
