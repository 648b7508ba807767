/*
 * Presents a folder entity as a tree-list item. The constructor restores the expanded state from a
 * set of folder ids that the whole session shares, then derives the comment marker, icon and child
 * flag from the model. Model property changes are raised again under the view model's own property
 * names on the dispatcher, while a Folder change triggers OnReparented at once. Toggling expansion
 * writes the id into or out of the shared set, so a later instance for the same folder starts in
 * that state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Media;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel
{
  public class FolderViewModel : EntityViewModel<Folder>, IHierarchicalItem
  {
    // Backing fields for hierarchical behavior
    protected readonly ProjectSession _session;
    private IHierarchicalItem _Parent;
    private int _Level;
    private bool _HasChildren;
    private bool _IsExpanded;
    private HierarchicalItemVisibility _Visibility;

    public const bool IsDefaultExpanded = false;

    /// <summary>
    /// _session must be assigned first, because SetIsExpandedDefault reads the shared expanded-id
    /// set through it.
    /// </summary>
    public FolderViewModel(ProjectSession session, Folder folder) : base(folder, null)
    {
      _session = session;
      SetIsExpandedDefault();
      RegisterForModelPropertyChanges();
      SetCommentMarker();
      SetFolderIcon();
      SetHasChildren();
    }

    /// <summary>
    /// Looks at all entries, not only subfolders, and only ever sets the flag, so it stays false
    /// for an empty folder; no notification is raised here.
    /// </summary>
    private void SetHasChildren()
    {
      if (Folder.Entries.Any())
      {
        _HasChildren = true;
      }
    }

    public Folder Folder { get { return base.Model; } }

    public string LocalName { get { return Model.Name; } }
    public string Name { get { return Model.Name; } }
    public string DisplayName { get { return Model.Name; } }
    public int Grounding { get { return base.Model.Grounding; } }
    public int Density { get { return base.Model.Density; } }
    public int QuotationCount { get { return Folder.AllQueryElements.Count; } }

    public string CommentMarker { get; private set; }
    public string IconName { get; private set; }
    public object EntityGroups { get { return null; } }

    public SolidColorBrush ColorBrush { get { return null; } }
    public ColorDefinition ColorDefinition { get { return null; } }

    public int EntryCount { get { return Folder?.Entries?.Count() ?? 0; } }
    public EntityType ContentType { get { return Folder.ContentType; } }

    public bool IsTreemapPropertyChanged { get; private set; }

    #region overrides
    /// <summary>
    /// Base handling runs first; only the reparent hook runs synchronously, and the other
    /// notifications are queued with InvokeAsync, so they arrive on the dispatcher thread after
    /// this handler returns.
    /// </summary>
    protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      base.OnModelPropertyChanged(sender, e);

      if (e.PropertyName == nameof(Folder))
      {
        OnReparented();
      }

      Dispatcher.InvokeAsync(() =>
      {
        OnModelPropertyChangedInternal(e.PropertyName);
      });
    }

    private void OnModelPropertyChangedInternal(string propertyName)
    {
      // SetFolderIcon raises IconName itself when the icon changes, so only CommentMarker is
      // raised here.
      if (propertyName == nameof(Folder.HasComments))
      {
        SetCommentMarker();
        SetFolderIcon();
        OnPropertyChanged(nameof(CommentMarker));
        return;
      }

      if (propertyName == nameof(Folder.Name))
      {
        OnPropertyChanged(nameof(Name));
        OnPropertyChanged(nameof(LocalName));
        OnPropertyChanged(nameof(DisplayName));
        OnPropertyChanged(nameof(IsTreemapPropertyChanged));
        return;
      }

      if (propertyName == nameof(Folder.Grounding))
      {
        OnPropertyChanged(nameof(Grounding));
        OnPropertyChanged(nameof(IsTreemapPropertyChanged));
        return;
      }

      if (propertyName == nameof(Folder.Density))
      {
        OnPropertyChanged(nameof(Density));
      }
    }

    protected virtual void OnReparented() { }

    #endregion overrides

    #region internals
    /// <summary>
    /// Sets the property without raising a notification; on a comment change the caller raises
    /// CommentMarker.
    /// </summary>
    private void SetCommentMarker()
    {
      if (Folder.HasComments == true)
      {
        CommentMarker = "~".NlsNeutral();
      }
      else
      {
        CommentMarker = string.Empty;
      }
    }

    private void SetFolderIcon()
    {
      var newIconName = Folder.HasComments == true
        ? FolderIconConverter.CommentedIconPath
        : FolderIconConverter.DefaultIconPath;

      // Notifies only on a real change; on the constructor's call IconName is still null, so it is
      // always set.
      if (newIconName != IconName)
      {
        IconName = newIconName;
        OnPropertyChanged(nameof(IconName));
      }
    }
    #endregion internals

    #region IHierarchicalItem

    IHierarchicalItem IHierarchicalItem.Parent { get { return _Parent; } }

    int IHierarchicalItem.Level
    {
      get { return _Level; }
      set
      {
        var changed = _Level != value;
        _Level = value;
        if (changed) { OnPropertyChanged(nameof(IHierarchicalItem.Level)); }
      }
    }

    bool IHierarchicalItem.HasChildren
    {
      get { return _HasChildren; }
      set
      {
        var changed = _HasChildren != value;
        _HasChildren = value;
        if (changed) { OnPropertyChanged(nameof(IHierarchicalItem.HasChildren)); }
      }
    }

    /// <summary>
    /// Returns early when unchanged, so the shared set is touched only on a real toggle, and the
    /// set is updated before listeners hear of the change.
    /// </summary>
    bool IHierarchicalItem.IsExpanded
    {
      get { return _IsExpanded; }
      set
      {
        if (_IsExpanded == value) { return; }
        _IsExpanded = value;
        StoreIsExpandedDeviation();
        OnPropertyChanged(nameof(IHierarchicalItem.IsExpanded));
      }
    }

    HierarchicalItemVisibility IHierarchicalItem.Visibility
    {
      get { return _Visibility; }
      set
      {
        var changed = _Visibility != value;
        _Visibility = value;
        if (changed) { OnPropertyChanged(nameof(IHierarchicalItem.Visibility)); }
      }
    }

    void IHierarchicalItem.ResolveParent(Func<object, Func<object, IHierarchicalItem, bool>, IHierarchicalItem> resolver)
    {
      var newParent = ResolveParentOverride(resolver);

      if (ReferenceEquals(newParent, _Parent)) { return; }
      _Parent = newParent;
      OnPropertyChanged(nameof(IHierarchicalItem.Parent));
    }

    protected virtual IHierarchicalItem ResolveParentOverride(Func<object, Func<object, IHierarchicalItem, bool>, IHierarchicalItem> resolver)
    {
      // The resolver gets the containing folder and a predicate that accepts a FolderViewModel
      // wrapping that same folder, so a parent is found only among folder items.
      var newParent = resolver.Invoke(Folder.Folder,
        (parent, item) => item is FolderViewModel currentModel && currentModel.Folder == parent);

      return newParent;
    }

    bool IHierarchicalItem.IsFolder { get { return true; } }

    protected HashSet<Guid> IsExpandedDeviations
    {
      get
      {
        // One set per session: it lives in the session's custom properties under a private static
        // key and is created on first access. It is null when the session or its properties are
        // missing, hence the ?. at each use.
        return (HashSet<Guid>)_session?.CustomProperties?.GetOrAdd(IsExpandedDeviationsKey, (k) => new HashSet<Guid>());
      }
    }

    protected void SetIsExpandedDefault()
    {
      // Writes the field directly, so construction neither raises IsExpanded nor writes back to
      // the set; an absent set counts as not expanded.
      if (IsExpandedDeviations?.Contains(Model?.Id ?? Guid.Empty) ?? false)
      {
        _IsExpanded = true;
      }
    }

    private void StoreIsExpandedDeviation()
    {
      if (Model != null)
      {
        if (_IsExpanded)
        {
          IsExpandedDeviations?.Add(Model.Id);
        }
        else
        {
          IsExpandedDeviations?.Remove(Model.Id);
        }
      }
    }

    /// <summary>
    /// Compared by object identity, so code outside this class reaches the set only through
    /// IsExpandedDeviations.
    /// </summary>
    private static readonly object IsExpandedDeviationsKey = new object();

    #endregion IHierarchicalItem

    public override string ToString()
    {
      // Gives text such as "TagFolderViewModel: [+] Drafts (...)" for a collapsed folder named
      // Drafts, using the runtime type name.
      return $"{base.GetType().Name}: [{(_IsExpanded ? "-".NlsNeutral() : "+".NlsNeutral())}] {Folder.Name} ({_Visibility})";
    }
  }
}
