/*
 * Declares one document lookup per data-source reference kind, and overload resolution picks the
 * method from the argument's compile-time type.
 */
namespace RENVETIX.ElsaTia.Legacy
{
    using RENVETIX.ElsaTia.Model.CoreModel;

    interface IDataSourceDocumentMapper
    {
        Document GetExistingDocumentFor(EmbeddedDataSourceReference dataSourceRef);
        Document GetExistingDocumentFor(MemoDataSourceReference dataSourceRef);
        Document GetExistingDocumentFor(LinkedDataSourceReference dataSourceRef);
        Document GetExistingDocumentFor(ManagedDataSourceReference dataSourceRef);
    }
}
