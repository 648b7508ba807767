/*
 * Mirrors a network-view group's query term as a tree of object-explorer nodes. The root
 * constructor fixes the level at 2, shows a fixed icon and name for an All term, and otherwise
 * picks icon and name from the operator and loads children. Each sub-term becomes a nested node
 * built by the term constructor, which recurses the same way, and atomic expressions add their
 * arguments through LoadAtomicChildren.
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
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer
{
  public class NetworkViewGroupQueryViewModel : BaseQueryViewModel
  {
    /// <summary>
    /// Holds the term this node represents; nested nodes hold the Term&lt;NetworkView&gt; passed to
    /// them.
    /// </summary>
    private TermComponent<NetworkView> Term;

    public NetworkViewGroupQueryViewModel(ObjectExplorerTreeViewModel parent, NetworkViewGroup group)
      : base(parent, string.Empty)
    {
      Level = 2;

      Term = group.GetTerm();

      if (Term.Type == QueryTermType.All)
      {
        IconName = "/Images/Small/Queries/empty.png".NlsNeutral();
        _Name = UiStrings.NetworkViewGroupQueryViewModel__this__Name.UiString();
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
    /// Only the group constructor sets Level and IsVisible; nodes built here for nested sub-terms
    /// do not set them.
    /// </summary>
    public NetworkViewGroupQueryViewModel(ObjectExplorerTreeViewModel parent, Term<NetworkView> term)
      : base(parent, string.Empty)
    {
      Term = term;
      QueryTermType type = term.Operator.Type;
      
     GetIconAndName(type);
			LoadChildren(term);
			HasVisibleChildren = Children.Count > 0;
    }

    public override bool IsQueryModel
    {
      get { return true; }
    }

    private void LoadChildren(TermComponent<NetworkView> component)
    {
      if (component.Type == QueryTermType.Expression)
      {
        LoadAtomicChild(component);
      }
      else
      {
        Term<NetworkView> term = component as Term<NetworkView>;

        if (term == null)
        {
          return;
        }

        // Children whose type is Term but that are not Term<NetworkView> are skipped silently.
        foreach (var child in term.GetChildren())
        {
          if (child.Type == QueryTermType.Term)
          {
            Term<NetworkView> subTerm = child as Term<NetworkView>;

            if (subTerm != null)
            {
              AddChild(new NetworkViewGroupQueryViewModel(this, subTerm));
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

    private void LoadAtomicChild(TermComponent<NetworkView> component)
    {
      // A component of expression type that is not an AtomicTerm<NetworkView> adds nothing.
      AtomicTerm<NetworkView> atomicTerm = component as AtomicTerm<NetworkView>;

      if (atomicTerm != null)
      {
        LoadAtomicChildren(atomicTerm.Arguments);
      }
    }
  }
}
