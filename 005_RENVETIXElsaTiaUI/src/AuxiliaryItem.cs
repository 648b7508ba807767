namespace RENVETIX.ElsaTia.UI {
	using System;
	using System.Windows;
	using Common;

	/// <summary>
	/// Represents an auxiliary item that can be displayed in the auxiliary content
	/// area as an <see cref="AuxiliaryPane"/>
	/// </summary>
	public abstract class AuxiliaryItem : FloatableItem {
		/// <summary>
		/// Registered as inheriting, so every element below the one it is set on reads the same
		/// item through GetAuxiliaryItem.
		/// </summary>
		static AuxiliaryItem()
		{
			AuxiliaryItemProperty = DependencyProperty.RegisterAttached(
				"AuxiliaryItem".NlsPropertyPath(), typeof(AuxiliaryItem), typeof(AuxiliaryItem),
				new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
		}

		public static readonly DependencyProperty AuxiliaryItemProperty;

		/// <summary>
		/// Gets the owner that contains this item.
		/// </summary>
		public abstract IAuxiliaryContent Owner { get; }

		/// <summary>
		/// Gets the current area of this item.
		/// </summary>
		public abstract ContentArea Area { get; }

		/// <summary>
		/// Gets the current location of this item.
		/// </summary>
		public abstract ContentLocation Location { get; }

		/// <summary>
		/// Determines if this item can be docked to the left.
		/// </summary>
		public abstract bool CanDockLeft();

		/// <summary>
		/// Docks this item to the left.
		/// </summary>
		public abstract void DockLeft();

		/// <summary>
		/// Determines if this item can be docked to the right.
		/// </summary>
		public abstract bool CanDockRight();

		/// <summary>
		/// Docks this item to the right.
		/// </summary>
		public abstract void DockRight();

		/// <summary>
		/// Determines if this item can be docked to the target area without changing the <see cref="Location"/> property.
		/// </summary>
		public abstract bool CanDock(ContentArea area);

		/// <summary>
		/// Docks this item to the target area without changing the <see cref="Location"/> property.
		/// </summary>
		public abstract void Dock(ContentArea area);

		/// <summary>
		/// Determines if this item can be docked to the target area/location.
		/// </summary>
		public abstract bool CanDock(ContentArea area, ContentLocation location);

		/// <summary>
		/// Docks this item to the target area/location.
		/// </summary>
		public abstract void Dock(ContentArea area, ContentLocation location);

		/// <summary>
		/// Determines if this item's area can be moved to the other target.
		/// </summary>
		public abstract bool CanMoveArea();

		/// <summary>
		/// Moves this item's area to the other target.
		/// </summary>
		public abstract void MoveArea();

		/// <summary>
		/// Determines if this item's location can be moved to the other target.
		/// </summary>
		public abstract bool CanMoveLocation();

		/// <summary>
		/// Moves this item's location to the other target.
		/// </summary>
		public abstract void MoveLocation();

		/// <summary>
		/// Ensures that this item is visible by docking or floating as a tool window.
		/// </summary>
		public abstract void EnsureVisible();

		/// <summary>
		/// Gets the <see cref="AuxiliaryItem"/> for the specified element.
		/// </summary>
		/// <param name="element">The element for which to retrieve the item.</param>
		public static AuxiliaryItem GetAuxiliaryItem(DependencyObject element)
			=> (AuxiliaryItem)element.GetValue(AuxiliaryItemProperty);

		/// <summary>
		/// Sets the <see cref="AuxiliaryItem"/> for the specified element.
		/// </summary>
		/// <param name="element">The element for which to apply the item.</param>
		/// <param name="value">The <see cref="AuxiliaryItem"/> value to set.</param>
		public static void SetAuxiliaryItem(DependencyObject element, AuxiliaryItem value)
			=> element.SetValue(AuxiliaryItemProperty, value);

		/// <summary>
		/// Occurs before this item is docked.
		/// </summary>
		public event EventHandler<AuxiliaryItemDockPositionEventArgs> Docking;

		/// <summary>
		/// Handles the <see cref="Docking"/> notification that occurs prior to this item
		/// being docked.
		/// </summary>
		/// <param name="area">
		/// The area that will be associated with this item once it is docked.
		/// </param>
		/// <param name="location">
		/// The location that will be associated with this item once it is docked.
		/// </param>
		protected virtual void OnDocking(ContentArea area, ContentLocation location)
		{
			// Subscribers are notified before the base-class docking notification.
			this.Docking?.Invoke(this, new AuxiliaryItemDockPositionEventArgs(area, location));
			base.OnDocking();
		}

		/// <summary>
		/// Occurs after this item is docked.
		/// </summary>
		public event EventHandler<AuxiliaryItemDockPositionEventArgs> Docked;

		/// <summary>
		/// Handles the <see cref="Docked"/> notification that occurs after this item
		/// has been docked.
		/// </summary>
		/// <param name="area">
		/// The area that is associated with this item once it is docked.
		/// </param>
		/// <param name="location">
		/// The location that is associated with this item once it is docked.
		/// </param>
		protected virtual void OnDocked(ContentArea area, ContentLocation location)
		{
			// Subscribers are notified before the base-class docked notification.
			this.Docked?.Invoke(this, new AuxiliaryItemDockPositionEventArgs(area, location));
			base.OnDocked();
		}

		/// <summary>
		/// Occurs before this items area or location is moved.
		/// </summary>
		public event EventHandler<AuxiliaryItemDockPositionEventArgs> Moving;

		/// <summary>
		/// Handles the <see cref="Moving"/> notification that occurs prior to this item
		/// being moved to the new area or location.
		/// Not called when the item is initially docked.
		/// </summary>
		/// <param name="area">
		/// The area that will be associated with this item.
		/// </param>
		/// <param name="location">
		/// The location that will be associated with this item.
		/// </param>
		protected virtual void OnMoving(ContentArea area, ContentLocation location)
		{
			// Unlike the docking handlers, moves raise only this event and do not notify the base
			// class.
			this.Moving?.Invoke(this, new AuxiliaryItemDockPositionEventArgs(area, location));
		}

		/// <summary>
		/// Occurs after this items area or location has been moved.
		/// </summary>
		public event EventHandler<AuxiliaryItemDockPositionEventArgs> Moved;

		/// <summary>
		/// Handles the <see cref="Moved"/> notification that occurs after this item
		/// has been moved to a new area or location.
		/// Not called when the item is initially docked.
		/// </summary>
		/// <param name="area">
		/// The area that will be associated with this item.
		/// </param>
		/// <param name="location">
		/// The location that will be associated with this item.
		/// </param>
		protected virtual void OnMoved(ContentArea area, ContentLocation location)
		{
			this.Moved?.Invoke(this, new AuxiliaryItemDockPositionEventArgs(area, location));
		}
	}

	/// <summary>
	/// Contains data associated with <see cref="AuxiliaryItem.Docking"/> and <see cref="AuxiliaryItem.Docked"/> events.
	/// </summary>
	public class AuxiliaryItemDockPositionEventArgs : EventArgs {
		/// <summary>
		/// Gets the area associated with the <see cref="AuxiliaryItem"/> that is being docked or has been docked.
		/// </summary>
		public ContentArea Area { get; }

		/// <summary>
		/// Gets the location associated with the <see cref="AuxiliaryItem"/> that is being docked or has been docked.
		/// </summary>
		public ContentLocation Location { get; }

		/// <summary>
		///  Initializes a new instance of the <see cref="AuxiliaryItemDockPositionEventArgs" /> class.
		/// </summary>
		/// <param name="area">
		/// The area to which the associated <see cref="AuxiliaryItem"/> is being docked or has been docked.
		/// </param>
		/// <param name="location">
		/// The location to which the associated <see cref="AuxiliaryItem"/> is being docked or has been docked.
		/// </param>
		public AuxiliaryItemDockPositionEventArgs(ContentArea area, ContentLocation location)
		{
			this.Area = area;
			this.Location = location;
		}
	}
}
