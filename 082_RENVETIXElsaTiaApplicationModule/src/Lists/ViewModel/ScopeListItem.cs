/*
 * Wraps one model entity (a document, document group, tag, tag group, quotation, memo, memo group,
 * network view or network view group) as a row for a list view, exposing its display name, icon
 * name, item count, tag colour brush and tree position. The constructor subscribes to the entity,
 * then computes the count, icon and colour once. After that, weak collection-change handlers keep
 * ItemCount current, and model property changes are run on the dispatcher thread to rebuild the
 * brush or icon or to re-announce the name. CompareTo puts documents first, then quotations, then
 * everything else by name. The IHierarchicalItem members let a tree host place the row under a
 * folder view model or under the row of its parent tag.
 */
using System;
using System.Windows;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Extensions;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Managers.DocumentGroups.Converters;
using RENVETIX.ElsaTia.ApplicationModules.Managers.TagGroups.Converters;
using RENVETIX.ElsaTia.ApplicationModules.Managers.NetworkViewGroups.Converters;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel
{
    public class ScopeListItem : EntityViewModel<Entity>, IComparable<ScopeListItem>, IHierarchicalItem
    {
        public EntityType EntityType { get; private set; }
        public string IconName { get; private set; }
        public string TagIconName { get; private set; }

        /// <summary>
        /// Set once in the constructor from the entity when it is a Tag, and null for every other
        /// entity kind; colour and tag-parent lookup both depend on it.
        /// </summary>
        private Tag _Tag;
        public Tag Tag
        {
            get => _Tag;
            set
            {
                // The comparison happens before the assignment so PropertyChanged fires only when
                // a different value arrives.
                bool changed = _Tag != value;
                _Tag = value;
                if (changed)
                    OnPropertyChanged(nameof(Tag));
            }
        }

        public ColorDefinition ColorDefinition { get; private set; }
        public SolidColorBrush ColorBrush { get; private set; }

        public string Name
        {
            // The branches follow EntityType, not the entity's runtime type, so each cast assumes
            // the two agree; a mismatch throws InvalidCastException, and kinds not listed fall
            // back to Entity.Name.
            get
            {
                if (EntityType == EntityType.Quotation)
                {
                    return ((Quotation)Entity).FullDisplayName;
                }

                if (EntityType == EntityType.Tag)
                {
                    return ((Tag)Entity).LocalName;
                }

                if (EntityType == EntityType.Document)
                {
                    var doc = (Document)Entity;
                    // Documents show their Number in front of their Name through the format
                    // string.
                    return string.Format("D{0}: {1}".NlsNeutral(), doc.Number, doc.Name);
                }

                return Entity.Name;
            }
        }

        private int _ItemCount;
        public int ItemCount
        {
            get => _ItemCount;
            set
            {
                bool changed = _ItemCount != value;
                _ItemCount = value;
                if (changed)
                    OnPropertyChanged(nameof(ItemCount));
            }
        }

        protected override void OnModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A "Parent" change calls the reparent hook on the caller's thread, before the
            // dispatched refresh below runs.
            base.OnModelPropertyChanged(sender, e);
            if (e.PropertyName == "Parent")
                OnReparented();

            // Dispatcher.Invoke runs the refresh synchronously on the dispatcher's thread, so a
            // model change raised on another thread still creates the brush and raises view
            // notifications on that thread.
            Dispatcher.Invoke(() => { OnModelPropertyChanged(e.PropertyName); });
        }

        /// <summary>
        /// Maps a model property name to the view property it affects: ColorDefinitionId rebuilds
        /// ColorBrush, HasComments or EffectiveType rebuilds IconName, and Name is passed through;
        /// any other name is ignored.
        /// </summary>
        private void OnModelPropertyChanged(string propertyName)
        {
            if (propertyName == "ColorDefinitionId")
            {
                SetColorBrush();
                OnPropertyChanged("ColorBrush");
            }
            else if (propertyName == "HasComments" || propertyName == "EffectiveType")
            {
                CreateIcon();
                OnPropertyChanged("IconName");
            }
            else if (propertyName == nameof(Name))
            {
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Extension point for subclasses, empty here; it runs each time the model reports a
        /// "Parent" change.
        /// </summary>
        protected virtual void OnReparented() { }

        protected override void RegisterForModelPropertyChanges()
        {
            // On top of the base registration, exactly one of the branches below attaches a weak
            // collection handler to the collection whose Count becomes ItemCount; other entity
            // kinds get no count tracking.
            base.RegisterForModelPropertyChanges();
            if (Entity is Document doc)
            {
                System.Collections.Specialized.CollectionChangedEventManager.AddHandler(doc.ActiveLayer().Quotations, QuotationListChanged);
            }
            else if (Entity is DocumentGroup docGroup)
            {
                System.Collections.Specialized.CollectionChangedEventManager.AddHandler(docGroup.AllQueryElements, DocumentsInGroupChanged);
            }
            else if (Entity is Tag tag)
            {
                System.Collections.Specialized.CollectionChangedEventManager.AddHandler(tag.AllQueryElements, QuotationsInTagChanged);
            }
            else if (Entity is TagGroup tagGroup)
            {
                System.Collections.Specialized.CollectionChangedEventManager.AddHandler(tagGroup.AllQueryElements, TagsInGroupChanged);
            }
        }

        /// <summary>
        /// Must mirror RegisterForModelPropertyChanges with the same collection and handler,
        /// because RemoveHandler only detaches a matching pair.
        /// </summary>
        protected override void UnregisterForModelPropertyChanges()
        {
            base.UnregisterForModelPropertyChanges();
            if (Entity is Document doc)
            {
                System.Collections.Specialized.CollectionChangedEventManager.RemoveHandler(doc.ActiveLayer().Quotations, QuotationListChanged);
            }
            else if (Entity is DocumentGroup docGroup)
            {
                System.Collections.Specialized.CollectionChangedEventManager.RemoveHandler(docGroup.AllQueryElements, DocumentsInGroupChanged);
            }
            else if (Entity is Tag tag)
            {
                System.Collections.Specialized.CollectionChangedEventManager.RemoveHandler(tag.AllQueryElements, QuotationsInTagChanged);
            }
            else if (Entity is TagGroup tagGroup)
            {
                System.Collections.Specialized.CollectionChangedEventManager.RemoveHandler(tagGroup.AllQueryElements, TagsInGroupChanged);
            }
        }

        private void QuotationListChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Each count handler re-reads the full Count instead of using the event arguments, so
            // adds, removes and resets all yield the correct total; the type check ignores events
            // that arrive after the entity no longer matches.
            if (Entity is Document doc)
            {
                ItemCount = doc.ActiveLayer().Quotations.Count;
            }
        }

        private void DocumentsInGroupChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (Entity is DocumentGroup docGroup)
            {
                ItemCount = docGroup.AllQueryElements.Count;
            }
        }

        private void QuotationsInTagChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (Entity is Tag tag)
            {
                ItemCount = tag.AllQueryElements.Count;
            }
        }

        private void TagsInGroupChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (Entity is TagGroup tagGroup)
            {
                ItemCount = tagGroup.AllQueryElements.Count;
            }
        }

        /// <summary>
        /// Passes no folder lookup, so ResolveParentOverride skips the folder step and can only
        /// place the row under a parent tag.
        /// </summary>
        public ScopeListItem(EntityType type, Entity entity) : this(type, entity, null, null) { }

        public ScopeListItem(EntityType type, Entity entity, Func<Folder, FolderViewModel> getFolderModel, Guid? rootFolderId) : base(entity)
        {
            EntityType = type;
            // Tag must be assigned before CreateColorDefinition, which reads it.
            Tag = entity as Tag;
            _getFolderModel = getFolderModel;
            _rootFolderId = rootFolderId;
            // Subscribing before the initial count means a change that lands between the two steps
            // is still reflected by a later handler call.
            RegisterForModelPropertyChanges();
            LoadItesCount();
            CreateIcon();
            CreateColorDefinition();
        }

        /// <summary>
        /// Resets to 0 first, so kinds with no tracked collection (quotations, memos, network
        /// views) show 0; a tag whose AllQueryElements holds 5 entries shows 5.
        /// </summary>
        private void LoadItesCount()
        {
            ItemCount = 0;
            if (Entity is Document doc)
            {
                ItemCount = doc.ActiveLayer().Quotations.Count;
            }
            else if (Entity is DocumentGroup docGroup)
            {
                ItemCount = docGroup.AllQueryElements.Count;
            }
            else if (Entity is Tag tag)
            {
                ItemCount = tag.AllQueryElements.Count;
            }
            else if (Entity is TagGroup tagGroup)
            {
                ItemCount = tagGroup.AllQueryElements.Count;
            }
        }

        /// <summary>
        /// Chooses the icon by the entity's runtime type; a type not listed leaves IconName as it
        /// was. Called from the constructor and again when HasComments or EffectiveType changes.
        /// </summary>
        public void CreateIcon()
        {
            switch (Entity)
            {
                case Document document:
                    IconName = GetIconPath(document);
                    break;
                case DocumentGroup documentGroup:
                    IconName = GetIconPath(documentGroup);
                    break;
                case Tag tag:
                    IconName = GetIconPath(tag);
                    break;
                case TagGroup tagGroup:
                    IconName = GetIconPath(tagGroup);
                    break;
                case Quotation quotation:
                    IconName = GetIconPath(quotation);
                    break;
                case Memo memo:
                    IconName = GetIconPath(memo);
                    break;
                case MemoGroup memoGroup:
                    IconName = GetIconPath(memoGroup);
                    break;
                case NetworkView networkView:
                    IconName = GetIconPath(networkView);
                    break;
                case NetworkViewGroup networkViewGroup:
                    IconName = GetIconPath(networkViewGroup);
                    break;
            }
        }


        private static string GetIconPath(Document document)
        {
            // Each overload falls back to its converter's default image when given null.
            if (document == null)
                return DocIconConverter.DefaultIconPath;
            // The document icon depends on its medium's media type, its comment flag and whether
            // it is a transcript.
            return DocIconConverter.GetImageName(document.Medium.MediaType, document.HasComments, document.IsTranscript);
        }

        private static string GetIconPath(Tag tag)
        {
            if (tag == null)
                return TagIconConverter.DefaultIconPath;
            return TagIconConverter.GetImageName(new object[] { tag });
        }

        private static string GetIconPath(Quotation quotation)
        {
            if (quotation == null)
                return QuotationIconConverter.DefaultIconPath;
            // A quotation's icon comes from its source document's media type, plus its location
            // and comment flag, passed to the converter as an object array.
            return QuotationIconConverter.GetImageName(new object[] { quotation.Source.Medium.MediaType, quotation.Location, quotation.HasComments });
        }

        private static string GetIconPath(DocumentGroup documentGroup)
        {
            if (documentGroup == null)
                return DocumentGroupIconConverter.GetImageName(false, false);
            return DocumentGroupIconConverter.GetImageName(documentGroup.IsSmart, documentGroup.HasComments);
        }

        private static string GetIconPath(TagGroup tagGroup)
        {
            if (tagGroup == null)
                return TagGroupIconConverter.GetImageName(false, false);
            return TagGroupIconConverter.GetImageName(tagGroup.IsSmart, tagGroup.HasComments);
        }

        private static string GetIconPath(Memo memo)
        {
            if (memo == null)
                return MemoIconConverter.GetImageName(null);
            return MemoIconConverter.GetImageName(new object[] { memo.HasComments });
        }

        private static string GetIconPath(MemoGroup memoGroup)
        {
            if (memoGroup == null)
                return MemoGroupIconConverter.GetImageName(null);
            return MemoGroupIconConverter.GetImageName(new object[] { memoGroup.IsSmart, memoGroup.HasComments });
        }

        private static string GetIconPath(NetworkView networkView)
        {
            if (networkView == null)
                return NetworkViewIconConverter.GetImageName(null);
            return NetworkViewIconConverter.GetImageName(new object[] { networkView.HasComments });
        }

        private static string GetIconPath(NetworkViewGroup networkViewGroup)
        {
            if (networkViewGroup == null)
                return NetworkViewGroupIconConverter.GetImageName(false, false);
            return NetworkViewGroupIconConverter.GetImageName(networkViewGroup.IsSmart, networkViewGroup.HasComments);
        }

        private void CreateColorDefinition()
        {
            // Only tags carry a colour, so every other entity keeps a null ColorDefinition and a
            // null ColorBrush.
            if (Tag == null)
            {
                ColorDefinition = null;
                return;
            }

            ColorDefinition = Tag.ColorDefinition;
            SetColorBrush();
        }

        /// <summary>
        /// Reads Tag.ColorDefinition afresh, so Tag must be non-null here. Color.FromRgb sets alpha
        /// to 255, so Red 255, Green 0, Blue 0 gives an opaque red brush; a missing definition
        /// clears the brush.
        /// </summary>
        private void SetColorBrush()
        {
            var colorDef = Tag.ColorDefinition;
            if (colorDef == null)
            {
                ColorBrush = null;
                return;
            }

            var rgbValue = colorDef.ForgroundColorValue;
            var color = System.Windows.Media.Color.FromRgb(rgbValue.Red, rgbValue.Green, rgbValue.Blue);
            ColorBrush = new SolidColorBrush(color);
        }

        /// <summary>
        /// Returning 1 for a null other sorts nulls first. Documents come before every other kind
        /// and are compared by Number, so document 2 precedes document 10 even though the name text
        /// "D10" sorts before "D2". Quotations come next, also by Number.
        /// </summary>
        public int CompareTo(ScopeListItem other)
        {
            if (other == null)
                return 1;

            if (Entity is Document myDoc)
            {
                var otherDoc = other.Entity as Document;
                if (otherDoc == null)
                    return -1;
                return myDoc.Number.CompareTo(otherDoc.Number);
            }

            if (other.Entity is Document)
                return 1;

            if (Entity is Quotation myQ)
            {
                var otherQ = other.Entity as Quotation;
                if (otherQ == null)
                    return -1;
                return myQ.Number.CompareTo(otherQ.Number);
            }

            if (other.Entity is Quotation)
                return 1;

            // Every other kind falls back to the string.CompareTo order of the display names,
            // which depends on the current culture.
            return Name.CompareTo(other.Name);
        }

        #region IHierarchicalItem

        /// <summary>
        /// Changed only by ResolveParent; null leaves the row at the top level.
        /// </summary>
        private IHierarchicalItem _Parent;
        IHierarchicalItem IHierarchicalItem.Parent => _Parent;
        /// <summary>
        /// The folder lookup and the root folder id are both null when the short constructor is
        /// used.
        /// </summary>
        private readonly Func<Folder, FolderViewModel> _getFolderModel;
        private readonly Guid? _rootFolderId;

        private int _Level;
        /// <summary>
        /// Level, HasChildren, IsExpanded and Visibility are set by the tree host; each raises
        /// PropertyChanged only when its value actually changes.
        /// </summary>
        int IHierarchicalItem.Level
        {
            get => _Level;
            set
            {
                bool changed = _Level != value;
                _Level = value;
                if (changed)
                    OnPropertyChanged("Level");
            }
        }

        private bool _HasChildren;
        bool IHierarchicalItem.HasChildren
        {
            get => _HasChildren;
            set
            {
                bool changed = _HasChildren != value;
                _HasChildren = value;
                if (changed)
                    OnPropertyChanged("HasChildren");
            }
        }

        private bool _IsExpanded;
        bool IHierarchicalItem.IsExpanded
        {
            get => _IsExpanded;
            set
            {
                if (_IsExpanded == value)
                    return;
                _IsExpanded = value;
                OnPropertyChanged("IsExpanded");
            }
        }

        private HierarchicalItemVisibility _Visibility;
        HierarchicalItemVisibility IHierarchicalItem.Visibility
        {
            get => _Visibility;
            set
            {
                bool changed = _Visibility != value;
                _Visibility = value;
                if (changed)
                    OnPropertyChanged(nameof(IHierarchicalItem.Visibility));
            }
        }

        void IHierarchicalItem.ResolveParent(Func<object, Func<object, IHierarchicalItem, bool>, IHierarchicalItem> resolver)
        {
            IHierarchicalItem parent = ResolveParentOverride(resolver);
            // Compares by reference, so resolving to the same parent object again raises no
            // notification.
            if (ReferenceEquals(parent, _Parent))
                return;
            _Parent = parent;
            OnPropertyChanged(nameof(IHierarchicalItem.Parent));
        }

        protected virtual IHierarchicalItem ResolveParentOverride(Func<object, Func<object, IHierarchicalItem, bool>, IHierarchicalItem> resolver)
        {
            // A folder placement wins over a tag parent. If the lookup returns null for the
            // folder, the tag parent is tried next.
            if (_getFolderModel != null)
            {
                var folder = Entity.Folder;
                // With a null _rootFolderId the lifted comparison is true for any folder; an
                // entity sitting directly in the root folder gets no folder parent.
                if (folder != null && folder.Id != _rootFolderId)
                {
                    var folderModel = _getFolderModel(folder);
                    if (folderModel != null)
                        return folderModel;
                }
            }

            if (Tag != null && Tag.Parent != null)
            {
                // Asks the host for the row matching Tag.Parent. The predicate accepts a
                // ScopeListItem whose Tag is that parent, so tag B under tag A is placed beneath
                // A's row.
                return resolver(Tag.Parent, (parent, item) => item is ScopeListItem sli && sli.Tag == parent);
            }
            return null;
        }

        /// <summary>
        /// A row never acts as a folder, even though a tag row can be the parent of other tag rows.
        /// </summary>
        bool IHierarchicalItem.IsFolder => false;

        #endregion
    }
}
