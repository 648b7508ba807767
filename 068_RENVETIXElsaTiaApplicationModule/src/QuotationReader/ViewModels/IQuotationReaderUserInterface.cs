/*
 * Lets the quotation reader view model edit comments and close.
 */
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;

public interface IQuotationReaderUserInterface
{
    void EditComment(Entity entity);

    void Close();
}
