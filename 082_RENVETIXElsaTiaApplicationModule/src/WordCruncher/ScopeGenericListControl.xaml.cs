using System;
using System.Collections.Generic;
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
        /// Interaction logic for ScopeGenericListControl.xaml
        /// </summary>
        public partial class ScopeGenericListControl : System.Windows.Controls.UserControl, IUserInterfaceAbstraction, IPopoverInfo
	{
		public ScopeGenericListControl()
		{
			this.InitializeComponent();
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
		/// Event handler method for the selection changed event of scope list.
		/// This will pass on the checked items to the view model. 
		/// </summary>
		private void ScopeList_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			var modelView = DataContext as ScopeListControlViewModel;
			if (modelView != null)
			{
				var newlyCheckedItemsModelViews = new List<IEntityViewModel>();
				// The list's own selection stands for the checked set here, so all selected items
				// are resent, not just the changes.
				foreach (var item in ScopeList.SelectedItems)
				{
					var entityViewModel = item as IEntityViewModel;
					if (entityViewModel != null)
					{
						newlyCheckedItemsModelViews.Add(entityViewModel);
					}
				}
				// Called even when nothing is selected, passing an empty list so the view model
				// clears its checked items.
				modelView.CheckedItemsChanged(newlyCheckedItemsModelViews);
			}
		}

		/// <summary>
		/// Determines the floating position for popover that will not cover the currently checked (and selected) item.  
		/// </summary>
		/// <returns>Floating position for popover</returns>
		public FloatingPosition? GetFloatingPositionForPopover(Size desiredSize, Rect relativeToRectangle)
		{
			var itemsGenerator = ScopeList.ItemContainerGenerator;
			var selectedItems = ScopeList.SelectedItems;
			// No selection means no anchor item, so the caller gets null and picks its own
			// placement.
			if (selectedItems == null || selectedItems.Count < 1) return null;
			var selectedItem = selectedItems[0]; // For now we handle only single selected item. 
			// ContainerFromItem returns null for items without a generated container, such as
			// virtualized rows scrolled out of view.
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
			// The anchor spans only the left half of the list at the selected row's height, e.g. a
			// 400 wide list with a 20 high row gives a 200 by 20 rectangle at the row's Y.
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
	}
}
