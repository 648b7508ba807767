/*
 * Presents a folder list followed by an item list as one read-only, non-generic list that a
 * hierarchical collection view can bind to. Each read asks the folder provider again: Count, the
 * indexer, enumeration, CopyTo, Contains and IndexOf. Positions below the folder count are
 * folders, and the rest are items shifted by that count. The list listens to the item collection
 * only when that collection raises change notifications, and it turns each change into a Reset.
 * Changes in the provider's folders raise no event here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using RENVETIX.ElsaTia.UI.Controls.Lists;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;

// ReSharper disable once InheritdocConsiderUsage
/// <inheritdoc />
/// <summary>
/// An <see cref="IList" /> which inserts folders in front of the items of an item collection.
/// <seealso cref="HierarchicalListCollectionView" />
/// </summary>
/// <typeparam name="TItem">The type of the items in <see cref="CompositeHierarchicalList{TItem}" />.</typeparam>
public class CompositeHierarchicalList<TItem> : IList, INotifyCollectionChanged, IDisposable
{
    private readonly IList<TItem> _itemCollection;
    private readonly Func<IReadOnlyList<FolderViewModel>> _folderProvider;
    private readonly INotifyCollectionChanged _itemCollectionNotify;
    private bool _disposed;

    public CompositeHierarchicalList(IList<TItem> itemCollection, Func<IReadOnlyList<FolderViewModel>> folderProvider)
    {
        _itemCollection = itemCollection ?? throw new ArgumentNullException(nameof(itemCollection));
        _folderProvider = folderProvider ?? throw new ArgumentNullException(nameof(folderProvider));

        // The cast yields null for collections without change notification, and such a list then
        // never raises CollectionChanged.
        _itemCollectionNotify = itemCollection as INotifyCollectionChanged;
        if (_itemCollectionNotify != null)
        {
            _itemCollectionNotify.CollectionChanged += OnItemCollectionChanged;
        }
    }

    private void OnItemCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // A Reset is sent instead of forwarding e, because e carries item-collection indexes that
        // would be off by the folder count here; listeners re-read the whole list.
        CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
    }

    /// <summary>
    /// A null result from the provider counts as no folders.
    /// </summary>
    private IReadOnlyList<FolderViewModel> FolderViewModels => _folderProvider() ?? Array.Empty<FolderViewModel>();

    public int Count => FolderViewModels.Count + _itemCollection.Count;

    public bool IsSynchronized => false;

    public object SyncRoot => this;

    public bool IsFixedSize => false;

    public bool IsReadOnly => true;

    public object this[int index]
    {
        get
        {
            IReadOnlyList<FolderViewModel> folders = FolderViewModels;
            // Example: with 2 folders, index 1 returns the second folder and index 3 returns item
            // 1. An index past the end throws from the item collection.
            return index < folders.Count
                ? folders[index]
                : _itemCollection[index - folders.Count];
        }
        set => throw new NotSupportedException();
    }

    public void CopyTo(Array array, int index)
    {
        // Writes folders, then items, starting at index. The array needs room for Count elements
        // from there, or Array.SetValue throws.
        int targetIndex = index;
        foreach (FolderViewModel folder in FolderViewModels)
        {
            array.SetValue(folder, targetIndex++);
        }

        foreach (TItem item in _itemCollection)
        {
            array.SetValue(item, targetIndex++);
        }
    }

    public IEnumerator GetEnumerator()
    {
        foreach (FolderViewModel folder in FolderViewModels)
        {
            yield return folder;
        }

        foreach (TItem item in _itemCollection)
        {
            yield return item;
        }
    }

    /// <summary>
    /// Add, Clear, Insert, Remove, RemoveAt and the indexer setter all throw NotSupportedException,
    /// which matches IsReadOnly returning true.
    /// </summary>
    public int Add(object value)
    {
        throw new NotSupportedException();
    }

    public void Clear()
    {
        throw new NotSupportedException();
    }

    public bool Contains(object value)
    {
        // Folders are matched here with the default equality of the folder type, while IndexOf
        // below matches them by reference. A null value fits neither branch and gives false.
        if (value is FolderViewModel folder)
        {
            return FolderViewModels.Contains(folder);
        }

        if (value is TItem item)
        {
            return _itemCollection.Contains(item);
        }

        return false;
    }

    public int IndexOf(object value)
    {
        IReadOnlyList<FolderViewModel> folders = FolderViewModels;
        if (value is FolderViewModel folder)
        {
            int index = 0;
            foreach (FolderViewModel currentFolder in folders)
            {
                if (ReferenceEquals(currentFolder, folder))
                {
                    return index;
                }

                index++;
            }

            return -1;
        }

        if (value is TItem item)
        {
            int itemIndex = _itemCollection.IndexOf(item);
            // Item positions are shifted past the folders: with 3 folders, item index 0 is
            // reported as 3.
            return itemIndex < 0 ? -1 : itemIndex + folders.Count;
        }

        return -1;
    }

    public void Insert(int index, object value)
    {
        throw new NotSupportedException();
    }

    public void Remove(object value)
    {
        throw new NotSupportedException();
    }

    public void RemoveAt(int index)
    {
        throw new NotSupportedException();
    }

    public event NotifyCollectionChangedEventHandler CollectionChanged;

    public void Dispose()
    {
        if (_disposed)
        {
            return;
        }

        if (_itemCollectionNotify != null)
        {
            // Unsubscribing stops the item collection from holding this list through its event and
            // from triggering further Resets; the flag makes repeated calls no-ops.
            _itemCollectionNotify.CollectionChanged -= OnItemCollectionChanged;
        }

        _disposed = true;
    }
}
