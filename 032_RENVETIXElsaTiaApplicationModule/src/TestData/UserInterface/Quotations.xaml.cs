/*
 * Moves the quotation settings between DataParameters.Quotations and the form. These are the
 * quotation count, whether only created documents are used, the percent commented, and one size
 * percentage per media kind: text, PDF, graphic, audio, video and geo. Numbers go through the
 * SetValue and StoreValue combo-box helpers, which snap to the nearest offered value on read and
 * write back only a selected int.
 */
using RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.UserInterface
{
    public partial class Quotations
    {
        public Quotations()
        {
            InitializeComponent();
        }

        internal void ReadParameters(DataParameters parameters)
        {
            NumberOfQuotations.SetValue(parameters.Quotations.NumberOfQuotations);
            // The checkbox named OnlyNewDocuments backs the OnlyCreatedDocuments setting.
            OnlyNewDocuments.IsChecked = parameters.Quotations.OnlyCreatedDocuments;
            PercentCommented.SetValue(parameters.Quotations.PercentCommented);

            // Each media kind has its own size-percentage control, and each is read and written
            // independently of the others.
            TextQuotationSizePercentage.SetValue(parameters.Quotations.TextQuotationSizePercentage);
            PdfQuotationSizePercentage.SetValue(parameters.Quotations.PdfQuotationSizePercentage);
            GraphicQuotationSizePercentage.SetValue(parameters.Quotations.GraphicQuotationSizePercentage);
            AudioQuotationSizePercentage.SetValue(parameters.Quotations.AudioQuotationSizePercentage);
            VideoQuotationSizePercentage.SetValue(parameters.Quotations.VideoQuotationSizePercentage);
            GeoQuotationSizePercentage.SetValue(parameters.Quotations.GeoQuotationSizePercentage);
        }

        internal void WriteParameters(DataParameters parameters)
        {
            NumberOfQuotations.StoreValue(ref parameters.Quotations.NumberOfQuotations);
            // A null IsChecked is stored as false.
            parameters.Quotations.OnlyCreatedDocuments = OnlyNewDocuments.IsChecked.GetValueOrDefault();
            PercentCommented.StoreValue(ref parameters.Quotations.PercentCommented);

            TextQuotationSizePercentage.StoreValue(ref parameters.Quotations.TextQuotationSizePercentage);
            PdfQuotationSizePercentage.StoreValue(ref parameters.Quotations.PdfQuotationSizePercentage);
            GraphicQuotationSizePercentage.StoreValue(ref parameters.Quotations.GraphicQuotationSizePercentage);
            AudioQuotationSizePercentage.StoreValue(ref parameters.Quotations.AudioQuotationSizePercentage);
            VideoQuotationSizePercentage.StoreValue(ref parameters.Quotations.VideoQuotationSizePercentage);
            GeoQuotationSizePercentage.StoreValue(ref parameters.Quotations.GeoQuotationSizePercentage);
        }
    }
}
