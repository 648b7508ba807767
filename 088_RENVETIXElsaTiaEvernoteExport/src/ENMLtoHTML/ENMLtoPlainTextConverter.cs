using HtmlAgilityPack;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.EvernoteExport.ENMLtoHTML {
    /// <summary>
    /// Reads the text of a note's ENML content: the text of its en-note element (of the whole
    /// markup where it has none), without tags and with the character entities resolved.
    /// </summary>
    public static class ENMLtoPlainTextConverter {

        /// <summary>
        /// The trimmed text of the note body; empty when the content is empty or holds no text.
        /// </summary>
        public static string TextFromENMLContent(string enmlContent) {
            if (string.IsNullOrEmpty(enmlContent)) {
                return string.Empty;
                }
            var document = new HtmlDocument();
            document.LoadHtml(enmlContent);
            var body = document.DocumentNode.SelectSingleNode("//en-note".NlsNeutral()) ?? document.DocumentNode;
            return HtmlEntity.DeEntitize(body.InnerText).Trim();
            }
        }
    }
