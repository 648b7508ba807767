/*
 * Tag row view model for the quotations manager's groups list. It tells its owner when the tag's
 * neighbors change and chooses its parent row in the hierarchy.
 */
using System;
using System.ComponentModel;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls.Lists;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Quotations
{
    public class QuotationsManagerTagViewModel : TagViewModel
    {
        public QuotationsManagerViewModel Owner;

        public QuotationsManagerTagViewModel(QuotationsManagerViewModel owner, Tag tag)
            : base(owner.Session, tag)
        {
            Owner = owner;
        }

        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnModelPropertyChanged(sender, e);

            // Base handling runs first, and only a Neighbors change is forwarded to the owner,
            // with this row as the argument.
            if (e.PropertyName == nameof(Tag.Neighbors))
            {
                Owner.TagNeighboursChanged(this);
            }
        }

        protected override IHierarchicalItem ResolveParentOverride(Func<object, Func<object, IHierarchicalItem, bool>, IHierarchicalItem> resolver)
        {
            // first check if this is in the project folder
            if (Tag.Folder != null)
            {

                var folder = this.Tag.Folder;
                var isTagFolder = folder.Id == this.Owner.Session?.Project?.TagFolderId;

                // A tag stored in a folder other than the project's tag folder is shown under that
                // folder's model.
                if (!isTagFolder)
                {
                    return this.Owner.GetFolderModel(folder);
                }
            }

            // else return the 'tag model' as parent
            return Owner.GetTagModel(Tag.Parent);
        }
    }
}
