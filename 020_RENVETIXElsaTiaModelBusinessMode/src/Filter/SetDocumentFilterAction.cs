/*
 * Builds two criteria from the same document groups and operator: one selecting documents, one
 * selecting quotations. Both are built once, in the constructor, through ConstructGlobalFilter.
 * Running the action assigns them to the project's document filter and to the Document slot of the
 * quotation filter, so both views filter by the same groups.
 */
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
    public class SetDocumentFilterAction : GlobalFilterAction
    {
        #region Private Fields

        /// <summary>
        /// Document criterion: no groups yields an empty-set criterion matching nothing, one group
        /// a single-item criterion, and two or more a multiple-items criterion that can rebuild
        /// itself with the opposite operator.
        /// </summary>
        private FilterCriterion<Document> Criterion;
        /// <summary>
        /// Quotation counterpart of Criterion, built from the same groups and operator but with
        /// quotation headings.
        /// </summary>
        private FilterCriterion<Quotation> QuotationCriterion;
        #endregion


        #region Overrides

        /// <summary>
        /// Determines the behavior towards TransactionScope.
        /// </summary>
        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Prohibits;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="SetDocumentFilterAction" /> class.
        /// </summary>
        /// <param name="session">Project session.</param>
        /// <param name="groups">Collection of groups.</param>
        /// <param name="op">Simple operator.</param>
        public SetDocumentFilterAction (ProjectSession session, IEnumerable<DocumentGroup> groups, SimpleOperator op) : base(session)
        {
            // hasFilterOptions is left at its default of true here, unlike the folder and document
            // quotation actions, which pass false.
            Criterion = ConstructGlobalFilter<Document, DocumentGroup>(
                groups,
                EntityType.Document,
                op,
                UiStrings.Global__Filter_documents_in_group_Item.UiString(),
                UiStrings.Global__Filter_documents_in_Operator_any_Operator_of_the_groups.UiString(),
                UiStrings.Global__Filter_documents_in_Operator_all_Operator_of_the_groups.UiString());

            QuotationCriterion = ConstructGlobalFilter<Quotation, DocumentGroup>(
                groups,
                EntityType.Quotation,
                op,
                UiStrings.SetDocumentFilterAction__Filter_quotations_from_documents_in_group_〳LessThan〵Item_〳GreaterThan〵.UiString(),
                UiStrings.SetDocumentFilterAction__Filter_quotations_from_documents_in_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵_Operator〳GreaterThan〵_of_the.UiString(),
                UiStrings.SetDocumentFilterAction__Filter_quotations_from_documents_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵_Operator〳GreaterThan〵_of_the.UiString()
                );
        }

        #region Protected Methods

        /// <inheritdoc/>
        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // Sets the same two filters that ClearDocumentFilterAction clears, so clearing fully
            // undoes this action.
            Session.Project.DocumentFilter.Criterion = Criterion;
            Session.Project.QuotationFilter.Filters[(int) QuotationFilterIndex.Document].Criterion = QuotationCriterion;
            return true;
        }
        #endregion
    }
}
