/*
 * Models one region in the grid of the owning primary content: it keeps three observable item
 * lists, its row and column, and answers position queries against the owner's Regions list. New
 * items are built by the public AddItem overloads, which pass this region to the item constructor.
 * The internal AddItem, FloatingChanged and RemoveItem keep this region's lists and the owner's
 * own item bookkeeping in step. Closing a region or its items is two-step: a CanClose check guards
 * each Close call. PropertyChanged fires for location, active state, and the
 * HasDockedItems/HasFloatingItems flags only when they actually flip.
 */
using JetBrains.Annotations;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Framework.Collections;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using static RENVETIX.ElsaTia.Common.StringExtensions;

namespace RENVETIX.ElsaTia.UI.Framework
{
	internal class PrimaryAreaRegionImplementation : IPrimaryRegion, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Every item of the region. Items enter the docked or floating list only through
		/// FloatingChanged, since the internal AddItem fills this list alone. Each manager exposes
		/// a typed view for this class and a PrimaryItem-typed view for the interface.
		/// </summary>
		private readonly ObservableCollectionManager<PrimaryAreaItemImplementation, PrimaryItem> _Items = new();
		private readonly ObservableCollectionManager<PrimaryAreaItemImplementation, PrimaryItem> _DockedItems = new();
		private readonly ObservableCollectionManager<PrimaryAreaItemImplementation, PrimaryItem> _FloatingItems = new();

		/// <summary>
		/// Item selected in the region's tab control. The setter refreshes visibility on both the
		/// old and the new item.
		/// </summary>
		private object _InternalTabControlSelectedItem;

		internal PrimaryAreaRegionImplementation(PrimaryContentImplementation owner)
		{
			Contract.RequiresNotNull(owner, nameof(owner));
			PrimaryContent = owner;
		}

		public PrimaryContentImplementation PrimaryContent { get; }

		IPrimaryContent IPrimaryRegion.PrimaryContent => PrimaryContent;

		public ReadOnlyObservableCollection<PrimaryAreaItemImplementation> Items => _Items.ReadOnlyCollection;
		ReadOnlyObservableCollection<PrimaryItem> IPrimaryRegion.Items => _Items.ReadOnlyBaseCollection;

		public ReadOnlyObservableCollection<PrimaryAreaItemImplementation> DockedItems => _DockedItems.ReadOnlyCollection;
		ReadOnlyObservableCollection<PrimaryItem> IPrimaryRegion.DockedItems => _DockedItems.ReadOnlyBaseCollection;

		public ReadOnlyObservableCollection<PrimaryAreaItemImplementation> FloatingItems => _FloatingItems.ReadOnlyCollection;
		ReadOnlyObservableCollection<PrimaryItem> IPrimaryRegion.FloatingItems => _FloatingItems.ReadOnlyBaseCollection;

		public bool HasDockedItems => DockedItems.Count != 0;
		public bool HasFloatingItems => FloatingItems.Count != 0;

		/// <summary>
		/// Reference comparison with the owner's ActiveRegion. Listeners learn of changes through
		/// OnActiveRegionChanged.
		/// </summary>
		public bool IsActiveRegion => PrimaryContent.ActiveRegion == this;

		public int Column { get; private set; }
		public int Row { get; private set; }
		public bool Discarded { get; private set; }

		public bool HasRegion(Located relativeLocation) =>
			GetRegions(relativeLocation).Any();

		/// <summary>
		/// Columns grow to the right and rows grow downward, so "Above" means a smaller Row. Every
		/// comparison is strict on at least one axis, so the region never matches itself. Example:
		/// this region is at column 1, row 1, and another is at column 2, row 0; that one matches
		/// RightAndAbove and AnywhereRight but not ExactlyRight. The Where queries are lazy and
		/// read Regions when enumerated. An unknown value throws at the call itself.
		/// </summary>
		public IEnumerable<PrimaryAreaRegionImplementation> GetRegions(Located relativeLocation)
		{
			switch (relativeLocation)
			{
				case Located.RightAndAbove: return PrimaryContent.Regions.Where(reg => reg.Column > Column && reg.Row < Row);
				case Located.ExactlyRight: return PrimaryContent.Regions.Where(reg => reg.Column > Column && reg.Row == Row);
				case Located.AnywhereRight: return PrimaryContent.Regions.Where(reg => reg.Column > Column);
				case Located.RightAndBelow: return PrimaryContent.Regions.Where(reg => reg.Column > Column && reg.Row > Row);
				case Located.ExactlyBelow: return PrimaryContent.Regions.Where(reg => reg.Column == Column && reg.Row > Row);
				case Located.AnywhereBelow: return PrimaryContent.Regions.Where(reg => reg.Row > Row);
				case Located.LeftAndBelow: return PrimaryContent.Regions.Where(reg => reg.Column < Column && reg.Row > Row);
				case Located.ExactlyLeft: return PrimaryContent.Regions.Where(reg => reg.Column < Column && reg.Row == Row);
				case Located.AnywhereLeft: return PrimaryContent.Regions.Where(reg => reg.Column < Column);
				case Located.LeftAndAbove: return PrimaryContent.Regions.Where(reg => reg.Column < Column && reg.Row < Row);
				case Located.ExactlyAbove: return PrimaryContent.Regions.Where(reg => reg.Column == Column && reg.Row < Row);
				case Located.AnywhereAbove: return PrimaryContent.Regions.Where(reg => reg.Row < Row);
				default: throw new ArgumentOutOfRangeException(nameof(relativeLocation));
			}
		}
		IEnumerable<IPrimaryRegion> IPrimaryRegion.GetRegions(Located relativeLocation) => GetRegions(relativeLocation);


		#region PrimaryItem methods

		public PrimaryAreaItemImplementation AddItem(AddPrimaryItemParameters parameters) =>
			AddItem(parameters, null);

		public PrimaryAreaItemImplementation AddItem(AddPrimaryItemParameters parameters, [CanBeNull] Action<PrimaryAreaItemImplementation> initializeAction)
		{
			var result = new PrimaryAreaItemImplementation(this, parameters, initializeAction);
			return result;
		}

		PrimaryItem IPrimaryRegion.AddItem(AddPrimaryItemParameters parameters) => AddItem(parameters);

		PrimaryItem IPrimaryRegion.AddItem(AddPrimaryItemParameters parameters, [CanBeNull] Action<PrimaryItem> initializeAction)
		{
			// A null callback is passed on as null. Otherwise it is wrapped so it accepts the
			// concrete item type.
			return initializeAction == null
				? AddItem(parameters)
				: AddItem(parameters, item => initializeAction(item));
		}

		#endregion

		#region Closing / Closed

		public event EventHandler Closed;

		#endregion

		#region Closing regions

		/// <summary>
		/// A region may close only if it is not already discarded, still listed by its owner, not
		/// the active region, and has no items.
		/// </summary>
		public bool CanClose() =>
			!Discarded && PrimaryContent.Regions.Contains(this) && !IsActiveRegion && Items.Count == 0;

		public bool Close()
		{
			if (!CanClose())
				return false;

			// Discarded is set first, so every CanClose* check returns false while the Closed
			// handlers and the owner's OnRegionClosed run.
			Discarded = true;
			PrimaryContent.RemoveRegion(this);

			Closed?.Invoke(this, EventArgs.Empty);
			PrimaryContent.OnRegionClosed(this);
			return true;
		}

		#endregion

		#region Closing items

		public bool CanCloseAllItems()
		{
			if (Discarded)
				return false;

			return Items.All(item => item.CanClose());
		}

		public bool CloseAllItems()
		{
			if (!CanCloseAllItems())
				return false;

			var result = true;

			// The loop walks a snapshot, so it is unaffected if closing an item changes Items.
			// Close runs only when ClosingRequest returns true. The loop goes on after a refusal,
			// and the result is false if any item was not closed. For example, with three items
			// where the second refuses, the first and third still close and false is returned.
			foreach (var item in Items.ToArray())
			{
				result &= item.ClosingRequest() && item.Close();
			}

			return result;
		}

		public bool CanCloseAllFloatingItems()
		{
			if (Discarded)
				return false;

			return FloatingItems.All(item => item.CanClose());
		}

		public bool CloseAllFloatingItems()
		{
			if (!CanCloseAllFloatingItems())
				return false;

			var result = true;

			foreach (var item in FloatingItems.ToArray())
			{
				result &= item.ClosingRequest() && item.Close();
			}

			return result;
		}

		public bool CanCloseAllDockedItems()
		{
			if (Discarded)
				return false;

			return DockedItems.All(item => item.CanClose());
		}

		public bool CloseAllDockedItems()
		{
			if (!CanCloseAllDockedItems())
				return false;

			var result = true;

			foreach (var item in DockedItems.ToArray())
			{
				result &= item.ClosingRequest() && item.Close();
			}

			return result;
		}

		/// <summary>
		/// Returns false for null, for an item belonging to another region, or once the region is
		/// discarded. The kept item is never checked.
		/// </summary>
		public bool CanCloseAllDockedItemsBut(PrimaryAreaItemImplementation item)
		{
			if (item == null)
				return false;

			if (item.Region != this)
				return false;

			if (Discarded)
				return false;

			return DockedItems.Where(itm => itm != item).All(itm => itm.CanClose());
		}

		public bool CloseAllDockedItemsBut(PrimaryAreaItemImplementation item)
		{
			if (!CanCloseAllDockedItemsBut(item))
				return false;

			var result = true;

			foreach (var itm in DockedItems.Where(itm => itm != item).ToArray())
			{
				result &= itm.ClosingRequest() && itm.Close();
			}

			return result;
		}

		#endregion

		/// <summary>
		/// Straight-line distance in grid cells. From column 0, row 0 to column 3, row 4 it is
		/// sqrt(9 + 16) = 5.
		/// </summary>
		public double RelativeDistance(PrimaryAreaRegionImplementation region)
		{
			Contract.RequiresNotNull(region, nameof(region));

			var deltaColumn = Math.Abs(Column - region.Column);
			var deltaRow = Math.Abs(Row - region.Row);

			return Math.Sqrt(deltaColumn * deltaColumn + deltaRow * deltaRow);
		}


		#region INotifyPropertyChanged

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		#endregion


		#region IsActive & Events

		public event EventHandler Activated;
		public event EventHandler Deactivated;

		#endregion


		#region Internal methods

		internal object InternalTabControlSelectedItem
		{
			get
			{
				return _InternalTabControlSelectedItem;
			}
			set
			{
				// Reference comparison; assigning the same item again does nothing.
				if (_InternalTabControlSelectedItem == value)
					return;

				var oldValue = _InternalTabControlSelectedItem;
				_InternalTabControlSelectedItem = value;

				(oldValue as PrimaryAreaItemImplementation)?.UpdateIsVisible();
				(value as PrimaryAreaItemImplementation)?.UpdateIsVisible();
			}
		}

		/// <summary>
		/// Each coordinate raises its own notification, and only when its value changes.
		/// </summary>
		internal void SetLocation(int row, int column)
		{
			if (Row != row)
			{
				Row = row;
				PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(Row)));
			}

			if (Column != column)
			{
				Column = column;
				PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(Column)));
			}
		}

		internal void RemoveItem(PrimaryAreaItemImplementation item)
		{
			Contract.RequiresNotNull(item, nameof(item));

			// The flags are captured before the lists change so notifications fire only on
			// transitions. Removing the last floating item flips HasFloatingItems from true to
			// false and raises it; removing one of two raises nothing.
			var hadDockedItems = HasDockedItems;
			var hadFloatingItems = HasFloatingItems;

			_Items.Remove(item);
			_FloatingItems.Remove(item);
			_DockedItems.Remove(item);
			// The item also leaves the owner's item bookkeeping, not just this region's lists.
			PrimaryContent.RemoveItem(item);

			if (PropertyChanged != null)
			{
				if (hadDockedItems != HasDockedItems)
					PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(HasDockedItems)));

				if (hadFloatingItems != HasFloatingItems)
					PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(HasFloatingItems)));
			}
		}

		internal void AddItem(PrimaryAreaItemImplementation item)
		{
			Contract.RequiresNotNull(item, nameof(item));

			_Items.Add(item);
			PrimaryContent.AddItem(item);
		}

		internal void FloatingChanged(PrimaryAreaItemImplementation item)
		{
			Contract.RequiresNotNull(item, nameof(item));

			var hadDockedItems = HasDockedItems;
			var hadFloatingItems = HasFloatingItems;

			// The item is moved between the docked and floating lists inside the owner's
			// ExecuteIgnoringMakeActiveEvents. It is removed from its old list before being added
			// to the new one. IsFloating is read at this moment to choose the direction.
			PrimaryContent.ExecuteIgnoringMakeActiveEvents(() =>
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

			PrimaryContent.FloatingChanged(item);

			// Telemetry is sent whenever either temporary coordinate is nonzero when the floating
			// state changes.
			if (TempColumn != 0 || TempRow != 0)
			{
				TelemetryHelper.SendPrimaryItemDockedSideBySide(item.Content.GetType().Name);
			}

			if (PropertyChanged != null)
			{
				if (hadDockedItems != HasDockedItems)
					PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(HasDockedItems)));

				if (hadFloatingItems != HasFloatingItems)
					PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(HasFloatingItems)));
			}
		}

		internal void OnActiveRegionChanged()
		{
			(IsActiveRegion ? Activated : Deactivated)?.Invoke(this, EventArgs.Empty);
			PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(IsActiveRegion)));

		}

		#endregion

		private void CheckDiscarded()
		{
			if (Discarded)
				throw new InvalidOperationException(NlsNeutral("This primary region has been discarded (removed)."));
		}

		#region Overrides

		/// <summary>
		/// Gives the type name, column and row, plus an "A" marker for the active region.
		/// </summary>
		public override string ToString() => string.Format(NlsNeutral("{0}: {1}, {2} {3}"),
			GetType().Name, Column, Row,
			IsActiveRegion ? NlsNeutral("A") : string.Empty);

		#endregion

		#region Temporary location

		/// <summary>
		/// Fractional coordinates. In this class they are only read in FloatingChanged, where a
		/// nonzero value triggers telemetry.
		/// </summary>
		internal float TempColumn;
		internal float TempRow;

		#endregion
	}
}
