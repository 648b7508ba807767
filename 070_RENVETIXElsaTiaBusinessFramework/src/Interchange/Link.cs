/*
 * Pairs a Code with the Quotation it marks. The factory builds that quotation from raw content,
 * and the quotation spans the whole content, from offset 0 to its length, within the given text
 * run.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Text.Interchange
{
    public class Link
    {
        private Link(Code code, int textRunId, string content)
        {
            this.Code = code;
            this.Quotation = new Quotation(content, textRunId);
        }

        public Link(Code code, Quotation quotation)
        {
            this.Code = code;
            this.Quotation = quotation;
        }

        public Code Code { get; }
        
        public Quotation Quotation { get; }

        public static Link CreateLinkWithCodeAndQuotation(Code code, int textRunId, string content)
        {
            return new Link(code, textRunId, content);
        }
    }
}
