namespace RENVETIX.ElsaTia.Model.BusinessModel.Filter
{
    using RENVETIX.ElsaTia.Model.Core;

    /// <summary>
    /// BusinessAction to clear the filter for quotations referring to documents
    /// </summary>
    public class ClearDocumentQuotationFilterAction : GlobalFilterAction
    {
        #region Overrides

        /// <summary>
        /// Determines the behavior towards TransactionScope.
        /// </summary>
        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Prohibits;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ClearDocumentQuotationFilterAction" /> class.
        /// </summary>
        /// <param name="session">Project session.</param>
        public ClearDocumentQuotationFilterAction(ProjectSession session) : base(session)
        {
        }

        #endregion

        #region Protected Methods

        /// <inheritdoc/>
        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // Only the SingleMultipleDocument row is reset, the row set by both
            // SetDocumentQuotationFilterAction and SetDocumentFolderFilterAction, so it also
            // clears a folder-based quotation filter. The Document and Code rows are left
            // unchanged.
            Session.Project.QuotationFilter.Filters[(int) QuotationFilterIndex.SingleMultipleDocument]
                .ClearFilterTerm();
            return true;
        }

        #endregion
    }
}
