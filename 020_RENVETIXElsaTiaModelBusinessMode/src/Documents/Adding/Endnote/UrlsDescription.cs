/*
 * Parses a record's urls block into five lists for the web, PDF, text, related and image groups,
 * each holding UrlDescription entries in document order. A missing group yields an empty list
 * rather than null, so callers only need to null-check the UrlsDescriptions object itself. Each
 * entry takes its address from a style child when one exists, as in the PDF sample, or otherwise
 * from the url element's own text, as in the web sample.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Endnote
{
    //Sample Url-PDF
    //< pdf-urls >
    //   <url>< style face = "normal" font= "default" size="100%" >.\Books\Approval vs Authorization.pdf</ style ></ url >
    //</ pdf-urls >

    //Sample Url-Web
    //< urls >
    //        < web - urls >
    //          < url > https://www.example/paper.pdf</url>
    //        </web-urls>
    //      </urls>

    public class UrlsDescriptions : AbstractEndnoteDescription
    {
        public List<UrlDescription> WebURLs { get; }
        public List<UrlDescription> PdfURLs { get; }
        public List<UrlDescription> TextURLs { get; }
        public List<UrlDescription> RelatedURLs { get; }
        public List<UrlDescription> ImageURLs { get; }

        public UrlsDescriptions(SSDXElement urlData)
        {
            this.WebURLs = GetUrls(urlData.GetChildNamed("web-urls"));
            this.PdfURLs = GetUrls(urlData.GetChildNamed("pdf-urls"));
            this.TextURLs = GetUrls(urlData.GetChildNamed("text-urls"));
            this.RelatedURLs = GetUrls(urlData.GetChildNamed("related-urls"));
            this.ImageURLs = GetUrls(urlData.GetChildNamed("image-urls"));
        }

        private List<UrlDescription> GetUrls(SSDXElement urlData)
        {
            var urls = new List<UrlDescription>();

            if (urlData != null)
            {
                urlData.WithAllChildElementsDo(child =>
                {
                    urls.Add(new UrlDescription(child));
                });
            }

            return urls;
        }

        /// <summary>
        /// Besides a missing element, empty text content from GetStringContent also yields null,
        /// and EndnoteRecordDescription then treats the record as having no URLs.
        /// </summary>
        public static UrlsDescriptions CreateDescription(SSDXElement element)
        {
            if (element == null) return null;
            if (string.IsNullOrEmpty(element.GetStringContent())) return null;
            return new UrlsDescriptions(element);
        }
    }

    public class UrlDescription : AbstractEndnoteDescription
    {
        public string URL { get; }

        public UrlDescription(SSDXElement urlData)
        {
            // A styled URL keeps only the run's text, and its face, font and size are dropped.
            var child = urlData.GetChildNamed("style");
            if (child == null)
            {
                this.URL = urlData.GetStringContent();
                return;
            }

            var style = new StyleDescription(child);
            this.URL = style.Text;
        }
    }
}
