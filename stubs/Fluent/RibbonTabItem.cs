// Stand-in for Fluent.RibbonTabItem (Fluent ribbon library): a tab of the ribbon, here a plain WPF
// tab item whose content in XAML is its list of groups, with the contextual group it belongs to
// and its key tip. Selecting it selects it in its ribbon.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Fluent
{
	/// <summary>
	/// A ribbon tab holding <see cref="RibbonGroupBox"/> groups.
	/// </summary>
	[ContentProperty(nameof(Groups))]
	public class RibbonTabItem : TabItem
	{
		/// <summary>Identifies <see cref="Group"/>.</summary>
		public static readonly DependencyProperty GroupProperty =
			DependencyProperty.Register(nameof(Group), typeof(RibbonContextualTabGroup), typeof(RibbonTabItem), new FrameworkPropertyMetadata(null));

		/// <summary>Identifies <see cref="KeyTip"/>.</summary>
		public static readonly DependencyProperty KeyTipProperty = RibbonControlProperties.KeyTipProperty.AddOwner(typeof(RibbonTabItem));

		private readonly List<object> groupChildren = new List<object>();

		/// <summary>
		/// Creates a tab without groups.
		/// </summary>
		public RibbonTabItem()
		{
			Groups = new LogicalChildCollection<RibbonGroupBox>(AttachGroup, DetachGroup);
		}

		/// <summary>The groups of the tab, in display order.</summary>
		public ObservableCollection<RibbonGroupBox> Groups { get; }

		/// <summary>
		/// The contextual tab group the tab belongs to; null for an ordinary tab.
		/// </summary>
		public RibbonContextualTabGroup Group
		{
			get { return (RibbonContextualTabGroup)GetValue(GroupProperty); }
			set { SetValue(GroupProperty, value); }
		}

		/// <summary>The keys that reach the tab from the keyboard.</summary>
		public string KeyTip
		{
			get { return (string)GetValue(KeyTipProperty); }
			set { SetValue(KeyTipProperty, value); }
		}

		/// <inheritdoc />
		protected override IEnumerator LogicalChildren
		{
			get
			{
				var children = new List<object>();
				IEnumerator baseChildren = base.LogicalChildren;
				while (baseChildren != null && baseChildren.MoveNext())
				{
					children.Add(baseChildren.Current);
				}
				children.AddRange(groupChildren);
				return children.GetEnumerator();
			}
		}

		/// <inheritdoc />
		protected override void OnSelected(RoutedEventArgs e)
		{
			base.OnSelected(e);
			(Parent as Ribbon)?.OnTabIsSelectedChanged(this, true);
		}

		/// <inheritdoc />
		protected override void OnUnselected(RoutedEventArgs e)
		{
			base.OnUnselected(e);
			(Parent as Ribbon)?.OnTabIsSelectedChanged(this, false);
		}

		private void AttachGroup(object group)
		{
			if (group != null && !groupChildren.Contains(group))
			{
				groupChildren.Add(group);
				AddLogicalChild(group);
			}
		}

		private void DetachGroup(object group)
		{
			if (group != null && groupChildren.Remove(group))
			{
				RemoveLogicalChild(group);
			}
		}
	}
}
