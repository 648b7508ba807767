namespace RENVETIX.ElsaTia.Model.BusinessModel.Filter
{
    using System.Collections.Generic;
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.I18N;
    using RENVETIX.ElsaTia.Model.Core;
    using RENVETIX.ElsaTia.Model.CoreModel;
    using RENVETIX.ElsaTia.Model.CoreModel.Groups;
    using RENVETIX.ElsaTia.Model.Filters;

    /// <summary>
    /// BusinessAction to apply a quotation filter for a given list of documents and simple operator. 
    /// </summary>
    public class SetDocumentQuotationFilterAction : GlobalFilterAction
    {
        #region Private Fields

        /// <summary>
        /// The criterion is built once in the constructor, from the documents as selected at that
        /// moment.
        /// </summary>
        private FilterCriterion<Quotation> Criterion;

        #endregion

        #region Overrides

        /// <summary>
        /// Determines the behavior towards TransactionScope.
        /// </summary>
        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Prohibits;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SetDocumentQuotationFilterAction" /> class.
        /// </summary>
        /// <param name="session">Project session.</param>
        /// <param name="docs">Collection of documents.</param>
        /// <param name="op">Simple operator.</param>
        public SetDocumentQuotationFilterAction(ProjectSession session, IEnumerable<Document> docs, SimpleOperator op) : base(session)
        {
            // An empty document list gives a criterion that matches no quotations. To remove the
            // filter, use ClearDocumentQuotationFilterAction.
            this.Criterion = ConstructGlobalFilter<Quotation, Document>(
                docs,
                EntityType.Quotation,
                op,
                UiStrings.SetDocumentQuotationFilterAction__Filter_quotations_in_document_〳LessThan〵Item_〳GreaterThan〵.UiString(),
                UiStrings.SetDocumentQuotationFilterAction__Filter_quotations_in_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵_Operator〳GreaterThan〵_of_the_documents_〳LessThan〵ItemList〳GreaterThan〵.UiString(),
                UiStrings.SetDocumentQuotationFilterAction__Filter_quotations_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵_Operator〳GreaterThan〵_of_the_documents_〳LessThan〵ItemList〳GreaterThan〵.UiString(),
                false);
        }

        #endregion

        #region Protected Methods

        /// <inheritdoc/>
        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // Set quotation filter for documents
            Session.Project.QuotationFilter.Filters[(int) QuotationFilterIndex.SingleMultipleDocument].Criterion = this.Criterion;

            // The criterion goes into the same quotation filter row that
            // SetDocumentFolderFilterAction uses, so running one replaces the other.
            return true;
        }

        #endregion
    }
}
