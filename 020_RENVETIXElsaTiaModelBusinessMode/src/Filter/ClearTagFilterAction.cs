namespace RENVETIX.ElsaTia.Model.BusinessModel.Filter
{
    using RENVETIX.ElsaTia.Model.Core;

    /// <summary>
    /// BusinessAction to clear the filter for tags
    /// </summary>
    public class ClearTagFilterAction : GlobalFilterAction
    {
        #region Overrides

        /// <summary>
        /// Determines the behavior towards TransactionScope.
        /// </summary>
        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Prohibits;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ClearTagFilterAction" /> class.
        /// </summary>
        /// <param name="session">Project session.</param>
        public ClearTagFilterAction(ProjectSession session) : base(session)
        {
        }


        #endregion

        #region Protected Methods

        /// <inheritdoc/>
        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // Only the tag filter is cleared; the quotation rows are left as they are, including
            // the Code row.
            Session.Project.TagFilter.ClearFilterTerm();
            return true;
        }

        #endregion
    }
}
