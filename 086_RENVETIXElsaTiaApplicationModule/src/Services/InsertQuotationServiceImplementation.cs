
/*
 * Shows a modal dialog for choosing quotations from a single document and returns them as rich
 * text. If the user cancels, the result is an empty string.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Tools.Services
{
    using System.Linq;

    using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
    using RENVETIX.ElsaTia.ApplicationModules.Tools.InsertQuotations;
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.Common.Services;
    using RENVETIX.ElsaTia.UI;
    using RENVETIX.ElsaTia.UI.Controls;
    using RENVETIX.ElsaTia.UI.Services;
    
    using UiStrings = global::RENVETIX.ElsaTia.I18N.UiStrings;

    internal class InsertQuotationServiceImplementation : InsertQuotationService
    {
        public InsertQuotationServiceImplementation(ProjectUiSession session) : base(session)
        {
        }

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            return new ServiceMerit(ServiceMerit.MeritEnum.Good);
        }

        protected override string InternalExecute(Parameters parameters)
        {
            // The parameters hold the UI service under a broader type, so it is cast to
            // IUiService, which provides ShowDialog.
            IUiService service = (IUiService) parameters.UiService;
            
            InsertQuotationsControl control = new InsertQuotationsControl(ScopeClassification.SingleDocument, Session, service);
            // The button bar shares the control's view model, so its buttons act on the same
            // selection state.
            var buttonsControl = new ButtonsControl(control.InsertQuotationsControlViewModel);
            var atlasDialog = AtlasDialog.ModalDialog(control, UiStrings.InsertQuotationServiceImplementation__Insert_Quotations.UiString(), buttonsControl);
            
            if (service.ShowDialog(atlasDialog) == true)
            {
                // Quotations are formatted the same way as for drag and drop, using the session.
                return QuotationDragDropDataProvider.GetRichTextRepresentation(control.Quotations.ToArray(), Session);
            }

            return string.Empty;
        }
    }
}
