/*
 * Builds the clipboard and drag-and-drop payloads for quotations: a plain-text form with the
 * quoted text, a header line and a deep-reference URI, and an RTF form where each quotation
 * becomes a paragraph. For each quotation both forms build the same header from the quotation
 * number, its document number when the source is a Document, an optional name, a location
 * reference and the source name. Text comes from the textual content iterator service, and media
 * locations go through the media content extraction services. In the RTF form each header becomes
 * a hyperlink to the quotation's deep reference, built by the private inline helpers.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using DataFormats = System.Windows.DataFormats;
using Image = System.Windows.Controls.Image;
using DeepReference = RENVETIX.ElsaTia.Model.DeepReference;
using FontFamily = System.Windows.Media.FontFamily;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers
{
    /// <summary>
    /// Provides functionality to produce a reference text and components.
    /// </summary>
    public class QuotationDragDropDataProvider
    {
        /// <summary>
        /// A call with only two arguments binds to this overload rather than the one with the
        /// optional flag, so it always returns the full form with header and URI.
        /// </summary>
        public static string GetTextRepresentation(Quotation quotation, ProjectSession session)
        {
            var provider = new QuotationDragDropDataProvider();
            return provider.CreateTextRepresentation(quotation, session);
        }

        /// <summary>
        /// When contentOnly is true, only the quoted text is returned, which is empty for
        /// quotations whose location gives no iterable text.
        /// </summary>
        public static string GetTextRepresentation(Quotation quotation, ProjectSession session, bool contentOnly = false)
        {
            var provider = new QuotationDragDropDataProvider();
            return provider.CreateTextRepresentation(quotation, session, contentOnly);
        }

        /// <summary>
        /// Output lines are written in the order text, header, URI, and empty parts are left out.
        /// For example, document number 3, quotation 7, no name and reference "R" give "3:7 R"
        /// followed by the "in source" part. The URI line is always written unless contentOnly
        /// returns early.
        /// </summary>
        private string CreateTextRepresentation(Quotation quotation, ProjectSession session, bool contentOnly = false)
        {
            // Update must run before Reference is read, since the reference is taken from the
            // refreshed view model.
            var locationContext = new ViewModels.LocationContextViewModel(quotation);
            locationContext.Update();

            var locationRefNr = locationContext.Reference;
            var refDoc = string.Format("{0} {1}".NlsNeutral(), UiStrings.Global__in, quotation.Source.Name);
            var header = string.Empty;

            // Document sources prefix the quotation number with the document number and a colon;
            // any other source uses a "Q" prefix instead.
            if (quotation.Source is Document)
            {
                if (string.IsNullOrEmpty(quotation.Name))
                {
                    header = string.Format("{0}:{1} {2} {3}".NlsNeutral(), quotation.Document.Number, quotation.Number, locationRefNr, refDoc);
                }
                else
                {
                    header = string.Format("{0}:{1} {2}, {3} {4}".NlsNeutral(), quotation.Document.Number, quotation.Number, locationRefNr, quotation.Name, refDoc);
                }
            }
            else
            {
                if (string.IsNullOrEmpty(quotation.Name))
                {
                    header = string.Format("Q{0} {1} {2}".NlsNeutral(), quotation.Number, locationRefNr, refDoc);
                }
                else
                {
                    header = string.Format("Q{0} {1} {2}, {3}".NlsNeutral(), quotation.Number, locationRefNr, quotation.Name, refDoc);
                }
            }

            var text = string.Empty;

            // Only locations that pass ProvidesIterableText get text here, so media quotations
            // yield just the header and URI in the plain form.
            if (IsTextQuotation(quotation))
            {
                var iteratorParameters = new TextualContentIteratorService.Parameters
                {
                    LimitingLocation = quotation.Location,
                    Medium = quotation.Source.Medium,
                    NormalizeText = true
                };

                var result = TextualContentIteratorService.Execute(session, iteratorParameters);
                ITextualContentIterator iterator = result.Result;
                // A null iterator leaves text empty, so the plain form then falls back to header
                // and URI only.
                if (iterator != null)
                {
                    text = iterator.UpToEnd();
                }
            }

            if (contentOnly)
                return text;

            // The last argument is true whenever the source is not a Document; GetHyperlinkInline
            // names the same flag sourceIsMemo.
            var uri = new DeepReference(session.CurrentLibrary.Uuid, quotation.Source.Id, quotation.Id, session.Project.Id, !(quotation.Source is Document)).ToUri();

            var textOutput = new StringWriter();
            if (!string.IsNullOrEmpty(text))
                textOutput.WriteLine(text);

            if (!string.IsNullOrEmpty(header))
                textOutput.WriteLine(header);

            textOutput.WriteLine(uri);

            return textOutput.ToString();
        }

        /// <summary>
        /// Each quotation in the array becomes its own paragraph, in array order, inside one RTF
        /// string.
        /// </summary>
        public static string GetRichTextRepresentation(Quotation[] quotations, ProjectSession session)
        {
            var provider = new QuotationDragDropDataProvider();
            return provider.CreateRichTextRepresentation(quotations, session);
        }

        /// <summary>
        /// Retrieves the rich text (rtf) representation as a string for the given <see cref="Quotation"/>s.
        /// </summary>
        /// <see cref="https://docs.microsoft.com/de-de/windows/win32/controls/about-rich-edit-controls?redirectedfrom=MSDN" />
        /// <see cref="https://www.samlogic.net/articles/rtf-supported-commands.htm#color" />
        /// <see cref="https://stackoverflow.com/questions/8735449/wpf-richtextbox-paragraph-with-different-linespacing-printed-as-one-spaced-in-wo#8735452" />
        private string CreateRichTextRepresentation(Quotation[] quotations, ProjectSession session)
        {
            string locationRefNr, refDoc, header;
            var text = string.Empty;
            TextualContentIteratorService.Parameters iteratorParameters;
            // The FlowDocument starts with an empty paragraph and ends with another one, so the
            // saved RTF has a blank line before and after the quotations.
            var contentInlines = new FlowDocument();
            contentInlines.Blocks.Add(new Paragraph());
            ILocation location;
            Paragraph paragraph;

            Quotation quotation;
            for (int i = 0; i < quotations.Length; i++)
            {
                quotation = quotations[i];
                // Every quotation paragraph gets the same font family, left alignment and default
                // pixel size, which the runs and hyperlinks repeat on their own.
                var block = new Paragraph
                {
                    FontFamily = new FontFamily("Segoe UI".NlsNeutral()),
                    TextAlignment = TextAlignment.Left,
                    FontSize = FontSize.Default.Pixels
                };
                paragraph = block;

                var locationContext = new ViewModels.LocationContextViewModel(quotation);
                locationContext.Update();

                locationRefNr = locationContext.Reference;
                refDoc = string.Format("{0} {1}".NlsNeutral(), UiStrings.Global__in, quotation.Source.Name);
                header = string.Empty;

                if (quotation.Source is Document)
                {
                    if (string.IsNullOrEmpty(quotation.Name))
                    {
                        header = string.Format("{0}:{1} {2} {3}".NlsNeutral(), quotation.Document.Number, quotation.Number, locationRefNr, refDoc);
                    }
                    else
                    {
                        header = string.Format("{0}:{1} {2}, {3} {4}".NlsNeutral(), quotation.Document.Number, quotation.Number, locationRefNr, quotation.Name, refDoc);
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(quotation.Name))
                    {
                        header = string.Format("Q{0} {1} {2}".NlsNeutral(), quotation.Number, locationRefNr, refDoc);
                    }
                    else
                    {
                        header = string.Format("Q{0} {1} {2}, {3}".NlsNeutral(), quotation.Number, locationRefNr, quotation.Name, refDoc);
                    }
                }

                text = string.Empty;

                location = quotation.Location;
                // A quotation without a location gets only its header link, because text is still
                // empty here.
                if (location == null)
                {
                    var inlines = GetRichTextInlines(quotation.Id, header, text, session.CurrentLibrary.Uuid, quotation.Source.Id, session.Project.Id, !(quotation.Source is Document));
                    paragraph.Inlines.AddRange(inlines);
                }
                else if (ProvidesIterableText(location))
                {
                    iteratorParameters = new TextualContentIteratorService.Parameters
                    {
                        LimitingLocation = location,
                        Medium = quotation.Source.Medium,
                        NormalizeText = true
                    };

                    var result = TextualContentIteratorService.Execute(session, iteratorParameters);
                    ITextualContentIterator iterator = result.Result;
                    if (iterator != null)
                    {
                        text = iterator.UpToEnd();
                    }

                    var inlines = GetRichTextInlines(quotation.Id, header, text, session.CurrentLibrary.Uuid, quotation.Source.Id, session.Project.Id, !(quotation.Source is Document));
                    paragraph.Inlines.AddRange(inlines);
                }
                else if (location is IMultimediaLocation || location is IPDFGraphicLocation || location is IGraphicLocation)
                {
                    // We expect one of [Text|Image|Bitmap|Bitmaps]
                    var formats = MediaContentExtractionQueryFormatsService.Execute(session, new MediaContentExtractionQueryFormatsService.Parameters(quotation.Source.Medium, quotation.Location)).Result;
                    // The first matching format in the order the service returns wins, and a null
                    // format list falls through to the text branch.
                    var format = formats?.Where(m => m.BaseType == MediaContentExtractionFormatType.Image || m.BaseType == MediaContentExtractionFormatType.Bitmap2d).FirstOrDefault();
                    if (format != null)
                    {
                        var image = new Image();
                        var srvResult = MediaContentExtractionService.Execute(session, new MediaContentExtractionService.Parameters(format)).Result;
                        // The no-preview note is built with an empty header so the link is not
                        // added twice. The header link is appended separately below.
                        if (srvResult == null)
                        {
                            var inlines = GetRichTextInlines(quotation.Id, string.Empty, UiStrings.QuotationDragDropDataProvider__No_Preview_Available.UiString(), session.CurrentLibrary.Uuid, quotation.Source.Id, session.Project.Id, !(quotation.Source is Document));
                            paragraph.Inlines.AddRange(inlines);
                            paragraph.Inlines.Add(new LineBreak());
                        }
                        else
                        {
                            // A single Bitmap is preferred, and otherwise the first of Bitmaps is
                            // used. Image.Source stays null if both are missing or the list is
                            // empty.
                            if (srvResult.Bitmap != null)
                                image.Source = srvResult.Bitmap;
                            else if (srvResult.Bitmaps != null)
                                image.Source = srvResult.Bitmaps.FirstOrDefault();
                            if (image.Source == null)
                            {
                                var inlines = GetRichTextInlines(quotation.Id, string.Empty, UiStrings.QuotationDragDropDataProvider__No_Preview_Available.UiString(), session.CurrentLibrary.Uuid, quotation.Source.Id, session.Project.Id, !(quotation.Source is Document));
                                paragraph.Inlines.AddRange(inlines);
                                paragraph.Inlines.Add(new LineBreak());
                            }
                            else
                                paragraph.Inlines.Add(image);
                        }
                        if (!string.IsNullOrWhiteSpace(header))
                        {
                            // A line break is added before the header only when an image was
                            // shown, because the no-preview path already ends with its own line
                            // break.
                            if (image.Source != null)
                            {
                                paragraph.Inlines.Add(new LineBreak());
                            }
                            paragraph.Inlines.Add(GetHyperlinkInline(header, session.CurrentLibrary.Uuid, quotation.Source.Id, quotation.Id, session.Project.Id, !(quotation.Source is Document)));
                        }
                    }
                    else
                    {   // join the ranks of ITextDocument
                        // If no text format exists, or extraction returns no text, text stays
                        // empty and only the header link is produced.
                        format = formats?.Where(m => m.BaseType == MediaContentExtractionFormatType.Text).FirstOrDefault();
                        if (format != null)
                        {
                            var srvResult = MediaContentExtractionService.Execute(session, new MediaContentExtractionService.Parameters(format)).Result;
                            if (srvResult?.Text != null)
                            {
                                text = srvResult.Text;
                            }
                        }
                        var inlines = GetRichTextInlines(quotation.Id, header, text, session.CurrentLibrary.Uuid, quotation.Source.Id, session.Project.Id, !(quotation.Source is Document));
                        paragraph.Inlines.AddRange(inlines);
                    }
                }
                else
                {
                    var inlines = GetRichTextInlines(quotation.Id, header, text, session.CurrentLibrary.Uuid, quotation.Source.Id, session.Project.Id, !(quotation.Source is Document));
                    paragraph.Inlines.AddRange(inlines);
                }

                // Quotations are separated by a line break inside each paragraph except the last
                // one, so the output does not end with an extra break.
                if (i + 1 < quotations.Length)
                {
                    paragraph.Inlines.Add(new LineBreak());
                }
                contentInlines.Blocks.Add(paragraph);
            }

            contentInlines.Blocks.Add(new Paragraph()); // empty line at end

            var rtfFormattedText = string.Empty;
            // Convert the TextRange to RTF data.
            // Output the RTF data to our byte array stream.
            using (var byteListStream = new MemoryStream())
            {
                // The range spans the whole FlowDocument, including both empty paragraphs, and is
                // serialized through WPF's RTF writer.
                var textRange = new TextRange(contentInlines.ContentStart, contentInlines.ContentEnd);
                textRange.Save(byteListStream, DataFormats.Rtf);
                rtfFormattedText = System.Text.Encoding.Default.GetString(byteListStream.ToArray());
            }
            // Every "\highlight" control word followed by a digit is turned into a background
            // pattern color plus a "\cb" background with the same digit. For example "\highlight3"
            // becomes "\chcbpat3\cb3". Only one digit is captured.
            rtfFormattedText =
                Regex.Replace(rtfFormattedText, "\\\\highlight(?<digit>\\d)".NlsNeutral(), "\\chcbpat$1\\cb$1".NlsNeutral());

            return rtfFormattedText;
        }

        /// <summary>
        /// Each line of the text becomes an italic run, with line breaks between lines but not
        /// after the last one. A space run and the header hyperlink follow. For example, "a\nb"
        /// with header "H" gives Run a, LineBreak, Run b, Run " ", Hyperlink H. Text that is only
        /// whitespace yields no runs at all.
        /// </summary>
        private List<Inline> GetRichTextInlines(Guid quotationId, string header, string text, Guid libraryId, Guid documentId, Guid projectId, bool sourceIsMemo)
        {
            var inlines = new List<Inline>();
            if (!string.IsNullOrWhiteSpace(text))
            {
                var lines = new List<string>();
                // StringReader.ReadLine splits on "\r\n", "\n" or "\r", so mixed line endings
                // produce the same list of lines.
                using var textReader = new StringReader(text);
                var line = string.Empty;
                while ((line = textReader.ReadLine()) != null)
                {
                    lines.Add(line);
                }
                for (int j = 0; j < lines.Count; j++)
                {
                    var subtext = lines[j];
                    inlines.Add(GetTextInline(subtext));
                    if (j < lines.Count - 1)
                    {
                        inlines.Add(new LineBreak());
                    }
                }
            }

            if (!string.IsNullOrWhiteSpace(header))
            {
                // The separating space is only added when text runs come before the link, so a
                // header on its own starts directly with the hyperlink.
                if (inlines.Count > 0)
                {
                    inlines.Add(new Run { Text = " ".NlsNeutral() });
                }
                inlines.Add(GetHyperlinkInline(header, libraryId, documentId, quotationId, projectId, sourceIsMemo));
            }

            return inlines;
        }

        private Inline GetTextInline(string text)
        {
            var span = new Run();
            // A null line is treated as empty, so the run is still created with the shared italic
            // style and background color.
            span.Text = (text ?? "").NlsNeutral();
            span.FontFamily = new FontFamily("Segoe UI".NlsNeutral());
            span.FontSize = FontSize.Default.Pixels;
            span.FontStyle = FontStyles.Italic;
            span.Background = new BrushConverter().ConvertFrom("#fdf6f0".NlsNeutral()) as SolidColorBrush;

            return span;
        }

        /// <summary>
        /// The hyperlink targets the deep-reference URI for the given library, document, quotation
        /// and project. Its underline is removed and a fixed foreground color is set. The visible
        /// header sits in an inner run with the same font settings.
        /// </summary>
        private Inline GetHyperlinkInline(string header, Guid libraryId, Guid documentId, Guid quotationId, Guid projectId, bool sourceIsMemo)
        {
            var reference = new DeepReference(libraryId, documentId, quotationId, projectId, sourceIsMemo);
            var hyperlink = new Hyperlink();
            hyperlink.TextDecorations = null;
            hyperlink.FontFamily = new FontFamily("Segoe UI".NlsNeutral());
            hyperlink.FontSize = FontSize.Default.Pixels;
            hyperlink.NavigateUri = reference.ToUri();
            hyperlink.Foreground = new BrushConverter().ConvertFrom("#E08428".NlsNeutral()) as SolidColorBrush;
            hyperlink.Inlines.Add(new Run { Text = header, FontFamily = new FontFamily("Segoe UI".NlsNeutral()), FontSize = FontSize.Default.Pixels });

            return hyperlink;
        }

        /// <summary>
        /// A quotation counts as textual only through its location, so a null location means it is
        /// not textual.
        /// </summary>
        private bool IsTextQuotation(Quotation quotation) => ProvidesIterableText(quotation.Location);

        private static bool ProvidesIterableText(ILocation location)
        {
            if (location == null)
            {
                return false;
            }
            // Besides locations that report themselves as a kind of text location, SurveyLocation
            // is also accepted as giving iterable text.
            return location.IsKindOfTextLocation() || location is SurveyLocation;
        }
    }
}
