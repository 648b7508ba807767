/*
 * Chooses the marker icon that a tree item shows for an entity's links, based on what kind of
 * entity sits at the other end of each incoming and outgoing link. The constructor and Update both
 * call CalculateImagePath. It collects one icon path per distinct linked type into a set, then
 * picks that path when there is only one and the generic link icon when there are several.
 * Quotations ignore links to codes and codes ignore links to quotations. ImagePath and
 * IsVisibleHint raise PropertyChanged only when their value actually changes.
 */
using System.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ViewModels
{
    public class LinkMarkerViewModel : INotifyPropertyChanged, ITreeViewItemMarker
    {
        /// <summary>
        /// Image keys for the marker. The *Group* keys are used when the linked entity is a group,
        /// chosen by the group's entry type. NoLinkImagePath is the value used when no marker
        /// applies and the new-memo icon is not enabled.
        /// </summary>
        private const string GenericLinkImagePath = "UI/Entities/Link_Gray";
        private const string DocumentLinkImagePath = "UI/Entities/GenericDocument_Gray";
        private const string MemoLinkImagePath = "UI/Entities/Memo_Gray";
        private const string NewMemoImagePath = "UI/Commands/Memos/NewMemo";
        private const string CodeLinkImagePath = "UI/Entities/Code_Gray";
        private const string QuotationLinkImagePath = "UI/Entities/Quotation_Gray";
        private const string NetworkLinkImagePath = "UI/Entities/Network_Gray";
        private const string DocumentGroupLinkImagePath = "UI/Entities/DocumentGroup_Gray";
        private const string CodeGroupLinkImagePath = "UI/Entities/CodeGroup_Gray";
        private const string MemoGroupLinkImagePath = "UI/Entities/MemoGroup_Gray";
        private const string NetworkGroupLinkImagePath = "UI/Entities/NetworkGroup_Gray";
        private const string NoLinkImagePath = "";

        private string _ImagePath;
        private bool _IsVisibleHint;

        public Entity Entity { get; init; }
        public ProjectSession Session { get; init; }
        public IUiService UiService { get; init; }
        public bool IsNewMemoEnabled { get; }

        /// <summary>
        /// The image path is computed right away, so ImagePath and IsVisibleHint are already set
        /// before any view binds to them.
        /// </summary>
        public LinkMarkerViewModel(Entity entity, ProjectSession session, IUiService service, bool newMemo = false)
        {
            _ImagePath = NoLinkImagePath;
            Entity = entity;
            Session = session;
            UiService = service;
            IsNewMemoEnabled = newMemo;
            CalculateImagePath();
        }

        /// <summary>
        /// Call this after the entity's links change, because the marker is not recomputed on its
        /// own.
        /// </summary>
        public void Update()
        {
            CalculateImagePath();
        }

        private void CalculateImagePath()
        {
            // Reset first so the check at the end only sees a hint set during this pass.
            IsVisibleHint = false;
            if (Entity == null)
            {
                ImagePath = NoLinkImagePath;
                return;
            }
            // A HashSet removes duplicates. Three links to memos give one path, which leads to the
            // memo icon rather than the generic one.
            HashSet<string> imagePaths = IncomingSourceTypeImagePaths();
            imagePaths.UnionWith(OutgoingTargetTypeImagePaths());

            // Only the listed entity types can show a link hint. Any other type goes to the
            // default case, leaves IsVisibleHint false and ends on the new-memo or no-link path.
            switch (Entity.EntityType)
            {
                case EntityType.Group:
                case EntityType.Document:
                case EntityType.Memo:
                case EntityType.Network:
                    {
                        if (imagePaths.Count == 0)
                            break;
                        // Exactly one distinct linked type shows that type's icon. Several
                        // distinct types show the generic link icon. For example, a document
                        // linked from a memo and from a code group ends up with two paths and gets
                        // the generic icon.
                        if (imagePaths.Count == 1)
                            ImagePath = imagePaths.First();
                        else
                            ImagePath = GenericLinkImagePath;

                        IsVisibleHint = true;
                    }
                    break;
                case EntityType.Quotation:
                    {
                        // Links from a quotation to codes do not count toward its marker. A
                        // quotation linked only to codes ends up with an empty set and no hint.
                        imagePaths.Remove(CodeLinkImagePath);
                        if (imagePaths.Count == 0)
                            break;

                        if (imagePaths.Count == 1)
                            ImagePath = imagePaths.First();
                        else
                            ImagePath = GenericLinkImagePath;

                        IsVisibleHint = true;
                    }
                    break;
                case EntityType.Code:
                    {
                        // For codes, links to quotations are ignored in the same way.
                        imagePaths.Remove(QuotationLinkImagePath);
                        if (imagePaths.Count != 0)
                        {
                            if (imagePaths.Count == 1)
                                ImagePath = imagePaths.First();
                            else
                                ImagePath = GenericLinkImagePath;

                            IsVisibleHint = true;
                        }
                    }
                    break;
                default:
                    break;
            }

            // When no link icon was chosen, the new-memo icon stands in if the constructor enabled
            // it.
            if (!IsVisibleHint)
                ImagePath = IsNewMemoEnabled ? NewMemoImagePath : NoLinkImagePath;
        }

        /// <summary>
        /// Links whose Source is null, or whose source has no entity type, are skipped.
        /// </summary>
        private HashSet<string> IncomingSourceTypeImagePaths()
        {
            HashSet<string> hashSet = new HashSet<string>();

            if (Entity == null)
                return hashSet;

            foreach (Link item in Entity.IncomingLinks)
            {
                if (item.Source?.EntityType is EntityType type)
                {
                    // A group source is cast to Group so that its EntryType, not the Group type
                    // itself, picks the icon.
                    if (type == EntityType.Group) hashSet.Add(GetGroupImagePath(((RENVETIX.ElsaTia.Model.CoreModel.Groups.Group)item.Source).EntryType));
                    else hashSet.Add(GetImagePath(type));
                }
            }

            return hashSet;
        }

        private HashSet<string> OutgoingTargetTypeImagePaths()
        {
            HashSet<string> hashSet = new HashSet<string>();

            if (Entity == null)
                return hashSet;

            foreach (Link item in Entity.OutgoingLinks)     
            {
                if (item.Target?.EntityType is EntityType type)
                {
                    if (type == EntityType.Group) hashSet.Add(GetGroupImagePath(((RENVETIX.ElsaTia.Model.CoreModel.Groups.Group)item.Target).EntryType));
                    else hashSet.Add(GetImagePath(type));
                }
            }

            return hashSet;
        }

        /// <summary>
        /// Any type not listed, such as Group, maps to the generic link icon.
        /// </summary>
        private string GetImagePath(EntityType entityType)
        {
            string imgPath = entityType switch
            {
                EntityType.Memo => MemoLinkImagePath,
                EntityType.Code => CodeLinkImagePath,
                EntityType.Quotation => QuotationLinkImagePath,
                EntityType.Document => DocumentLinkImagePath,
                EntityType.Network => NetworkLinkImagePath,
                _ => GenericLinkImagePath,
            };

            return imgPath;
        }

        /// <summary>
        /// There is no case for quotation groups, so a group of quotations, like any unlisted entry
        /// type, gets the generic link icon.
        /// </summary>
        private string GetGroupImagePath(EntityType entityType)
        {
            string imgPath = entityType switch
            {
                EntityType.Memo => MemoGroupLinkImagePath,
                EntityType.Code => CodeGroupLinkImagePath,
                EntityType.Document => DocumentGroupLinkImagePath,
                EntityType.Network => NetworkGroupLinkImagePath,
                _ => GenericLinkImagePath,
            };

            return imgPath;
        }

        public string ImagePath
        {
            get { return _ImagePath; }
            private set
            {
                var changed = _ImagePath != value;
                _ImagePath = value;
                if (changed) OnPropertyChanged(nameof(ImagePath));
            }
        }

        public bool IsVisibleHint 
        { 
            get { return _IsVisibleHint; } 
            private set 
            {
                var changed = _IsVisibleHint != value;
                _IsVisibleHint = value;
                if (changed) OnPropertyChanged(nameof(IsVisibleHint));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName) 
        { 
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); 
        }
    }
}
