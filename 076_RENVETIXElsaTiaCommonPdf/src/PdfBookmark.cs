/*
 * Node of a bookmark tree with a title and target page; AddChild points the child's Parent at this
 * node before appending it, so the tree can be walked in both directions.
 */
using System.Collections.Generic;
namespace RENVETIX.ElsaTia.Common.Pdf;

public class PdfBookmark
{
    public string Title { get; private set; }
    public int Page { get; private set; }
    public List<PdfBookmark> Children { get; }
    public PdfBookmark Parent { get; private set; }

    public PdfBookmark(string title, int page)
    {
        Title = title;
        Page = page;

        Children = new List<PdfBookmark>();
    }

    public void AddChild(PdfBookmark child)
    {
        child.Parent = this;
        Children.Add(child);
    }
}
