/*
 * Wraps a quotation model for display; ToString returns its Id, which is the text shown when no
 * item template is set.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Developer.Internal.LibraryTextConvertReportViewer;

using System.Windows;

internal class QuotationEntryViewModel : DependencyObject
{
    public QuotationModel QuotationModel { get; }

    public QuotationEntryViewModel(QuotationModel documentModel) => QuotationModel = documentModel;

    public override string ToString() => QuotationModel.Id;
}
