using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs
{
    /// <summary>
    /// Client of the coding dialog: codes the quotations it was given with the code the user
    /// chooses in the dialog's code list.
    /// </summary>
    public class CreateCodingsControlClient
    {
        private readonly ProjectUiSession Session;

        private readonly IUiService UiService;

        private readonly List<Quotation> Quotations;

        /// <summary>
        /// Makes the client for the given quotations.
        /// </summary>
        public CreateCodingsControlClient(ProjectUiSession session, IUiService uiService, List<Quotation> quotations)
        {
            Contract.RequiresNotNull(session, nameof(session));
            Contract.RequiresNotNull(uiService, nameof(uiService));
            Contract.RequiresNotNull(quotations, nameof(quotations));

            Session = session;
            UiService = uiService;
            Quotations = quotations;
        }

        /// <summary>
        /// Codes all quotations of the client with the given code, in one undoable step.
        /// </summary>
        public void CreateCodings(Tag tag)
        {
            Contract.RequiresNotNull(tag, nameof(tag));

            var action = new CreateQuotationCodingAction(Session, Quotations, new List<Entity> { tag });
            UiService.ExecuteWork(false, UiStrings.Global__Coding.UiString(), workUnit =>
            {
                action.Execute(workUnit);
                return WorkUnit.WorkOutcome.Success;
            });
        }
    }
}
