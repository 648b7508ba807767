/*
 * Contract for a tree item: a read-only parent; settable level, children, expansion and visibility
 * state; and a parent-resolution hook.
 */
using System;

namespace RENVETIX.ElsaTia.UI.Controls.Lists;

public interface IHierarchicalItem
{
  IHierarchicalItem Parent { get; }

  int Level { get; set; }

  bool HasChildren { get; set; }

  bool IsExpanded { get; set; }

  HierarchicalItemVisibility Visibility { get; set; }

  bool IsFolder { get; }

  void ResolveParent(Func<object, Func<object, IHierarchicalItem, bool>, IHierarchicalItem> resolver);
}
