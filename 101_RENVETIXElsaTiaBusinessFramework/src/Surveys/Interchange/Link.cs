/*
 * Pairs a survey field's Code with a Quotation that covers one whole text run; Links are created
 * only through the static factory because the constructor is private.
 */
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Surveys.Interchange {
    public class Link {
        public Code Code { get; }
        public Quotation Quotation { get; }

        private Link(SurveyFieldType fieldType, int textRunId, string content) {
            this.Code = fieldType.Code;
            this.Quotation = new Quotation(content, textRunId);
        }

        public static Link CreateLinkWithCodeAndQuotation(SurveyFieldType fieldType, int textRunId, string content) => new Link(fieldType, textRunId, content);
    }

    public class Quotation {
        public string TextContent { get; }
        public TextRange TextRange { get; }

        public Quotation(string textContent, int textRunId) {
            this.TextContent = textContent;
            // The range runs from offset 0 to the content length within a single run, so "yes" in
            // run 7 gives (7,0) to (7,3).
            this.TextRange = new TextRange(new TextPosition(textRunId, 0), new TextPosition(textRunId, textContent.Length));
        }
    }
}
