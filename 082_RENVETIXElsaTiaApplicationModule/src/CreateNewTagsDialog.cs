/*
 * Builds a dialog for entering new tag names, where every text box starts with the original tag's
 * name plus a separator as a prefix. The base dialog is given an empty list, and
 * CreateDefaultTextBoxes then adds one editable row and a disabled placeholder row below it. When
 * the placeholder gets focus, EntryRow_GotFocus turns it into a real row and appends a fresh
 * disabled placeholder, so there is always one spare row at the bottom.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
    {
    public class CreateNewTagsDialog : CreateFreeCodesDialog
    {
        /// <summary>
        /// Prefix put in front of each row's text, built once in the constructor.
        /// </summary>
        internal string OriginalTagName { get; }

        public CreateNewTagsDialog(Tag original, UiString title, UiString description, UiString buttonTitle, IValidationService validationService)
            : base(new List<string>(), title, description, buttonTitle, validationService)
        {
            this.OriginalTagName = original.Name + ": ".NlsNeutral();
        }


        protected override void CreateDefaultTextBoxes()
        {
            this.EntryRows.Add(this.CreateEntryRow(this.OriginalTagName, false));

            // Only when this is the sole row is its delete button disabled, so the last row cannot
            // be removed.
            if (this.EntryRows.Count == 1)
            {
                this.EntryRows[0].DeleteButton.IsEnabled = false;
            }

            this.NewCodeEntryRow = (this.CreateEntryRow(this.OriginalTagName, false));
            this.DisableEntryRow(this.NewCodeEntryRow);
        }

        protected override CreateFreeCodesDialogEntryRow CreateEntryRow(string defaultText, bool animate)
        {
            var entryRow = new CreateFreeCodesDialogEntryRow(this);

            // The top margin is added only from the second child on, so the first row stays flush
            // with the container.
            if (CodeNamesContainer.Children.Count != 0)
            {
                entryRow.Margin = new Thickness(0, 10, 0, 0);
            }

            // Null or empty default text falls back to the prefix.
            if (string.IsNullOrEmpty(defaultText))
            {
                entryRow.CodeName.Text = this.OriginalTagName;
            }
            else
            {
                entryRow.CodeName.Text = defaultText;
            }

            // This clears the selection and puts the caret after the prefix, so typing adds to the
            // prefix instead of replacing it.
            entryRow.CodeName.Select(0, 0);
            entryRow.CodeName.CaretIndex = entryRow.CodeName.Text.Length;

            entryRow.DeleteClicked += DeleteButton_Click;

            CodeNamesContainer.Children.Add(entryRow);

            if (animate)
            {
                entryRow.Loaded += EntryRow_Loaded;
            }

            return entryRow;
        }

        internal override void EntryRow_GotFocus(CreateFreeCodesDialogEntryRow row)
        {

            // The placeholder is added to EntryRows before its replacement is created, so the new
            // animated placeholder lands below it in the container.
            if (row == this.NewCodeEntryRow)
            {
                row.CodeName.Text = this.OriginalTagName;
                row.CodeName.CaretIndex = this.OriginalTagName.Length;
                row.IsEnabled = true;
                this.EntryRows.Add(this.NewCodeEntryRow);
                this.NewCodeEntryRow = this.CreateEntryRow(this.OriginalTagName, true);
                this.DisableEntryRow(NewCodeEntryRow);

                ScrollContainer.ScrollToBottom();
            }
            else
            {
                this.SetHintText(row);
            }
        }

    }
}
