/*
 * Backs the export dialog. The caller passes column definitions, the names checked by default,
 * item counts for the all, filtered and selected scopes, and grouping settings. The constructor
 * builds the checkable column list, picks the starting scope and shows the group-by box only when
 * a label is given. Radio and checkbox handlers update ListType and Grouping as the user clicks.
 * ButtonPresssed copies the checked column names into DefaultColumns when OK is pressed, and the
 * caller then reads ListType, DefaultColumns and Grouping.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers
{
    /// <summary>
    /// Interaction logic for ExcelExportDialog.xaml
    /// </summary>
    public partial class ExcelExportDialog : RENVETIX.ElsaTia.UI.Controls.DialogContentUserControl, RENVETIX.ElsaTia.UI.IUiServiceHost
	{
		bool _HasSelectedElements;
		bool _HasFilteredElements;

		int _AllItemsCount;
		int _SelectedItemsCount;
		int _FilteredItemsCount;
		bool _HasGlobalFiter;
		UiString _GroupByLabel;
		
		/// <summary>
		/// Registered as a dependency property, so bindings are told when Columns is set to a new
		/// collection.
		/// </summary>
		public static readonly DependencyProperty ColumnsProperty = DependencyProperty.Register("Columns", typeof(ObservableCollection<ExcelExportColumnModel>), typeof(ExcelExportDialog), new PropertyMetadata());

		public EntityListType ListType { get; private set; }
		/// <summary>
		/// Null until OK is pressed. After that it holds the names of the checked columns in list
		/// order.
		/// </summary>
		public string[] DefaultColumns { get; private set; }
		public bool Grouping { get; private set; }

		public ExcelExportDialog()
		{
			this.InitializeComponent();
		}

		public RENVETIX.ElsaTia.UI.IUiService _UiService;
		RENVETIX.ElsaTia.UI.IUiService IUiServiceHost.UiService
		{
			get { return _UiService; }
		}

		/// <summary>
		/// Used by the export flow. The parameterless constructor above leaves the service, counts
		/// and columns unset.
		/// </summary>
		public ExcelExportDialog(RENVETIX.ElsaTia.UI.IUiService service, List<ExcelExportColumnDefinition> definitions, HashSet<string> defaultColumns, int all, int filtered, int selected, bool global, UiString groupByLabel, bool groupingEnabled)
		{
			_UiService = service;
			// Columns are built and DataContext is set before InitializeComponent, so the XAML
			// bindings find a filled dialog as soon as they attach.
			CreateColumnModels(definitions, defaultColumns);

			_AllItemsCount = all;
			_FilteredItemsCount = filtered;
			_SelectedItemsCount = selected;
			_HasSelectedElements = _SelectedItemsCount > 0;
			_HasFilteredElements = _FilteredItemsCount > 0;
			_GroupByLabel = groupByLabel;
			_HasGlobalFiter = global;
			Grouping = groupingEnabled;

			this.DataContext = this;
			this.InitializeComponent();
			// Must run after InitializeComponent, because it uses the named radio buttons.
			SetRadioButtons();

			// The UiString is cast to string. A null or empty label hides grouping, and Grouping
			// keeps the value passed in.
			if (String.IsNullOrEmpty((string)_GroupByLabel))
			{
				GroupByCheckbox.Visibility = Visibility.Collapsed;
			}
			else
			{
				GroupByCheckbox.Visibility = Visibility.Visible;
				GroupByCheckbox.IsChecked = Grouping;
			}
		}

		/// <summary>
		/// Starts with the narrowest non-empty scope: selected, then filtered, then all. For
		/// example, selected 0 and filtered 12 checks the filtered button, sets ListType to
		/// Filtered and disables the selected button.
		/// </summary>
		private void SetRadioButtons()
		{
			if (_HasSelectedElements)
			{
				SelectedColumnsRadioButton.IsChecked = true;
				ListType = EntityListType.Selected;
			}
			else if (_HasFilteredElements)
			{
				FilteredColumnsRadioButton.IsChecked = true;
				ListType = EntityListType.Filtered;
			}
			else
			{
				AllColumnsRadioButton.IsChecked = true;
				ListType = EntityListType.All;
			}

			SelectedColumnsRadioButton.IsEnabled = HasSelectedItems;
			FilteredColumnsRadioButton.IsEnabled = HasFilteredItems;
		}

		private void CreateColumnModels(List<ExcelExportColumnDefinition> definitions, HashSet<string> defaultColumns)
		{
			var models = new List<ExcelExportColumnModel>();

			foreach (var definition in definitions)
			{
				var model = new ExcelExportColumnModel(definition);
				// Matches on Name, not DisplayName, using whatever comparer the caller's set has.
				model.IsChecked = defaultColumns.Contains(definition.Name);

				models.Add(model);
			}

			Columns = new ObservableCollection<ExcelExportColumnModel>(models); ;
		}

		public ObservableCollection<ExcelExportColumnModel> Columns
		{
			get { return (ObservableCollection<ExcelExportColumnModel>)GetValue(ColumnsProperty); }
			set { SetValue(ColumnsProperty, value); }
		}

		public UiString GroupByLabel => _GroupByLabel;

		public bool HasSelectedItems
		{
			get
			{
				return _HasSelectedElements;
			}
		}

		public bool HasFilteredItems
		{
			get
			{
				return _HasFilteredElements;
			}
		}
		public int AllItemsCount
		{
			get { return _AllItemsCount; }
		}
		public int FilteredItemsCount
		{
			get { return _FilteredItemsCount; }
		}
		public int SelectedItemsCount
		{
			get { return _SelectedItemsCount; }
		}
		/// <summary>
		/// Caption for the all-items button, showing the total count. When a global filter is
		/// active it uses the wording that says the items pass that filter.
		/// </summary>
		public UiString AllRadioButtonLabel
		{
			get
			{
				if (_HasGlobalFiter)
				{
					return (UiString)String.Format(UiStrings.ExcelExportDialog__All_Items_Passing_Global_Filter〳Colon〵_〳ParenOpen〵〳0〵〳ParenClose〵, _AllItemsCount);
				}
				else
				{
					return (UiString)String.Format(UiStrings.ExcelExportDialog__All_Items〳Colon〵_〳ParenOpen〵〳0〵〳ParenClose〵, _AllItemsCount);
				}
			}
		}
		public bool HasGlobalFilter { get { return _HasGlobalFiter; } }


		private void AllChecked(object sender, RoutedEventArgs e)
		{
			SetFilterType(sender as RadioButton, EntityListType.All);
		}

		private void SelectedChecked(object sender, RoutedEventArgs e)
		{
			SetFilterType(sender as RadioButton, EntityListType.Selected);
		}

		private void FilteredChecked(object sender, RoutedEventArgs e)
		{
			SetFilterType(sender as RadioButton, EntityListType.Filtered);
		}

        /// <summary>
        /// Cancel and any other result leave DefaultColumns unchanged.
        /// </summary>
        public override void ButtonPresssed(MessageResult result)
        {
	        if(result == MessageResult.OK)
			{
				var columns = new List<String>();

				foreach (var model in Columns)
				{
					if (model.IsChecked)
					{
						columns.Add(model.Definition.Name);
					}
				}

				DefaultColumns = columns.ToArray();
			}
        }

		/// <summary>
		/// A sender that is not a CheckBox turns grouping off. A null IsChecked counts as false.
		/// </summary>
		private void GroupByCheckbox_Checked(object sender, RoutedEventArgs e)
		{
			var checkBox = sender as CheckBox;
			if(checkBox == null)
			{
				Grouping = false;
			}
			else
			{
				Grouping = checkBox.IsChecked.GetValueOrDefault();
			}
		}

		private void ExcelExportDialog_Loaded(object sender, RoutedEventArgs e)
		{
			// Unsubscribes itself, so focus is set only on the first load.
			this.Loaded -= ExcelExportDialog_Loaded;

			SelectedColumnsRadioButton.Focus();
			Keyboard.Focus(SelectedColumnsRadioButton);
		}

		/// <summary>
		/// Changes ListType only when the button exists and is checked. Events from a null or
		/// unchecked sender leave the scope unchanged.
		/// </summary>
		private void SetFilterType(RadioButton? button, EntityListType type)
		{
			if (button != null)
			{
				var isChecked = button.IsChecked;
				if (isChecked == true)
				{
					ListType = type;
				}
			}
		}

		private void ExcelExcportColumnModelList_CheckedItemsChanged(object sender, EventArgs e)
		{

		}
	}
}
