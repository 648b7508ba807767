/*
 * Looks up the already existing document for a data source reference, with one overload each for
 * embedded, memo, linked and managed references.
 */
using RENVETIX.ElsaTia.Model.CoreModel;


namespace RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import;

internal interface IDataSourceDocumentMapper
{
    Document GetExistingDocumentFor(EmbeddedDataSourceReference dataSourceRef);
    Document GetExistingDocumentFor(MemoDataSourceReference dataSourceRef);
    Document GetExistingDocumentFor(LinkedDataSourceReference dataSourceRef);
    Document GetExistingDocumentFor(ManagedDataSourceReference dataSourceRef);
}
