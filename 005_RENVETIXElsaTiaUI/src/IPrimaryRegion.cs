/*
 * A region at a column and row of a grid that holds primary content and items, split into docked
 * and floating lists, and is closed through paired Can and do methods. Neighbouring regions are
 * found by a Located direction.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace RENVETIX.ElsaTia.UI {
	public interface IPrimaryRegion : INotifyPropertyChanged {
		IPrimaryContent PrimaryContent { get; }
		ReadOnlyObservableCollection<PrimaryItem> Items { get; }
		ReadOnlyObservableCollection<PrimaryItem> DockedItems { get; }
		ReadOnlyObservableCollection<PrimaryItem> FloatingItems { get; }
		bool HasDockedItems { get; }
		bool HasFloatingItems { get; }
		bool IsActiveRegion { get; }

		int Column { get; }
		int Row { get; }

		bool Discarded { get; }

		bool HasRegion(Located relativeLocation);
		IEnumerable<IPrimaryRegion> GetRegions(Located relativeLocation);

		PrimaryItem AddItem(AddPrimaryItemParameters parameters);
		PrimaryItem AddItem(AddPrimaryItemParameters parameters, Action<PrimaryItem> initializeAction);
		/// <summary>
		/// Every close method here has a Can check beside it, for the region itself, all items,
		/// floating items and docked items.
		/// </summary>
		bool CanClose();
		bool Close();
		bool CanCloseAllItems();
		bool CloseAllItems();
		bool CanCloseAllFloatingItems();
		bool CloseAllFloatingItems();
		bool CanCloseAllDockedItems();
		bool CloseAllDockedItems();

		event EventHandler Closed;
		event EventHandler Activated;
		event EventHandler Deactivated;
	}
}
