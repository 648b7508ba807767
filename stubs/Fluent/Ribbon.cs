// Stand-in for Fluent.Ribbon (Fluent ribbon library): the ribbon itself, here a plain WPF control
// that holds the tabs, contextual tab groups, quick-access items, toolbar items and the
// application menu (backstage), keeps them as its logical children and tracks the selected tab.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Fluent
{
	/// <summary>
	/// The ribbon: tabs (its content in XAML), contextual groups, quick-access and toolbar items,
	/// and a menu. Selecting a tab marks it as selected and unmarks the one selected before; while
	/// no tab is selected, the next tab that comes in is selected. A tab that leaves the ribbon
	/// leaves unselected.
	/// </summary>
	[ContentProperty(nameof(Tabs))]
	public class Ribbon : Control
	{
		/// <summary>Identifies <see cref="SelectedTabItem"/>.</summary>
		public static readonly DependencyProperty SelectedTabItemProperty =
			DependencyProperty.Register(nameof(SelectedTabItem), typeof(RibbonTabItem), typeof(Ribbon),
				new FrameworkPropertyMetadata(null, OnSelectedTabItemChanged));

		/// <summary>Identifies <see cref="IsMinimized"/>.</summary>
		public static readonly DependencyProperty IsMinimizedProperty =
			DependencyProperty.Register(nameof(IsMinimized), typeof(bool), typeof(Ribbon), new FrameworkPropertyMetadata(false));

		/// <summary>Identifies <see cref="Menu"/>.</summary>
		public static readonly DependencyProperty MenuProperty =
			DependencyProperty.Register(nameof(Menu), typeof(UIElement), typeof(Ribbon),
				new FrameworkPropertyMetadata(null, OnMenuChanged));

		private readonly List<object> logicalChildren = new List<object>();

		/// <summary>
		/// Creates an empty ribbon.
		/// </summary>
		public Ribbon()
		{
			Tabs = new LogicalChildCollection<RibbonTabItem>(AttachTab, DetachTab);
			ContextualGroups = new LogicalChildCollection<RibbonContextualTabGroup>(Attach, Detach);
			QuickAccessItems = new LogicalChildCollection<QuickAccessMenuItem>(Attach, Detach);
			ToolBarItems = new LogicalChildCollection<UIElement>(Attach, Detach);
		}

		/// <summary>The tabs, in display order.</summary>
		public ObservableCollection<RibbonTabItem> Tabs { get; }

		/// <summary>The contextual tab groups that tabs can belong to.</summary>
		public ObservableCollection<RibbonContextualTabGroup> ContextualGroups { get; }

		/// <summary>The items of the quick-access toolbar.</summary>
		public ObservableCollection<QuickAccessMenuItem> QuickAccessItems { get; }

		/// <summary>The items shown beside the tab headers.</summary>
		public ObservableCollection<UIElement> ToolBarItems { get; }

		/// <summary>
		/// The selected tab; null when no tab is selected.
		/// </summary>
		public RibbonTabItem SelectedTabItem
		{
			get { return (RibbonTabItem)GetValue(SelectedTabItemProperty); }
			set { SetValue(SelectedTabItemProperty, value); }
		}

		/// <summary>
		/// Whether the ribbon shows only its tab headers.
		/// </summary>
		public bool IsMinimized
		{
			get { return (bool)GetValue(IsMinimizedProperty); }
			set { SetValue(IsMinimizedProperty, value); }
		}

		/// <summary>
		/// The application menu, e.g. a <see cref="Backstage"/>.
		/// </summary>
		public UIElement Menu
		{
			get { return (UIElement)GetValue(MenuProperty); }
			set { SetValue(MenuProperty, value); }
		}

		/// <inheritdoc />
		protected override IEnumerator LogicalChildren
		{
			get { return new List<object>(logicalChildren).GetEnumerator(); }
		}

		private static void OnSelectedTabItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if (e.OldValue is RibbonTabItem oldTab)
			{
				oldTab.IsSelected = false;
			}
			if (e.NewValue is RibbonTabItem newTab)
			{
				newTab.IsSelected = true;
			}
		}

		private static void OnMenuChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var ribbon = (Ribbon)d;
			ribbon.Detach(e.OldValue);
			ribbon.Attach(e.NewValue);
		}

		/// <summary>
		/// Called by a tab of this ribbon when its IsSelected changes.
		/// </summary>
		internal void OnTabIsSelectedChanged(RibbonTabItem tab, bool isSelected)
		{
			if (isSelected)
			{
				SelectedTabItem = tab;
			}
			else if (SelectedTabItem == tab)
			{
				SelectedTabItem = null;
			}
		}

		private void AttachTab(object tab)
		{
			Attach(tab);
			// A tab that comes in selected becomes the selection; with no selection, the first tab
			// that comes in is selected.
			var ribbonTab = (RibbonTabItem)tab;
			if (ribbonTab.IsSelected || SelectedTabItem == null)
			{
				SelectedTabItem = ribbonTab;
			}
		}

		private void DetachTab(object tab)
		{
			Detach(tab);
			if (SelectedTabItem == tab)
			{
				SelectedTabItem = null;
			}
		}

		private void Attach(object item)
		{
			if (item == null || logicalChildren.Contains(item))
			{
				return;
			}
			logicalChildren.Add(item);
			AddLogicalChild(item);
		}

		private void Detach(object item)
		{
			if (item == null || !logicalChildren.Remove(item))
			{
				return;
			}
			RemoveLogicalChild(item);
		}
	}
}
