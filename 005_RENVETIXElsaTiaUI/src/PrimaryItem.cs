/*
 * An abstract base for items that dock in primary regions, float and become active. Subclasses
 * supply the region, the activity state and the docking, activation and ribbon-tab operations. The
 * base provides protected raisers for the lifecycle events: the docking raisers also call the
 * matching FloatableItem notification after the handlers, and the moving raisers do not. An
 * inheriting attached PrimaryItem property lets elements look up their owning item. Setting
 * IconPath loads SmallIcon. Each item creates its own left and right side content when it is
 * constructed.
 */
using System;
using System.Windows;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Resources;

namespace RENVETIX.ElsaTia.UI
{
  public abstract class PrimaryItem : FloatableItem
  {
    /// <summary>
    /// The property is registered under the name "IconPath", which the IconPath accessor uses. Its
    /// empty default means no icon loads until a non-empty path is set, and every change triggers
    /// LoadIcon.
    /// </summary>
    public static readonly DependencyProperty IconNameProperty =
      DependencyProperty.Register("IconPath", typeof(string), typeof(PrimaryItem),
                                  new PropertyMetadata(string.Empty, IconName_Changed));

    public static readonly DependencyProperty SmallIconProperty =
      DependencyProperty.Register("SmallIcon", typeof (ImageSource), typeof (PrimaryItem),
                                  new PropertyMetadata(null));

    /// <summary>
    /// An attached property with the Inherits option; it is read and written through GetPrimaryItem
    /// and SetPrimaryItem.
    /// </summary>
    public static readonly DependencyProperty PrimaryItemProperty =
      DependencyProperty.RegisterAttached("PrimaryItem".NlsPropertyPath(), typeof(PrimaryItem), typeof(PrimaryItem),
                                          new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

    /// <summary>
    /// Whether the floating window of this item stays above the main window; windows opened from
    /// the item (a comment editor, for example) follow it.
    /// </summary>
    public bool FloatAlwaysOnTop { get; set; }

    public abstract IPrimaryRegion Region { get; }

    public abstract bool IsActive { get; }

    public abstract bool IsDockedActive { get; }

    public abstract bool Discarded { get; }

		/// <summary>
		/// Both panels are created in the constructor and point back to this item. They are
		/// get-only, so they are never replaced.
		/// </summary>
		public PrimaryItemSideContent LeftSideContent { get; }
		public PrimaryItemSideContent RightSideContent { get; }

		public string IconPath {
      get { return (string) GetValue(IconNameProperty); }
      set { SetValue(IconNameProperty, value); }
    }

    private static void IconName_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e) {
      ((PrimaryItem) d).IconName_Changed();
    }

    private void IconName_Changed() {
      LoadIcon();
    }

    public ImageSource SmallIcon {
      get { return (ImageSource) GetValue(SmallIconProperty); }
      set { SetValue(SmallIconProperty, value); }
    }

    public event EventHandler<PrimaryItemDockPositionEventArgs> Docking;

    /// <summary>
    /// Order: the region check throws before any handler runs, then Docking is raised, then the
    /// base OnDocking notification follows.
    /// </summary>
    protected virtual void OnDocking(IPrimaryRegion region) {
      Contract.RequiresNotNull(region, "region");
      EventHandler<PrimaryItemDockPositionEventArgs> docking = Docking;

      if (docking != null) {
        docking(this, new PrimaryItemDockPositionEventArgs(this, region));
      }

      base.OnDocking();
    }

    public event EventHandler<PrimaryItemDockPositionEventArgs> Docked;

    /// <summary>
    /// Same order as OnDocking: validate the region, raise Docked, then call the base OnDocked.
    /// </summary>
    protected virtual void OnDocked(IPrimaryRegion region) {
      Contract.RequiresNotNull(region, "region");
      EventHandler<PrimaryItemDockPositionEventArgs> docked = Docked;

      if (docked != null) {
        docked(this, new PrimaryItemDockPositionEventArgs(this, region));
      }

      base.OnDocked();
    }

    public event EventHandler<PrimaryItemDockPositionEventArgs> Moving;

    /// <summary>
    /// Unlike the docking raisers, the moving raisers only raise their event and make no base call.
    /// </summary>
    protected virtual void OnMoving(IPrimaryRegion region) {
      Contract.RequiresNotNull(region, "region");
      EventHandler<PrimaryItemDockPositionEventArgs> moving = Moving;

      if (moving != null) {
        moving(this, new PrimaryItemDockPositionEventArgs(this, region));
      }
    }

    public event EventHandler<PrimaryItemDockPositionEventArgs> Moved;

    protected virtual void OnMoved(IPrimaryRegion region) {
      Contract.RequiresNotNull(region, "region");
      EventHandler<PrimaryItemDockPositionEventArgs> moved = Moved;

      if (moved != null) {
        moved(this, new PrimaryItemDockPositionEventArgs(this, region));
      }
    }

    public event EventHandler Activating;

    protected virtual void OnActivating() {
      EventHandler activating = Activating;

      if (activating != null) {
        activating(this, EventArgs.Empty);
      }
    }

    public event EventHandler Activated;

    protected virtual void OnActivated() {
      EventHandler activated = Activated;

      if (activated != null) {
        activated(this, EventArgs.Empty);
      }
    }

    public event EventHandler Deactivating;

    protected virtual void OnDeactivating() {
      EventHandler deactivating = Deactivating;

      if (deactivating != null) {
        deactivating(this, EventArgs.Empty);
      }
    }

    public event EventHandler Deactivated;

    protected virtual void OnDeactivated() {
      EventHandler deactivated = Deactivated;

      if (deactivated != null) {
        deactivated(this, EventArgs.Empty);
      }
    }

    public event EventHandler VisuallyActivated;

    /// <summary>
    /// Not virtual, so subclasses raise this event but cannot override how it is raised.
    /// </summary>
    protected void OnVisuallyActivated() {
      EventHandler visuallyActivated = VisuallyActivated;

      if (visuallyActivated != null) {
        visuallyActivated(this, EventArgs.Empty);
      }
    }

    public abstract bool CanDock(IPrimaryRegion region);

    public abstract bool Dock(IPrimaryRegion region);

    public abstract bool CanMakeActive();

    public abstract bool MakeActive();

    public abstract bool SelectRibbonTabItem(string name);

    public abstract string SelectedRibbonTabItemName { get; }

    /// <summary>
    /// Returns null when the element has no value, either set directly or inherited.
    /// </summary>
    public static PrimaryItem GetPrimaryItem(DependencyObject element) {
      return (PrimaryItem) element.GetValue(PrimaryItemProperty);
    }

    public static void SetPrimaryItem(DependencyObject element, PrimaryItem value) {
      element.SetValue(PrimaryItemProperty, value);
    }

    protected PrimaryItem()
    {
			LeftSideContent = new PrimaryItemSideContent(this);
			RightSideContent = new PrimaryItemSideContent(this);
		}

		/// <summary>
		/// A null or empty path leaves any previous SmallIcon in place. Otherwise the Size.Large
		/// image for the path is stored in SmallIcon.
		/// </summary>
		public void LoadIcon()
    {
      if (!string.IsNullOrEmpty(IconPath))
      {
        SmallIcon = IconLoader.GetImageSource(Resources.Size.Large, IconPath, null);
      }
    }

		/// <summary>
		/// Only forwards to the base implementation.
		/// </summary>
		protected override void OnClosed(CloseReason closeReason) {
			base.OnClosed(closeReason);
		}
	}
}
