/*
 * Base view model that holds a model, with optional subscription to its property changes. Register
 * and Unregister use PropertyChangedEventManager, a weak event, with an empty name meaning changes
 * of any property, so the model does not keep the view model alive. Derived classes override
 * OnModelPropertyChanged to react.
 */
using System.ComponentModel;
using System.Windows;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.ViewModels
{
    public class ModelViewModel<TModel> : DependencyObject, IModelViewModel where TModel : ProjectLibraryObject
    {
        public TModel Model { get; }

        public ModelViewModel(TModel model)
        {
            Contract.RequiresNotNull(model, nameof(model));

            Model = model;
        }

        object IModelViewModel.Model => Model;

        protected virtual void RegisterForModelPropertyChanges()
        {
            PropertyChangedEventManager.AddHandler(Model, OnModelPropertyChanged, string.Empty);
        }

        protected virtual void UnregisterForModelPropertyChanges()
        {
            PropertyChangedEventManager.RemoveHandler(Model, OnModelPropertyChanged, string.Empty);
        }

        protected virtual void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }
    }
}
