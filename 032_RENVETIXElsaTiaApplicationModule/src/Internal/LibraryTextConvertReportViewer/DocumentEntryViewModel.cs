/*
 * Wraps a document model for display; ToString returns its Id, which is the text shown when no
 * item template is set.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Developer.Internal.LibraryTextConvertReportViewer;

using System.Windows;

internal class DocumentEntryViewModel : DependencyObject
{
    public DocumentModel DocumentModel { get; }

    public DocumentEntryViewModel(DocumentModel documentModel) => DocumentModel = documentModel;

    public override string ToString() => DocumentModel.Id;
}
