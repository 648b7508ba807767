/*
 * Builds an object-explorer tree of query nodes from the term of a document group. The group
 * constructor makes the root node: an All term gets a fixed icon and name with no children, and
 * any other term is expanded through LoadChildren. LoadChildren creates a nested node of this
 * class for each sub-term, recursing through the term constructor, and hands the arguments of each
 * atomic expression to LoadAtomicChildren.
 */
using System;
using System.Linq;

using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Utilities;
using RENVETIX.ElsaTia.UI;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer
{
  public class DocumentGroupQueryViewModel : BaseQueryViewModel
  {
    private TermComponent<Document> Term;

    public DocumentGroupQueryViewModel(ObjectExplorerTreeViewModel parent, DocumentGroup group)
      : base(parent, string.Empty)
    {
      Level = 2;

      Term = group.GetTerm();

      // For an All term the operator is not read and no children are loaded, and
      // HasVisibleChildren is left unset here.
      if (Term.Type == QueryTermType.All)
      {
        IconName = "/Images/Small/Queries/empty.png".NlsNeutral();
        _Name = UiStrings.DocumentGroupQueryViewModel__this__Name.UiString();
      }
      else
      {
        GetIconAndName(Term.Operator.Type);
        LoadChildren(Term);
        HasVisibleChildren = Children.Count > 0;
      }

      IsVisible = true;
    }

    public DocumentGroupQueryViewModel(ObjectExplorerTreeViewModel parent, Term<Document> term)
      : base(parent, string.Empty)
    {
      Term = term;
      QueryTermType type = term.Operator.Type;
      
     GetIconAndName(type);
			LoadChildren(term);
			HasVisibleChildren = Children.Count > 0;
    }

    /// <summary>
    /// Sub-term nodes are always added before atomic arguments, whatever their order in the term:
    /// children [expr a, term t, expr b] give t's node, then a's arguments, then b's.
    /// </summary>
    private void LoadChildren(TermComponent<Document> component)
    {
      if (component.Type == QueryTermType.Expression)
      {
        LoadAtomicChild(component);
      }
      else
      {
        Term<Document> term = component as Term<Document>;

        // A non-expression component that is not a Term<Document> yields no children.
        if (term == null)
        {
          return;
        }

        foreach (var child in term.GetChildren())
        {
          if (child.Type == QueryTermType.Term)
          {
            Term<Document> subTerm = child as Term<Document>;

            if (subTerm != null)
            {
              AddChild(new DocumentGroupQueryViewModel(this, subTerm));
            }
          }
        }

        foreach (var child in term.GetChildren())
        {              
          if (child.Type == QueryTermType.Expression)
          {
            LoadAtomicChild(child);
          }
        }
      }
    }

    private void LoadAtomicChild(TermComponent<Document> component)
    {
      AtomicTerm<Document> atomicTerm = component as AtomicTerm<Document>;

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
