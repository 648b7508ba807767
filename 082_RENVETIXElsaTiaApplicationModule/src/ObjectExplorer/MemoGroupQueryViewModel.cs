/*
 * Turns the term of a memo group into a tree of query nodes for the object explorer. The group
 * constructor sets up the root at level 2: an All term gets a fixed icon and name only, and
 * anything else is expanded. Expansion recurses through the term constructor for each sub-term and
 * passes the arguments of atomic expressions to LoadAtomicChildren.
 */
using System.Linq;

using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Common;

using RENVETIX.ElsaTia.Model.CoreModel.Groups;

using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer
{
  public class MemoGroupQueryViewModel : BaseQueryViewModel
  {
    private TermComponent<Memo> Term;

    public MemoGroupQueryViewModel(ObjectExplorerTreeViewModel parent, MemoGroup group)
      : base(parent, string.Empty)
    {
      Level = 2;

      Term = group.GetTerm();

      if (Term.Type == QueryTermType.All)
      {
        IconName = "/Images/Small/Queries/empty.png".NlsNeutral();
        _Name = UiStrings.MemoGroupQueryViewModel__this__Name.UiString();
      }
      else
      {
        GetIconAndName(Term.Operator.Type);
        LoadChildren(Term);
        // Set from the raw child count, so any node added by LoadChildren, visible or not, makes
        // this true.
        HasVisibleChildren = Children.Count > 0;
      }

      IsVisible = true;    }

    public MemoGroupQueryViewModel(ObjectExplorerTreeViewModel parent, Term<Memo> term)
      : base(parent, string.Empty)
    {
      Term = term;
      QueryTermType type = term.Operator.Type;
      
     GetIconAndName(type);
			LoadChildren(term);
			HasVisibleChildren = Children.Count > 0;
    }

    private void LoadChildren(TermComponent<Memo> component)
    {
      // A root term that is itself an expression contributes only its arguments, with no nested
      // query node.
      if (component.Type == QueryTermType.Expression)
      {
        LoadAtomicChild(component);
      }
      else
      {
        Term<Memo> term = component as Term<Memo>;

        if (term == null)
        {
          return;
        }

        foreach (var child in term.GetChildren())
        {
          if (child.Type == QueryTermType.Term)
          {
            Term<Memo> subTerm = child as Term<Memo>;

            if (subTerm != null)
            {
              AddChild(new MemoGroupQueryViewModel(this, subTerm));
            }
          }
        }

        // This second pass runs after every sub-term node is added, so atomic arguments always
        // follow them among the children.
        foreach (var child in term.GetChildren())
        {              
          if (child.Type == QueryTermType.Expression)
          {
            LoadAtomicChild(child);
          }
        }
      }
    }

    private void LoadAtomicChild(TermComponent<Memo> component)
    {
      AtomicTerm<Memo> atomicTerm = component as AtomicTerm<Memo>;

      if (atomicTerm != null)
      {
        LoadAtomicChildren(atomicTerm.Arguments);
      }
    }
    
    public override bool IsQueryModel
    {
      get { return true; }
    }
  }
}
