using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels
{
	/// <summary>
	/// Builds the view model tree of a query term: an operator term gets a <see cref="TermViewModel{T}"/>
	/// holding its children's view models, an atomic term an <see cref="AtomViewModel{T}"/> and an
	/// empty term an <see cref="EmptyTermViewModel{T}"/>.
	/// </summary>
	public static class TermComponentViewModelFactory<T> where T : ProjectLibraryObject
	{
		/// <summary>
		/// Creates new view models for the whole tree of <paramref name="term"/>.
		/// </summary>
		public static TermComponentViewModel<T> CreateViewModel(TermComponent<T> term, ViewModel<T> editorViewModel)
		{
			return GetOrCreateViewModel(term, null, editorViewModel);
		}

		/// <summary>
		/// Builds the view model tree of <paramref name="term"/>, reusing the view models of
		/// <paramref name="oldRoot"/>'s tree that wrap a term of the same id and kind.
		/// </summary>
		public static TermComponentViewModel<T> GetOrCreateViewModel(TermComponent<T> term, TermComponentViewModel<T> oldRoot, ViewModel<T> editorViewModel)
		{
			var existing = new Dictionary<System.Guid, TermComponentViewModel<T>>();
			Collect(oldRoot, existing);
			return Build(term, null, existing, editorViewModel);
		}

		private static void Collect(TermComponentViewModel<T> viewModel, Dictionary<System.Guid, TermComponentViewModel<T>> existing)
		{
			if (viewModel == null || viewModel.Term == null)
				return;
			existing[viewModel.Term.Id] = viewModel;
			if (viewModel is TermViewModel<T> termViewModel)
			{
				foreach (var child in termViewModel.ChildViewModels)
					Collect(child, existing);
			}
		}

		private static TermComponentViewModel<T> Build(TermComponent<T> term, TermComponentViewModel<T> parent, Dictionary<System.Guid, TermComponentViewModel<T>> existing, ViewModel<T> editorViewModel)
		{
			if (term == null)
				return null;

			existing.TryGetValue(term.Id, out var reused);
			switch (term)
			{
				case Term<T> operatorTerm:
					var termViewModel = reused as TermViewModel<T> ?? new TermViewModel<T>(term, parent, editorViewModel);
					termViewModel.Term = term;
					termViewModel.Operator = term.Operator;
					termViewModel.Parent = parent;
					termViewModel.ChildViewModels.Clear();
					foreach (var child in operatorTerm.Children)
					{
						var childViewModel = Build(child, termViewModel, existing, editorViewModel);
						if (childViewModel != null)
							termViewModel.AddChild(childViewModel);
					}
					return termViewModel;

				case AtomicTerm<T> atomicTerm:
					var atomViewModel = reused as AtomViewModel<T> ?? new AtomViewModel<T>(atomicTerm, parent, editorViewModel);
					atomViewModel.Term = term;
					atomViewModel.Operator = term.Operator;
					atomViewModel.Parent = parent;
					return atomViewModel;

				default:
					var emptyViewModel = reused as EmptyTermViewModel<T> ?? new EmptyTermViewModel<T>(term, editorViewModel);
					emptyViewModel.Term = term;
					emptyViewModel.Operator = term.Operator;
					emptyViewModel.Parent = parent;
					return emptyViewModel;
			}
		}
	}
}
