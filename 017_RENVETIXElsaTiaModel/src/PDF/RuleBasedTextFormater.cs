/*
 * Exposes a read-only PdfModelPage, a settable ModifiedText string and a parameterless Reformat
 * method.
 */
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common.Pdf.Model.PageModel;

namespace RENVETIX.ElsaTia.Model.PDF
{
    public class RuleBasedTextFormater
    {
        public RuleBasedTextFormater() { }

        public PdfModelPage Page { get; }

        public string ModifiedText { get; set; }

        public void Reformat() { }
    }
}
