/*
 * Stores quoted text and the range it covers in one text run, from offset 0 to the text's length.
 * For "hello" in run 7, the range is (7,0) to (7,5).
 */
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Interchange
{
    public class Quotation
    {
        public Quotation(string textContent, int textRunId)
        {
            this.TextContent = textContent;
            this.TextRange = new TextRange(new TextPosition(textRunId, 0), new TextPosition(textRunId, textContent.Length));
        }

        public string TextContent { get; }
        
        public TextRange TextRange { get; }
    }
}
