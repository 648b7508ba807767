/*
 * Builds object-explorer tree nodes for query terms. GetIconAndName maps a query term type to a
 * localized display name and an icon path, and the Icon property loads the image from that path
 * each time it is read. LoadAtomicChildren wraps library objects in child view models that match
 * their types, and each child passes through the AddChild override, which makes it visible.
 * Children never load on demand, because LoadChildren does nothing and CreateViewModel returns
 * null, so a node only has children that a derived class passes to LoadAtomicChildren.
 */
using System.Collections.Generic;
using System.Windows.Media.Imaging;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI.Utilities;
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;
using RENVETIX.ElsaTia.UI.Resources;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer
{
    public class BaseQueryViewModel : ObjectExplorerTreeViewModel
    {
        /// <summary>
        /// Icon path set by GetIconAndName. It stays null until that method runs, and Icon reads it
        /// on every get, so the name and icon should be set before the node is bound or displayed.
        /// </summary>
        protected string IconName;

        public BaseQueryViewModel(ObjectExplorerTreeViewModel parent, string name)
            : base(parent, name)
        {
        }

        public override bool HasReferencesForChildren
        {
            // Counts only the children that are already added. A node whose items have not yet
            // gone through LoadAtomicChildren reports false.
            get { return Children.Count > 0; }
        }

        /// <summary>
        /// Left empty on purpose for this node type: children come only from LoadAtomicChildren,
        /// not from lazy expansion.
        /// </summary>
        public override void LoadChildren()
        {
        }

        public BitmapSource Icon
        {
            get
            {
                var uri = IconName;
                // Calls the loader on every read. No image is cached here, so repeated bindings
                // repeat the load.
                return ImageLoader.Load(uri);
            }
        }

        /// <summary>
        /// Adds children in the order of the input. The type checks are not chained with else, so
        /// an item that passes more than one cast gets one child per match, and an item that
        /// matches none of the eight types is skipped without error.
        /// </summary>
        protected void LoadAtomicChildren(IEnumerable<ProjectLibraryObject> items)
        {
            foreach (var item in items)
            {
                var tag = item as Tag;
                if (tag != null)
                    AddChild(new TagViewModel(this, tag, true));


                var taggroup = item as TagGroup;
                if (taggroup != null)
                    AddChild(new TagGroupViewModel(this, taggroup));

                var document = item as Document;
                if (document != null)
                    AddChild(new DocumentViewModel(this, document));

                var documentgroup = item as DocumentGroup;
                if (documentgroup != null)
                    AddChild(new DocumentGroupModel(this, documentgroup));

                var memo = item as Memo;
                if (memo != null)
                    AddChild(new MemoViewModel(this, memo));

                var memogroup = item as MemoGroup;
                if (memogroup != null)
                    AddChild(new MemoGroupViewModel(this, memogroup));

                var networkview = item as NetworkView;
                if (networkview != null)
                    AddChild(new NetworkViewViewModel(this, networkview));

                var networkviewgroup = item as NetworkViewGroup;
                if (networkviewgroup != null)
                    AddChild(new NetworkViewGroupViewModel(this, networkviewgroup));
            }
        }

        internal override void AddChild(ObjectExplorerTreeViewModel model)
        {
            // Visibility is set before the base call, so the node is already visible when it joins
            // the tree.
            model.IsVisible = true;
            base.AddChild(model);
        }

        internal override ObjectExplorerTreeViewModel CreateViewModel(Entity entity)
        {
            // Returns null, so this node never builds child view models from entities. Callers get
            // nothing back for any entity.
            return null;
        }

        /// <summary>
        /// Sets _Name and IconName together from one switch, so the label and the icon always
        /// describe the same term. For example, Up gives the Name6 string with up.png, and Within
        /// gives Name8 with within.png.
        /// </summary>
        protected void GetIconAndName(QueryTermType queryType)
        {
            switch (queryType)
            {
                case QueryTermType.And:
                    _Name = I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name;
                    IconName = "/Images/Small/Queries/logic_and.png".NlsNeutral();
                    break;
                case QueryTermType.Or:
                    _Name = I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name2;
                    IconName = "/Images/Small/Queries/logic_or.png".NlsNeutral();
                    break;
                case QueryTermType.Xor:
                    _Name = I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name3;
                    IconName = "/Images/Small/Queries/logic_xor.png".NlsNeutral();
                    break;
                case QueryTermType.Not:
                    _Name = I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name4;
                    IconName = "/Images/Small/Queries/logic_not.png".NlsNeutral();
                    break;
 
                case QueryTermType.Down:
                    _Name = I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name5;
                    IconName = "/Images/Small/Queries/down.png".NlsNeutral();
                    break;
                case QueryTermType.Up:
                    _Name = I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name6;
                    IconName = "/Images/Small/Queries/up.png".NlsNeutral();
                    break;
                case QueryTermType.Siblings:
                    _Name = I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name7;
                    IconName = "/Images/Small/Queries/sibling.png".NlsNeutral();
                    break;
                case QueryTermType.Within:
                    _Name = I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name8;
                    IconName = "/Images/Small/Queries/within.png".NlsNeutral();
                    break;
                case QueryTermType.Encloses:
                    _Name = I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name9;
                    IconName = "/Images/Small/Queries/encloses.png".NlsNeutral();
                    break;
                case QueryTermType.OverlappedBy:
                    _Name = I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name10;
                    IconName = "/Images/Small/Queries/overlapped_by.png".NlsNeutral();
                    break;
                case QueryTermType.Overlaps:
                    _Name = I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name11;
                    IconName = "/Images/Small/Queries/overlaps.png".NlsNeutral();
                    break;
                case QueryTermType.Follows:
                    _Name = I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name12;
                    IconName = "/Images/Small/Queries/follows.png".NlsNeutral();
                    break;
                case QueryTermType.Precedes:
                    _Name = I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name13;
                    IconName = "/Images/Small/Queries/precedes.png".NlsNeutral();
                    break;
                case QueryTermType.Cooccurence:
                    _Name = I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name14;
                    IconName = "/Images/Small/Queries/coocurence.png".NlsNeutral();
                    break;
 
                case QueryTermType.Constraint:
                    _Name = I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name15;
                    IconName = "/Images/Small/Queries/element.png".NlsNeutral();
                    break;
                // NotEncloses reuses the Not icon but keeps its own name string, so only the label
                // tells the two apart.
                case QueryTermType.NotEncloses:
                    _Name = I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name16;
                    IconName = "/Images/Small/Queries/logic_not.png".NlsNeutral();
                    break;
 
                // Any value not listed above, including members added to the enum later, gets a
                // generic name and unknown.png instead of leaving both fields unset.
                default:
                    _Name = I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name17;
                    IconName = "/Images/Small/Queries/unknown.png".NlsNeutral();
                    break;
            }
        }
    }
}
