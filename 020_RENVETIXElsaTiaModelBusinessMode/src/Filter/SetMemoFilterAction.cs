namespace RENVETIX.ElsaTia.Model.BusinessModel.Filter
{
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.I18N;
    using RENVETIX.ElsaTia.Model.Core;
    using RENVETIX.ElsaTia.Model.CoreModel;
    using RENVETIX.ElsaTia.Model.CoreModel.Groups;
    using RENVETIX.ElsaTia.Model.Filters;
    using System.Collections.Generic;

    /// <summary>
    /// BusinessAction to apply a filter for a given list of groups and simple operator. 
    /// </summary>
    public class SetMemoFilterAction : GlobalFilterAction
    {
        #region Private Fields

        /// <summary>
        /// The criterion is built in the constructor, so executing the action later applies the
        /// groups as they were selected at creation.
        /// </summary>
        private FilterCriterion<Memo> Criterion;
        private IEnumerable<MemoGroup> Groups;
        #endregion

        #region Overrides

        /// <summary>
        /// Determines the behavior towards TransactionScope.
        /// </summary>
        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Prohibits;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="SetMemoFilterAction" /> class.
        /// </summary>
        /// <param name="session">Project session.</param>
        /// <param name="groups">Collection of groups.</param>
        /// <param name="op">Simple operator.</param>
        public SetMemoFilterAction (ProjectSession session, IEnumerable<MemoGroup> groups, SimpleOperator op) : base(session)
        {
            // Unlike documents, memo groups set no quotation filter row, so only the memo filter
            // changes.
            Criterion = ConstructGlobalFilter<Memo, MemoGroup>(
                groups,
                EntityType.Memo,
                op,
                UiStrings.Global__Filter_memos_in_group_Item.UiString(),
                UiStrings.Global__Filter_memos_in_Operator_any_Operator_of_the_groups.UiString(),
                UiStrings.Global__Filter_memos_in_Operator_all_Operator_of_the_groups.UiString()
                );


            // The groups are kept as a reference to the caller's sequence, not copied.
            this.Groups = groups;
        }

        #region Protected Methods

        /// <inheritdoc/>
        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // Assigning a new criterion replaces any earlier memo filter; an empty group list
            // hides all memos.
            Session.Project.MemoFilter.Criterion = Criterion;
            return true;
        }
        #endregion
    }
}
