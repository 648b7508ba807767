/*
 * PlainLayoutBuilder builds a new PlainLayoutPolicy for the page given to its constructor; the
 * abstract base holds that page for subclasses.
 */
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.Model.PDF.PageModel
{
  internal abstract class PageLayoutBuilder
  {
    protected Page CurrentPage { get; set; }
    protected PageLayoutBuilder(Page page)
    {
      CurrentPage = page;
    }
    public abstract LayoutPolicy CreateLayout();
  }

  internal class PlainLayoutBuilder : PageLayoutBuilder
  {
    public PlainLayoutBuilder(Page page) : base(page) { }

    public override LayoutPolicy CreateLayout()
    {
      return new PlainLayoutPolicy(CurrentPage);
    }
  }
}
