/*
 * Builds an object-explorer node for the query term of a tag, which is a term over quotations.
 * Nested group terms become child TagQueryViewModel nodes built by the term constructor, and the
 * arguments of atomic terms are handed to the base class's LoadAtomicChildren. HasVisibleChildren
 * is set from the resulting Children count.
 */
using System;
using RENVETIX.ElsaTia.ApplicationModules.I18N;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using Action = System.Action;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
    public class TagQueryViewModel : BaseQueryViewModel
    {

        /// <summary>
        /// Root term from the tag, or the nested term for a child node.
        /// </summary>
        private TermComponent<Quotation> Term;

        public TagQueryViewModel(ObjectExplorerTreeViewModel parent, Tag tag) : base(parent, string.Empty)
        {
            Level = 2;
            Term = tag.GetTerm();
            // For an empty term, the constructor sets a neutral icon and a localized name, then
            // returns early. Children stay empty, and HasVisibleChildren is left unset.
            if(Term.Type== QueryTermType.Empty)
            {
                IconName = "/Images/Small/Queries/empty.png".NlsNeutral();
                _Name = I18N.I18N.UiStrings.TagQueryViewModel__this__Name.UiString();
                return;
            }
            GetIconAndName(Term.Operator.Type);
            LoadChildren(Term);

            HasVisibleChildren = Children.Count > 0;
        }

        /// <summary>
        /// Used for nested group terms; it sets no Level and reads term.Operator without checking
        /// for an empty term.
        /// </summary>
        public TagQueryViewModel(ObjectExplorerTreeViewModel parent, Term<Quotation> term) : base(parent, string.Empty)
        {
            Term = term;
            GetIconAndName(term.Operator.Type);
            LoadChildren(term);

            HasVisibleChildren = Children.Count > 0;
        }

        private void LoadChildren(TermComponent<Quotation> component)
        {
            // An atomic root loads only its own arguments and skips both loops.
            if (component.Type == QueryTermType.Atomic)
            {
                LoadAtomicChild(component);
                return;
            }

            var term = component as Term<Quotation>;

            if (term == null)
            {
                return;
            }
            
            // The first pass adds nested group nodes and the second loads atomic arguments, so for
            // [atomic A, group G, atomic B] G's node comes before the arguments of A and B. Any
            // other child type is skipped.
            foreach (TermComponent<Quotation> child in term.GetChildren())
            {
                if (child.Type == QueryTermType.GroupAsAnInputArgument)
                {
                    var groupTerm = child as Term<Quotation>;
                    if (groupTerm != null)
                    {
                        AddChild(new TagQueryViewModel(this, groupTerm));
                    }
                }
            }
          
            foreach (TermComponent<Quotation> child in term.GetChildren())
            {
                if (child.Type == QueryTermType.Atomic)
                {
                    LoadAtomicChild(child);
                }
            }
        }

        private void LoadAtomicChild(TermComponent<Quotation> component)
        {
            // Non-atomic components are ignored.
            var term = component as AtomicTerm<Quotation>;

            if (term != null)
            {
                LoadAtomicChildren(term.Arguments);
            }
        }

        public override bool IsQueryModel => true;
    }
}
