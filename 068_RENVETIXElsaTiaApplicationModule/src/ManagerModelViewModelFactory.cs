namespace RENVETIX.ElsaTia.ApplicationModules.Managers
{
	using System;
	using RENVETIX.ElsaTia.Common;
	using RENVETIX.ElsaTia.Model.Core;
	using RENVETIX.ElsaTia.UI.ViewModels;


   /// <summary>
   /// Factory for the view models of the managers.
   /// </summary>
   public class ManagerModelViewModelFactory<TModel, TViewModel> : WeakModelViewModelFactory<TModel, TViewModel>
      where TModel : ProjectLibraryObject
      where TViewModel : ModelViewModel<TModel>
	{
		/// <summary>
		/// Creates a factory instance for the view models of the managers.
		/// </summary>
		/// <param name="createViewModelAction">The action that creates a view model</param>
		/// <exception cref="ArgumentNullException"><paramref name="createViewModelAction"/> is <see langword="null"/>.</exception>
		public ManagerModelViewModelFactory(Func<TModel, TViewModel> createViewModelAction)
		{
         // Checked here so a missing delegate fails at construction instead of when the first view
         // model is created.
         Contract.RequiresNotNull(createViewModelAction, nameof(createViewModelAction));
			this.CreateViewModelAction = createViewModelAction;
		}

      /// <summary>
      /// Gets the action that creates a view model
      /// </summary>
      public Func<TModel, TViewModel> CreateViewModelAction { get; }

      /// <summary>
      /// Creates the view model
      /// </summary>
      protected override TViewModel CreateViewModel(TModel model)
      {
         // Whatever the delegate returns is passed through unchanged, including null.
         return CreateViewModelAction.Invoke(model);
      }
   }
}
