/*
 * Implements the main content area of a project UI session: the regions laid out on a row/column
 * grid, the items they hold, the floating and docked subsets of those items, and which region,
 * item and docked item are active. Items and regions report changes through the internal On...
 * methods, and each of these raises two events: one with implementation-typed arguments for code
 * in this assembly and one with interface-typed arguments for IPrimaryContent subscribers.
 * MakeActive keeps an activation stack with the most recent item first, and the active docked item
 * is derived from that stack. Session save and close events are passed on to every item, and
 * cycling through items can include an extra slot that brings the main window to the front.
 */
using RENVETIX.ElsaTia.UI.Framework.Collections;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI.Ribbons;
using RENVETIX.ElsaTia.UI.StatusBars;
using System.Collections.ObjectModel;

namespace RENVETIX.ElsaTia.UI.Framework
{
	internal class PrimaryContentImplementation : IPrimaryContent, INotifyPropertyChanged
	{
		public ProjectUiSession Session { get; }

		#region Properties

		/// <summary>
		/// Every region owned by this area, exposed both as the implementation type and, through
		/// the explicit interface members, as IPrimaryRegion.
		/// </summary>
		private readonly ObservableCollectionManager<PrimaryAreaRegionImplementation, IPrimaryRegion> _Regions = new();
		public ReadOnlyObservableCollection<PrimaryAreaRegionImplementation> Regions => _Regions.ReadOnlyCollection;
		ReadOnlyObservableCollection<IPrimaryRegion> IPrimaryContent.Regions => _Regions.ReadOnlyBaseCollection;
		/// <summary>
		/// Only the regions that currently hold docked items; UpdateRegionVisibility keeps this
		/// list in sync with the region's HasDockedItems.
		/// </summary>
		private readonly ObservableCollectionManager<PrimaryAreaRegionImplementation, IPrimaryRegion> _VisibleRegions = new();
		public ReadOnlyObservableCollection<PrimaryAreaRegionImplementation> VisibleRegions => _VisibleRegions.ReadOnlyCollection;
		ReadOnlyObservableCollection<IPrimaryRegion> IPrimaryContent.VisibleRegions => _VisibleRegions.ReadOnlyBaseCollection;

		/// <summary>
		/// All items; FloatingChanged moves each item between _FloatingItems and _DockedItems,
		/// while this list keeps every item until RemoveItem.
		/// </summary>
		private readonly ObservableCollectionManager<PrimaryAreaItemImplementation, PrimaryItem> _Items = new();
		public ReadOnlyObservableCollection<PrimaryAreaItemImplementation> Items => _Items.ReadOnlyCollection;
		ReadOnlyObservableCollection<PrimaryItem> IPrimaryContent.Items => _Items.ReadOnlyBaseCollection;
		private readonly ObservableCollectionManager<PrimaryAreaItemImplementation, PrimaryItem> _FloatingItems = new();
		public ReadOnlyObservableCollection<PrimaryAreaItemImplementation> FloatingItems => _FloatingItems.ReadOnlyCollection;
		ReadOnlyObservableCollection<PrimaryItem> IPrimaryContent.FloatingItems => _FloatingItems.ReadOnlyBaseCollection;
		private readonly ObservableCollectionManager<PrimaryAreaItemImplementation, PrimaryItem> _DockedItems = new();
		public ReadOnlyObservableCollection<PrimaryAreaItemImplementation> DockedItems => _DockedItems.ReadOnlyCollection;
		ReadOnlyObservableCollection<PrimaryItem> IPrimaryContent.DockedItems => _DockedItems.ReadOnlyBaseCollection;

		private PrimaryAreaRegionImplementation _ActiveRegion = null;
		/// <summary>
		/// Setter rejects null and regions whose PrimaryContent is another area; setting the
		/// current value again does nothing. After PropertyChanged is raised, both the old and the
		/// new region get OnActiveRegionChanged, so each can update its own state.
		/// </summary>
		public PrimaryAreaRegionImplementation ActiveRegion
		{
			get => _ActiveRegion;
			set
			{
				Contract.RequiresNotNull(value, nameof(value));

				if (value.PrimaryContent != this)
				{
					throw new AggregateException(StringExtensions.NlsNeutral("The given region does not belong to this primary area."));
				}

				if (_ActiveRegion == value)
				{
					return;
				}

				PrimaryAreaRegionImplementation prev = _ActiveRegion;
				_ActiveRegion = value;

				// Raise change event
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ActiveRegion)));

				// Notify participants
				if (prev != null) { prev.OnActiveRegionChanged(); }
				if (value != null) { value.OnActiveRegionChanged(); }
			}
		}
		/// <summary>
		/// Interface setter accepts only PrimaryAreaRegionImplementation; null fails the type
		/// pattern as well, so both cases raise ArgumentException before the typed setter runs.
		/// </summary>
		IPrimaryRegion IPrimaryContent.ActiveRegion
		{
			get => ActiveRegion;
			set
			{
				if (value is not PrimaryAreaRegionImplementation mvm)
				{
					throw new ArgumentException(StringExtensions.NlsNeutral("The given ActiveRegion must be a PrimaryAreaRegionImplementation and may not be null."));
				}

				ActiveRegion = mvm;
			}
		}

		/// <summary>
		/// Read-only here; changed only through MakeActive, which also raises the activation
		/// events.
		/// </summary>
		private PrimaryAreaItemImplementation _ActiveItem = null;
		public PrimaryAreaItemImplementation ActiveItem => _ActiveItem;
		PrimaryItem IPrimaryContent.ActiveItem => ActiveItem;
		/// <summary>
		/// The most recently activated item that is not floating; recomputed by SetActiveDockedItem
		/// from ActivationStack.
		/// </summary>
		private PrimaryAreaItemImplementation _ActiveDockedItem = null;
		public PrimaryAreaItemImplementation ActiveDockedItem => _ActiveDockedItem;
		PrimaryItem IPrimaryContent.ActiveDockedItem => ActiveDockedItem;
		/// <summary>
		/// Holds one item between StoreDeferItem and GetDeferredItem; a new store replaces the
		/// previous one.
		/// </summary>
		private PrimaryAreaItemImplementation _DefferedItem;

		/// <summary>
		/// Remembers which item the current ribbon and status bar merge contexts belong to, so they
		/// can be looked up or cleared per item through UndoMergeInfo.
		/// </summary>
		public readonly UndoMergeInfo<RibbonMergeContext> ActiveItemRibbonMergeContext = new();
		public readonly UndoMergeInfo<StatusBarMergeContext> ActiveItemStatusBarMergeContext = new();
		#endregion

		#region Events

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Public events carry implementation-typed arguments; each has a private Internal... twin
		/// that IPrimaryContent subscribers reach through the explicit event accessors below.
		/// </summary>
		public event EventHandler<PrimaryAreaItemEventArgs> ItemAdded;
		public event EventHandler<PrimaryAreaItemEventArgs> ItemFloating;
		public event EventHandler<PrimaryAreaItemEventArgs> ItemFloated;
		public event EventHandler<PrimaryAreaPrepareItemClosingEventArgs> PrepareItemClosing;
		public event EventHandler<PrimaryAreaItemCloseEventArgs> ItemClosing;
		public event EventHandler<PrimaryAreaItemCloseEventArgs> ItemClosed;
		public event EventHandler<PrimaryAreaItemEventArgs> ItemActivating;
		public event EventHandler<PrimaryAreaItemEventArgs> ItemActivated;
		public event EventHandler<PrimaryAreaItemEventArgs> ItemDeactivating;
		public event EventHandler<PrimaryAreaItemEventArgs> ItemDeactivated;
		public event EventHandler<PrimaryAreaItemDockPositionEventArgs> ItemDocking;
		public event EventHandler<PrimaryAreaItemDockPositionEventArgs> ItemDocked;
		public event EventHandler<PrimaryAreaItemDockPositionEventArgs> ItemMoving;
		public event EventHandler<PrimaryAreaItemDockPositionEventArgs> ItemMoved;
		public event EventHandler<ActiveItemChangedEventArgs> ActiveItemChanged;
		public event EventHandler<ActiveItemChangedEventArgs> ActiveDockedItemChanged;
		public event EventHandler<PrimaryAreaRegionEventArgs> RegionClosed;
		public event EventHandler<PrimaryAreaRegionEventArgs> RegionActivated;
		public event EventHandler<PrimaryAreaRegionEventArgs> RegionDeactivated;

		private event EventHandler<PrimaryItemEventArgs> InternalItemAdded;
		private event EventHandler<PrimaryItemEventArgs> InternalItemFloating;
		private event EventHandler<PrimaryItemEventArgs> InternalItemFloated;
		private event EventHandler<PrimaryItemPrepareClosingEventArgs> InternalItemPrepareClosing;
		private event EventHandler<PrimaryItemCloseEventArgs> InternalItemClosing;
		private event EventHandler<PrimaryItemCloseEventArgs> InternalItemClosed;
		private event EventHandler<PrimaryItemEventArgs> InternalItemActivating;
		private event EventHandler<PrimaryItemEventArgs> InternalItemActivated;
		private event EventHandler<PrimaryItemEventArgs> InternalItemDeactivating;
		private event EventHandler<PrimaryItemEventArgs> InternalItemDeactivated;
		private event EventHandler<PrimaryItemDockPositionEventArgs> InternalItemDocking;
		private event EventHandler<PrimaryItemDockPositionEventArgs> InternalItemDocked;
		private event EventHandler<PrimaryItemDockPositionEventArgs> InternalItemMoving;
		private event EventHandler<PrimaryItemDockPositionEventArgs> InternalItemMoved;
		private event EventHandler<PrimaryRegionEventArgs> InternalRegionClosed;
		private event EventHandler<PrimaryRegionEventArgs> InternalRegionActivated;
		private event EventHandler<PrimaryRegionEventArgs> InternalRegionDeactivated;

		// IPrimaryContent explicit
		event EventHandler<PrimaryItemEventArgs> IPrimaryContent.ItemAdded
		{
			add => InternalItemAdded += value;
			remove => InternalItemAdded -= value;
		}
		event EventHandler<PrimaryItemEventArgs> IPrimaryContent.ItemFloating
		{
			add => InternalItemFloating += value;
			remove => InternalItemFloating -= value;
		}
		event EventHandler<PrimaryItemEventArgs> IPrimaryContent.ItemFloated
		{
			add => InternalItemFloated += value;
			remove => InternalItemFloated -= value;
		}
		event EventHandler<PrimaryItemPrepareClosingEventArgs> IPrimaryContent.ItemPrepareClosing
		{
			add => InternalItemPrepareClosing += value;
			remove => InternalItemPrepareClosing -= value;
		}
		event EventHandler<PrimaryItemCloseEventArgs> IPrimaryContent.ItemClosing
		{
			add => InternalItemClosing += value;
			remove => InternalItemClosing -= value;
		}
		event EventHandler<PrimaryItemCloseEventArgs> IPrimaryContent.ItemClosed
		{
			add => InternalItemClosed += value;
			remove => InternalItemClosed -= value;
		}
		event EventHandler<PrimaryItemEventArgs> IPrimaryContent.ItemActivating
		{
			add => InternalItemActivating += value;
			remove => InternalItemActivating -= value;
		}
		event EventHandler<PrimaryItemEventArgs> IPrimaryContent.ItemActivated
		{
			add => InternalItemActivated += value;
			remove => InternalItemActivated -= value;
		}
		event EventHandler<PrimaryItemEventArgs> IPrimaryContent.ItemDeactivating
		{
			add => InternalItemDeactivating += value;
			remove => InternalItemDeactivating -= value;
		}
		event EventHandler<PrimaryItemEventArgs> IPrimaryContent.ItemDeactivated
		{
			add => InternalItemDeactivated += value;
			remove => InternalItemDeactivated -= value;
		}
		event EventHandler<PrimaryItemDockPositionEventArgs> IPrimaryContent.ItemDocking
		{
			add => InternalItemDocking += value;
			remove => InternalItemDocking -= value;
		}
		event EventHandler<PrimaryItemDockPositionEventArgs> IPrimaryContent.ItemDocked
		{
			add => InternalItemDocked += value;
			remove => InternalItemDocked -= value;
		}
		event EventHandler<PrimaryItemDockPositionEventArgs> IPrimaryContent.ItemMoving
		{
			add => InternalItemMoving += value;
			remove => InternalItemMoving -= value;
		}
		event EventHandler<PrimaryItemDockPositionEventArgs> IPrimaryContent.ItemMoved
		{
			add => InternalItemMoved += value;
			remove => InternalItemMoved -= value;
		}
		event EventHandler<PrimaryRegionEventArgs> IPrimaryContent.RegionClosed
		{
			add => InternalRegionClosed += value;
			remove => InternalRegionClosed -= value;
		}
		event EventHandler<PrimaryRegionEventArgs> IPrimaryContent.RegionActivated
		{
			add => InternalRegionActivated += value;
			remove => InternalRegionActivated -= value;
		}
		event EventHandler<PrimaryRegionEventArgs> IPrimaryContent.RegionDeactivated
		{
			add => InternalRegionDeactivated += value;
			remove => InternalRegionDeactivated -= value;
		}


		#endregion

		#region Constructor

		/// <summary>
		/// Subscribes to the session's save and close events so they reach every item. It then
		/// creates a single region at location (0, 0) and makes it active, so ActiveRegion is set
		/// from construction onward.
		/// </summary>
		public PrimaryContentImplementation(ProjectUiSession session)
		{
			Contract.RequiresNotNull(session, nameof(session));
			Session = session;
			session.RequestSave += SessionRequestSave;
			session.PrepareClosing += SessionPrepareClosing;
			session.Closing += SessionClosing;
			session.Closed += SessionClosed;

            PrimaryAreaRegionImplementation initRegion = new(this);
			initRegion.SetLocation(0, 0);
			_Regions.Add(initRegion);

			ActiveRegion = initRegion;
		}

		#endregion

		#region Methods

		public void StoreDeferItem(PrimaryAreaItemImplementation item)
		{
			_DefferedItem = item;
		}
		public PrimaryAreaItemImplementation GetDeferredItem()
		{
			return _DefferedItem;
		}

		/// <summary>
		/// Runs the same placement calculation as AddRegion without changing anything, so a caller
		/// can find out whether AddRegion would throw.
		/// </summary>
		public bool CanAddRegion(RelativeLocation relativeTo, PrimaryAreaRegionImplementation region)
		{
			return GetNewRegionLocation(relativeTo, region, out _, out _);
		}
		bool IPrimaryContent.CanAddRegion(RelativeLocation relativeTo, IPrimaryRegion region)
		{
			// The interface overloads convert to the implementation type with as before delegating
			// to the typed overload.
			PrimaryAreaRegionImplementation mvm = region as PrimaryAreaRegionImplementation;
			if (region == null)
			{
				throw new ArgumentException(StringExtensions.NlsNeutral("The given region must be a PrimaryAreaRegionImplementation and may not be null."));
			}
			return CanAddRegion(relativeTo, mvm);
		}

		/// <summary>
		/// Works out the grid position next to region, then inserts a new region there and
		/// renumbers the grid; throws if the position is blocked.
		/// </summary>
		public PrimaryAreaRegionImplementation AddRegion(RelativeLocation relativeTo, PrimaryAreaRegionImplementation region)
		{
			if (!GetNewRegionLocation(relativeTo, region, out float col_, out float row_))
			{
				throw new ArgumentException(StringExtensions.NlsNeutral("Cannot add a region at the requested location."));
			}
			return AddRegion(col_, row_);
		}
		IPrimaryRegion IPrimaryContent.AddRegion(RelativeLocation relativeTo, IPrimaryRegion region)
		{
			PrimaryAreaRegionImplementation mvm = region as PrimaryAreaRegionImplementation;
			if (region == null)
			{
				throw new ArgumentException(StringExtensions.NlsNeutral("The given region must be a PrimaryAreaRegionImplementation and may not be null."));
			}
			return AddRegion(relativeTo, mvm);
		}

		/// <summary>
		/// Closes every region that has no items and agrees to close. It loops over a snapshot, so
		/// the loop is not affected if closing changes Regions, and it returns only the regions
		/// whose Close returned true.
		/// </summary>
		public IEnumerable<PrimaryAreaRegionImplementation> CloseUnusedRegions()
		{
			List<PrimaryAreaRegionImplementation> closedRegions = [];
			foreach (PrimaryAreaRegionImplementation region in Regions.ToArray())
			{
				if (region.Items.Count == 0 && region.CanClose())
				{
					if (region.Close())
					{
						closedRegions.Add(region);
					}
				}
			}
			return closedRegions;
		}
		IEnumerable<IPrimaryRegion> IPrimaryContent.CloseUnusedRegions()
		{
			return CloseUnusedRegions();
		}
		public bool CanCloseAllRegions()
		{
			return Regions.All(reg => reg.CanClose());
		}
		/// <summary>
		/// All regions are asked first, so none is closed unless every one can close. The &amp;=
		/// keeps closing the rest after one Close returns false, and the result reports whether all
		/// succeeded.
		/// </summary>
		public bool CloseAllRegions()
		{
			if (!CanCloseAllRegions())
			{
				return false;
			}

			bool ok = true;
			foreach (PrimaryAreaRegionImplementation region in Regions.ToArray())
			{
				ok &= region.Close();
			}
			return ok;
		}
		public bool CanCloseAllItems()
		{
			return Items.All(item => item.CanClose());
		}
		/// <summary>
		/// Same all-or-nothing check as CloseAllRegions: every remaining item is still closed after
		/// one failure, and the loop runs over a snapshot of Items.
		/// </summary>
		public bool CloseAllItems()
		{
			if (!CanCloseAllItems())
			{
				return false;
			}

			bool ok = true;
			foreach (PrimaryAreaItemImplementation item in Items.ToArray())
			{
				ok &= item.Close();
			}
			return ok;
		}

		/// <summary>
		/// Compares with ==, so for object-typed content this matches by reference; returns null
		/// when no item holds the content.
		/// </summary>
		public PrimaryAreaItemImplementation GetPrimaryItem(object content)
		{
			return Items.FirstOrDefault(item => item.Content == content);
		}
		PrimaryItem IPrimaryContent.GetPrimaryItem(object content)
		{
			return GetPrimaryItem(content);
		}

		#endregion

		#region Internal

		/// <summary>
		/// While true, MakeActive returns at once; set only through
		/// ExecuteIgnoringMakeActiveEvents.
		/// </summary>
		private bool IgnoringMakeActiveEvents;
		/// <summary>
		/// Items ordered by activation, with the most recent at index 0; MakeActive moves an item
		/// to the front and RemoveItem drops it.
		/// </summary>
		private readonly List<PrimaryAreaItemImplementation> ActivationStack = [];

		internal void OnItemAdded(PrimaryAreaItemImplementation item)
		{
			// Raise events
			ItemAdded?.Invoke(this, new PrimaryAreaItemEventArgs(item));
			InternalItemAdded?.Invoke(this, new PrimaryItemEventArgs(item));
		}
		internal void OnItemFloating(PrimaryAreaItemImplementation item)
		{
			// Raise events
			ItemFloating?.Invoke(this, new PrimaryAreaItemEventArgs(item));
			InternalItemFloating?.Invoke(this, new PrimaryItemEventArgs(item));
		}
		internal void OnItemFloated(PrimaryAreaItemImplementation item)
		{
			// Raise events
			ItemFloated?.Invoke(this, new PrimaryAreaItemEventArgs(item));
			InternalItemFloated?.Invoke(this, new PrimaryItemEventArgs(item));
		}
		/// <summary>
		/// The public handlers run first and their Cancel value is passed into the interface
		/// handlers' arguments, so the final cancel combines both. If canCancel is false, the
		/// arguments' Cancel setter throws, but the incoming cancel value still passes through
		/// unchanged.
		/// </summary>
		internal void OnItemPrepareClosing(PrimaryAreaItemImplementation item, FloatableItem.CloseReason closeReason, bool canCancel, ref bool cancel)
		{
			if (PrepareItemClosing != null)
			{
				PrimaryAreaPrepareItemClosingEventArgs pace = new(item, closeReason, canCancel, cancel);
				PrepareItemClosing(this, pace);
				cancel = pace.Cancel;
			}
			if (InternalItemPrepareClosing != null)
			{
				PrimaryItemPrepareClosingEventArgs pace = new(item, closeReason, canCancel, cancel);
				InternalItemPrepareClosing(this, pace);
				cancel = pace.Cancel;
			}
		}
		internal void OnItemClosing(PrimaryAreaItemImplementation item, FloatableItem.CloseReason closeReason)
		{
			// Raise events
			ItemClosing?.Invoke(this, new PrimaryAreaItemCloseEventArgs(item, closeReason));
			InternalItemClosing?.Invoke(this, new PrimaryItemCloseEventArgs(item, closeReason));
		}
		internal void OnItemClosed(PrimaryAreaItemImplementation item, FloatableItem.CloseReason closeReason)
		{
			// Raise events
			ItemClosed?.Invoke(this, new PrimaryAreaItemCloseEventArgs(item, closeReason));
			InternalItemClosed?.Invoke(this, new PrimaryItemCloseEventArgs(item, closeReason));
		}
		internal void OnItemActivating(PrimaryAreaItemImplementation item)
		{
			// Raise events
			ItemActivating?.Invoke(this, new PrimaryAreaItemEventArgs(item));
			InternalItemActivating?.Invoke(this, new PrimaryItemEventArgs(item));
		}
		internal void OnItemActivated(PrimaryAreaItemImplementation item)
		{
			// Raise events
			ItemActivated?.Invoke(this, new PrimaryAreaItemEventArgs(item));
			InternalItemActivated?.Invoke(this, new PrimaryItemEventArgs(item));
		}
		internal void OnItemDeactivating(PrimaryAreaItemImplementation item)
		{
			// Raise events
			ItemDeactivating?.Invoke(this, new PrimaryAreaItemEventArgs(item));
			InternalItemDeactivating?.Invoke(this, new PrimaryItemEventArgs(item));
		}
		internal void OnItemDeactivated(PrimaryAreaItemImplementation item)
		{
			// Raise events
			ItemDeactivated?.Invoke(this, new PrimaryAreaItemEventArgs(item));
			InternalItemDeactivated?.Invoke(this, new PrimaryItemEventArgs(item));
		}
		internal void OnItemDocking(PrimaryAreaItemImplementation item, PrimaryAreaRegionImplementation region)
		{
			// Raise events
			ItemDocking?.Invoke(this, new PrimaryAreaItemDockPositionEventArgs(item, region));
			InternalItemDocking?.Invoke(this, new PrimaryItemDockPositionEventArgs(item, region));
		}
		internal void OnItemDocked(PrimaryAreaItemImplementation item, PrimaryAreaRegionImplementation region)
		{
			// Raise events
			ItemDocked?.Invoke(this, new PrimaryAreaItemDockPositionEventArgs(item, region));
			InternalItemDocked?.Invoke(this, new PrimaryItemDockPositionEventArgs(item, region));
		}
		internal void OnItemMoving(PrimaryAreaItemImplementation item, PrimaryAreaRegionImplementation region)
		{
			// Raise events
			ItemMoving?.Invoke(this, new PrimaryAreaItemDockPositionEventArgs(item, region));
			InternalItemMoving?.Invoke(this, new PrimaryItemDockPositionEventArgs(item, region));
		}
		internal void OnItemMoved(PrimaryAreaItemImplementation item, PrimaryAreaRegionImplementation region)
		{
			// Raise events
			ItemMoved?.Invoke(this, new PrimaryAreaItemDockPositionEventArgs(item, region));
			InternalItemMoved?.Invoke(this, new PrimaryItemDockPositionEventArgs(item, region));
		}
		internal void OnRegionClosed(PrimaryAreaRegionImplementation region)
		{
			// Raise events
			RegionClosed?.Invoke(this, new PrimaryAreaRegionEventArgs(region));
			InternalRegionClosed?.Invoke(this, new PrimaryRegionEventArgs(region));
		}
		internal void OnRegionActivated(PrimaryAreaRegionImplementation region)
		{
			// Raise events
			RegionActivated?.Invoke(this, new PrimaryAreaRegionEventArgs(region));
			InternalRegionActivated?.Invoke(this, new PrimaryRegionEventArgs(region));
		}
		internal void OnRegionDeactivated(PrimaryAreaRegionImplementation region)
		{
			// Raise events
			RegionDeactivated?.Invoke(this, new PrimaryAreaRegionEventArgs(region));
			InternalRegionDeactivated?.Invoke(this, new PrimaryRegionEventArgs(region));
		}

		// Region management
		private PrimaryAreaRegionImplementation AddRegion(float column, float row)
		{
			foreach (PrimaryAreaRegionImplementation region in Regions)
			{
				region.TempColumn = region.Column;
				region.TempRow = region.Row;
			}

			PrimaryAreaRegionImplementation newRegion = new(this);
			newRegion.TempColumn = column;
			newRegion.TempRow = row;
			_Regions.Add(newRegion);

			ResequenceRegions(Regions);

			return newRegion;
		}
		/// <summary>
		/// Each relative location moves 0.5 from the reference region in column and/or row; the
		/// default case places the region to the right. Example: for ExactlyRightOf from a region
		/// at column 1, row 2, the result is column 1.5, row 2. Since the row does not change, only
		/// the occupancy check applies, and after resequencing the new region ranks between columns
		/// 1 and 2.
		/// </summary>
		private bool GetNewRegionLocation(RelativeLocation relativeTo, PrimaryAreaRegionImplementation region, out float column, out float row)
		{
			Contract.RequiresNotNull(region, nameof(region));
			switch (relativeTo)
			{
				case RelativeLocation.RightOfAndAbove: column = region.Column + 0.5f; row = region.Row - 0.5f; break;
				case RelativeLocation.ExactlyRightOf: column = region.Column + 0.5f; row = region.Row; break;
				case RelativeLocation.RightOfAndBelow: column = region.Column + 0.5f; row = region.Row + 0.5f; break;
				case RelativeLocation.ExactlyBelow: column = region.Column; row = region.Row + 0.5f; break;
				case RelativeLocation.LeftOfAndBelow: column = region.Column - 0.5f; row = region.Row + 0.5f; break;
				case RelativeLocation.ExactlyLeftOf: column = region.Column - 0.5f; row = region.Row; break;
				case RelativeLocation.LeftOfAndAbove: column = region.Column - 0.5f; row = region.Row - 0.5f; break;
				case RelativeLocation.ExactlyAbove: column = region.Column; row = region.Row - 0.5f; break;
				default: column = region.Column + 0.5f; row = region.Row; break;
			}

			// Valid entries
			if (row < region.Row)
			{
				if (region.HasRegion(Located.ExactlyRight))
				{
					return false;
				}

				row = region.GetRegions(Located.ExactlyLeft).Aggregate(region.Row - 1, (rw, reg) => Math.Max(rw, reg.Row));
			}
			else if (row > region.Row)
			{
				if (region.HasRegion(Located.ExactlyLeft))
				{
					return false;
				}

				row = region.GetRegions(Located.ExactlyRight).Aggregate(region.Row + 1, (rw, reg) => Math.Min(rw, reg.Row));
			}

			// Local copies are needed because out parameters cannot be captured by the lambda. A
			// region already at exactly this position makes the location invalid.
			float row_ = row, column_ = column;
			if (Regions.Any(reg => reg.Row == row_ && reg.Column == column_))
			{
				return false;
			}

			return true;
		}
		/// <summary>
		/// Ranks the distinct TempRow values in ascending order, then ranks the distinct TempColumn
		/// values within each row, and calls SetLocation(rowRank, columnRank). Example: temporary
		/// rows {0, 0.5, 1} become 0, 1, 2, and in a row with columns {0, 0.5} the columns become 0
		/// and 1. Regions that share both temporary values get the same location.
		/// </summary>
		private static void ResequenceRegions(IEnumerable<PrimaryAreaRegionImplementation> regions)
		{
			float[] rows = regions.Select(reg => reg.TempRow).Distinct().OrderBy(b => b).ToArray();

			for (int r = 0; r < rows.Length; ++r)
			{
				PrimaryAreaRegionImplementation[] rowRegions = regions.Where(reg => reg.TempRow == rows[r]).ToArray();
				float[] cols = rowRegions.Select(reg => reg.TempColumn).Distinct().OrderBy(d => d).ToArray();
				for (int c = 0; c < cols.Length; ++c)
				{
					foreach (PrimaryAreaRegionImplementation region in rowRegions.Where(reg => reg.TempColumn == cols[c]).ToArray())
					{
						region.SetLocation(r, c);
					}
				}
			}
		}
		/// <summary>
		/// Adds the region to VisibleRegions only once, using the Contains check, and removes it
		/// when it has no docked items; removing a region that is not in the list is allowed.
		/// </summary>
		private void UpdateRegionVisibility(PrimaryAreaRegionImplementation region)
		{
			if (region.HasDockedItems)
			{
				if (!VisibleRegions.Contains(region))
				{
					_VisibleRegions.Add(region);
				}
			}
			else
			{
				_VisibleRegions.Remove(region);
			}
		}
		/// <summary>
		/// The active region cannot be removed, so ActiveRegion never refers to a region that is no
		/// longer in Regions. After removal the remaining regions are renumbered from their
		/// temporary coordinates.
		/// </summary>
		internal void RemoveRegion(PrimaryAreaRegionImplementation region)
		{
			Contract.RequiresNotNull(region, nameof(region));

			if (region == ActiveRegion)
			{
				throw new ArgumentException(StringExtensions.NlsNeutral("Region may not be the active region"));
			}

			_VisibleRegions.Remove(region);
			_Regions.Remove(region);
			ResequenceRegions(Regions);
		}

		// Item management
		internal void AddItem(PrimaryAreaItemImplementation item)
		{
			Contract.RequiresNotNull(item, nameof(item));
			_Items.Add(item);
			UpdateRegionVisibility(item.RegionImplementation);
		}
		/// <summary>
		/// Removes the item from every list and from the activation stack, then recomputes the
		/// region's visibility. If the item was the active docked item, the next non-floating entry
		/// in the stack takes its place.
		/// </summary>
		internal void RemoveItem(PrimaryAreaItemImplementation item)
		{
			Contract.RequiresNotNull(item, nameof(item));
			_Items.Remove(item);
			_FloatingItems.Remove(item);
			_DockedItems.Remove(item);
			ActivationStack.Remove(item);
			UpdateRegionVisibility(item.RegionImplementation);
			if (_ActiveDockedItem == item)
			{
				SetActiveDockedItem();
			}
		}

		/// <summary>
		/// The move between the floating and docked lists runs with MakeActive suppressed, so
		/// activation requests made during the collection changes are dropped. Afterwards the
		/// active docked item is recomputed if this item was involved, and an item that is now
		/// docked is brought into view and the main window is activated.
		/// </summary>
		internal void FloatingChanged(PrimaryAreaItemImplementation item)
		{
			Contract.RequiresNotNull(item, nameof(item));
			ExecuteIgnoringMakeActiveEvents(() =>
			{
				if (item.IsFloating)
				{
					_DockedItems.Remove(item);
					_FloatingItems.Add(item);
				}
				else
				{
					_FloatingItems.Remove(item);
					_DockedItems.Add(item);
				}
			});
			UpdateRegionVisibility(item.RegionImplementation);

			if (item.IsActive || _ActiveDockedItem == item)
			{
				SetActiveDockedItem();
			}

			if (!item.IsFloating)
			{
				EnsureItemVisible?.Invoke(this, new EnsureItemVisibleEventArgs(item));
				EnsureMainWindowVisible();
				item.OnVisuallyActivatedInternal();
			}
		}

		/// <summary>
		/// When item is already active, MakeActive only makes it visible again. Otherwise the order
		/// is: the ...ing callbacks and events for the old and new items, then the state change and
		/// stack update, then the ...ed callbacks and events, then the docked-item update and
		/// change notifications, and OnVisuallyActivatedInternal last. Passing null deactivates the
		/// current item without activating another.
		/// </summary>
		internal void MakeActive(PrimaryAreaItemImplementation item)
		{
			if (IgnoringMakeActiveEvents)
			{
				return;
			}
			if (item == _ActiveItem)
			{
				if (item != null)
				{
					EnsureItemVisible?.Invoke(this, new EnsureItemVisibleEventArgs(item));
					if (!item.IsFloating) { EnsureMainWindowVisible(); }
					item.OnVisuallyActivatedInternal();
				}
				return;
			}

			PrimaryAreaItemImplementation prev = _ActiveItem;
			if (prev != null)
			{
				prev.OnDeactivatingInternal();
				OnItemDeactivating(prev);
			}
			if (item != null)
			{
				item.OnActivatingInternal();
				OnItemActivating(item);
			}

			_ActiveItem = item;
			if (item != null)
			{
				// Moves the item to the front of the stack without duplicating it, so
				// SetActiveDockedItem sees it as the most recent.
				ActivationStack.Remove(item);
				ActivationStack.Insert(0, item);
				((IPrimaryContent)this).ActiveRegion = item.Region;
				EnsureItemVisible?.Invoke(this, new EnsureItemVisibleEventArgs(item));
				if (!item.IsFloating) { EnsureMainWindowVisible(); }
			}

			if (prev != null)
			{
				prev.OnDeactivatedInternal();
				OnItemDeactivated(prev);
			}
			if (item != null)
			{
				item.OnActivatedInternal();
				OnItemActivated(item);
			}

			SetActiveDockedItem();

			// Raise change event
			ActiveItemChanged?.Invoke(this, new ActiveItemChangedEventArgs(prev, item));
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ActiveItem)));

			if (item != null)
			{
				item.OnVisuallyActivatedInternal();
			}
		}
		/// <summary>
		/// Takes the first non-floating item in ActivationStack, or null if there is none. If that
		/// differs from the current docked item, it updates both items' docked-active state and
		/// raises ActiveDockedItemChanged.
		/// </summary>
		private void SetActiveDockedItem()
		{
			PrimaryAreaItemImplementation item = ActivationStack.FirstOrDefault(item => !item.IsFloating);
			if (_ActiveDockedItem == item)
			{
				return;
			}

			PrimaryAreaItemImplementation prev = _ActiveDockedItem;
			_ActiveDockedItem = item;

			// Update Properties
			prev?.InternalDockedActiveChanged(false);
			item?.InternalDockedActiveChanged(true);

			// Raise change event
			ActiveDockedItemChanged?.Invoke(this, new ActiveItemChangedEventArgs(prev, item));
		}
		/// <summary>
		/// Saves and restores the previous flag value in finally, so nested calls and exceptions
		/// leave suppression as it was before the outer call.
		/// </summary>
		internal void ExecuteIgnoringMakeActiveEvents(Action action)
		{
			bool ignore = IgnoringMakeActiveEvents;
			IgnoringMakeActiveEvents = true;
			try
			{
				action();
			}
			finally
			{
				IgnoringMakeActiveEvents = ignore;
			}
		}

		internal event EventHandler<EnsureItemVisibleEventArgs> EnsureItemVisible;

		#endregion

		#region Session Integration

		/// <summary>
		/// Every item gets the request even after one cancels, because all of them share the same
		/// ref cancel. The session event is cancelled only when it allows cancelling.
		/// </summary>
		private void SessionRequestSave(object sender, RequestSaveEventArgs e)
		{
			bool cancel = e.IsCancelled;
			foreach (PrimaryAreaItemImplementation item in Items.ToArray())
			{
				item.OnRequestSaveInternal(e.Reason, e.CanCancel, ref cancel);
			}
			if (e.CanCancel && cancel)
			{
				e.Cancel();
			}
		}
		/// <summary>
		/// Same fan-out as saving, with ProjectClosing as the close reason passed to every item.
		/// </summary>
		private void SessionPrepareClosing(object sender, CloseProjectSessionEventArgs e)
		{
			bool cancel = e.IsCancelled;
			foreach (PrimaryAreaItemImplementation item in Items.ToArray())
			{
				item.OnPrepareClosingInternal(FloatableItem.CloseReason.ProjectClosing, e.CanCancel, ref cancel);
			}
			if (e.CanCancel && cancel)
			{
				e.Cancel();
			}
		}
		/// <summary>
		/// Closing and closed notifications cannot be cancelled; each item is told in turn over a
		/// snapshot of Items.
		/// </summary>
		private void SessionClosing(object sender, CloseProjectSessionEventArgs e)
		{
			foreach (PrimaryAreaItemImplementation item in Items.ToArray())
			{
				item.OnClosingInternal(FloatableItem.CloseReason.ProjectClosing);
			}
		}
		private void SessionClosed(object sender, EventArgs e)
		{
			foreach (PrimaryAreaItemImplementation item in Items.ToArray())
			{
				item.OnClosedInternal(FloatableItem.CloseReason.ProjectClosing);
			}
		}

		#endregion

		#region Nested Types

		internal class PrimaryAreaItemEventArgs : EventArgs
		{
			public PrimaryAreaItemImplementation Item { get; }
			public PrimaryAreaItemEventArgs(PrimaryAreaItemImplementation item)
			{
				Contract.RequiresNotNull(item, nameof(item));
				Item = item;
			}
		}
		internal class PrimaryAreaItemCloseEventArgs : PrimaryAreaItemEventArgs
		{
			public FloatableItem.CloseReason CloseReason { get; }
			public PrimaryAreaItemCloseEventArgs(PrimaryAreaItemImplementation item, FloatableItem.CloseReason closeReason) : base(item)
			{
				CloseReason = closeReason;
			}
		}
		/// <summary>
		/// The constructor sets the initial cancel value directly, but any later assignment throws
		/// when CanCancel is false.
		/// </summary>
		internal class PrimaryAreaPrepareItemClosingEventArgs : PrimaryAreaItemEventArgs
		{
			public FloatableItem.CloseReason CloseReason { get; }
			public bool CanCancel { get; }
			private bool _Cancel;
			public bool Cancel
			{
				get => _Cancel;
				set
				{
					if (!CanCancel)
					{
						throw new InvalidOperationException(StringExtensions.NlsNeutral("Operation cannot be cancelled. Check CanCancel property."));
					}
					_Cancel = value;
				}
			}
			public PrimaryAreaPrepareItemClosingEventArgs(PrimaryAreaItemImplementation item, FloatableItem.CloseReason closeReason, bool canCancel, bool cancel) : base(item)
			{
				CloseReason = closeReason;
				_Cancel = cancel;
				CanCancel = canCancel;
			}
		}
		internal class PrimaryAreaItemDockPositionEventArgs : PrimaryAreaItemEventArgs
		{

			public PrimaryAreaRegionImplementation Region { get; }
			public PrimaryAreaItemDockPositionEventArgs(PrimaryAreaItemImplementation item, PrimaryAreaRegionImplementation region) : base(item)
			{
				Contract.RequiresNotNull(region, nameof(region));
				Region = region;
			}
		}
		/// <summary>
		/// Either item may be null: PreviousItem when nothing was active before, and CurrentItem
		/// when activation was cleared.
		/// </summary>
		internal class ActiveItemChangedEventArgs : EventArgs
		{
			public PrimaryAreaItemImplementation PreviousItem { get; set; }

			public PrimaryAreaItemImplementation CurrentItem { get; set; }

			internal ActiveItemChangedEventArgs(PrimaryAreaItemImplementation prev, PrimaryAreaItemImplementation current)
			{
				PreviousItem = prev;
				CurrentItem = current;
			}
		}
		internal class PrimaryAreaRegionEventArgs : EventArgs
		{
			public PrimaryAreaRegionImplementation Region { get; }
			public PrimaryAreaRegionEventArgs(PrimaryAreaRegionImplementation region)
			{
				Contract.RequiresNotNull(region, nameof(region));
				Region = region;
			}
		}
		internal class EnsureItemVisibleEventArgs : EventArgs
		{
			public PrimaryAreaItemImplementation Item { get; }
			internal EnsureItemVisibleEventArgs(PrimaryAreaItemImplementation item)
			{
				Contract.RequiresNotNull(item, nameof(item));
				Item = item;
			}
		}

		/// <summary>
		/// Holds one item together with its merge context. Lookups for any other item return
		/// default, and ClearFor clears only when the stored item matches.
		/// </summary>
		internal class UndoMergeInfo<TMergeContext>
		{
			public PrimaryItem Item { get; set; }
			public TMergeContext MergeContext { get; set; }

			public void Clear()
			{
				Item = null;
				MergeContext = default;
			}
			public void ClearFor(PrimaryItem item)
			{
				if (Item == item)
				{
					Clear();
				}
			}
			public TMergeContext MergeContextFor(PrimaryItem item)
			{
				if (Item == item)
				{
					return MergeContext;
				}
				return default;
			}
			public void SetContext(PrimaryItem item, TMergeContext mergeContext)
			{
				Item = item;
				MergeContext = mergeContext;
			}
		}

		#endregion

		#region MainWindow Integration

		/// <summary>
		/// Each step is null-conditional, so without a main window or its internal window this does
		/// nothing.
		/// </summary>
		internal void EnsureMainWindowVisible()
		{
			Session?.MainWindow?.InternalWindow?.Activate();
		}
		public void ActivateCycleNextItem(bool fromMainWindow)
		{
			ActivateCycleItem(1, fromMainWindow);
		}
		public void ActivateCyclePrevItem(bool fromMainWindow)
		{
			ActivateCycleItem(-1, fromMainWindow);
		}
		/// <summary>
		/// Moves the active item by delta through Items, wrapping at both ends. When there are no
		/// docked items, one extra slot at index Items.Count stands for the main window. Example: 3
		/// items, none docked, gives count 4; with the active item at index 2 and delta +1, the
		/// index becomes 3, and the main window is activated instead of an item.
		/// </summary>
		private void ActivateCycleItem(int delta, bool fromMainWindow)
		{
			int count = Items.Count;
			if (count == 0)
			{
				return;
			}

			if (DockedItems.Count == 0)
			{
				++count;
			}

			// With no active item, IndexOf returns -1 and the start is set to 0, so the first step
			// forward lands on index 1.
			int index = Items.IndexOf(ActiveItem);
			if (index < 0)
			{
				index = 0;
			}

			index += delta;
			while (index < 0)
			{
				index += count;
			}
			while (index >= count)
			{
				index -= count;
			}

			// When cycling starts from the main window while a floating item is active, the
			// main-window slot is skipped one step further in the same direction. Example: index 3
			// of count 4 moving +1 wraps to 0.
			if (index == Items.Count && fromMainWindow)
			{
				if (ActiveItem?.IsFloating ?? false)
				{
					index += Math.Sign(delta);
					while (index < 0)
					{
						index += count;
					}
					while (index >= count)
					{
						index -= count;
					}
				}
			}

			if (index == Items.Count)
			{
				EnsureMainWindowVisible();
				return;
			}

			Items[index].MakeActive();
		}
		#endregion
	}
}
