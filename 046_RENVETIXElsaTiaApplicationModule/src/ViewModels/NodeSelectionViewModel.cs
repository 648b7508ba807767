/*
 * Tracks the selected node view models in a hash set and exposes IsEmpty, IsSingleSelection and
 * IsGroupable for binding. Add and Remove change the set and then call UpdateState to recompute
 * all three flags, and each flag raises PropertyChanged only when its value actually changes. The
 * array constructor does not call UpdateState, so the flags stay false until the first Add, Remove
 * or explicit UpdateState.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.NetworkViews;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
	public class NodeSelectionViewModel : ViewModel
	{
		#region Public Properties

		public HashSet<NodeVM> NodeViewModels { get; }

		#endregion Public Properties

		#region Private Fields

		private bool _IsEmpty;
		private bool _IsSingleSelection;
		private bool _IsGroupable;

		#endregion Private Fields

		#region Constructors

		public NodeSelectionViewModel()
		{
			NodeViewModels = new HashSet<NodeVM>();
		}

		public NodeSelectionViewModel(NodeVM[] nodes) : this()
		{
			// The set ignores duplicates, so passing the same view model twice selects it once.
			NodeViewModels.UnionWith(nodes);
		}

		#endregion

		#region Methods

		internal void UpdateState()
		{
			// IsEmpty must be set before CheckGrouping, which reads it to skip the type checks on
			// an empty set.
			IsEmpty = NodeViewModels.Count == 0;
			IsSingleSelection = NodeViewModels.Count == 1;
			CheckGrouping();
		}

		public void Add(NodeVM nodeViewModel)
		{
			NodeViewModels.Add(nodeViewModel);
			UpdateState();
		}

		public void Remove(NodeVM nodeViewModel)
		{
			NodeViewModels.Remove(nodeViewModel);
			UpdateState();
		}

		#endregion

		#region Private Methods

		private void CheckGrouping()
		{
			if (IsEmpty)
			{
				IsGroupable = false;
				return;
			}

			// A mix of view-model classes is never groupable. Two NetworkViewVM form one group and
			// pass; a NetworkViewVM plus a NodeVM of another class form two groups and fail.
			if (GetTypeGroups().Count() > 1)
			{
				IsGroupable = false;
				return;
			}

			// The entity type is read from the first element the set enumerates and is taken for
			// the whole selection. Only the five listed types are groupable.
			switch (GetEntityType())
			{
			case EntityType.Code:
				IsGroupable = true;
				break;
			case EntityType.CodeGroup:
				IsGroupable = true;
				break;
			case EntityType.Quotation:
				IsGroupable = true;
				break;
			case EntityType.Memo:
				IsGroupable = true;
				break;
			case EntityType.NetworkView:
				IsGroupable = true;
				break;
			default:
				IsGroupable = false;
				break;
			}
		}

		private IEnumerable<IGrouping<Type, NodeVM>> GetTypeGroups()
		{
			return NodeViewModels.GroupBy(nvm => nvm.GetType());
		}

		private EntityType GetEntityType()
		{
			return NodeViewModels.First().Entity.EntityType;
		}

		#endregion

		#region Properties

		public bool IsEmpty
		{
			get
			{
				return _IsEmpty;
			}
			private set
			{
				// Stores the value every time but notifies only on a real change, so UpdateState
				// can reassign unchanged flags without raising events.
				bool changed = _IsEmpty != value;
				_IsEmpty = value;
				if (changed)
				{
					OnPropertyChanged(nameof(IsEmpty));
				}
			}
		}

		public bool IsSingleSelection
		{
			get
			{
				return _IsSingleSelection;
			}
			private set
			{
				bool changed = _IsSingleSelection != value;
				_IsSingleSelection = value;
				if (changed)
				{
					OnPropertyChanged(nameof(IsSingleSelection));
				}
			}
		}

		public bool IsGroupable
		{
			get
			{
				return _IsGroupable;
			}
			// Unlike the other flags, this setter is public, but any value set here is overwritten
			// by the next UpdateState.
			set
			{
				bool changed = _IsGroupable != value;
				_IsGroupable = value;
				if (changed)
				{
					OnPropertyChanged(nameof(IsGroupable));
				}
			}
		}

		#endregion
	}
}
