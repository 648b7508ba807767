using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.EvernoteExport.EvernoteModel;

namespace RENVETIX.ElsaTia.EvernoteExport.ENMLtoHTML {
    /// <summary>
    /// Writes a note's ENML content as one HTML file. Pre blocks are kept as they are; each en-media
    /// image is exported from the note's attachments and replaced by an img tag that points at the
    /// exported copy; other en-media references are dropped; the en-note element becomes the body.
    /// </summary>
    public class ENMLToHTMLConverter {
        static readonly Regex XmlDeclaration = new Regex(@"<\?xml[^>]*\?>", RegexOptions.IgnoreCase);
        static readonly Regex DocumentType = new Regex(@"<!DOCTYPE[^>]*>", RegexOptions.IgnoreCase);
        static readonly Regex NoteStart = new Regex(@"<en-note([^>]*)>", RegexOptions.IgnoreCase);
        static readonly Regex NoteEnd = new Regex(@"</en-note\s*>", RegexOptions.IgnoreCase);
        static readonly Regex EmptyNote = new Regex(@"<en-note[^>]*/>", RegexOptions.IgnoreCase);

        readonly string Content;
        readonly string Title;
        readonly string ExportDirectory;
        readonly string Filename;
        readonly List<ExternalResource> Resources;

        /// <param name="content">The note's ENML content.</param>
        /// <param name="title">The note's title, written as the page title.</param>
        /// <param name="exportDirectory">The folder that the images are exported to.</param>
        /// <param name="filename">The HTML file to write.</param>
        /// <param name="resources">The note's image attachments, matched to the en-media tags by their hash.</param>
        public ENMLToHTMLConverter(string content, string title, string exportDirectory, string filename, List<ExternalResource> resources) {
            Content = content ?? string.Empty;
            Title = title ?? string.Empty;
            ExportDirectory = exportDirectory;
            Filename = filename;
            Resources = resources ?? new List<ExternalResource>();
            }

        /// <summary>
        /// Converts the content and writes the HTML file (UTF-8).
        /// </summary>
        public void Convert() {
            File.WriteAllText(Filename, ToHtml(), new UTF8Encoding(false));
            }

        string ToHtml() {
            var processor = new ChunkProcessor();
            var body = new StringBuilder();
            foreach (var chunk in processor.Split(Content)) {
                switch (chunk.Type) {
                    case ChunckType.Image:
                        var image = new ENMLImageProcessor(chunk.Content, ExportDirectory, Resources).ProcessImage();
                        if (image != null) {
                            body.Append(image.Content);
                            }
                        break;
                    case ChunckType.LinkedContent:
                        // Attachments that are no image are documents of their own.
                        break;
                    default:
                        body.Append(chunk.Content);
                        break;
                    }
                }

            string html = XmlDeclaration.Replace(body.ToString(), string.Empty);
            html = DocumentType.Replace(html, string.Empty);
            html = EmptyNote.Replace(html, "<body></body>".NlsNeutral());
            html = NoteStart.Replace(html, "<body$1>".NlsNeutral());
            html = NoteEnd.Replace(html, "</body>".NlsNeutral());

            var page = new StringBuilder();
            page.Append("<!DOCTYPE html>\n<html>\n<head>\n<meta charset=\"utf-8\"/>\n<title>".NlsNeutral());
            page.Append(WebUtility.HtmlEncode(Title));
            page.Append("</title>\n</head>\n".NlsNeutral());
            page.Append(html.Trim());
            page.Append("\n</html>\n".NlsNeutral());
            return page.ToString();
            }
        }
    }
