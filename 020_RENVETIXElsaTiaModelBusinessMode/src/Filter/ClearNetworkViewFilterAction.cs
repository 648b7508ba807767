namespace RENVETIX.ElsaTia.Model.BusinessModel.Filter
{
    using RENVETIX.ElsaTia.Model.Core;

    /// <summary>
    /// BusinessAction to clear the filter for networks in a networkview.
    /// </summary>
    public class ClearNetworkViewFilterAction : GlobalFilterAction
    {
        #region Overrides

        /// <summary>
        /// Determines the behavior towards TransactionScope.
        /// </summary>
        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Prohibits;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ClearNetworkViewFilterAction" /> class.
        /// </summary>
        /// <param name="session">Project session.</param>
        public ClearNetworkViewFilterAction(ProjectSession session) : base(session)
        {
        }

        #endregion

        #region Protected Methods

        /// <inheritdoc/>
        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // Only the network view filter is cleared; no other filter in the project is affected.
            Session.Project.NetworkViewFilter.ClearFilterTerm();
            return true;
        }

        #endregion
    }
}
