/*
 * Builds the icon-and-text rows used in printed ICR output, with a constructor for each kind of
 * item: document, semantic domain, code and code group. Each of these constructors chains to the
 * parameterless one, which loads the markup and sets black Segoe UI text. Each then fills
 * LabelText and LabelImage and sets the label margin. Document icons are chosen from the
 * document's media type in DetermineDocumentIcon.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using static RENVETIX.ElsaTia.I18N.UiStrings;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using Size = RENVETIX.ElsaTia.UI.Resources.Size;
using Document = RENVETIX.ElsaTia.Model.CoreModel.Document;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr
{
    public partial class LabelControl
    {
        public LabelControl()
        {
            InitializeComponent();
            // Callers such as ICRPrinter can still override this foreground in object
            // initializers, because those run after the constructor.
            Foreground = Brushes.Black;
            FontFamily = new System.Windows.Media.FontFamily("Segoe UI");
        }

        public LabelControl(DocumentWithContinuum documentWithContinuum): this()
        {
            // Only a ViewModel.Document has a wrapped document to name; any other
            // DocumentWithContinuum is labelled as all documents and gets the code group icon.
            if (documentWithContinuum is ViewModel.Document document)
            {
                LabelText.Text = document.WrappedDocument.Name;
                LabelText.TextTrimming = TextTrimming.CharacterEllipsis;
                LabelImage.Source = DetermineDocumentIcon(document.WrappedDocument);
            }
            else
            {
                LabelText.Text = Global__All_Documents.UiString();
                LabelImage.Source = IconLoader.GetImageSource(Size.Icon16, "UI/Entities/CodeGroup".NlsNeutral());
            }
            // Only a top margin of 8 here; domain labels also use a left margin of 8, which
            // indents them under their document.
            Label.Margin = new Thickness(0, 8, 0, 0);
        }

        public LabelControl(SemanticDomain domain) : this()
        {
            Label.Margin = new Thickness(8, 8, 0, 0);
            LabelText.Text = domain.Definition.SemanticDomainName;
            LabelText.TextTrimming = TextTrimming.CharacterEllipsis;
            LabelImage.Source = IconLoader.GetImageSource(Size.Icon16, "UI/Entities/Code".NlsNeutral());
        }

        /// <summary>
        /// Same as the domain constructor, but with a fixed text width, and text that does not fit
        /// is cut at word boundaries instead of at characters.
        /// </summary>
        public LabelControl(SemanticDomain domain, int width) : this()
        {
            Label.Margin = new Thickness(8, 8, 0, 0);
            LabelText.Text = domain.Definition.SemanticDomainName;
            LabelText.Width = width;
            LabelText.TextTrimming = TextTrimming.WordEllipsis;
            LabelImage.Source = IconLoader.GetImageSource(Size.Icon16, "UI/Entities/Code".NlsNeutral());
        }
        
        /// <summary>
        /// Codes and code groups sit at a left margin of 0, like documents.
        /// </summary>
        public LabelControl(Tag code) : this()
        {
            Label.Margin = new Thickness(0, 8, 0, 0);
            LabelText.Text = code.Name;
            LabelText.TextTrimming = TextTrimming.CharacterEllipsis;
            LabelImage.Source = IconLoader.GetImageSource(Size.Icon16, "UI/Entities/Code".NlsNeutral());
        }
        
        public LabelControl(TagGroup codeGroup) : this()
        {
            Label.Margin = new Thickness(0, 8, 0, 0);
            LabelText.Text = codeGroup.Name;
            LabelText.TextTrimming = TextTrimming.CharacterEllipsis;
            LabelImage.Source = IconLoader.GetImageSource(Size.Icon16, "UI/Entities/CodeGroup".NlsNeutral());
        }

        /// <summary>
        /// Maps the media type to an icon: GeoJson and Kml share the geo icon. A null medium makes
        /// the ?. expression null, so it falls to the default branch, as does any media type not
        /// listed; both get the generic icon.
        /// </summary>
        private BitmapSource DetermineDocumentIcon(Document document)
        {
            var image = "UI/Entities/GenericDocument".NlsNeutral();
            if (document.Medium == null) image = "UI/Entities/GenericDocument".NlsNeutral();
            switch (document.Medium?.MediaType)
            {
                case MediaContentType.Audio:
                    image = "UI/Entities/AudioDocument".NlsNeutral();
                    break;
                case MediaContentType.GeoJson: 
                    image = "UI/Entities/GeoDocument".NlsNeutral();
                    break;
                case MediaContentType.Kml:
                    image = "UI/Entities/GeoDocument".NlsNeutral();
                    break;
                case MediaContentType.PDF:
                    image = "UI/Entities/PDFDocument".NlsNeutral();
                    break;
                case MediaContentType.RichText: 
                    image = "UI/Entities/DocumentText".NlsNeutral();
                    break;
                case MediaContentType.Video:
                    image = "UI/Entities/VideoDocument".NlsNeutral();
                    break;
                default:
                    image = "UI/Entities/GenericDocument".NlsNeutral();
                    break;
            }
            return IconLoader.GetImageSource(Size.Icon16, image);
        }
    }
}
