/*
 * Gives each layout builder the page it works on and requires it to produce a LayoutPolicy from
 * CreateLayout.
 */
namespace RENVETIX.ElsaTia.Common.Pdf.Model.PageModel
{
    internal abstract class PageLayoutBuilder
    {
        protected PdfModelPage CurrentPage { get; set; }

        protected PageLayoutBuilder(PdfModelPage page)
        {
            this.CurrentPage = page;
        }
        
        public abstract LayoutPolicy CreateLayout();
    }
}
