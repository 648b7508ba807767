using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
    /// <summary>
    /// Freezes the current result of a smart code: creates a plain code named after the smart code
    /// (made unique among the project's codes), codes with it every quotation the smart code finds
    /// now, and notes in its comment which smart code it was exported from. Later changes of the
    /// smart code's query do not reach the snapshot.
    /// </summary>
    public class CreateSmartCodeSnapshotAction : ProjectBusinessAction<Tag, NoExecuteParameters>
    {
        private readonly Tag SmartCode;

        public CreateSmartCodeSnapshotAction(ProjectSession session, Tag smartCode) : base(session)
        {
            Contract.RequiresNotNull(smartCode, nameof(smartCode));
            SmartCode = smartCode;
        }

        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

        /// <summary>
        /// Returns the new code, or null when no code could be created.
        /// </summary>
        protected override Tag InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            var workUnit = executeParameters.WorkUnit;
            var name = new TagNamingRule(() => CurrentProject.Tags.Where(tag => tag.EffectiveType != EffectiveType.Folder))
            {
                Name = SmartCode.Name
            }.EnsureNameToBeUnique(true);

            var snapshot = new CreateFreeCodesAction(Session, new[] { name }).Execute(workUnit)?.FirstOrDefault();
            if (snapshot == null)
            {
                return null;
            }

            // The quotations are taken once, so the snapshot holds the result of this moment.
            List<Quotation> quotations = ((IQueryContext<Quotation>)SmartCode).AllQueryElements.ToList();
            if (quotations.Count > 0)
            {
                new CreateQuotationCodingAction(Session, quotations, new Entity[] { snapshot }).Execute(workUnit);
            }

            var comment = string.Format(UiStrings.CreateSmartCodeSnapshotAction__InternalExecute__comment, SmartCode.Name);
            new AddCommentAction(Session, snapshot, new PlainTextContents(comment)).Execute(workUnit);

            return snapshot;
        }
    }
}
