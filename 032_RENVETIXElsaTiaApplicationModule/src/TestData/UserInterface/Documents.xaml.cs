/*
 * Form panel for the document section of the test-data generation settings. ReadParameters copies
 * each field of parameters.Documents into its matching control, and WriteParameters copies the
 * controls back through ref arguments so each field is assigned in place. Both methods cover the
 * same eighteen fields in the same order, so a field added to one belongs in the other too.
 * GenerateTestDataDialog calls ReadParameters on its Documents panel when its parameter object is
 * set, and WriteParameters when OK is pressed.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.UserInterface
{
    using System.Windows.Controls;
    using RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation;
    using RENVETIX.ElsaTia.UI.Services;
    /// <summary>
    /// Interaction logic for Documents.xaml
    /// </summary>
    public partial class Documents : UserControl
    {
        public Documents()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Does not check parameters or parameters.Documents for null; the calling dialog returns
        /// early when parameters is null.
        /// </summary>
        internal void ReadParameters(DataParameters parameters)
        {
            // Total document count and the percentage of documents that are commented.
            this.NumberOfDocuments.SetValue(parameters.Documents.NumberOfDocuments);
            this.PercentCommented.SetValue(parameters.Documents.PercentCommented);
            // Six type-distribution controls, one each for text, PDF, graphic, video, audio and
            // geo documents.
            this.TypeDistributionText.SetValue(parameters.Documents.TypeDistributionText);
            this.TypeDistributionPDF.SetValue(parameters.Documents.TypeDistributionPDF);
            this.TypeDistributionGraphic.SetValue(parameters.Documents.TypeDistributionGraphic);
            this.TypeDistributionVideo.SetValue(parameters.Documents.TypeDistributionVideo);
            this.TypeDistributionAudio.SetValue(parameters.Documents.TypeDistributionAudio);
            this.TypeDistributionGeo.SetValue(parameters.Documents.TypeDistributionGeo);
            // A medium reuse percentage for each of the same six document kinds, in the same
            // order.
            this.MediumReusePercentText.SetValue(parameters.Documents.MediumReusePercentText);
            this.MediumReusePercentPDF.SetValue(parameters.Documents.MediumReusePercentPDF);
            this.MediumReusePercentGraphic.SetValue(parameters.Documents.MediumReusePercentGraphic);
            this.MediumReusePercentVideo.SetValue(parameters.Documents.MediumReusePercentVideo);
            this.MediumReusePercentAudio.SetValue(parameters.Documents.MediumReusePercentAudio);
            this.MediumReusePercentGeo.SetValue(parameters.Documents.MediumReusePercentGeo);
            // Per-kind size settings: mean paragraph count for text and mean size for graphics.
            this.TextDocumentMeanParagraphCount.SetValue(parameters.Documents.TextDocumentMeanParagraphCount);
            this.GraphicDocumentMeanSize.SetValue(parameters.Documents.GraphicDocumentMeanSize);
            // The audio and video controls are named ...MeanSize but are paired with the
            // ...MeanLength fields, so a rename must keep this pairing.
            this.AudioDocumentMeanSize.SetValue(parameters.Documents.AudioDocumentMeanLength);
            this.VideoDocumentMeanSize.SetValue(parameters.Documents.VideoDocumentMeanLength);
        }

        /// <summary>
        /// Each field is passed by ref, so StoreValue writes the control's value straight into the
        /// object held by parameters.Documents. It does not return a new object.
        /// </summary>
        internal void WriteParameters(DataParameters parameters)
        {
            this.NumberOfDocuments.StoreValue(ref parameters.Documents.NumberOfDocuments);
            this.PercentCommented.StoreValue(ref parameters.Documents.PercentCommented);
            this.TypeDistributionText.StoreValue(ref parameters.Documents.TypeDistributionText);
            this.TypeDistributionPDF.StoreValue(ref parameters.Documents.TypeDistributionPDF);
            this.TypeDistributionGraphic.StoreValue(ref parameters.Documents.TypeDistributionGraphic);
            this.TypeDistributionVideo.StoreValue(ref parameters.Documents.TypeDistributionVideo);
            this.TypeDistributionAudio.StoreValue(ref parameters.Documents.TypeDistributionAudio);
            this.TypeDistributionGeo.StoreValue(ref parameters.Documents.TypeDistributionGeo);
            this.MediumReusePercentText.StoreValue(ref parameters.Documents.MediumReusePercentText);
            this.MediumReusePercentPDF.StoreValue(ref parameters.Documents.MediumReusePercentPDF);
            this.MediumReusePercentGraphic.StoreValue(ref parameters.Documents.MediumReusePercentGraphic);
            this.MediumReusePercentVideo.StoreValue(ref parameters.Documents.MediumReusePercentVideo);
            this.MediumReusePercentAudio.StoreValue(ref parameters.Documents.MediumReusePercentAudio);
            this.MediumReusePercentGeo.StoreValue(ref parameters.Documents.MediumReusePercentGeo);
            // Same control-to-field pairing as in ReadParameters, including the MeanSize controls
            // mapped to the MeanLength fields below.
            this.TextDocumentMeanParagraphCount.StoreValue(ref parameters.Documents.TextDocumentMeanParagraphCount);
            this.GraphicDocumentMeanSize.StoreValue(ref parameters.Documents.GraphicDocumentMeanSize);
            this.AudioDocumentMeanSize.StoreValue(ref parameters.Documents.AudioDocumentMeanLength);
            this.VideoDocumentMeanSize.StoreValue(ref parameters.Documents.VideoDocumentMeanLength);
        }
    }
}
