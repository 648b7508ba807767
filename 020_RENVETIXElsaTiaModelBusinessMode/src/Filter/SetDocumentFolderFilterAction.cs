namespace RENVETIX.ElsaTia.Model.BusinessModel.Filter
{
    using System.Collections.Generic;
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.I18N;
    using RENVETIX.ElsaTia.Model.Core;
    using RENVETIX.ElsaTia.Model.CoreModel;
    using RENVETIX.ElsaTia.Model.CoreModel.Folders;
    using RENVETIX.ElsaTia.Model.Filters;

    /// <summary>
    /// BusinessAction to apply a quotation filter for a given list of documents folder and simple operator. 
    /// </summary>
    public class SetDocumentFolderFilterAction : GlobalFilterAction
    {
        #region Private Fields

        /// <summary>
        /// The criterion is built in the constructor, so it reflects the selection at creation
        /// time, not at execution time.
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
        /// Initializes a new instance of the <see cref="SetDocumentFolderFilterAction" /> class.
        /// </summary>
        /// <param name="session">Project session.</param>
        /// <param name="folders">Collection of folders.</param>
        /// <param name="op">Simple operator.</param>
        public SetDocumentFolderFilterAction(ProjectSession session, IEnumerable<Folder> folders, SimpleOperator op) : base(session)
        {
            // Filter options are turned off for the top-level filter only; the nested filter built
            // for a toggle still has options on.
            this.Criterion = ConstructGlobalFilter<Quotation, Folder>(
                folders,
                EntityType.Quotation,
                op,
                UiStrings.SetDocumentFolderFilterAction__Filter_quotations_in_document_folder_〳LessThan〵Item_〳GreaterThan〵.UiString(),
                UiStrings.SetDocumentFolderFilterAction__Filter_quotations_in_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵_Operator〳GreaterThan〵_of_the_document_folders_〳LessThan〵ItemList〳GreaterThan〵.UiString(),
                UiStrings.SetDocumentFolderFilterAction__Filter_quotations_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵_Operator〳GreaterThan〵_of_the_document_folders_〳LessThan〵ItemList〳GreaterThan〵.UiString(),
                false);
        }

        #endregion

        #region Protected Methods

        /// <inheritdoc/>
        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // Set quotation filter for document folders
            Session.Project.QuotationFilter.Filters[(int) QuotationFilterIndex.SingleMultipleDocument].Criterion = this.Criterion;

            // This writes to the same quotation filter row as SetDocumentQuotationFilterAction, so
            // whichever action runs last replaces the other's criterion.
            return true;
        }

        #endregion
    }
}
