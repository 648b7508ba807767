/*
 * Node of a bookmark tree: a title, a page number, child nodes and a back link to the parent.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.PDF {
    public class PdfBookmark {
        public string Title { get; private set; }
        public int Page { get; private set; }
        public List<PdfBookmark> Children { get; }
        public PdfBookmark Parent { get; private set; }

        public PdfBookmark(string title, int page) {
            Title = title;
            Page = page;
            Children = new List<PdfBookmark>();
        }
        /// <summary>
        /// Sets the child's Parent before appending it. Adding the same child to a second parent
        /// repoints Parent but leaves the child in the first parent's list.
        /// </summary>
        public void AddChild(PdfBookmark child) {
            child.Parent = this;
            Children.Add(child);
        }
    }
}
