/*
 * Moves the link settings for five link kinds between DataParameters.Links and the form's
 * controls. ReadParameters fills each kind's count and percent-commented combo boxes through
 * SetValue, which snaps to the nearest offered value, and sets its only-new checkbox.
 * WriteParameters copies the same values back through StoreValue, which leaves a number untouched
 * when no int is selected.
 */
using RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.UserInterface
{
    public partial class Links
    {
        public Links()
        {
            InitializeComponent();
        }

        internal void ReadParameters(DataParameters parameters)
        {
            NumberOfItemsCodeCode.SetValue(parameters.Links.CodeCode.NumberOfLinks);
            OnlyNewCodeCode.IsChecked = parameters.Links.CodeCode.OnlyCreatedEntities;
            PercentCommentedCodeCode.SetValue(parameters.Links.CodeCode.PercentCommented);

            // The CodeMemo controls read from the MemoCode settings.
            NumberOfItemsCodeMemo.SetValue(parameters.Links.MemoCode.NumberOfLinks);
            OnlyNewCodeMemo.IsChecked = parameters.Links.MemoCode.OnlyCreatedEntities;
            PercentCommentedCodeMemo.SetValue(parameters.Links.MemoCode.PercentCommented);

            NumberOfItemsMemoMemo.SetValue(parameters.Links.MemoMemo.NumberOfLinks);
            OnlyNewMemoMemo.IsChecked = parameters.Links.MemoMemo.OnlyCreatedEntities;
            PercentCommentedMemoMemo.SetValue(parameters.Links.MemoMemo.PercentCommented);

            NumberOfItemsMemoQuotation.SetValue(parameters.Links.MemoQuotation.NumberOfLinks);
            OnlyNewMemoQuotation.IsChecked = parameters.Links.MemoQuotation.OnlyCreatedEntities;
            PercentCommentedMemoQuotation.SetValue(parameters.Links.MemoQuotation.PercentCommented);

            NumberOfItemsQuotationQuotation.SetValue(parameters.Links.QuotationQuotation.NumberOfLinks);
            OnlyNewQuotationQuotation.IsChecked = parameters.Links.QuotationQuotation.OnlyCreatedEntities;
            PercentCommentedQuotationQuotation.SetValue(parameters.Links.QuotationQuotation.PercentCommented);
        }

        internal void WriteParameters(DataParameters parameters)
        {
            // A value that is read in and written back without user changes returns as the nearest
            // item the combo box offers, because SetValue snaps it and StoreValue stores the
            // selection.
            NumberOfItemsCodeCode.StoreValue(ref parameters.Links.CodeCode.NumberOfLinks);
            // A null IsChecked is written as false.
            parameters.Links.CodeCode.OnlyCreatedEntities = OnlyNewCodeCode.IsChecked.GetValueOrDefault();
            PercentCommentedCodeCode.StoreValue(ref parameters.Links.CodeCode.PercentCommented);

            // The CodeMemo controls write back to the MemoCode settings.
            NumberOfItemsCodeMemo.StoreValue(ref parameters.Links.MemoCode.NumberOfLinks);
            parameters.Links.MemoCode.OnlyCreatedEntities = OnlyNewCodeMemo.IsChecked.GetValueOrDefault();
            PercentCommentedCodeMemo.StoreValue(ref parameters.Links.MemoCode.PercentCommented);

            NumberOfItemsMemoMemo.StoreValue(ref parameters.Links.MemoMemo.NumberOfLinks);
            parameters.Links.MemoMemo.OnlyCreatedEntities = OnlyNewMemoMemo.IsChecked.GetValueOrDefault();
            PercentCommentedMemoMemo.StoreValue(ref parameters.Links.MemoMemo.PercentCommented);

            NumberOfItemsMemoQuotation.StoreValue(ref parameters.Links.MemoQuotation.NumberOfLinks);
            parameters.Links.MemoQuotation.OnlyCreatedEntities = OnlyNewMemoQuotation.IsChecked.GetValueOrDefault();
            PercentCommentedMemoQuotation.StoreValue(ref parameters.Links.MemoQuotation.PercentCommented);

            NumberOfItemsQuotationQuotation.StoreValue(ref parameters.Links.QuotationQuotation.NumberOfLinks);
            parameters.Links.QuotationQuotation.OnlyCreatedEntities = OnlyNewQuotationQuotation.IsChecked
                .GetValueOrDefault();
            PercentCommentedQuotationQuotation.StoreValue(ref parameters.Links.QuotationQuotation.PercentCommented);
        }
    }
}
