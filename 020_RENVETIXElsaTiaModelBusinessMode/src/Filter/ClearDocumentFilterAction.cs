namespace RENVETIX.ElsaTia.Model.BusinessModel.Filter
{
    using RENVETIX.ElsaTia.Model.Core;

    /// <summary>
    /// BusinessAction to clear the filter for documents
    /// </summary>
    public class ClearDocumentFilterAction : GlobalFilterAction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClearDocumentFilterAction" /> class.
        /// </summary>
        /// <param name="session">Project session.</param>
        public ClearDocumentFilterAction(ProjectSession session) : base(session)
        {
        }

        /// <inheritdoc/>
        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Prohibits;

        /// <inheritdoc/>
        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // The document filter also drives the Document row of the quotation filter, and
            // SetDocumentFilterAction sets both. They are cleared together so quotations are not
            // left filtered by groups the document filter no longer shows.
            Session.Project.DocumentFilter.ClearFilterTerm();
            // Only the Document row is cleared; the Code and SingleMultipleDocument rows keep
            // their criteria.
            Session.Project.QuotationFilter.Filters[(int) QuotationFilterIndex.Document].ClearFilterTerm();
            return true;
        }
    }
}
