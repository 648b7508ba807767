using System;
using System.Collections.Concurrent;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Threading;

using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Collections;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel
{
  /// <summary>
  /// Keeps one FolderViewModel per folder id for the currently populated entity type, and follows
  /// the model by listening to the Entries collection of every folder it knows.
  /// </summary>
  public class FolderViewModelCache : IDisposable
  {
    private readonly Dictionary<Guid, FolderViewModel> _folderViewModels = new Dictionary<Guid, FolderViewModel>();
    private readonly ProjectSession _session;

    public event EventHandler FoldersChanged;

    // Keep track of subscriptions to each Folder's Entries collection.
    // This approach allows us to always connect to the original model.
    private readonly Dictionary<Guid, Folder> _subscribedFolders = new Dictionary<Guid, Folder>();

    // The property-changed handler from the view to attach to each FolderViewModel
    private PropertyChangedEventHandler _itemPropertyChangedHandler;

    // Track the currently loaded folder entity type (if applicable),
    // e.g. Tag / Document / Memo, to show the correct “root subfolders”.
    private ElsaTia.Model.CoreModel.EntityType _currentType;

    private volatile bool _isDisposed;

    public FolderViewModelCache(ProjectSession session)
    {
      _session = session ?? throw new ArgumentNullException(nameof(session));
    }

    /// <summary>
    /// Exposes the internal 'view model' folders as an IEnumerable<FolderViewModel>.
    /// </summary>
    public IEnumerable<FolderViewModel> FolderViewModels => _folderViewModels.Values.ToList();

    public int Count => _folderViewModels.Count;

    /// <summary>
    /// Gets the root folder associated with the given EntityType
    /// </summary>
    /// <exception cref="ArgumentOutOfRangeException"></exception>
    private Folder GetRootFolder(EntityType type)
    {
      Folder realRoot = null;
      switch (type)
      {
        case EntityType.Document:
          realRoot = _session.Project?.DocumentFolder;
          break;
        case EntityType.Tag:
          realRoot = _session.Project?.TagFolder;
          break;
        case EntityType.Memo:
          realRoot = _session.Project?.MemoFolder;
          break;
        case EntityType.Network:
          realRoot = _session.Project?.NetworkFolder;
          break;
        default:
          throw new ArgumentOutOfRangeException(nameof(type));
      }
      return realRoot;
    }

    /// <summary>
    /// Populates the cache from a folder entity type like EntityType.Tag
    /// None Folder nodes are not added (yet).
    /// </summary>
    public void Populate(ElsaTia.Model.CoreModel.EntityType type)
    {
      _currentType = type;

      var realRoot = GetRootFolder(type);

      if (realRoot == null) return;

      // Subscribe to its Entries so we catch changes in the root.
      SubscribeToFolderEntries(realRoot);

      // Recursively add all folders
      foreach (var folder in realRoot.Entries.OfType<Folder>())
      {
        AddFoldersRecursive(folder);
      }
    }

    private void AddFoldersRecursive(Folder folder)
    {
      GetFolderModel(folder);

      SubscribeToFolderEntries(folder);

      foreach (var childFolder in folder.Entries.OfType<Folder>())
      {
        AddFoldersRecursive(childFolder);
      }
    }

    /// <summary>
    /// Creates the row type that matches the current entity type and reuses an existing row for the
    /// same id, so a repeated call never replaces an instance the view already shows.
    /// </summary>
    public FolderViewModel GetFolderModel(Folder folder)
    {
      if (folder == null) return null;

      if (!_folderViewModels.TryGetValue(folder.Id, out var fvm))
      {
        FolderViewModel folderVm;
        switch (_currentType)
        {
          case EntityType.Tag:
            folderVm = new TagFolderViewModel(_session, folder);
            break;
          case EntityType.Document:
            folderVm = new DocumentFolderViewModel(_session, folder);
            break;
          case EntityType.Memo:
            folderVm = new MemoFolderViewModel(_session, folder);
            break;
          case EntityType.Network:
            folderVm = new NetworkFolderViewModel(_session, folder);
            break;
          default:
            folderVm = new FolderViewModel(_session, folder);
            break;
        }
        fvm = folderVm;

        // For new view models, subscribe to property changes if needed
        if (_itemPropertyChangedHandler != null)
        {
          fvm.PropertyChanged += _itemPropertyChangedHandler;
        }

        _folderViewModels[folder.Id] = fvm;
      }
      return fvm;
    }

    /// <summary>
    /// Walks the tree to drop rows whose folder no longer exists; it only removes, never adds.
    /// Returns true when at least one row was removed.
    /// </summary>
    public bool RefreshFolders()
    {
      var realRoot = GetRootFolder(_currentType);
      if (realRoot == null) return false;

      var currentIds = new HashSet<Guid>();

      // Recursively add all folders
      var stack = new Stack<Folder>();
      stack.Push(realRoot);
      while (stack.Count > 0)
      {
        var current = stack.Pop();

        // iterate only child folders
        foreach (var childFolder in current.Entries.OfType<Folder>())
        {
          currentIds.Add(childFolder.Id);
          stack.Push(childFolder);
        }
      }

      // Materialized with ToList because entries are removed from the dictionary inside the loop.
      var toRemove = _folderViewModels.Keys.Where(id => !currentIds.Contains(id)).ToList();
      foreach (var id in toRemove)
      {
        if (_folderViewModels.Remove(id, out  var fvm))
        {
          // If we had subscribed each VM to property changes, unsubscribe now
          if (_itemPropertyChangedHandler != null)
          {
            fvm.PropertyChanged -= _itemPropertyChangedHandler;
          }
        }
      }
      return toRemove.Count > 0;
    }

    #region Collection Change Handling
    private void SubscribeToFolderEntries(Folder folder)
    {
      // Guards against attaching the handler twice, which would process every change twice.
      if (folder == null || _subscribedFolders.ContainsKey(folder.Id))
      {
        return;
      }

      folder.Entries.CollectionChanged += OnFolderEntriesChanged;
      _subscribedFolders[folder.Id] = folder;
    }

    private void UnsubscribeFromFolderEntries(Folder folder)
    {
      if (folder == null || !_subscribedFolders.ContainsKey(folder.Id))
      {
        return;
      }

      folder.Entries.CollectionChanged -= OnFolderEntriesChanged;
      _subscribedFolders.Remove(folder.Id);
    }

    private void UnsubscribeFromAllFolderEntries()
    {
      foreach (var folder in _subscribedFolders.Values)
      {
        folder.Entries.CollectionChanged -= OnFolderEntriesChanged;
      }
      _subscribedFolders.Clear();
    }

    private void OnFolderEntriesChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      // We want to ensure all our processing is done on the UI thread,
      // because there's a chance that new FolderViewModels are created,
      // and we bind them to the user interface
      var dispatcher = Application.Current?.Dispatcher;

      // Without an application there is no dispatcher, and the change is ignored.
      if (dispatcher == null) return; // This should only happen during unit-testing

      if (!dispatcher.CheckAccess())
      {
        // Marshalled to the UI thread because new rows may be created and bound to the view.
        dispatcher.BeginInvoke(() => ProcessFolderEntriesChanged(e));
      }
      else
      {
        ProcessFolderEntriesChanged(e);
      }
    }

    private void ProcessFolderEntriesChanged(NotifyCollectionChangedEventArgs e)
    {
      // A change queued before Dispose may still run afterwards; it is dropped here.
      if (_isDisposed) return;

      // Check if any CHANGED folder is higher than 'Root' and 'subscribe' it.
      var anyUpdates = false;
      if (e.NewItems != null)
      {
        // Folder added or moved
        foreach (var newFolder in e.NewItems.OfType<Folder>())
        {
          AddFoldersRecursive(newFolder);
          anyUpdates = true;
        }
      }
      // A move also fills OldItems, but the folder still exists, so its subscriptions are kept.
      if (e.OldItems != null && e.Action != NotifyCollectionChangedAction.Move)
      {
        // Folder removed
        foreach (var oldFolder in e.OldItems.OfType<Folder>())
        {
          UnsubscribeFromFolderEntriesRecursive(oldFolder);
          anyUpdates = true;
        }
      }

      // If there's a reset, re-subscribe
      if (e.Action == NotifyCollectionChangedAction.Reset)
      {
        UnsubscribeFromAllFolderEntries();
        EnsureAllFoldersSubscribed();
        anyUpdates = true;
      }
      // Moving or removing a non-folder entity changes folder counts, so the view is notified even
      // when no folder changed.
      var isMove = IsEntityMove(e);

      if (!anyUpdates && !isMove)
        return;

      // Runs after the subscription updates so that rows of removed folders are dropped before
      // listeners react.
      RefreshFolders();
      FoldersChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Checks, if the NotifyCollectionChangedEventArgs e are caused
    /// by a move (folder or entity) - where NewItems are Entities (not Folders)
    /// </summary>
    private bool IsEntityMove(NotifyCollectionChangedEventArgs e)
    {
      if (e.Action == NotifyCollectionChangedAction.Move)
      {
        // .NET's NotifyCollectionChangedEventArgs exposes NewItems for a Move operation.
        var newItems = e.NewItems;
        // Typically, for a Move of a single item, e.NewItems contains that item.
        // Check if it is an entity
        return newItems?.OfType<Entity>().Any(item => item is not Folder) ?? false;
      }

      if (e.Action == NotifyCollectionChangedAction.Remove &&
          e.OldItems != null)
      {
        // This is a removal: check each removed item (type = Entity).
        foreach (var removedEntity in e.OldItems.OfType<Entity>())
        {
          // it's a removal of an Entity (Note must check !IsDeleted)
          if (removedEntity is not Folder && !((ProjectLibraryObject)removedEntity).IsDeleted)
          {
            return true;
          }
        }
      }

      return false;
    }

    /// <summary>
    /// After a Reset, we need to re-subscribe
    /// </summary>
    private void EnsureAllFoldersSubscribed()
    {
      var realRoot = GetRootFolder(_currentType);
      if (realRoot == null) return;

      var stack = new Stack<Folder>();
      stack.Push(realRoot);

      while (stack.Count > 0)
      {
        var folder = stack.Pop();
        SubscribeToFolderEntries(folder);

        foreach (var child in folder.Entries.OfType<Folder>())
        {
          GetFolderModel(child); // ensure VMs exist
          SubscribeToFolderEntries(child);
          stack.Push(child);
        }
      }
    }
    private void UnsubscribeFromFolderEntriesRecursive(Folder folder)
    {
      if (folder == null) return;

      UnsubscribeFromFolderEntries(folder);

      foreach (var child in folder.Entries.OfType<Folder>())
      {
        UnsubscribeFromFolderEntriesRecursive(child);
      }
    }
    #endregion Collection Change Handling

    #region Property Changed Wiring

    /// <summary>
    /// Sets the PropertyChanged handler to attach/remove from each view model.
    /// This handler is the one from the view, e.g. "OnFolderViewModelItemPropertyChanged".
    /// </summary>
    public void SetPropertyChangedHandler(PropertyChangedEventHandler handler)
    {
      // 1) Unsubscribe from existing
      if (_itemPropertyChangedHandler != null)
      {
        foreach (var vm in _folderViewModels.Values)
        {
          vm.PropertyChanged -= _itemPropertyChangedHandler;
        }
      }

      // 2) Store for future new view models
      _itemPropertyChangedHandler = handler;

      // 3) Subscribe to existing
      if (_itemPropertyChangedHandler != null)
      {
        foreach (var vm in _folderViewModels.Values)
        {
          vm.PropertyChanged += _itemPropertyChangedHandler;
        }
      }
    }
    #endregion Property Changed Wiring

    /// <summary>
    /// Detaches from the model and the view before dropping rows, so no row stays reachable through
    /// event handlers.
    /// </summary>
    public void Clear()
    {
      UnsubscribeFromAllFolderEntries();
      SetPropertyChangedHandler(null);
      _folderViewModels.Clear();
    }

    public bool TryGetValue(Guid folderId, out FolderViewModel viewModel)
    {
      return _folderViewModels.TryGetValue(folderId, out viewModel);
    }

    /// <summary>
    /// Can be called more than once; only the first call clears.
    /// </summary>
    public void Dispose()
    {
      if (_isDisposed) return;
      Clear();
      _isDisposed = true;
    }
  }
}
