/*
 * Builds an object explorer node that shows a tag group's query term as a nested tree. The group
 * constructor takes the term from the group. A QTAny term gets the empty icon, a fixed name and no
 * children. Any other term gets an icon and name from its operator type and loads its children.
 * The term constructor is used for each nested sub-term, which makes the tree recursive.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer
{
    public class TagGroupQueryViewModel : BaseQueryViewModel
    {
        /// <summary>
        /// The query term this node shows, set once by either constructor.
        /// </summary>
        private TermComponent<Tag> Term;

        #region Ctor
        public TagGroupQueryViewModel(ObjectExplorerTreeViewModel parent, TagGroup group)
            : base(parent, string.Empty)
        {
            // Only the group constructor sets Level and IsVisible; nested term nodes keep whatever
            // the base gives them.
            Level = 2;

            Term = group.GetTerm();

            if (Term.Type == QueryTermType.QTAny)
            {
                IconName = @"/Images/Small/Queries/empty.png".NlsNeutral();
                _Name = UiStrings.TagGroupQueryViewModel__this__Name.UiString();
            }
            else
            {
                GetIconAndName(Term.Operator.Type);
                LoadChildren(Term);
                // This is computed after LoadChildren so that it counts the nodes just added.
                HasVisibleChildren = Children.Count > 0;
            }
            IsVisible = true;
        }

        public TagGroupQueryViewModel(ObjectExplorerTreeViewModel parent, Term<Tag> term)
            : base(parent, string.Empty)
        {
            Term = term;

            QueryTermType type = ( term as Term<Tag>).Operator.Type;
            GetIconAndName(type);
            LoadChildren(term);
            HasVisibleChildren = Children.Count > 0;
        }
        #endregion

        #region methods
        /// <summary>
        /// An atomic component adds its argument nodes directly. A compound term is read in two
        /// passes, so sub-term nodes come before atomic arguments whatever their order in
        /// GetChildren. Other components add nothing.
        /// </summary>
        private void LoadChildren(TermComponent<Tag> component)
        {
            if (component.Type == QueryTermType.QTAtomic)
            {
                LoadAtomicChild(component);
                return;
            }

            Term<Tag> localTerm = component as Term<Tag>;
            if (localTerm == null)
            {
                return;
            }

            foreach (TermComponent<Tag> child in localTerm.GetChildren())
            {
                if (child.Type == QueryTermType.QTTerm)
                {
                    Term<Tag> childTerm = child as Term<Tag>;
                    if (childTerm != null)
                    {
                        AddChild(new TagGroupQueryViewModel(this, childTerm));
                    }
                }
            }

            foreach (TermComponent<Tag> child in localTerm.GetChildren())
            {
                if (child.Type == QueryTermType.QTAtomic)
                {
                    LoadAtomicChild(child);
                }
            }
        }

        /// <summary>
        /// Non-atomic components are ignored; the arguments are handed to the base
        /// LoadAtomicChildren.
        /// </summary>
        private void LoadAtomicChild(TermComponent<Tag> component)
        {
            AtomicTerm<Tag> term = component as AtomicTerm<Tag>;
            if (term != null)
            {
                LoadAtomicChildren(term.Arguments);
            }
        }

        #endregion

        #region public members
        /// <summary>
        /// Always true, which marks every node of this type as a query node.
        /// </summary>
        public override bool IsQueryModel
        {
            get
            {
                return true;
            }
        }
        #endregion
    }
}
