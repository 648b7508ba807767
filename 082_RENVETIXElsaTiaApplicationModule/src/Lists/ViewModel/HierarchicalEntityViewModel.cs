/*
 * Abstract base that gives non-folder entity view models the same tree-item state as folder items:
 * level, child flag, expansion, visibility and parent. Each setter notifies only on a real change.
 * Derived classes plug in through OnIsExpandedChanged and ResolveParentOverride, and IsFolder is
 * always false here.
 */
using System;

using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel
{
  public abstract class HierarchicalEntityViewModel<TEntity> : EntityViewModel<TEntity>, IHierarchicalItem
    where TEntity : Entity
  {
    // Backing fields for hierarchical behavior
    private IHierarchicalItem _Parent;
    private int _Level;
    /// <summary>
    /// Protected so derived classes can set the child and expansion flags directly, without raising
    /// notifications.
    /// </summary>
    protected bool _HasChildren;
    protected bool _IsExpanded;
    private HierarchicalItemVisibility _Visibility;

    protected HierarchicalEntityViewModel(TEntity entity, Action<IEntityViewModel> action)
      : base(entity, action)
    {
    }

    protected HierarchicalEntityViewModel(TEntity entity)
      : this(entity, null)
    {
    }

    // Derived classes can override this to provide a concrete name
    // used in ToString().
    protected abstract string EntityDisplayName { get; }

    #region IHierarchicalItem Implementation
    IHierarchicalItem IHierarchicalItem.Parent
    {
      get { return _Parent; }
    }

    int IHierarchicalItem.Level
    {
      get { return _Level; }
      set
      {
        // Stores the value every time but notifies only when it differs from the old one;
        // HasChildren and Visibility follow the same pattern.
        var changed = _Level != value;
        _Level = value;
        if (changed)
        {
          OnPropertyChanged(nameof(IHierarchicalItem.Level));
        }
      }
    }

    bool IHierarchicalItem.HasChildren
    {
      get { return _HasChildren; }
      set
      {
        var changed = _HasChildren != value;
        _HasChildren = value;
        if (changed)
        {
          OnPropertyChanged(nameof(IHierarchicalItem.HasChildren));
        }
      }
    }

    bool IHierarchicalItem.IsExpanded
    {
      get { return _IsExpanded; }
      set
      {
        if (_IsExpanded == value)
        {
          return;
        }
        _IsExpanded = value;
        // The hook runs after the field is updated and before listeners are notified, so derived
        // code sees the new value first.
        OnIsExpandedChanged();
        OnPropertyChanged(nameof(IHierarchicalItem.IsExpanded));
      }
    }

    protected virtual void OnIsExpandedChanged()
    {
    }

    HierarchicalItemVisibility IHierarchicalItem.Visibility
    {
      get { return _Visibility; }
      set
      {
        var changed = _Visibility != value;
        _Visibility = value;
        if (changed)
        {
          OnPropertyChanged(nameof(IHierarchicalItem.Visibility));
        }
      }
    }

    void IHierarchicalItem.ResolveParent(Func<object, Func<object, IHierarchicalItem, bool>, IHierarchicalItem> resolver)
    {
      var newParent = ResolveParentOverride(resolver);

      if (ReferenceEquals(newParent, _Parent))
      {
        return;
      }

      _Parent = newParent;
      OnPropertyChanged(nameof(IHierarchicalItem.Parent));
    }

    /// <summary>
    /// By default no parent is found, so ResolveParent sets a null parent and notifies only if a
    /// parent was set before.
    /// </summary>
    protected virtual IHierarchicalItem ResolveParentOverride(Func<object, Func<object, IHierarchicalItem, bool>, IHierarchicalItem> resolver)
    {
      return null;
    }

    bool IHierarchicalItem.IsFolder
    {
      get { return false; }
    }

    protected virtual void OnReparented()
    {
    }

    public virtual bool ShouldHandleDefaultExpandedState => true;

    #endregion IHierarchicalItem Implementation

    /// <summary>
    /// Same layout as the folder items' text, but the name comes from EntityDisplayName; "[-]"
    /// marks an expanded item.
    /// </summary>
    public override string ToString()
    {
      var expandedIndicator = _IsExpanded ? "-" : "+";
      return $"{this.GetType().Name}: [{expandedIndicator}] {this.EntityDisplayName} ({_Visibility})";
    }
  }
}
