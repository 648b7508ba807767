/*
 * Model collection view model that shows folders ahead of its items. CreateView wraps this
 * collection and the folder callback in a CompositeHierarchicalList and hands that list to a
 * HierarchicalListCollectionView. The callback is invoked on each list access and is not cached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;

/// <inheritdoc />
/// <summary>
/// A model collection used to display folders inside library lists.
/// </summary>
public class FolderAwareCollectionViewModel<TModel, TViewModel> : HierarchicalModelCollectionViewModel<TModel, TViewModel>
    where TModel : ProjectLibraryObject
    where TViewModel : ModelViewModel<TModel>, IHierarchicalItem
{
    private readonly Func<IReadOnlyList<FolderViewModel>> _getFolders;
    private CompositeHierarchicalList<TViewModel> _compositeList;

    /// <summary>
    /// This constructor sets no folder callback, so GetFolders returns no folders and views list
    /// items only.
    /// </summary>
    public FolderAwareCollectionViewModel(
        IModelViewModelFactory<TModel, TViewModel> factory,
        IEnumerable<TModel> source,
        bool isInInitialState = false,
        int initialCountLimit = 1,
        int retryAttempts = 3)
        : base(factory, source, isInInitialState, initialCountLimit, retryAttempts)
    {
    }

    public FolderAwareCollectionViewModel(
        IModelViewModelFactory<TModel, TViewModel> factory,
        object bindingSource,
        string path,
        Func<IReadOnlyList<FolderViewModel>> getFolders,
        bool isInInitialState = false,
        int initialCountLimit = 1,
        int retryAttempts = 3)
        : base(factory, bindingSource, path, isInInitialState, initialCountLimit, retryAttempts)
    {
        _getFolders = getFolders;
    }

    public override ICollectionView CreateView()
    {
        // Disposing the previous list detaches its handler from this collection, so an old view
        // stops receiving Resets.
        _compositeList?.Dispose();
        _compositeList = new CompositeHierarchicalList<TViewModel>(this, GetFolders);
        return new HierarchicalListCollectionView(_compositeList);
    }

    private IReadOnlyList<FolderViewModel> GetFolders() =>
        _getFolders?.Invoke() ?? Array.Empty<FolderViewModel>();
}
