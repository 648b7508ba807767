/*
 * Backs a dialog for entering new tag names, reusing the free-codes entry dialog with an empty
 * starting list and keeping only the original tag's local name. Committed rows live in EntryRows,
 * and one extra disabled row waits at the bottom as NewCodeEntryRow. When that trailing row gets
 * focus it is enabled and committed, and a fresh disabled row is appended, so the list grows as
 * the user moves into its last row. Every row is added to CodeNamesContainer and routes its delete
 * click to the inherited DeleteButton_Click.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs
{
    public class CreateNewTagsDialog : CreateFreeCodesDialog
    {
        private int RowCount;

        public string OriginalTagName { get; }

        public CreateNewTagsDialog(
            Tag original,
            UiString description,
            IValidationService validationService)
            : base(new List<string>(), description, validationService)
        {
            // Only the tag's local name is kept; the Tag object itself is not stored by this
            // dialog.
            OriginalTagName = original.LocalName;
        }

        #region NewCodeEntryRow handling

        protected override void CreateDefaultTextBoxes()
        {
            var firstBox = CreateEntryRow(null, false);
            EntryRows.Add(firstBox);
            // The count is 1 only when EntryRows was empty before this row, so a lone first row
            // cannot be deleted.
            if (EntryRows.Count == 1)
            {
                firstBox.DeleteButton.IsEnabled = false;
            }

            // The trailing row is created but not added to EntryRows; it stays disabled until
            // EntryRow_GotFocus commits it.
            var newBox = CreateEntryRow(null, false);
            NewCodeEntryRow = newBox;
            DisableEntryRow(NewCodeEntryRow);
        }

        protected override CreateFreeCodesDialogEntryRow CreateEntryRow(
            string defaultText,
            bool animate)
        {
            var newEntryRow = new CreateFreeCodesDialogEntryRow(this);

            // Only rows after the first get a top gap, so the first row sits flush with the
            // container's top.
            if (CodeNamesContainer.Children.Count != 0)
            {
                newEntryRow.Margin = new Thickness(0, 10, 0, 0);
            }

            RowCount += 1;

            string PlaceHolderTemplate = "{0} {1}".NlsNeutral();

            newEntryRow.CodeName.Text = defaultText;

            newEntryRow.DeleteClicked += DeleteButton_Click;
            CodeNamesContainer.Children.Add(newEntryRow);

            // Default rows pass false, so only rows created on focus hook the Loaded animation
            // handler.
            if (animate)
            {
                newEntryRow.Loaded += EntryRow_Loaded;
            }

            return newEntryRow;
        }

        internal override void EntryRow_GotFocus(CreateFreeCodesDialogEntryRow row)
        {
            // Caret, enable, commit, replace and scroll happen in this order so the focused row
            // joins EntryRows before NewCodeEntryRow points at the new disabled row.
            if (row == NewCodeEntryRow)
            {
                row.CodeName.CaretIndex = row.CodeName.Text.Length;

                // Enable the new textbox
                row.IsEnabled = true;

                // Commit current NewCodeTextBox and create new one.
                EntryRows.Add(NewCodeEntryRow);
                NewCodeEntryRow = CreateEntryRow(null, true);
                DisableEntryRow(NewCodeEntryRow);

                ScrollContainer.ScrollToBottom();
            }
            else
            {
                SetHintText(row);
            }
        }

        #endregion
    }
}
