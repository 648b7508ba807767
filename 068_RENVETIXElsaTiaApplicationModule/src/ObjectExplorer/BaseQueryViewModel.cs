/*
 * Base view model for query nodes in the object explorer tree. Subclasses call GetIconAndName with
 * a query term type to set the node's display name and icon path. They call LoadAtomicChildren to
 * wrap project library objects in matching child view models. Each child added through AddChild is
 * marked visible before the base class adds it. LoadChildren does nothing and CreateViewModel
 * returns null, so children come only from LoadAtomicChildren or direct AddChild calls.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ApplicationModules.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI.Utilities;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer;
using RENVETIX.ElsaTia.UI.Resources;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
    public class BaseQueryViewModel : ObjectExplorerTreeViewModel
    {
        /// <summary>
        /// Image path read by Icon; it is not initialized here, so it stays null until
        /// GetIconAndName or a subclass assigns it.
        /// </summary>
        protected string IconName;

        #region constructor
        /// <summary>
        /// Passes parent and name straight to the base; the displayed name and icon are normally
        /// replaced later by GetIconAndName.
        /// </summary>
        public BaseQueryViewModel(ObjectExplorerTreeViewModel parent, string name) : base(parent, name)
        {}
        #endregion

        #region public properties

        /// <summary>
        /// Answers from the children already added, not from the underlying query, so a node
        /// reports no children until LoadAtomicChildren or AddChild has run.
        /// </summary>
        public override bool HasReferencesForChildren => Children.Count > 0;

        public System.Windows.Media.Imaging.BitmapSource Icon
        {
            get
            {
                var icon = IconName;
                // The image is requested again on every read of Icon, using whatever IconName
                // holds at that moment; nothing is cached in this class.
                return ImageLoader.Load(typeof(UiPlugin), icon);
            }
        }

        #endregion


        #region methods

        /// <summary>
        /// Left empty because query nodes get their children pushed in by subclasses rather than
        /// loaded on demand.
        /// </summary>
        public override void LoadChildren()
        {}

        /// <summary>
        /// Each item is tested against eight object types with independent checks, and each match
        /// adds one child view model. Null items fail every is test and are skipped. Items of any
        /// other type add nothing. A null sequence throws when foreach starts.
        /// </summary>
        protected void LoadAtomicChildren(IEnumerable<ProjectLibraryObject> items)
        {
            foreach (var item in items)
            {
                if (item is Tag)
                    AddChild(new TagViewModel(this, item as Tag, true));
                if (item is TagGroup)
                    AddChild(new TagGroupViewModel(this, item as TagGroup));
                if (item is Document)
                    AddChild(new DocumentViewModel(this, item as Document));
                if (item is DocumentGroup)
                    AddChild(new DocumentGroupModel(this, item as DocumentGroup));
                if (item is Memo)
                    AddChild(new MemoViewModel(this, item as Memo));
                if (item is MemoGroup)
                    AddChild(new MemoGroupViewModel(this, item as MemoGroup));
                if (item is NetworkView)
                    AddChild(new NetworkViewViewModel(this, item as NetworkView));
                if (item is NetworkViewGroup)
                    AddChild(new NetworkViewGroupViewModel(this, item as NetworkViewGroup));
            }
        }

        /// <summary>
        /// Every child added to a query node goes through this override, including those from
        /// LoadAtomicChildren.
        /// </summary>
        internal override void AddChild(ObjectExplorerTreeViewModel model)
        {
            // Set before base.AddChild so the child is already visible when the base class
            // receives it.
            model.IsVisible = true;
            base.AddChild(model);
        }

        /// <summary>
        /// Query nodes build no view model from an entity, so callers asking this node for one get
        /// null.
        /// </summary>
        internal override ObjectExplorerTreeViewModel CreateViewModel(Entity entity)
        {
            return null;
        }

        /// <summary>
        /// Sets both _Name, from the localized UI strings, and IconName, an image path under
        /// /Images/Small/Queries/. For example, QueryTermType.Below gives the Name5 string and
        /// down.png, and Icon then loads that path on its next read. Call this before Icon is bound
        /// so the image matches the term type.
        /// </summary>
        protected void GetIconAndName(QueryTermType queryType)
        {
            switch(queryType)
            {
                case QueryTermType.And:
                    this._Name = I18N.I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name;
                    this.IconName = "/Images/Small/Queries/logic_and.png".NlsNeutral();
                    break;
                case QueryTermType.Or:
                    this._Name = I18N.I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name2;
                    this.IconName = "/Images/Small/Queries/logic_or.png".NlsNeutral();
                    break;
                case QueryTermType.Xor:
                    this._Name = I18N.I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name3;
                    this.IconName = "/Images/Small/Queries/logic_xor.png".NlsNeutral();
                    break;
                case QueryTermType.Not:
                    this._Name = I18N.I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name4;
                    this.IconName = "/Images/Small/Queries/logic_not.png".NlsNeutral();
                    break;


                // Below, Above and Sibling use direction images: down, up and sibling.
                case QueryTermType.Below:
                    this._Name = I18N.I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name5;
                    this.IconName = "/Images/Small/Queries/down.png".NlsNeutral();
                    break;
                case QueryTermType.Above:
                    this._Name = I18N.I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name6;
                    this.IconName = "/Images/Small/Queries/up.png".NlsNeutral();
                    break;
                case QueryTermType.Sibling:
                    this._Name = I18N.I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name7;
                    this.IconName = "/Images/Small/Queries/sibling.png".NlsNeutral();
                    break;

                // Within through Precedes each use an image file named after the term.
                case QueryTermType.Within:
                    this._Name = I18N.I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name8;
                    this.IconName = "/Images/Small/Queries/within.png".NlsNeutral();
                    break;
                case QueryTermType.Encloses:
                    this._Name = I18N.I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name9;
                    this.IconName = "/Images/Small/Queries/encloses.png".NlsNeutral();
                    break;
                case QueryTermType.OverlappedBy:
                    this._Name = I18N.I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name10;
                    this.IconName = "/Images/Small/Queries/overlapped_by.png".NlsNeutral();
                    break;
                case QueryTermType.Overlaps:
                    this._Name = I18N.I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name11;
                    this.IconName = "/Images/Small/Queries/overlaps.png".NlsNeutral();
                    break;
                case QueryTermType.Follows:
                    this._Name = I18N.I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name12;
                    this.IconName = "/Images/Small/Queries/follows.png".NlsNeutral();
                    break;
                case QueryTermType.Precedes:
                    this._Name = I18N.I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name13;
                    this.IconName = "/Images/Small/Queries/precedes.png".NlsNeutral();
                    break;

                case QueryTermType.Selection:
                    this._Name = I18N.I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name14;
                    this.IconName = "/Images/Small/Queries/coocurence.png".NlsNeutral();
                    break;
                case QueryTermType.Element:
                    this._Name = I18N.I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name15;
                    this.IconName = "/Images/Small/Queries/element.png".NlsNeutral();
                    break;
                case QueryTermType.Subquery:
                    this._Name = I18N.I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name16;
                    this.IconName = "/Images/Small/Queries/logic_not.png".NlsNeutral();
                    break;
                // Any term type not listed above gets the Name17 string and unknown.png, so the
                // node still has a name and an icon.
                default:
                    this._Name = I18N.I18N.UiStrings.BaseQueryViewModel__GetIconAndName__this__Name17;
                    this.IconName = "/Images/Small/Queries/unknown.png".NlsNeutral();
                    break;

            }
        }
        #endregion
    }
}
