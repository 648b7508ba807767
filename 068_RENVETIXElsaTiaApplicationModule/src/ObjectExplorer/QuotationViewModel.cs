using RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
    /// <summary>
    /// Tree node of one quotation under a document, a memo or a code. The quotation node's
    /// behaviour (name, numbers, menus, double click) is the shared quotation tree node's.
    /// </summary>
    public class QuotationViewModel : BaseQuotationTreeViewModel
    {
        public QuotationViewModel(ObjectExplorerTreeViewModel parent, Entity entity)
            : base(parent, entity)
        {
        }
    }
}
