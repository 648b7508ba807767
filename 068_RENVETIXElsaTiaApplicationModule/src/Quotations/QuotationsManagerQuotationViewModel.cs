/*
 * List row view model for one quotation in the quotations manager; it keeps a public link to the
 * owning view model, whose session it also hands to the base.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls.Lists;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Quotations
{
    public class QuotationsManagerQuotationViewModel : QuotationViewModel
    {
        public QuotationsManagerViewModel Owner;

        public QuotationsManagerQuotationViewModel(QuotationsManagerViewModel owner, Quotation quotation)
            : base(owner.Session, quotation)
        {
            Owner = owner;
        }
    }
}
