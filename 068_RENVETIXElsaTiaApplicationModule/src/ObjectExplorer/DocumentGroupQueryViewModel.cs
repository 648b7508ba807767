/*
 * Builds an object-explorer tree node that shows the query term behind a document group. The group
 * constructor reads the group's term, and the term constructor is reused recursively for each
 * nested group term. LoadChildren walks one level of a term: nested group terms become child nodes
 * of this same type, and the arguments of atomic terms go to the base class's LoadAtomicChildren.
 */
using Fluent;
using RENVETIX.ElsaTia.ApplicationModules.I18N;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
    public class DocumentGroupQueryViewModel : BaseQueryViewModel
    {
        /// <summary>
        /// Root term when built from a group, or the nested term passed in when built for a child
        /// node.
        /// </summary>
        private TermComponent<Document> Term;

        public DocumentGroupQueryViewModel(ObjectExplorerTreeViewModel parent, DocumentGroup group) : base(parent, string.Empty)
        {
            Level = 2;
            Term = group.GetTerm();
            // An empty term is not passed to GetIconAndName, so it gets a fixed neutral icon and a
            // localized name instead.
            if (Term.Type == QueryTermType.Empty)
            {
                IconName = "/Images/Small/Queries/empty.png".NlsNeutral();
                _Name = I18N.I18N.UiStrings.DocumentGroupQueryViewModel__this__Name.UiString();
            }
            else
            {
                GetIconAndName(Term.Operator.Type);
                LoadChildren(Term);

                HasVisibleChildren = Children.Count > 0;
            }

            IsVisible = true;
        }

        /// <summary>
        /// Builds nodes for nested group terms; unlike the group constructor it sets neither Level
        /// nor IsVisible, and it reads term.Operator without an empty check.
        /// </summary>
        public DocumentGroupQueryViewModel(ObjectExplorerTreeViewModel parent, Term<Document> term) : base(parent, string.Empty)
        {
            Term = term;
            GetIconAndName(term.Operator.Type);
            LoadChildren(term);

            HasVisibleChildren = Children.Count > 0;
        }

        private void LoadChildren(TermComponent<Document> component)
        {
            // A component that is itself atomic loads only its own arguments, and the loops below
            // never run.
            if (component.Type == QueryTermType.Atomic)
            {
                LoadAtomicChild(component);
                return;
            }

            var term = component as Term<Document>;

            if (term == null)
            {
                return;
            }

            // Two passes fix the order: for children [atomic A, group G, atomic B], the node for G
            // is added before the arguments of A and B are loaded. Children of any other type are
            // skipped.
            foreach (TermComponent<Document> child in term.GetChildren())
            {
                if (child.Type == QueryTermType.GroupAsAnInputArgument)
                {
                    var groupTerm = child as Term<Document>;
                    if (groupTerm != null)
                    {
                        AddChild(new DocumentGroupQueryViewModel(this, groupTerm));
                    }
                }
            }

            foreach (TermComponent<Document> child in term.GetChildren())
            {
                if (child.Type == QueryTermType.Atomic)
                {
                    LoadAtomicChild(child);
                }
            }
        }

        private void LoadAtomicChild(TermComponent<Document> component)
        {
            // A component that is not an AtomicTerm adds nothing.
            var term = component as AtomicTerm<Document>;

            if (term != null)
            {
                LoadAtomicChildren(term.Arguments);
            }
        }

        public override bool IsQueryModel => true;
    }
}
