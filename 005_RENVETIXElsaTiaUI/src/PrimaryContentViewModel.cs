/*
 * A WPF view model that hosts primary content and offers its ribbon, status bar and UI service to
 * the surrounding host. Every dependency property change is re-raised as PropertyChanged. The host
 * calls IPrimaryClient.Initialize to hand over the PrimaryItem, and the view model adopts that
 * item's session. The ribbon is built lazily on the first read of IPrimaryRibbonClient.Ribbon:
 * PrimaryContentUtilities.CreateRibbon receives this object and can store the ribbon through the
 * utility-client Ribbon setter, and OnRibbonCreated then adds the zoom client's input bindings to
 * it. UiService looks to the primary item first, then to the session's main window.
 */
using Fluent;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.ComponentModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Ribbons;
using Ribbon = Fluent.Ribbon;
using RENVETIX.ElsaTia.UI.StatusBars;

namespace RENVETIX.ElsaTia.UI
{
	public class PrimaryContentViewModel : DependencyObject, INotifyPropertyChanged, IPrimaryClient, IPrimaryRibbonClient, IPrimaryStatusBarClient, IRibbonOwner, IUiServiceHost, IProjectUiSessionAwareItem, PrimaryContentUtilities.IPrimaryContentUtilityClient {
		/// <summary>
		/// Both collections start empty rather than null; every other collection-valued property
		/// here keeps its null metadata default until something assigns it.
		/// </summary>
		public PrimaryContentViewModel() {
			RibbonTabs = new RibbonTabsCollection();
			RibbonTemplates = new RibbonTemplateCollection();
		}

		/// <summary>
		/// Chains to the parameterless constructor so the collections exist. Initialize can still
		/// replace this session later with the primary item's session.
		/// </summary>
		public PrimaryContentViewModel(ProjectUiSession session) : this()
		{
			Session = session;
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Every dependency property on this object goes through here, including the registered
		/// ribbon and status bar properties and the shared PrimaryItem property. Each change is
		/// raised again as PropertyChanged under the property's registered name.
		/// </summary>
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
			base.OnPropertyChanged(e);
			OnPropertyChanged(e.Property.Name);
		}

		protected void OnPropertyChanged(string propertyName) {
			if (PropertyChanged != null )
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// AddOwner reuses the attached PrimaryItem property declared on PrimaryItem, so this
		/// object stores its item in that same property slot. The added metadata keeps the Inherits
		/// option and routes changes to the virtual PrimaryItemChanged.
		/// </summary>
		private static readonly DependencyProperty PrimaryItemProperty =
			PrimaryItem.PrimaryItemProperty.AddOwner(typeof(PrimaryContentViewModel),
				new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, PrimaryItemChanged));

		private static void PrimaryItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((PrimaryContentViewModel) d).PrimaryItemChanged((PrimaryItem) e.OldValue, (PrimaryItem) e.NewValue);
		}

		/// <summary>
		/// Hook for subclasses, empty in the base. Either value may be null.
		/// </summary>
		protected virtual void PrimaryItemChanged(PrimaryItem oldValue, PrimaryItem newValue) {
		}

		public PrimaryItem PrimaryItem {
			get { return (PrimaryItem) GetValue(PrimaryItemProperty); }
			// The setter is private, so Initialize is the only place that assigns the item.
			private set { SetValue(PrimaryItemProperty, value); }
		}

		/// <summary>
		/// The item is stored first, and then the item's session replaces Session when the two
		/// differ. Session is a plain CLR property, so its PropertyChanged is raised by hand. A
		/// null item leaves Session unchanged. The subclass hook runs last and sees both values
		/// already updated.
		/// </summary>
		void IPrimaryClient.Initialize(PrimaryItem primaryItem) {
			PrimaryItem = primaryItem;

			if (primaryItem != null)
			{
				if (Session != primaryItem.Session)
				{
					Session = primaryItem.Session;
					OnPropertyChanged("Session");
				}
			}

			OnPrimaryClientInitialize(primaryItem);

		}

		protected virtual void OnPrimaryClientInitialize(PrimaryItem primaryItem) {
		}

		public IUiService UiService
		{
			// Resolution order: the primary item's service, then the session's main window,
			// otherwise an exception. For example, an object built with a session but not yet
			// initialized gets the main window's service.
			get
			{
				if (PrimaryItem != null) {
					return PrimaryItem.UiService;
				}
				else if (Session != null)
				{
					return Session.MainWindow.UiService;
				}
				
				throw new InvalidOperationException("The control must be added as primary item before this method can be used.".NlsNeutral());
			}
		}

		/// <summary>
		/// Assigned only by the session constructor or by Initialize.
		/// </summary>
		public ProjectUiSession Session { get; private set; }

		public static readonly DependencyProperty RibbonTemplatesProperty =
			DependencyProperty.Register("RibbonTemplates", typeof (RibbonTemplateCollection), typeof (PrimaryContentViewModel), new PropertyMetadata(null));

		public RibbonTemplateCollection RibbonTemplates {
			get { return (RibbonTemplateCollection) GetValue(RibbonTemplatesProperty); }
			set { SetValue(RibbonTemplatesProperty, value); }
		}

		public static readonly DependencyProperty StandardRibbonTemplatesProperty =
			DependencyProperty.Register("StandardRibbonTemplates", typeof(RibbonTemplateCollection), typeof(PrimaryContentViewModel), new PropertyMetadata(null));

		public RibbonTemplateCollection StandardRibbonTemplates
		{
			get { return (RibbonTemplateCollection)GetValue(StandardRibbonTemplatesProperty); }
			set { SetValue(StandardRibbonTemplatesProperty, value); }
		}

		public static readonly DependencyProperty AdditionalRibbonTemplatesProperty =
			DependencyProperty.Register("AdditionalRibbonTemplates", typeof(IEnumerable<RibbonTemplateCollection>), typeof(PrimaryContentViewModel), new PropertyMetadata(null));

		public IEnumerable<RibbonTemplateCollection> AdditionalRibbonTemplates
		{
			get { return (IEnumerable<RibbonTemplateCollection>)GetValue(AdditionalRibbonTemplatesProperty); }
			set { SetValue(AdditionalRibbonTemplatesProperty, value); }
		}

		public static readonly DependencyProperty RibbonTabsProperty =
			DependencyProperty.Register("RibbonTabs", typeof (RibbonTabsCollection), typeof (PrimaryContentViewModel), new PropertyMetadata(null));

		public RibbonTabsCollection RibbonTabs {
			get { return (RibbonTabsCollection) GetValue(RibbonTabsProperty); }
			set { SetValue(RibbonTabsProperty, value); }
		}

		public static readonly DependencyProperty RibbonContextualTabGroupProperty =
			DependencyProperty.Register("RibbonContextualTabGroup", typeof(RibbonContextualTabGroup), typeof(PrimaryContentViewModel), new PropertyMetadata(null));

		public RibbonContextualTabGroup RibbonContextualTabGroup
		{
			get { return (RibbonContextualTabGroup) GetValue(RibbonContextualTabGroupProperty); }
			set { SetValue(RibbonContextualTabGroupProperty, value); }
		}

		/// <summary>
		/// The coercion callback from PrimaryContentUtilities runs on each set, so a read returns
		/// the coerced list rather than the assigned one.
		/// </summary>
		public static readonly DependencyProperty AdditionalRibbonContextualTabGroupsProperty =
			DependencyProperty.Register("AdditionalRibbonContextualTabGroups", typeof(IReadOnlyList<RibbonContextualTabGroup>), typeof(PrimaryContentViewModel), new PropertyMetadata((object)null, null, PrimaryContentUtilities.CoerceAdditionalRibbonContextualTabGroupsProperty));

		public IReadOnlyList<RibbonContextualTabGroup> AdditionalRibbonContextualTabGroups
		{
			get { return (IReadOnlyList<RibbonContextualTabGroup>)GetValue(AdditionalRibbonContextualTabGroupsProperty); }
			set { SetValue(AdditionalRibbonContextualTabGroupsProperty, value); }
		}

		/// <summary>
		/// Backing field shared by two interface views. The utility-client view can write to it,
		/// and the ribbon-client view reads it and triggers creation when it is empty.
		/// </summary>
		private Ribbon Ribbon;

		Ribbon PrimaryContentUtilities.IPrimaryContentUtilityClient.Ribbon {
			get { return Ribbon; }
			set { Ribbon = value; }
		}

		Ribbon IPrimaryRibbonClient.Ribbon
		{
			get
			{
				// Creation runs only while the field is null, so CreateRibbon and OnRibbonCreated
				// run once per ribbon. Later reads return the stored instance.
				if (Ribbon == null)
				{
					PrimaryContentUtilities.CreateRibbon(this);
					OnRibbonCreated(Ribbon);
				}
				return Ribbon;
			}
		}

		/// <summary>
		/// The base version adds the zoom client's non-null input bindings to the ribbon. With the
		/// default GetZoomClient, which returns null, it adds nothing.
		/// </summary>
		protected virtual void OnRibbonCreated(Ribbon ribbon)
		{
			var items = GetZoomClient()?.InputBindings;
			if (items == null)
			{
				return;
			}
			ribbon.InputBindings.AddRange(items.ExceptNulls().ToArray());
		}

		RibbonMergeInfo IPrimaryRibbonClient.GetRibbonMergeInfo()
		{
			return PrimaryContentUtilities.GetRibbonMergeInfo(this);
		}

		RibbonMergeInfo IPrimaryRibbonClient.GetFloatingRibbonMergeInfo()
		{
			return PrimaryContentUtilities.GetFloatingRibbonMergeInfo(this);
		}

		/// <summary>
		/// The host stores and reads the remembered tab name through this member; nothing else in
		/// this class uses it.
		/// </summary>
		string IPrimaryRibbonClient.InternalRememberedSelectedTab
		{
			get { return RememberedSelectedTab; }
			set { RememberedSelectedTab = value; }
		}

		private string RememberedSelectedTab;

		IEnumerable<IRibbonTemplates> IRibbonOwner.Templates
		{
			get { return PrimaryContentUtilities.GetTemplates(this); }
		}

		/// <summary>
		/// The ribbon's data context is this view model itself, so ribbon templates bind against
		/// the properties above.
		/// </summary>
		object IRibbonOwner.RibbonDataContext {
			get { return this; }
		}

		Fluent.StatusBar IPrimaryStatusBarClient.StatusBar {
			// Each read sets this view model again as the data context of the status bar items
			// before the bar is returned.
			get {
				StatusBars.StatusBar.SetStatusBarItemsDataContext(StatusBar, this);
				return StatusBar;
			}
		}

		IPrimaryZoomClient IPrimaryStatusBarClient.ZoomClient
		{
			get { return GetZoomClient(); }
		}

		/// <summary>
		/// The default of no zoom client also makes IPrimaryStatusBarClient.ZoomClient null.
		/// </summary>
		protected virtual IPrimaryZoomClient GetZoomClient()
		{
			return null;
		}

		public static readonly DependencyProperty StatusBarProperty =
			DependencyProperty.Register("StatusBar", typeof (Fluent.StatusBar), typeof (PrimaryContentViewModel), new PropertyMetadata(null));

		public Fluent.StatusBar StatusBar {
			get { return (Fluent.StatusBar) GetValue(StatusBarProperty); }
			set { SetValue(StatusBarProperty, value); }
		}
	}
}
