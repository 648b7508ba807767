/*
 * Connects a scope list of project entities to the network view editor. Initialize builds a
 * ScopeListControlViewModel on the given control and keeps EntitysSelected in step with its
 * selection. AddEntitiys hands the checked entities to the parent editor's ImportEntities at an
 * offset inside the viewport, then clears the checks. Assigning Session or Parent subscribes a
 * handler to project and editor collections, and Dispose tears down the scope list and removes
 * those subscriptions. Session and UiServiceAction must be set before Initialize, and Parent
 * before AddEntitiys.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Views;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using System.Collections.Specialized;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher;


namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
	public class AddNodeVM : ViewModel,  IGetNetworkEntities, IDisposable
	{

		#region Dependency Properties
		
		/// <summary>
		/// Written by the scope list's SelectionChanged handler that Initialize installs.
		/// </summary>
		public static readonly DependencyProperty EntitysSelectedProperty = DependencyProperty.Register("EntitysSelected", typeof(bool), typeof(AddNodeVM), new PropertyMetadata(null));

		#endregion
		
		#region Properties

		/// <summary>
		/// Shared instance built at type load with Session and Parent unset, so callers must assign
		/// both before using it.
		/// </summary>
		public static readonly AddNodeVM Current = new AddNodeVM();
		
		/// <summary>
		/// Invoked once in Initialize to get the UI service for the scope list; if it is unset,
		/// Initialize throws a NullReferenceException.
		/// </summary>
		public Func<IUiService> UiServiceAction { get; set; }

		/// <summary>
		/// Read by GetInsertPosition only for a non-null argument other than "Ribbon"; AddEntitiys
		/// passes no argument, so it never reaches this value.
		/// </summary>
		public Point ContextMenuPosition { get; set; }

		public Point ContextMenuPositionInScreenCoordinates { get; set; }
		
		/// <summary>
		/// True from a completed Initialize until Deinitialize.
		/// </summary>
		public bool Initialized { get; set; }

		public GenericCommand AddCommand { get; }

		public bool EntitysSelected
		{
			get => (bool)GetValue(EntitysSelectedProperty);
			set => SetValue(EntitysSelectedProperty, value);
		}
		#endregion

		#region Fields

		private ProjectSession _session;
		private EditorVM _parent;
		/// <summary>
		/// Created by Initialize and cleared by Deinitialize; while it is null, AddEntitiys returns
		/// without doing anything.
		/// </summary>
		private ScopeListControlViewModel _scopeListViewModel;
		/// <summary>
		/// Makes Dispose run its teardown at most once.
		/// </summary>
		private bool disposedValue;

		#endregion
		
		#region Constructor

		public AddNodeVM()
		{
			AddCommand = new GenericCommand( AddEntitiys );
			Initialized = false;
		}

		#endregion

		#region Events

		/// <summary>
		/// Assigning also subscribes to the new editor's NodeViewModels; a null value subscribes
		/// nothing.
		/// </summary>
		public EditorVM Parent
		{
			get => _parent;
			set
			{
				_parent = value;
				InitializeEditorVMEvents();
			}
		}

		/// <summary>
		/// Assigning subscribes to the project's collections, so the value must be non-null with a
		/// Project.
		/// </summary>
		public ProjectSession Session
		{
			get => _session;
			set
			{
				_session = value;
				InitializeEvents();
			}
		}

		private void InitializeEvents() {
	        _session.Project.Tags.CollectionChanged      += Entity_CollectionChanged;
	        _session.Project.Memos.CollectionChanged     += Entity_CollectionChanged;
	        _session.Project.Documents.CollectionChanged += Entity_CollectionChanged;
	        _session.Project.NetworkViews.CollectionChanged += Entity_CollectionChanged;
	        // Quotations are watched only when the project implements IQueryContext<Quotation>,
	        // through its AllQueryElements.
	        if (_session.Project is IQueryContext<Quotation> qcq)
	        {
		        qcq.AllQueryElements.CollectionChanged += Entity_CollectionChanged;
	        }
            _session.Project.TagGroups.CollectionChanged += Entity_CollectionChanged;
	        _session.Project.MemoGroups.CollectionChanged += Entity_CollectionChanged;
	        _session.Project.NetworkViewGroups.CollectionChanged += Entity_CollectionChanged;
	        _session.Project.DocumentGroups.CollectionChanged += Entity_CollectionChanged;
        }

        private void InitializeEditorVMEvents()
        {
	        if (Parent != null) Parent.NodeViewModels.CollectionChanged += Entity_CollectionChanged;
        }

        /// <summary>
        /// Removes exactly the handlers added by InitializeEvents and InitializeEditorVMEvents; it
        /// dereferences _session, so Session must be set.
        /// </summary>
        private void DeregisterEvents()
        {
	        _session.Project.Tags.CollectionChanged -= Entity_CollectionChanged;
	        _session.Project.Memos.CollectionChanged -= Entity_CollectionChanged;
	        _session.Project.Documents.CollectionChanged -= Entity_CollectionChanged;
	        _session.Project.NetworkViews.CollectionChanged -= Entity_CollectionChanged;
            if (_session.Project is IQueryContext<Quotation> qcq)
            {
	            qcq.AllQueryElements.CollectionChanged -= Entity_CollectionChanged;
            }
            _session.Project.TagGroups.CollectionChanged -= Entity_CollectionChanged;
	        _session.Project.MemoGroups.CollectionChanged -= Entity_CollectionChanged;
	        _session.Project.NetworkViewGroups.CollectionChanged -= Entity_CollectionChanged;
	        _session.Project.DocumentGroups.CollectionChanged -= Entity_CollectionChanged;
	        
	        if (Parent != null) Parent.NodeViewModels.CollectionChanged -= Entity_CollectionChanged;
        }
        
        private void Entity_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
		}
        
        #endregion

		/// <summary>
		/// Builds an Entity-scope list that starts with an empty entity list. The session goes
		/// through an "as ProjectUiSession" cast, so a plain ProjectSession arrives as null.
		/// </summary>
		public void Initialize(ScopeListControl  scopeListControl)
		{
			var vm = new ScopeListControlViewModel(
				ScopeClassification.Entity,
				Session as ProjectUiSession,
				new List<Entity>(),
				ScopeListParentType.NetworkViewEditor,
				UiServiceAction.Invoke(),
				false,
				scopeListControl,
				false);
			
			scopeListControl.DataContext = vm;
			
			// For example, three checked entities set EntitysSelected to true, and clearing them
			// sets it back to false.
			vm.SelectionChanged += ((scope, entities) =>
			{
				EntitysSelected = entities.Count > 0;
			});
			
			_scopeListViewModel = vm;
			
			Initialized = true;
		}

		/// <summary>
		/// Can run without a prior Initialize, because the null-conditional call skips
		/// deregistration.
		/// </summary>
		public void Deinitialize()
		{
			_scopeListViewModel?.DeRegisterEvents();
			_scopeListViewModel = null;
			Initialized = false;
		}
		
		/// <summary>
		/// Returns early when there is no list or nothing is checked. Otherwise it imports the
		/// checked entities at GetInsertPosition() and clears the checks, so the next add starts
		/// from an empty selection. Parent must be set.
		/// </summary>
		internal void AddEntitiys()
		{
			if ( _scopeListViewModel == null )  return;
			
			var entities = _scopeListViewModel.CheckedScopeEntities;
			
			if ( entities == null || entities.Count == 0 )  return;
			
			var position = GetInsertPosition();
			
			Parent.ImportEntities(entities, position, true, false, true );
			
			_scopeListViewModel.ClearCheckedItems();
		}
		
		internal void AddDocuments(List<Document> selectedDocuments)
		{

		}

		internal void AddMemos( List<Memo> selectedMemos )
		{

		}

		internal void AddCodes( List<Tag> selectedTags )
		{

		}

		internal void AddQuotations( List<Quotation> selectedQuotations )
		{
			
			
		}

		internal void AddNetworks(List<NetworkView> selectedNetworks)
		{

		}

		internal void AddFolders(List<Folder> selectedFolders)
		{

		}

		internal void AddDocumentGroups( List<DocumentGroup> selectedDocumentGroups)
		{

		}
		
		internal void AddMemoGroups( List<MemoGroup> selectedMemoGroups )
		{

		}

		internal void AddTagGroups( List<TagGroup> selectedTagGroups )
		{
			
		}

		internal void AddNetworkGroups( List<NetworkViewGroup> selectedNetworkGroups )
		{

		}

		#region Util
		/// <summary>
		/// A null argument or "Ribbon" places the insert point 10 units right of and below the
		/// viewport's top-left corner, so a viewport at (200, 150) gives (210, 160). Any other
		/// string returns ContextMenuPosition.
		/// </summary>
		private Point GetInsertPosition(string param=null)
		{
			Point position;
			if (param == null || param.Equals("Ribbon"))
			{
				// Insert at top left
				var viewport = Parent.RenderContext.Viewport;
				double magicForPlatformDependentOffset = 10;
				position = new Point((viewport.X + magicForPlatformDependentOffset), (viewport.Y) + magicForPlatformDependentOffset);
			}
			else
			{
				position = ContextMenuPosition;
			}
			return position;
		}

		#endregion

		#region IGetNetworkEntities

		/// <summary>
		/// Returns null when Parent is unset, and the quotation list's Contains calls need a
		/// non-null set.
		/// </summary>
		public ISet<Entity> GetEntities()
		{
			return Parent?.GetNetworkViewEntities();
		}

		#endregion
		
		#region IDisposable

		/// <summary>
		/// With disposing set to true, it tears down the scope list first and then unsubscribes,
		/// which requires Session to be set.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				if (disposing)
				{
					Deinitialize();
					DeregisterEvents();
				}
				disposedValue = true;
			}
		}

		public void Dispose()
		{
			Dispose(disposing: true);
		}
		
		#endregion
	}
}
