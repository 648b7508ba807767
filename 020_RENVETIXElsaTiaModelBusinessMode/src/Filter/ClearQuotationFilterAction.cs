namespace RENVETIX.ElsaTia.Model.BusinessModel.Filter
{
    using RENVETIX.ElsaTia.Model.Core;

    /// <summary>
    /// BusinessAction to clear the filter for quotations
    /// </summary>
    public class ClearQuotationFilterAction : GlobalFilterAction
    {
        #region Overrides

        /// <summary>
        /// Determines the behavior towards TransactionScope.
        /// </summary>
        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Prohibits;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ClearQuotationFilterAction" /> class.
        /// </summary>
        /// <param name="session">Project session.</param>
        public ClearQuotationFilterAction(ProjectSession session) : base(session)
        {
        }

        #endregion

        #region Protected Methods

        /// <inheritdoc/>
        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // The Code row is what this action treats as the quotation filter; the Document and
            // SingleMultipleDocument rows keep their criteria.
            Session.Project.QuotationFilter.Filters[(int) QuotationFilterIndex.Code].ClearFilterTerm();
            return true;
        }

        #endregion
    }
}
