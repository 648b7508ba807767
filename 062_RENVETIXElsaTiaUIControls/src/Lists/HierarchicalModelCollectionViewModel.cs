/*
 * A collection of hierarchical view models over project library objects that supplies its own
 * collection view. Because it implements ICollectionViewFactory, WPF views bound to it get a
 * HierarchicalListCollectionView instead of the default list view. Both constructors pass all
 * their arguments to the base collection unchanged.
 */
using System.Collections.Generic;
using System.ComponentModel;

using RENVETIX.ElsaTia.Model.Core;
using static RENVETIX.ElsaTia.UI.Sorting;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.UI.Controls.Lists;

public class HierarchicalModelCollectionViewModel<TModel, TViewModel> : ModelCollectionViewModel<TModel, TViewModel>, ICollectionViewFactory
    where TModel : ProjectLibraryObject
    where TViewModel : ModelViewModel<TModel>, IHierarchicalItem
{
    public HierarchicalModelCollectionViewModel( IModelViewModelFactory<TModel, TViewModel> factory, IEnumerable<TModel> source, bool isInInitialState = false, int initialCountLimit = 1, int retryAttempts = 3 ) : base( factory, source, isInInitialState, initialCountLimit, retryAttempts )
    {
    }

    public HierarchicalModelCollectionViewModel( IModelViewModelFactory<TModel, TViewModel> factory, object bindingSource, string path, bool isInInitialState = false, int initialCountLimit = 1, int retryAttempts = 3 ) : base( factory, bindingSource, path, isInInitialState, initialCountLimit, retryAttempts )
    {
    }

    /// <summary>
    /// Virtual so subclasses can supply another view; the view wraps this collection itself.
    /// </summary>
    public virtual ICollectionView CreateView() => new HierarchicalListCollectionView( this );
}
