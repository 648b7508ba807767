using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Data.Sqlite.ContentAnalysis;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels;

/// <summary>
/// View side of the quotation reader, used for commenting and closing.
/// </summary>
public interface IQuotationReaderUserInterface
{
    void EditComment(Entity entity);

    void Close();
}
