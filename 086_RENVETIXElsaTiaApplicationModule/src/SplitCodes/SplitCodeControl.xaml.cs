/*
 * Hosts a dialog that splits one tag's coded quotations across tag columns in a grid list view.
 * The constructor collects the quotations that the tag's outgoing links point to and hands them to
 * a SplitCodeViewModel, which becomes the DataContext. The view model then calls back through the
 * public methods to add or remove grid columns, restore or change the row selection, move focus,
 * enable the accept button and close the dialog. Keyboard shortcuts and row height and spacing,
 * which follow the current ColorThemeManager, are handled here.
 */
#region  +++++ Using Directives +++++
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
#endregion

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.SplitCodes
{
	/// <summary>
	/// Interaction logic for SplitCodeControl.xaml
	/// </summary>
	public partial class SplitCodeControl : DialogContentUserControl, IDynamicColumns, IRemembersLastWindowPositionInApplication, IItemWithHelp
	{
		/// <summary>
		/// Rows start at a height of 26 until InitializeLineSpacing copies the theme's value.
		/// </summary>
		public static readonly DependencyProperty LineHeightProperty = DependencyProperty.Register(
			   nameof(LineHeight),
			   typeof(double),
			   typeof(SplitCodeControl),
			   new PropertyMetadata(26d));


		public static readonly DependencyProperty LineSpacingProperty = DependencyProperty.Register(
			   nameof(LineSpacing),
			   typeof(Thickness),
			   typeof(SplitCodeControl));


		ProjectUiSession Session;

		IUiService UiServiceInternal;

		SplitCodeViewModel ViewModel;

		private Tag TagInternal { get; set; }

		/// <summary>
		/// Static, so every instance of this dialog reads and writes the same saved window
		/// position, exposed through the explicit interface property below.
		/// </summary>
		private static readonly ApplicationSetting<SimpleValueDictionary> LastWindowPosition = new ApplicationSetting<SimpleValueDictionary>(
			new SimpleValueDictionarySettingDefinition(new Guid("D5CF740B-B87B-4A98-A2B3-BC379FCAA0E3".NlsNeutral())));

		public SplitTagConfiguration Configuration => ViewModel.Configuration;

		ApplicationSetting<SimpleValueDictionary> IRemembersLastWindowPositionInApplication.Setting => LastWindowPosition;

		public SplitCodeControl()
		{
			InitializeComponent();
		}

		public SplitCodeControl(ProjectUiSession session, IUiService service, SplitOperation operation, Tag tag)
		{
			UiServiceInternal = service;
			Session = session;

			TagInternal = tag;

			// The view model and the theme values are set before InitializeComponent, so the XAML
			// bindings find a DataContext and current values. SetupHeader runs last because the
			// callbacks touch Grid and TagListView, which exist only after InitializeComponent.
			CreateViewModel(tag, operation);

			InitializeLineSpacing();
			InitializeComponent();

			ViewModel.SetupHeader();
		}

		private void CreateViewModel(Tag tag, SplitOperation operation)
		{
			List<Quotation> quotations;
			// Links are kept only when their target is set and typed as a quotation; OfType then
			// drops any target that is not actually a Quotation instance.
			quotations = tag.OutgoingLinks.Where(l => l.Target != null && (l.TargetType == EntityType.Quotation)).ToList().Select(l => l.Target).OfType<Quotation>().ToList();

			quotations = quotations.OrderBy(q => q.FullDisplayName).ToList();

			ViewModel = new SplitCodeViewModel(Session, UiServiceInternal, this, tag, quotations, operation);
			this.DataContext = ViewModel;
		}

		public override void EnableDisableButtons()
		{
			// Always passes false: accept stays disabled until the view model enables it through
			// IDynamicColumns.EnableDisableImportButton.
			EnableDisableAcceptButton(false);
		}

		public void AddColumn(TagColumnViewModel header, int index)
		{
			Style style = (Style)FindResource("DynamicListHeaderStyle".NlsNeutral());
			DataTemplate headerTemplate = (DataTemplate)FindResource("TagColumnHeaderTemplate".NlsNeutral());

			// Each tag column gets its own selector that carries its column index, so cells can
			// resolve which column they render.
			var cellTemplates = GetCellSelector(index);

			GridViewColumn column = new GridViewColumn()
			{
				Header = header,
				HeaderContainerStyle = style,
				CellTemplateSelector = cellTemplates,
				HeaderTemplate = headerTemplate,
			};

			((INotifyPropertyChanged)column).PropertyChanged += (cs, ce) =>
			{
				if (ce.PropertyName == "ActualWidth")
				{
					TagColumnViewModel.SetMinWidth(TagListView, column);
				}
			};

			Grid.Columns.Add(column);
		}

		public void AddColumn(QuotationColumnViewModel header) 
		{
			Style style = (Style)FindResource("DynamicListHeaderStyle".NlsNeutral());
			DataTemplate headerTemplate = (DataTemplate)FindResource("QuotationColumnHeaderTemplate".NlsNeutral());
			DataTemplate cellTemplate = (DataTemplate)FindResource("QuotationCellTemplate".NlsNeutral());

			GridViewColumn column = new GridViewColumn()
			{
				Header = header,
				HeaderContainerStyle = style,
				CellTemplate = cellTemplate,
				HeaderTemplate = headerTemplate,
			};

			((INotifyPropertyChanged)column).PropertyChanged += (cs, ce) =>
			{
				if (ce.PropertyName == "ActualWidth")
				{
					QuotationColumnViewModel.SetMinWidth(TagListView, column);
				}
			};

			Grid.Columns.Add(column);
		}

		public void RemoveColumn(TagColumnViewModel columnViewModel)
		{
			// Headers are matched by reference to the view model passed in; if none matches,
			// nothing is removed.
			GridViewColumn column = Grid.Columns.FirstOrDefault(c => c.Header == columnViewModel);
			if(column != null)
			{
				Grid.Columns.Remove(column);
			}
		}

		public void SelectQuotation(QuotationViewModel selectedQuotationModel)
		{
			// Setting SelectedItem replaces the whole selection, so it is only done when the row
			// is not already selected, which keeps an existing multi-selection intact.
			if (TagListView.SelectedItems.Contains(selectedQuotationModel) == false)
			{
				TagListView.SelectedItem = selectedQuotationModel;
			}
		}

		private void ListView_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			int keyInt = KeyInterop.VirtualKeyFromKey(e.Key);

			// Handled in the preview phase so the list view does not also process the key.
			if (e.Key == Key.Space)
			{
				ViewModel.CheckUnceckOriginalTag();
				e.Handled = true;
			}
			else if (keyInt > 0x2F && keyInt < 0x3A)
			{
				ViewModel.CheckUnceckNewTag(keyInt - 0x31);
				e.Handled = true;
			}
		}

		public override void ButtonPresssed(MessageResult result)
		{
			ViewModel.DialogClosed();
		}

		public void CloseControl()
		{
			this.CancelDialog();
		}

		/// <summary>
		/// Clears first, so only the given models end up selected.
		/// </summary>
		public void RestoreSelection(List<QuotationViewModel> quotationModels)
		{
			TagListView.SelectedItems.Clear();

			foreach (var model in quotationModels)
			{
				TagListView.SelectedItems.Add(model);
			}
		}

		public void TagsCollectionCanged(HashSet<Tag> tags)
		{
			// Columns are collected first and removed afterwards, since removing from Grid.Columns
			// while enumerating it would fail. Quotation columns and tag columns without a Tag are
			// never removed.
			List<TagColumnViewModel> columnsToDelete = new List<TagColumnViewModel>();

			foreach (var column in Grid.Columns)
			{
				if (column.Header is TagColumnViewModel headerModel
					&& headerModel.Tag != null
					&& tags.FirstOrDefault(t => t == headerModel.Tag) == null)
				{
					columnsToDelete.Add(headerModel);
				}
			}

			foreach (var column in columnsToDelete)
			{
				RemoveColumn(column);
			}
		}

		public void SetFocusInTable(bool qoutationSelected)
		{
			this.TagListView.Focus();
			// With no quotation selected, the first row is selected so the keyboard shortcuts have
			// a target.
			if(!qoutationSelected)
			{
				this.TagListView.SelectedIndex = 0;
			}
		}

		public void InitializeLineSpacing()
		{
			ColorThemeManager manager = ColorThemeManager.Current;

			LineSpacing = manager.LineSpacing;
			LineHeight = manager.LineHeight;

			// PropertyChangedEventManager holds the handlers weakly, so the shared theme manager
			// does not keep this control alive; nameof yields just "LineHeight" and "LineSpacing".
			PropertyChangedEventManager.AddHandler(manager, LineHeightChanged, nameof(ColorThemeManager.Current.LineHeight));
			PropertyChangedEventManager.AddHandler(manager, LineSpacingChanged, nameof(ColorThemeManager.Current.LineSpacing));
		}

		void IDynamicColumns.EnableDisableImportButton(bool enable)
		{
			EnableDisableAcceptButton(enable);
		}

		public double LineHeight
		{
			get => (double)GetValue(LineHeightProperty);
			set => SetValue(LineHeightProperty, value);
		}

		public Thickness LineSpacing
		{
			get => (Thickness)GetValue(LineSpacingProperty);
			set => SetValue(LineSpacingProperty, value);
		}
		
		// After the Loaded event, focus the first control.
		private void SplitCodeControl_Loaded(object sender, RoutedEventArgs e)
		{
			// Unsubscribing means focus is moved only on the first load, not when the control is
			// loaded again.
			Loaded -= SplitCodeControl_Loaded;

			AddCodesButton.Focus();
			Keyboard.Focus(AddCodesButton);
		}

		private void LineSpacingChanged(object sender, PropertyChangedEventArgs e)
		{
			this.LineSpacing = ColorThemeManager.Current.LineSpacing;
		}

		private void LineHeightChanged(object sender, PropertyChangedEventArgs e)
		{
			this.LineHeight = ColorThemeManager.Current.LineHeight;
		}

		public string GetHelpTopic()
		{
			return HelpIdHelper.SplitCodeID;
		}

		private CellDataTemplateSelector GetCellSelector(int index)
		{
			// The template is looked up on this control, so the resource must be reachable from
			// it.
			var resultSelector = new CellDataTemplateSelector
			{
				TagDataTemplate = (DataTemplate)FindResource("CodingCellTemplate".NlsNeutral()),
				ColumnIndex = index
			};

			return resultSelector;
		}
	}
}
