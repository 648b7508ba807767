using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs
{
    /// <summary>
    /// Asks for the names of new codes, folders or category codes, one name a row. Below the
    /// entered rows sits a disabled spare row; focusing it turns it into an entry and adds a new
    /// spare row. The names are checked by the validation service before the dialog closes.
    /// </summary>
    public class CreateFreeCodesDialog : NormalDialog
    {
        private readonly IValidationService _ValidationService;
        private readonly List<string> _DefaultNames;
        private readonly TextBlock _HintText;
        private readonly Button _CreateButton;
        private UiString[] _RowResults = Array.Empty<UiString>();

        #region Prompts

        /// <summary>
        /// Asks for any number of code names; with a parent code the codes become its subcodes.
        /// Returns null when the user cancels.
        /// </summary>
        public static string[] PromptCodes(IUiService uiService, IValidationService validationService, Tag parentTag = null, UiString title = default, UiString description = default)
        {
            if (string.IsNullOrEmpty(description))
            {
                description = parentTag == null
                    ? UiStrings.CreateFreeCodesDialog__Enter_your_code_names〳Period〵_Press_the_down_arrow_〳ParenOpen〵.UiString()
                    : string.Format(UiStrings.CreateFreeCodesDialog__Create_new_subcodes_for_〳0〵, parentTag.Name).UiString();
            }
            return Prompt(uiService, new CreateFreeCodesDialog(new List<string>(), title, description, UiString.Null, validationService));
        }

        /// <summary>
        /// Asks for at most maxCodes subcodes of the parent code, for example the values of a
        /// category code.
        /// </summary>
        public static string[] PromptAddCodes(IUiService uiService, IValidationService validationService, Tag parentTag, int maxCodes)
        {
            var description = parentTag == null
                ? UiStrings.CreateFreeCodesDialog__Enter_your_code_names〳Period〵_Press_the_down_arrow_〳ParenOpen〵.UiString()
                : string.Format(UiStrings.CreateFreeCodesDialog__Create_codes_under_category〳Colon〵_〳0〵, parentTag.Name).UiString();
            var dialog = new CreateFreeCodesDialog(new List<string>(), UiStrings.CreateFreeCodesDialog__Add_Subcodes.UiString(), description, UiString.Null, validationService)
            {
                MaxNames = maxCodes,
            };
            return Prompt(uiService, dialog);
        }

        /// <summary>
        /// Asks for any number of folder names; with a parent code the folders go into its
        /// folder.
        /// </summary>
        public static string[] PromptFolders(IUiService uiService, IValidationService validationService, string description = null, Tag parentTag = null)
        {
            var text = string.IsNullOrEmpty(description)
                ? UiStrings.CreateFreeCodesDialog__Enter_the_folder_names〳Period〵_Press_the_down_arrow_〳ParenOpen〵.UiString()
                : (UiString)description;
            var dialog = new CreateFreeCodesDialog(new List<string>(), UiStrings.CreateFreeCodesDialog__Add_Codes_to_Folder.UiString(), text, UiString.Null, validationService)
            {
                PlaceholderText = UiStrings.CreateFreeCodesDialog__Enter_folder_name〳Ellipsis〵.UiString(),
            };
            return Prompt(uiService, dialog);
        }

        /// <summary>
        /// Asks for the name of one folder.
        /// </summary>
        public static string[] PromptEnterSingleFolder(IUiService uiService, IValidationService validationService, Tag parentTag = null)
        {
            var dialog = new CreateFreeCodesDialog(new List<string>(), UiString.Null, UiStrings.CreateFreeCodesDialog__Enter_the_folder_name〳Period〵.UiString(), UiString.Null, validationService)
            {
                MaxNames = 1,
                PlaceholderText = UiStrings.CreateFreeCodesDialog__Enter_folder_name〳Ellipsis〵.UiString(),
            };
            return Prompt(uiService, dialog);
        }

        /// <summary>
        /// Asks for the name of one category code.
        /// </summary>
        public static string[] PromptCategory(IUiService uiService, IValidationService validationService, string description = null, Tag parentTag = null)
        {
            var text = string.IsNullOrEmpty(description)
                ? UiStrings.CreateFreeCodesDialog__Enter_name_for_category_code.UiString()
                : (UiString)description;
            var dialog = new CreateFreeCodesDialog(new List<string>(), UiStrings.CreateFreeCodesDialog__Create_Category_Code.UiString(), text, UiString.Null, validationService)
            {
                MaxNames = 1,
            };
            return Prompt(uiService, dialog);
        }

        private static string[] Prompt(IUiService uiService, CreateFreeCodesDialog dialog)
        {
            Contract.RequiresNotNull(uiService, nameof(uiService));
            return uiService.ShowDialog(dialog).GetValueOrDefault(false) ? dialog.CodeNames : null;
        }

        #endregion

        #region Constructors

        public CreateFreeCodesDialog(List<string> defaultNames, UiString description, IValidationService validationService)
            : this(defaultNames, UiString.Null, description, UiString.Null, validationService)
        {
        }

        public CreateFreeCodesDialog(List<string> defaultNames, UiString title, UiString description, UiString buttonTitle, IValidationService validationService)
        {
            _DefaultNames = defaultNames ?? new List<string>();
            _ValidationService = validationService;
            Title = title;

            var descriptionText = new TextBlock
            {
                Text = string.IsNullOrEmpty(description) ? UiStrings.CreateFreeCodesDialog__Enter_your_code_names〳Period〵_Press_the_down_arrow_〳ParenOpen〵 : (string)description,
                TextWrapping = TextWrapping.Wrap,
                Margin = new Thickness(0, 0, 0, 10),
            };
            _HintText = new TextBlock { TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 10, 0, 0) };
            _CreateButton = new Button
            {
                Content = string.IsNullOrEmpty(buttonTitle) ? UiStrings.Global__Create : (string)buttonTitle,
                IsDefault = true,
                HorizontalAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(0, 10, 0, 0),
                MinWidth = 80,
            };
            _CreateButton.Click += (sender, e) => Create();

            CodeNamesContainer = new StackPanel();
            ScrollContainer = new ScrollViewer { Content = CodeNamesContainer, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };

            var layout = new DockPanel { Margin = new Thickness(10) };
            DockPanel.SetDock(descriptionText, Dock.Top);
            DockPanel.SetDock(_CreateButton, Dock.Bottom);
            DockPanel.SetDock(_HintText, Dock.Bottom);
            layout.Children.Add(descriptionText);
            layout.Children.Add(_CreateButton);
            layout.Children.Add(_HintText);
            layout.Children.Add(ScrollContainer);
            Content = layout;

            PreviewKeyDown += Dialog_PreviewKeyDown;
            Loaded += Dialog_Loaded;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The title of the dialog.
        /// </summary>
        public UiString Title { get; }

        /// <summary>
        /// The names entered, set when the user confirmed valid names.
        /// </summary>
        public string[] CodeNames { get; private set; }

        /// <summary>
        /// How many names may be entered; no spare row is offered once that many rows exist.
        /// </summary>
        public int MaxNames { get; set; } = int.MaxValue;

        /// <summary>
        /// The text shown in an empty name box.
        /// </summary>
        public UiString PlaceholderText { get; set; } = UiStrings.CreateFreeCodesDialog__Enter_code_name〳Ellipsis〵.UiString();

        /// <summary>
        /// The rows that count as entries; the spare row is not among them.
        /// </summary>
        protected List<CreateFreeCodesDialogEntryRow> EntryRows { get; } = new List<CreateFreeCodesDialogEntryRow>();

        /// <summary>
        /// The disabled spare row below the entries; null when no more names may be entered.
        /// </summary>
        protected CreateFreeCodesDialogEntryRow NewCodeEntryRow { get; set; }

        protected Panel CodeNamesContainer { get; }

        protected ScrollViewer ScrollContainer { get; }

        #endregion

        #region Rows

        /// <summary>
        /// One row for each default name, or one empty row, then the spare row.
        /// </summary>
        protected virtual void CreateDefaultTextBoxes()
        {
            foreach (var name in _DefaultNames.DefaultIfEmpty(null))
            {
                EntryRows.Add(CreateEntryRow(name, false));
            }

            UpdateDeleteButtons();
            AddSpareRow(false);
        }

        protected virtual CreateFreeCodesDialogEntryRow CreateEntryRow(string defaultText, bool animate)
        {
            var row = new CreateFreeCodesDialogEntryRow(this);
            if (CodeNamesContainer.Children.Count != 0)
            {
                row.Margin = new Thickness(0, 10, 0, 0);
            }

            row.CodeName.Text = defaultText ?? string.Empty;
            row.CodeName.ToolTip = (string)PlaceholderText;
            row.DeleteClicked += DeleteButton_Click;
            CodeNamesContainer.Children.Add(row);

            if (animate)
            {
                row.Loaded += EntryRow_Loaded;
            }

            return row;
        }

        /// <summary>
        /// Called when a row's name box gets the focus: the spare row becomes an entry and a new
        /// spare row is added; any other row shows its validation message.
        /// </summary>
        internal virtual void EntryRow_GotFocus(CreateFreeCodesDialogEntryRow row)
        {
            if (row == NewCodeEntryRow)
            {
                EnableEntryRow(row);
                EntryRows.Add(row);
                NewCodeEntryRow = null;
                UpdateDeleteButtons();
                AddSpareRow(true);
                ScrollContainer.ScrollToBottom();
            }
            else
            {
                SetHintText(row);
            }
        }

        private void AddSpareRow(bool animate)
        {
            if (EntryRows.Count >= MaxNames)
            {
                return;
            }

            NewCodeEntryRow = CreateEntryRow(null, animate);
            DisableEntryRow(NewCodeEntryRow);
        }

        /// <summary>
        /// Shows a row as the spare row: dimmed and without a delete button. It stays focusable so
        /// that focusing it turns it into an entry.
        /// </summary>
        protected void DisableEntryRow(CreateFreeCodesDialogEntryRow row)
        {
            row.Opacity = 0.5;
            row.DeleteButton.IsEnabled = false;
        }

        private void EnableEntryRow(CreateFreeCodesDialogEntryRow row)
        {
            row.Opacity = 1;
            row.DeleteButton.IsEnabled = true;
        }

        /// <summary>
        /// The last entry cannot be deleted.
        /// </summary>
        private void UpdateDeleteButtons()
        {
            foreach (var row in EntryRows)
            {
                row.DeleteButton.IsEnabled = EntryRows.Count > 1;
            }
        }

        protected void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            var row = (CreateFreeCodesDialogEntryRow)sender;
            if (!EntryRows.Contains(row) || EntryRows.Count <= 1)
            {
                return;
            }

            EntryRows.Remove(row);
            CodeNamesContainer.Children.Remove(row);
            UpdateDeleteButtons();
            if (NewCodeEntryRow == null)
            {
                AddSpareRow(false);
            }
        }

        /// <summary>
        /// Fades a new row in and puts the caret into it.
        /// </summary>
        protected void EntryRow_Loaded(object sender, RoutedEventArgs e)
        {
            var row = (CreateFreeCodesDialogEntryRow)sender;
            row.Loaded -= EntryRow_Loaded;
            row.BeginAnimation(OpacityProperty, new DoubleAnimation(0, row.Opacity, TimeSpan.FromMilliseconds(200)));
        }

        /// <summary>
        /// Shows the validation message of the row; empty when it has none.
        /// </summary>
        protected void SetHintText(CreateFreeCodesDialogEntryRow row)
        {
            int index = EntryRows.IndexOf(row);
            var message = index >= 0 && index < _RowResults.Length ? (string)_RowResults[index] : null;
            _HintText.Text = message ?? string.Empty;
        }

        #endregion

        #region Closing

        private void Dialog_Loaded(object sender, RoutedEventArgs e)
        {
            Loaded -= Dialog_Loaded;
            if (EntryRows.Count == 0)
            {
                CreateDefaultTextBoxes();
            }

            EntryRows.FirstOrDefault()?.CodeName.Focus();
        }

        /// <summary>
        /// The down arrow moves to the next row, so that the spare row can be reached from the
        /// keyboard.
        /// </summary>
        private void Dialog_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Down || Keyboard.FocusedElement is not TextBox box)
            {
                return;
            }

            var rows = CodeNamesContainer.Children.OfType<CreateFreeCodesDialogEntryRow>().ToList();
            int index = rows.FindIndex(row => row.CodeName == box);
            if (index >= 0 && index + 1 < rows.Count)
            {
                rows[index + 1].CodeName.Focus();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Checks the entered names and closes the dialog when they are valid; otherwise the
        /// messages are shown and the dialog stays open.
        /// </summary>
        private void Create()
        {
            var names = EntryRows.Select(row => row.EnteredName).Where(name => name.Length > 0).ToArray();
            if (names.Length == 0)
            {
                return;
            }

            var result = _ValidationService?.ValidateCodes(names) ?? CodesValidationResult.Valid;
            if (!result.IsValid)
            {
                // Results follow the order of the names, which skips empty rows.
                var nonEmptyRows = EntryRows.Where(row => row.EnteredName.Length > 0).ToList();
                _RowResults = EntryRows.Select(row =>
                {
                    int index = nonEmptyRows.IndexOf(row);
                    return index >= 0 && result.CodeNameResults != null && index < result.CodeNameResults.Length ? result.CodeNameResults[index] : UiString.Null;
                }).ToArray();

                var firstMessage = _RowResults.FirstOrDefault(message => !string.IsNullOrEmpty(message));
                _HintText.Text = !string.IsNullOrEmpty(result.GenericResult) ? result.GenericResult : (string)firstMessage;
                return;
            }

            CodeNames = names;
            DialogResult = true;
        }

        #endregion
    }
}
