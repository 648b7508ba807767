/*
 * Ribbon templates for the PDF viewer that expose whether annotations are displayed as a bindable
 * property. A change to that property is pushed to the host's current viewer when that viewer is a
 * PDFDocumentViewer.
 */
using System.Windows;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF
{
    /// <summary>
    /// Interaction logic for PDFDocumentRibbonTemplates.xaml
    /// </summary>
    public partial class PDFDocumentRibbonTemplates : DocumentRibbonTemplatesBase
    {
        public PDFDocumentRibbonTemplates()
        {
            InitializeComponent();
        }

        public PDFDocumentRibbonTemplates(DocumentViewerHost host)
            : base(host)
        {
            InitializeComponent();
        }

        public bool IsDisplayAnnotationsEnabled
        {
            get => (bool)GetValue(IsDisplayAnnotationsEnabledProperty);
            set => SetValue(IsDisplayAnnotationsEnabledProperty, value);
        }

        /// <summary>
        /// Defaults to true. WPF runs the change callback only when the value changes, so the
        /// viewer is not told about the initial default.
        /// </summary>
        public static readonly DependencyProperty IsDisplayAnnotationsEnabledProperty =
            DependencyProperty.Register(nameof(IsDisplayAnnotationsEnabled), typeof(bool),
                typeof(PDFDocumentRibbonTemplates), new PropertyMetadata(true, IsDisplayAnnotationsEnabledPropertyChanged));


        private static void IsDisplayAnnotationsEnabledPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Ignores a change raised on any other object type.
            if (!(d is PDFDocumentRibbonTemplates documentRibbonTemplates))
            {
                return;
            }

            // If the host is showing some other kind of viewer, the change is dropped and nothing
            // is updated.
            if (!(documentRibbonTemplates.DocumentViewerHost.DocumentViewer is PDFDocumentViewer pdfDocumentViewer))
            {
                return;
            }

            // A null or non-bool new value falls back to true, so annotations stay visible.
            var isEnabled = e.NewValue as bool?;

            pdfDocumentViewer.SetAnnotationVisibility(isEnabled ?? true);
        }
    }
}
