namespace RENVETIX.ElsaTia.Model.BusinessModel.Filter
{
    using RENVETIX.ElsaTia.Model.Core;

    /// <summary>
    /// BusinessAction to clear the filter for memos
    /// </summary>
    public class ClearMemoFilterAction : GlobalFilterAction
    {
        #region Overrides

        /// <summary>
        /// Determines the behavior towards TransactionScope.
        /// </summary>
        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Prohibits;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ClearMemoFilterAction" /> class.
        /// </summary>
        /// <param name="session">Project session.</param>
        public ClearMemoFilterAction(ProjectSession session) : base(session)
        {
        }

        #endregion

        #region Protected Methods

        /// <inheritdoc/>
        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // Only the memo filter is reset; other project filters are not touched.
            Session.Project.MemoFilter.ClearFilterTerm();
            return true;
        }

        #endregion
    }
}
