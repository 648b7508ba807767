/*
 * Drives a dialog that splits one code (Tag) across its quotations. Each quotation gets a row with
 * a checkbox for the original code (or an undecided placeholder when splitting into subcodes),
 * plus one checkbox for each new code column the user adds; at the end the ticks become a
 * SplitTagConfiguration. The constructor builds and sorts the rows, sets the split button state
 * and subscribes to project tag and link changes. SetupHeader then fills the texts and adds the
 * first columns through the IDynamicColumns view. Columns are matched across rows by the index
 * counter CurrentIndex. DialogClosed builds Configuration and removes the subscriptions, which
 * stay live until it or DeregisterChangedEvents runs.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.ApplicationModules.Tools.Services;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Services;
using Strings = RENVETIX.ElsaTia.I18N.UiStrings;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.SplitCodes;

// class to provide UI data
public class SplitCodeViewModel : DependencyObject {
	#region ViewModel
	public ProjectUiSession Session { get; private set; }

	public Tag Tag { get; private set; }

	public string TagName {
		get { return Tag.Name; }
	}

	public SplitTagConfiguration Configuration { get; private set; }

	public SplitOperation SplitCodesOperation { get; private set; }

	/// <summary>
	/// Label for the placeholder column used when splitting into subcodes; it is static and is
	/// reassigned every time CreateViewModels runs.
	/// </summary>
	public static UiString NameForUndecidedCode;

	IUiService UiService;

	/// <summary>
	/// Abstraction over the dialog's table; every column add or remove, focus change, selection
	/// restore and button-state change goes through it.
	/// </summary>
	readonly IDynamicColumns View;

	/// <summary>
	/// Index of the most recently added code column. It is 0 for the original column, and each new
	/// column raises it by one, so indices stay unique after a column is removed. For example, add
	/// A (1) and B (2), remove A, then add C (3).
	/// </summary>
	int CurrentIndex = 0;

	/// <summary>
	/// Rows currently selected in the list view; it is replaced on each selection change, and the
	/// keyboard toggles act on it.
	/// </summary>
	List<QuotationViewModel> SelectedQuotations;

	/// <summary>
	/// The quotation list given to the constructor; it is not updated when rows change through link
	/// events, and it is what EnableSplitCodeButton and CreateConfiguration read.
	/// </summary>
	List<Quotation> Quotations;

	/// <summary>
	/// View must be assigned before CreateViewModels and EnableSplitCodeButton run, because the
	/// button logic calls into it; the events are registered last, once rows exist for the handlers
	/// to update.
	/// </summary>
	public SplitCodeViewModel(ProjectUiSession session, IUiService service, IDynamicColumns view, Tag original, List<Quotation> quotations, SplitOperation operation) {
		Tag = original;
		Quotations = quotations;
		Session = session;
		UiService = service;
		SplitCodesOperation = operation;

		// These are static widths, so they apply to every column of these types, not just to this
		// dialog.
		QuotationColumnViewModel.MinColumnWidth = 220;
		TagColumnViewModel.MinColumnWidth = 120;

		View = view;

		CreateViewModels(original, quotations);
		EnableSplitCodeButton();
		RegisterChangedEvents();

		// When splitting into subcodes, the copy options start unticked; for every other operation
		// they start ticked, overriding the true defaults of the dependency properties.
		IsCopyCommentsChecked = SplitCodesOperation != SplitOperation.CodesToSubcodes;
		IsCopyLinksChecked = SplitCodesOperation != SplitOperation.CodesToSubcodes;
	}

	/// <summary>
	/// Builds one row per quotation, then orders the rows and creates the commands; the commands
	/// therefore exist only after this has run.
	/// </summary>
	void CreateViewModels(Tag original, List<Quotation> quotations) {
		NameForUndecidedCode = Strings.SplitCodeViewModel__Undecided.UiString();
		List<QuotationViewModel> models = new();

		// In subcode mode each row's first checkbox stands for the undecided placeholder;
		// otherwise it stands for the code being split.
		if (SplitCodesOperation == SplitOperation.CodesToSubcodes) {
			foreach (Quotation quotation in quotations) {
				models.Add(new QuotationViewModel(this, quotation, NameForUndecidedCode));
			}
		} else {
			foreach (Quotation quotation in quotations) {
				models.Add(new QuotationViewModel(this, quotation, original));
			}
		}

		// The rows are grouped as document quotations first, ordered by document number then
		// quotation number, and then memo quotations, ordered by memo name then quotation number.
		// Quotations whose source is neither a Document nor a Memo get no row.
		List<QuotationViewModel> documentModels = models.Where(qm => qm.Quotation.Source is Document).ToList();
		List<QuotationViewModel> memoModels = models.Where(qm => qm.Quotation.Source is Memo).ToList();
		memoModels = memoModels.OrderBy(qm => qm.Quotation.Source.Name).ThenBy(qm => qm.Quotation.Number).ToList();
		models = documentModels.OrderBy(qm => qm.Quotation.Document.Number).ThenBy(qm => qm.Quotation.Number).ToList();
		models.AddRange(memoModels);

		QuotationViewModels = models;
		SelectedQuotations = new List<QuotationViewModel>();
		SetupCommands();
	}

	/// <summary>
	/// Sets the three header texts for the current operation and adds the first code column at
	/// CurrentIndex, followed by the quotation text column. The copy and move cases differ only in
	/// which string resource supplies the subtitle.
	/// </summary>
	public void SetupHeader() {
		switch (SplitCodesOperation) {
			case SplitOperation.CopyToNewCodes: {
				Title = string.Format(Strings.Global__Split_Code〳Colon〵_〳0〵, Tag.LocalName);
				SubTitle = Strings.SplitCodeViewModel__Split_codes_by_copying_or_moving_codes_to_one.UiString();
				OperationText = Strings.Global__Press_the_space_key_to_toggle_whether_the_selected.UiString();
				break;
			}
			case SplitOperation.MoveToNewCodes: {
				Title = string.Format(Strings.Global__Split_Code〳Colon〵_〳0〵, Tag.LocalName);
				SubTitle = Strings.Global__Split_codes_by_copying_or_moving_codes_to_one.UiString();
				OperationText = Strings.Global__Press_the_space_key_to_toggle_whether_the_selected.UiString();
				break;
			}
			case SplitOperation.CodesToSubcodes: {
				Title = string.Format(Strings.Global__Split_Code_〳0〵_into_Subcodes, Tag.LocalName);
				SubTitle = Strings.SplitCodeViewModel__Split_codes_by_copying_or_moving_codes_to_subcodes〳Period〵.UiString();
				OperationText = Strings.SplitCodeViewModel__Press_the_space_key_to_toggle_whether_the_selected.UiString();
				break;
			}
			default: {
				Title = string.Format(Strings.Global__Split_Code〳Colon〵_〳0〵, Tag.LocalName);
				SubTitle = Strings.Global__Split_codes_by_copying_or_moving_codes_to_one.UiString();
				OperationText = Strings.Global__Press_the_space_key_to_toggle_whether_the_selected.UiString();
				break;
			}
		}

		// The first column mirrors the rows' first checkbox: it shows the placeholder in subcode
		// mode and the original tag otherwise.
		if (SplitCodesOperation == SplitOperation.CodesToSubcodes) {
			View.AddColumn(new TagColumnViewModel(this, NameForUndecidedCode, false, CurrentIndex), CurrentIndex);
		}
		else {
			View.AddColumn(new TagColumnViewModel(this, Tag, false, CurrentIndex), CurrentIndex);
		}
		View.AddColumn(new QuotationColumnViewModel(Strings.Global__Quotation.UiString()));
	}

	void SetupCommands() {
		ListViewSelectionChangedCommand = new GenericCommand<ListView>(ListViewSelectionChanged_Execute);
		MutuallyExclusiveChangedCommand = new GenericCommand(MutuallyExclusiveChanged_Execute);
		CreateNewCodesCommand = new GenericCommand(CreateNewCodes_Execute);
		DoubleClickCommand = new GenericCommand(DoubleClick_Execute);
	}

	#region attributes
	public List<QuotationViewModel> QuotationViewModels {
		get { return (List<QuotationViewModel>)GetValue(QuotationViewModelsProperty); }
		set { SetValue(QuotationViewModelsProperty, value); }
	}

	public static readonly DependencyProperty QuotationViewModelsProperty =
		DependencyProperty.Register("QuotationViewModels", typeof(List<QuotationViewModel>), typeof(SplitCodeViewModel), new PropertyMetadata(null));

	public Quotation SelectedQuotation {
		get { return (Quotation)GetValue(SelectedQuotationProperty); }
		set { SetValue(SelectedQuotationProperty, value); }
	}

	public static readonly DependencyProperty SelectedQuotationProperty =
		DependencyProperty.Register("SelectedQuotation", typeof(Quotation), typeof(SplitCodeViewModel), new PropertyMetadata(null));

	public bool IsCopyCommentsChecked {
		get { return (bool)GetValue(IsCopyCommentsCheckedProperty); }
		set { SetValue(IsCopyCommentsCheckedProperty, value); }
	}

	public static readonly DependencyProperty IsCopyCommentsCheckedProperty =
		DependencyProperty.Register("IsCopyCommentsChecked", typeof(bool), typeof(SplitCodeViewModel), new PropertyMetadata(true));

	public bool IsCopyLinksChecked {
		get { return (bool)GetValue(IsCopyLinksCheckedProperty); }
		set { SetValue(IsCopyLinksCheckedProperty, value); }
	}

	public static readonly DependencyProperty IsCopyLinksCheckedProperty =
		DependencyProperty.Register("IsCopyLinksChecked", typeof(bool), typeof(SplitCodeViewModel), new PropertyMetadata(true));

	public bool IsMutuallyExclusiveChecked {
		get { return (bool)GetValue(IsMutuallyExclusiveCheckedProperty); }
		set { SetValue(IsMutuallyExclusiveCheckedProperty, value); }
	}

	public static readonly DependencyProperty IsMutuallyExclusiveCheckedProperty =
		DependencyProperty.Register("IsMutuallyExclusiveChecked", typeof(bool), typeof(SplitCodeViewModel), new PropertyMetadata(false));

	public string Title {
		get { return (string)GetValue(TitleProperty); }
		set { SetValue(TitleProperty, value); }
	}

	public static readonly DependencyProperty TitleProperty =
		DependencyProperty.Register("Title", typeof(string), typeof(SplitCodeViewModel), new PropertyMetadata(string.Empty));

	public string SubTitle {
		get { return (string)GetValue(SubTitleProperty); }
		set { SetValue(SubTitleProperty, value); }
	}

	public static readonly DependencyProperty SubTitleProperty =
		DependencyProperty.Register("SubTitle", typeof(string), typeof(SplitCodeViewModel), new PropertyMetadata(string.Empty));

	public string OperationText {
		get { return (string)GetValue(OperationTextProperty); }
		set { SetValue(OperationTextProperty, value); }
	}

	public static readonly DependencyProperty OperationTextProperty =
		DependencyProperty.Register("OperationText", typeof(string), typeof(SplitCodeViewModel), new PropertyMetadata(string.Empty));
	#endregion

	#region commands
	public GenericCommand<ListView> ListViewSelectionChangedCommand {
		get { return (GenericCommand<ListView>)GetValue(ListViewSelectionChangeCommandProperty); }
		set { SetValue(ListViewSelectionChangeCommandProperty, value); }
	}

	public static readonly DependencyProperty ListViewSelectionChangeCommandProperty =
		DependencyProperty.Register("ListViewSelectionChangedCommand", typeof(GenericCommand<ListView>), typeof(SplitCodeViewModel), new PropertyMetadata(null));

	/// <summary>
	/// Copies the list view's selected items into SelectedQuotations. SelectedQuotation is set only
	/// when exactly one row is selected, so a double-click with several rows selected does nothing.
	/// </summary>
	void ListViewSelectionChanged_Execute(ListView view) {
		SelectedQuotations = new List<QuotationViewModel>();
		foreach (QuotationViewModel viewModel in view.SelectedItems) {
			SelectedQuotations.Add(viewModel);
		}

		if (SelectedQuotations.Count == 1) {
			QuotationViewModel model = SelectedQuotations.FirstOrDefault();

			if (model is null) {
				SelectedQuotation = null;
				return;
			}
			SelectedQuotation = model.Quotation;
		}
		else {
			SelectedQuotation = null;
		}
	}

	public GenericCommand MutuallyExclusiveChangedCommand {
		get { return (GenericCommand)GetValue(MutuallyExclusiveChangedCommandProperty); }
		set { SetValue(MutuallyExclusiveChangedCommandProperty, value); }
	}

	public static readonly DependencyProperty MutuallyExclusiveChangedCommandProperty =
		DependencyProperty.Register("MutuallyExclusiveChangedCommand", typeof(GenericCommand), typeof(SplitCodeViewModel), new PropertyMetadata(null));

	/// <summary>
	/// Acts only when the option is switched on. It then leaves each row with exactly one ticked
	/// box. A ticked original clears every new-code box. Otherwise the first ticked new code is
	/// kept and the others are cleared. A row with nothing ticked gets its original ticked. For
	/// example, new codes A and B both ticked keep A and clear B.
	/// </summary>
	void MutuallyExclusiveChanged_Execute() {
		if (!IsMutuallyExclusiveChecked) {
			return;
		}

		foreach (QuotationViewModel quotationModel in QuotationViewModels) {
			if (quotationModel.OriginalTag.IsChecked) {
				foreach (CodingViewModel newTagModel in quotationModel.NewTags) {
					newTagModel.IsChecked = false;
				}
			}
			else {
				CodingViewModel checkedModel = quotationModel.NewTags.FirstOrDefault(m => m.IsChecked);
				if (checkedModel is null) {
					quotationModel.OriginalTag.IsChecked = true;
				}
				else {
					foreach (CodingViewModel newTagModel in quotationModel.NewTags) {
						if (newTagModel != checkedModel) {
							newTagModel.IsChecked = false;
						}
					}
				}
			}
		}
	}

	public GenericCommand CreateNewCodesCommand {
		get { return (GenericCommand)GetValue(CreateNewCodesCommandProperty); }
		set { SetValue(CreateNewCodesCommandProperty, value); }
	}

	public static readonly DependencyProperty CreateNewCodesCommandProperty =
		DependencyProperty.Register("CreateNewCodesCommand", typeof(GenericCommand), typeof(SplitCodeViewModel), new PropertyMetadata(null));

	/// <summary>
	/// The dialog title is set only for subcodes; for other operations it stays UiString.Null. The
	/// dialog content itself always gets UiString.Null.
	/// </summary>
	void CreateNewCodes_Execute() {
		SplitCodeNewCodesValidationService validator = new SplitCodeNewCodesValidationService(Tag, Session.Project, SplitCodesOperation);
		UiString title = UiString.Null;

		if (SplitCodesOperation == SplitOperation.CodesToSubcodes) {
			title = Strings.Global__Create_Subcodes.UiString();
		}

		CreateNewTagsDialog content = new CreateNewTagsDialog(Tag, UiString.Null, validator);
		ButtonsViewModel buttonsModel = new ButtonsViewModel(new ButtonsConfiguration() {
			IsModal = true,
			ButtonsType = MessageButtons.OKCancel,
			OKButtonContent = Strings.Global__Create.UiString(),
			CancelButtonContent = Strings.Global__Cancel.UiString()
		});

		AtlasDialog dialog = AtlasDialog.ModalDialog(content, title, buttonsModel);
		bool? result = UiService.ShowDialog(dialog);
		if (result == true) {
			// The original code's name is dropped, so entering it in the dialog adds no column.
			List<string> names = content.CodeNames.Where(n => n != content.OriginalTagName).ToList();
			if (names.Any()) {
				TagNamingRule rule = TagNamingRule.WithGlobalCodeScope(Session.Project);
				foreach (string name in names) {
					// Names that already have a column are skipped; ContainsCode checks only the
					// first row, since every row carries the same columns.
					if (!ContainsCode(name)) {
						rule.Name = name;
						// If a code with this name already exists in the project's global code
						// scope, the column is bound to that tag; otherwise it carries only the
						// name.
						Tag newOriginalTag = rule.FirstExistingEntityIfAny() as Tag;

						// The counter is raised before the cells are built, so the new cells in
						// every row and the header column all share the same new index.
						CurrentIndex++;
						foreach (QuotationViewModel model in QuotationViewModels) {
							CodingViewModel nameModel = null;
							if (newOriginalTag is null) {
								nameModel = new CodingViewModel(model, name, CurrentIndex, false);
							}
							else {
								nameModel = new CodingViewModel(model, newOriginalTag, CurrentIndex, false);
							}
							model.NewTags.Add(nameModel);
						}

						if (newOriginalTag is null) {
							View.AddColumn(new TagColumnViewModel(this, name, true, CurrentIndex), CurrentIndex);
						}
						else {
							View.AddColumn(new TagColumnViewModel(this, newOriginalTag, true, CurrentIndex), CurrentIndex);
						}
					}
				}
			}
			// Focus moves into the table only when rows exist; the argument tells the view whether
			// a single row is selected.
			if (QuotationViewModels.Any()) {
				View.SetFocusInTable(SelectedQuotation is not null);
			}
		}

		// This runs even when the dialog is cancelled, which keeps the split button in step with
		// the current columns.
		EnableSplitCodeButton();
	}

	/// <summary>
	/// The configuration is taken from the ticks as they stand when the dialog closes; after this,
	/// tag and link changes no longer update the rows.
	/// </summary>
	internal void DialogClosed() {
		Configuration = CreateConfiguration();
		DeregisterChangedEvents();
	}

	public GenericCommand DoubleClickCommand {
		get { return (GenericCommand)GetValue(DoubleClickCommandProperty); }
		set { SetValue(DoubleClickCommandProperty, value); }
	}

	public static readonly DependencyProperty DoubleClickCommandProperty =
		DependencyProperty.Register("DoubleClickCommand", typeof(GenericCommand), typeof(SplitCodeViewModel), new PropertyMetadata(null));

	/// <summary>
	/// Passes the selected quotation to the default quotation action, marked as mouse-initiated;
	/// with no single selection it does nothing.
	/// </summary>
	void DoubleClick_Execute() {
		if (SelectedQuotation is not null) {
			DefaultQuotationActionService.Execute(Session, new DefaultQuotationActionService.Parameters { Quotation = SelectedQuotation, WasMouseInitiated = true });
		}
	}

	/// <summary>
	/// Maps each quotation to the names of the codes ticked in its row: the original name if
	/// ticked, plus the conformed names of ticked new codes. Columns that no row ticks are reported
	/// separately as FreeCodeNames. With no rows, firstModel is null, so there are no free codes.
	/// </summary>
	SplitTagConfiguration CreateConfiguration() {
		SplitTagConfiguration configuration = new SplitTagConfiguration(Tag, Quotations, SplitCodesOperation, IsCopyCommentsChecked, IsCopyLinksChecked);
		List<CodingViewModel> freeCodeModels = new List<CodingViewModel>();

		// The first row's cells serve as the list of all new columns, because every row carries
		// the same columns.
		QuotationViewModel firstModel = QuotationViewModels.FirstOrDefault();
		if (firstModel is not null) {
			foreach (CodingViewModel model in firstModel.NewTags) {
				freeCodeModels.Add(model);
			}
		}

		foreach (QuotationViewModel quotationModel in QuotationViewModels) {
			List<string> tagNames = new List<string>();
			if (quotationModel.OriginalTag.IsChecked) {
				tagNames.Add(quotationModel.OriginalTag.Name);
			}

			foreach (CodingViewModel newTagModel in quotationModel.NewTags) {
				if (newTagModel.IsChecked) {
					newTagModel.CreateConformingName(Tag.Parent);
					tagNames.Add(newTagModel.TagName);

					// A new code column counts as "free" only if no quotation ticks it. Its model
					// is taken from the first quotation's row, and other rows match it by column
					// index. Any column left here is still created as a code
					// with no quotations.
					freeCodeModels.RemoveAll(m => m.Index == newTagModel.Index);
				}
			}
			// A row with nothing ticked still gets an entry, with an empty name list.
			configuration.QuotationTagMapping[quotationModel.Quotation] = tagNames;
		}

		if (freeCodeModels.Any()) {
			List<string> freeCodeNames = new List<string>();
			foreach (CodingViewModel freeModel in freeCodeModels) {
				freeModel.CreateConformingName(Tag.Parent);
				freeCodeNames.Add(freeModel.Name);
			}
			configuration.FreeCodeNames = freeCodeNames;
		}

		return configuration;
	}

	/// <summary>
	/// Removes the header column, then the cell with the same index from each row. Other indices
	/// are not renumbered.
	/// </summary>
	public void RemoveColumn(TagColumnViewModel column) {
		View.RemoveColumn(column);

		foreach (QuotationViewModel model in QuotationViewModels) {
			CodingViewModel nameModel = model.NewTags.FirstOrDefault(c => c.Index == column.Index);
			if (nameModel is not null) {
				model.NewTags.Remove(nameModel);
			}
		}
		EnableSplitCodeButton();
	}

	/// <summary>
	/// Selects the row whose box was clicked. SelectedQuotations is seeded with that row only when
	/// it is null.
	/// </summary>
	public void CodingChecked(QuotationViewModel selectedQuotationModel) {
		View.SelectQuotation(selectedQuotationModel);

		if (SelectedQuotations is null) {
			SelectedQuotations = new List<QuotationViewModel>();
			SelectedQuotations.Add(selectedQuotationModel);
		}

		EnableSplitCodeButton();
	}

	/// <summary>
	/// Flips the original box on every selected row. When mutually exclusive, all of that row's
	/// new-code boxes are cleared, whether the original was just ticked or unticked.
	/// </summary>
	public void CheckUnceckOriginalTag() {
		foreach (QuotationViewModel quotationModel in SelectedQuotations) {
			CodingViewModel originalTag = quotationModel.OriginalTag;
			originalTag.IsChecked = !originalTag.IsChecked;

			if (IsMutuallyExclusiveChecked) {
				foreach (CodingViewModel newTag in quotationModel.NewTags) {
					newTag.IsChecked = false;
				}
			}
		}
		EnableSplitCodeButton();
	}

	/// <summary>
	/// Here index is a position in a row's NewTags list, and -1 stands for the original column.
	/// </summary>
	public void CheckUnceckNewTag(int index) {
		foreach (QuotationViewModel quotationModel in SelectedQuotations) {
			// The original toggle already loops over all selected rows, so it is called once and
			// the loop ends; repeating it per row would flip the boxes back and forth.
			if (index == -1) {
				CheckUnceckOriginalTag(); //OriginalTag
				break;
			}

			// Rows with fewer new-code cells than the index are skipped, not stopped on.
			if (index < 0 || index >= quotationModel.NewTags.Count) {
				continue; //out of index !
			}

			CodingViewModel newTag = quotationModel.NewTags[index];
			newTag.IsChecked = !newTag.IsChecked;

			// Ticking a new code always clears the original box; unticking one leaves the original
			// as it was.
			if (newTag.IsChecked) {
				quotationModel.OriginalTag.IsChecked = false;
			}

			if (IsMutuallyExclusiveChecked) {
				foreach (CodingViewModel tagModel in quotationModel.NewTags) {
					if (tagModel != newTag) {
						tagModel.IsChecked = false;
					}
				}
			}
		}
		EnableSplitCodeButton();
	}
	#endregion

	#region other
	/// <summary>
	/// Subscribes to changes in the project's tag list and in the split tag's outgoing links.
	/// DeregisterChangedEvents must remove the same handlers.
	/// </summary>
	void RegisterChangedEvents() {
		Session.Project.Tags.CollectionChanged += Tags_CollectionChanged;
		Tag.OutgoingLinks.CollectionChanged += OutgoingLinks_CollectionChanged;
	}

	public void DeregisterChangedEvents() {
		Session.Project.Tags.CollectionChanged -= Tags_CollectionChanged;
		Tag.OutgoingLinks.CollectionChanged -= OutgoingLinks_CollectionChanged;
	}

	/// <summary>
	/// Dispatcher.Invoke runs the update synchronously on the thread that owns this view model,
	/// since these collections may change on another thread.
	/// </summary>
	void Tags_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
		Dispatcher.Invoke(() => {
			TagsCollectionCanged();
		});
	}

	/// <summary>
	/// If the split tag itself is gone, the control is closed, but the rows are still pruned.
	/// New-code cells bound to a deleted tag are removed, while cells created from a bare name (Tag
	/// null) are kept.
	/// </summary>
	void TagsCollectionCanged() {
		HashSet<Tag> allTags = new HashSet<Tag>(Session.Project.Tags);
		if (!allTags.Contains(Tag)) {
			View.CloseControl();
		}
		View.TagsCollectionCanged(allTags);

		foreach (QuotationViewModel quotationModel in QuotationViewModels) {
			// Deletions are collected first and applied after the loop, because removing from
			// NewTags while enumerating it would throw.
			List<CodingViewModel> deleteModels = new List<CodingViewModel>();
			foreach (CodingViewModel codeModel in quotationModel.NewTags) {
				if (codeModel.Tag is not null && allTags.FirstOrDefault(t => t == codeModel.Tag) is null) {
					deleteModels.Add(codeModel);
				}
			}
			foreach (CodingViewModel deleteModel in deleteModels) {
				quotationModel.NewTags.Remove(deleteModel);
			}
		}
	}

	void OutgoingLinks_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
		Dispatcher.Invoke(() => {
			OutgoingLinksChanged();
		});
	}

	/// <summary>
	/// Rebuilds the rows to match the quotations the split tag now links to. Rows still linked are
	/// kept with their ticks, rows no longer linked are dropped, and newly linked quotations get
	/// fresh rows. The selection is saved beforehand and restored afterwards.
	/// </summary>
	void OutgoingLinksChanged() {
		List<QuotationViewModel> selectedModels = null;
		if (SelectedQuotations is not null) {
			selectedModels = new List<QuotationViewModel>(SelectedQuotations);
		}
		Quotation selectedQuotation = SelectedQuotation;

		// Only links whose target is a quotation and is not null count.
		List<Link> links = Tag.OutgoingLinks.Where(l => l.Target is not null && l.TargetType == EntityType.Quotation).ToList();
		if (links.Any()) {
			List<Entity> targets = links.Select(l => l.Target).ToList();
			List<Quotation> quotations = targets.OfType<Quotation>().ToList();
			List<QuotationViewModel> deleteModels = QuotationViewModels.Where(qm => !quotations.Contains(qm.Quotation)).ToList();

			List<Quotation> addQuotations = new List<Quotation>();
			foreach (Quotation quotation in quotations) {
				if (QuotationViewModels.FirstOrDefault(qm => qm.Quotation == quotation) is null) {
					addQuotations.Add(quotation);
				}
			}

			// firstModel is taken before any rows are dropped, so its cells still list every new
			// column even if that row is removed.
			QuotationViewModel firstModel = QuotationViewModels.FirstOrDefault();
			List<QuotationViewModel> newQuotationModels = QuotationViewModels.Except(deleteModels).ToList();
			foreach (Quotation quotation in addQuotations) {
				QuotationViewModel newModel = new QuotationViewModel(this, quotation, Tag);
				if (firstModel is not null) {
					foreach (CodingViewModel newTag in firstModel.NewTags) {
						// New rows copy each column's name and index, unticked; the copies carry
						// only the name, not the bound tag.
						CodingViewModel createModel = new CodingViewModel(newModel, newTag.Name, newTag.Index, false);
						newModel.NewTags.Add(createModel);
					}
				}
				newQuotationModels.Add(newModel);
			}

			// The same ordering as in CreateViewModels: documents first, then memos.
			List<QuotationViewModel> addDocumentModels = newQuotationModels.Where(qm => qm.Quotation.Source is Document).ToList();
			List<QuotationViewModel> addMemoModels = newQuotationModels.Where(qm => qm.Quotation.Source is Memo).ToList();
			addMemoModels = addMemoModels.OrderBy(qm => qm.Quotation.Source.Name).ThenBy(qm => qm.Quotation.Number).ToList();
			newQuotationModels = addDocumentModels.OrderBy(qm => qm.Quotation.Document.Number).ThenBy(qm => qm.Quotation.Number).ToList();
			newQuotationModels.AddRange(addMemoModels);

			QuotationViewModels = newQuotationModels;
			if (selectedModels is not null) {
				View.RestoreSelection(selectedModels);
            }
            SelectedQuotation = selectedQuotation;
        }
        else {
            // With no linked quotations left, every row and every selection is cleared.
            QuotationViewModels = new List<QuotationViewModel>();
            SelectedQuotation = null;
            SelectedQuotations = new List<QuotationViewModel>();
        }
    }

	/// <summary>
	/// In subcode mode, or when there were no quotations at the start, the button is always
	/// enabled. Otherwise it is enabled only when at least one new code column exists, judged by
	/// the first row. It is disabled when there are quotations but no rows.
	/// </summary>
	void EnableSplitCodeButton() {
		if (SplitCodesOperation == SplitOperation.CodesToSubcodes) {
			View.EnableDisableImportButton(true);
			return;
		}

		if (Quotations.Count == 0) {
			View.EnableDisableImportButton(true); //enable because no quotations
			return;
		}

		QuotationViewModel model = QuotationViewModels.FirstOrDefault();
		if (model is null) {
			View.EnableDisableImportButton(false);
			return;
		}

		View.EnableDisableImportButton(model.NewTags.Any());
	}

	/// <summary>
	/// Only the first row is checked, because each row has the same columns; with no rows it
	/// returns false.
	/// </summary>
	bool ContainsCode(string codeName) {
		QuotationViewModel firstModel = QuotationViewModels.FirstOrDefault();
		if (firstModel is null) {
			return false;
		}

		foreach (CodingViewModel model in firstModel.NewTags) {
			if (model.TagName == codeName) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Strips the parent prefix from a colon-separated name. The prefix is removed only when the
	/// last segment is non-empty and the segment before it equals parent.LocalName. For example,
	/// "Parent:Child" with parent "Parent" gives "Child", "A:B:C" with parent "B" gives "C", and
	/// "X:" is returned unchanged.
	/// </summary>
	string CreateConformingName(string codeName, Tag parent) {
		if (codeName.Contains(":")) {
			string[] parts = codeName.Split(":");
			if (parts.Length < 2) {
				return codeName;
			}
			else if (string.IsNullOrEmpty(parts.Last())) {
				return codeName;
			}
			else if (parts[parts.Length - 2].Equals(parent.LocalName)) {
				return parts[parts.Length - 1];
			}
			return codeName;
		}
		return codeName;
	}
	#endregion
}
#endregion
