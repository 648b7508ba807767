using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.ViewModels;
using Entity = RENVETIX.ElsaTia.Model.CoreModel.Entity;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
	/// <summary>
	/// Interaction logic for ScopeListControl.xaml
	/// </summary>
	public partial class ScopeListControl : System.Windows.Controls.UserControl, IUserInterfaceAbstraction, IPopoverInfo
	{
		public bool ShowPreview
		{
			get => (bool)GetValue(ShowPreviewProperty);
			set => SetValue(ShowPreviewProperty, value);
		}

		/// <summary>
		/// Forwards changes only when a view model is already the data context;
		/// OnDataContextChanged covers a view model that arrives later.
		/// </summary>
		private static void OnShowPreviewChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if (d is ScopeListControl control && control.DataContext is ScopeListControlViewModel viewModel)
			{
				viewModel.ShowPreview = (bool)e.NewValue;
			}
		}

		public static readonly DependencyProperty ShowPreviewProperty =
			DependencyProperty.Register(
				nameof(ShowPreview),
				typeof(bool),
				typeof(ScopeListControl),
				new PropertyMetadata(false, OnShowPreviewChanged));

		public ScopeListControl()
		{
			this.InitializeComponent();
			// Needed because ShowPreview may be set before the DataContext, and the property
			// callback would then have had nothing to update.
			this.DataContextChanged += OnDataContextChanged;
		}

		private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (e.NewValue is ScopeListControlViewModel viewModel)
			{
				// Pushes the current control value into a newly assigned view model so both stay
				// in step.
				viewModel.ShowPreview = ShowPreview;
			}
		}

		FloatingPosition? IUserInterfaceAbstraction.GetFloatingPositionForPopover()
		{
			return GetFloatingPositionForPopover(CodingToolService.DefaultToolSize, Rect.Empty);
		}

		object IUserInterfaceAbstraction.BringIntoView(Quotation quotation)
		{
			ScopeList.ScrollIntoView(quotation);
			return null;
		}

		/// <summary>
		/// Sets the focus to this control
		/// </summary>
		public void SetFocus()
		{
			this.ScopeList.SetFocus();
		}

		public void SetSelectedScopeItems(List<IEntityViewModel> items)
		{
			this.ScopeList.SetSelectedScopeItems(items);

			if (DataContext is ScopeListControlViewModel viewModel)
			{
				// Only codes and documents are listed hierarchically, so only they need ancestors
				// expanded to make selected items visible.
				if (viewModel.SelectedScopeClassification == ScopeClassification.Codes || viewModel.SelectedScopeClassification == ScopeClassification.Documents)
				{
					var scopeModels = viewModel.AllScopeModels;
					foreach (var item in items) ExpandParent(item.Entity, scopeModels);
					(ScopeList.ItemsSource as HierarchicalListCollectionView)?.Refresh();
				}
			}
		}

		/// <summary>
		/// Recurses to the root first so each ancestor is expanded before its descendants; a folder
		/// takes precedence over a tag parent.
		/// </summary>
		private void ExpandParent(Entity entity, HashSet<IEntityViewModel> scopeModels)
		{
			if (entity.Folder != null) ExpandParent(entity.Folder, scopeModels);
			else if (entity is Tag tag && tag.Parent != null) ExpandParent(tag.Parent, scopeModels);
			// Entities with no matching view model, or one that is not hierarchical, are skipped
			// rather than expanded.
			var viewModel = scopeModels.FirstOrDefault(m => m.Entity == entity) as IHierarchicalItem;
			if (viewModel != null)
			{
				ScopeList.ExpandCollapseItem(viewModel, true);
			}
		}

		/// <summary>
		/// Determines the floating position for popover that will not cover the currently checked (and selected) item.  
		/// </summary>
		/// <returns>Floating position for popover</returns>
		public FloatingPosition? GetFloatingPositionForPopover(Size desiredSize, Rect relativeToRectangle)
		{
			var itemsGenerator = this.ScopeList.ItemContainerGenerator;
			var selectedItems = this.ScopeList.SelectedItems;
			if (selectedItems == null || selectedItems.Count < 1) return null;
			var selectedItem = selectedItems[0]; // For now we handle only single selected item. 
			var elementRect = (itemsGenerator.ContainerFromItem(selectedItem) as UIElement);
			if (elementRect == null)
			{
				return null;
			}
			var selectedItemPoint = new Rect(new Point(0, 0), elementRect.RenderSize);
			
			var elementPointOnParentList = elementRect.TranslatePoint(new Point(0, 0), ScopeList);
			
			// The scope list width
			var scopeListSize = ScopeList.RenderSize;

			// Create a rectangle with y-position which corresponds to the selected list item, and with a width which 
			// is half the scope list width. By this we do not want the popover window to cover currently checked item.
			Rect relativeRect;
			relativeRect = new Rect(new Point(0, elementPointOnParentList.Y), new Size(scopeListSize.Width / 2, selectedItemPoint.Height));
			
			FloatingPosition? fp;
			try
			{
				fp = FloatingPosition.GetPositionForRelativeWindow(ScopeList, relativeRect, desiredSize, 5);
			}
			catch (Exception)
			{
				fp = FloatingPosition.Default;
			}
			return fp;
		}

		/// <summary>
		/// Event handler method for the checked items changed event of scope list.
		/// This will pass on the checked items to the view model. 
		/// </summary>
		/// <param name="sender">The <see cref="T:System.Object"/> which is the sender.</param>
		/// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
		private void ScopeList_CheckedItemsChanged(object sender, EventArgs e)
		{
			var modelView = this.DataContext as ScopeListControlViewModel;
			if (modelView != null)
			{
				var args = e as CheckedItemsEventArgs;
				// Assumes the event always carries CheckedItemsEventArgs; any other args type
				// would make this dereference throw.
				modelView.CheckedItemsChanged(args.CkeckedItems);
			}
		}

		/// <summary>
		/// Event handler method for the selection changed event of scope list.
		/// This will pass on the checked items to the view model. 
		/// </summary>
		private void ScopeList_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			var modelView = DataContext as ScopeListControlViewModel;
			if (modelView != null)
			{
				var addedModelViews = new List<IEntityViewModel>();
				var removedModelViews = new List<IEntityViewModel>();

				// Scope items and folders are both selectable rows, so each type is collected from
				// added and removed items and sent as one delta.
				var scopeItems = new List<ScopeListItem>(e.AddedItems.OfType<ScopeListItem>());
				if (scopeItems != null && scopeItems.Count > 0) addedModelViews.AddRange(scopeItems);
				scopeItems = new List<ScopeListItem>(e.RemovedItems.OfType<ScopeListItem>());
				if (scopeItems != null && scopeItems.Count > 0) removedModelViews.AddRange(scopeItems);

				var folderItems = new List<FolderViewModel>(e.AddedItems.OfType<FolderViewModel>());
				if (folderItems != null && folderItems.Count > 0) addedModelViews.AddRange(folderItems.OfType<IEntityViewModel>());
				folderItems = new List<FolderViewModel>(e.RemovedItems.OfType<FolderViewModel>());
				if (folderItems != null && folderItems.Count > 0) removedModelViews.AddRange(folderItems.OfType<IEntityViewModel>());
				modelView.UpdateSelection(addedModelViews, removedModelViews);
			}
		}
	}
}
