/*
 * Typed collection view model that wraps quotations in QuotationsManagerQuotationViewModel items
 * through the given factory.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.ViewModels;
using RENVETIX.ElsaTia.UI.Controls.Lists;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Quotations
{
    public class QuotationCollectionViewModel : ModelCollectionViewModel<Quotation, QuotationsManagerQuotationViewModel>
    {
        /// <summary>
        /// Takes the quotations directly; every argument, including the defaults of false, 1 and 3,
        /// is passed to the base unchanged.
        /// </summary>
        public QuotationCollectionViewModel(IModelViewModelFactory<Quotation, QuotationsManagerQuotationViewModel> factory, System.Collections.Generic.IEnumerable<Quotation> source, bool isInInitialState = false, int initialCountLimit = 1, int retryAttempts = 3) 
            : base(factory, source, isInInitialState, initialCountLimit, retryAttempts)
        { }

        /// <summary>
        /// Reads the source from bindingSource at path instead of taking a sequence.
        /// </summary>
        public QuotationCollectionViewModel(IModelViewModelFactory<Quotation, QuotationsManagerQuotationViewModel> factory, object bindingSource, string path, bool isInInitialState = false, int initialCountLimit = 1, int retryAttempts = 3 )
            : base(factory, bindingSource, path, isInInitialState, initialCountLimit, retryAttempts)
        {
        }
    }
}
