using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Common;
using System;
using System.Linq;
using System.Collections.Generic;
using yWorks.Algorithms;
using System.Windows;
using yWorks.Graph;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels
{
	/// <summary>
	/// ViewModel for TermComponent
	/// </summary>
	public abstract class TermComponentViewModel<T> : ViewModelBase, ITermComponentType where T : RENVETIX.ElsaTia.Model.Core.ProjectLibraryObject
    {
		#region Fields

		private string _Name;
		private OperatorBase<T> _Operator;
		#endregion

		#region Properties
		public QueryProcessor<T> Processor { get; }

		/// <summary>
		/// Type of the term. 
		/// Either Atom or Terminal or Operator 
		/// </summary>
		public QueryTermType TermType
			=> Term.Type;
		public QueryTermType OperatorType
			=> Operator.Type;

		/// <summary>
		/// Name displayed in the ViewModel
		/// Gets set in constructor to always display the QueryTermType
		/// </summary>
		public string Name
		{
			get { return _Name; }
			set
			{
				bool changed = _Name != value;
				_Name = value;
				if (changed)
					OnPropertyChanged(nameof(Name));
			}
		}
		/// <summary>
		/// QueryOperator of this QueryTerm.
		/// Is used to determine the position of this QueryTerm inside a complex QueryTerm tree.
		/// </summary>
		public OperatorBase<T> Operator
		{
			get { return _Operator; }
			set
			{
				bool changed = !ReferenceEquals(_Operator, value);
				_Operator = value;
				if (changed)
					OnPropertyChanged(nameof(Operator));
			}
		}
		/// <summary>
		/// Position of this ViewModel's graph node.
		/// </summary>
		public System.Windows.Point Position { get; set; }
		/// <summary>
		/// Size of this ViewModel's graph node.
		/// </summary>
		public System.Windows.Size Size { get; set; }
		/// <summary>
		/// ViewModel of given ViewMangers that represents the contents of this ViewModel. 
		/// </summary>
		public ViewModel<T> EditorViewModel { get; }
		/// <summary>
		/// QueryTerm which holds this data.
		/// </summary>
		public TermComponent<T> Term { get; set; }
		/// <summary>
		/// Parent TermViewModel that contains this ViewModel.
		/// </summary>
		public TermComponentViewModel<T> Parent { get; set; }
		public bool IsInverted
			=> IsIverted();
		#endregion

		#region Constructors
		/// <summary>
		/// Minimum constructor. Saves important data that is used on init.
		/// </summary>
		/// <param name="term">The term to be wrapped.</param>
		/// <param name="editorViewModel">
		/// The ViewModel for which this is created.
		/// </param>
		public TermComponentViewModel(TermComponent<T> term, ViewModel<T> editorViewModel)
			: this(term, null, editorViewModel)
		{
		}
		/// <summary>
		/// Constructor. Saves important data that is used on init.
		/// </summary>
		/// <param name="term">
		/// The term to be wrapped.
		/// </param>
		/// <param name="parent">
		/// The parent / owner of the term does in fact create the model. Alternatively
		/// it may set itself.
		/// </param>
		/// <param name="editorViewModel">
		/// The viewmodel for which this is created.
		/// </param>
		public TermComponentViewModel(TermComponent<T> term, TermComponentViewModel<T> parent, ViewModel<T> editorViewModel)
		{
			EditorViewModel = editorViewModel;
			Term = term;
			Parent = parent;
			// The operator is copied once, at construction; if Term is replaced later, Operator is
			// not updated.
			Operator = term.Operator;
			// Default node geometry; the graph layout is expected to overwrite it. Operator nodes
			// override this with 70x50.
			Position = new System.Windows.Point(10, 10);
			Size = new Size(100, 30);
		}
		#endregion

		#region Methods
		public virtual bool HasChildren()
		{
			return false;
		}
		private bool IsIverted()
		{
			if (Parent == null)
				return false;

			// Inverted means the direct parent is a NOT operator; only one level is checked, so
			// NOT over NOT still counts as inverted.
			return Parent.Operator.Type == QueryTermType.BooleanNot;
		}
		/// <summary>
		/// Evaluates this Term using the Processor without caching.
		/// </summary>
		/// <returns> All found result(sub types of T)</returns>
		public virtual ISet<T> EvaluateQuery()
		{
			// This evaluates through a static call with no shared processor, so nothing is cached
			// between calls, unlike the overload below.
			return QueryProcessor<T>.EvaluateTerm(Term);
		}
		/// <summary>
		/// Evaluates this Term using the given Processor.
		/// </summary>
		/// <param name="processor"> QueryProcessor used to evaluate this term. 
		///							  Cached results will persist between queries.</param>
		public virtual ISet<T> EvaluateQuery(QueryProcessor<T> processor)
		{
			return processor.Evaluate(Term);
		}
		/// <summary>
		/// Returns the first match for the given evaluator method.
		/// </summary>
		/// <param name="f">
		/// Function to be used to evaluate the TermViewModel Tree
		/// </param>
		/// <returns>The first View Model for which f returns true</returns>
		public virtual TermComponentViewModel<T> FirstOrDefault(Func<TermComponent<T>, bool> f)
        {
			// A leaf checks only its own term; TermViewModel overrides this to search its children
			// as well.
			if (f.Invoke(Term))
				return this;
			return null;
        }
		#endregion
	}
	
	/// <summary>
	/// Viewmodel for terms that are represented by Operators.
	/// </summary>
	public class TermViewModel : TermViewModel<ProjectLibraryObject>
    {
		#region Constructors
		/// <summary>
		/// Constructor. Instantiates object using the given data.
		/// </summary>
		public TermViewModel(TermComponent<ProjectLibraryObject> term, TermComponentViewModel<ProjectLibraryObject> parent, ViewModel<ProjectLibraryObject> editorViewModel)
			: base(term, parent, editorViewModel) { }
		#endregion

	}
	/// <summary>
	/// Viewmodel for terms that are represented by Operators.
	/// </summary>
	public class TermViewModel<T> : TermComponentViewModel<T> where T : RENVETIX.ElsaTia.Model.Core.ProjectLibraryObject
	{
		#region Constructors
		public TermViewModel(TermComponent<T> term, ViewModel<T> editorViewModel)
			: this(term, null, editorViewModel)
        {

		}
		#region Fields
		public List<TermComponentViewModel<T>> ChildViewModels = new List<TermComponentViewModel<T>>();
		#endregion
		/// <summary>
		/// Constructor. Instantiates object using the given data.
		/// </summary>
		public TermViewModel(TermComponent<T> term, TermComponentViewModel<T> parent, ViewModel<T> editorViewModel)
			: base(term, parent, editorViewModel)
		{
			Size = new Size(70, 50);
			// A neutral placeholder name; it is marked as not to be translated.
			Name = "??".NlsNeutral();
		}
		#endregion

		#region Methods

		#region Public Methods
		public void AddChild(TermComponentViewModel<T> child)
		{
			// The parent link is set before the child is added so the two stay consistent; a child
			// already held by another parent is not removed from that parent's list.
			child.Parent = this;
			ChildViewModels.Add(child);
		}

		/// <summary>
		/// Overrided metod. Used by the Parser to determine if this ViewModel has children.
		/// </summary>
		/// <returns>
		/// True. It always has children (which may be empty, since the operator still exists)
		/// </returns>
		public override bool HasChildren()
		{
			return true;
		}

		/// <summary>
		/// Returns the first match for the given evaluator method.
		/// </summary>
		/// <param name="f">Function to be used to evaluate the TermViewModel Tree</param>
		/// <returns>The first View Model for which f returns true</returns>
		public override TermComponentViewModel<T> FirstOrDefault(Func<TermComponent<T>, bool> f)
		{
			// Pre-order, depth-first search: this node first, then the children in list order; the
			// first match wins.
			if (f.Invoke(Term))
				return this;
			foreach (var child in ChildViewModels)
			{
				var result = child.FirstOrDefault(f);
				if (result != null)
					return result;
			}
			return null;
		}
		#endregion

		#region Drag Drop
		internal override void OnDragEnter(DragEventArgs e)
		{
			// EditorViewModel may be null, and then drag events are ignored.
			EditorViewModel?.OnTermComponentDragEnter(this, e);
		}

		internal override void OnDragOver(DragEventArgs e)
		{
			EditorViewModel?.OnTermComponentDragOver(this, e);
		}

		internal override void OnDrop(DragEventArgs e)
		{
			EditorViewModel?.OnTermComponentDrop(this, e);
		}
		#endregion
		#endregion
	}
}
