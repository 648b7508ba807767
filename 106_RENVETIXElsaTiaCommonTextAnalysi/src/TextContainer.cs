/*
 * A text span that is either a root holding a whole document's text or a child defined by a range
 * inside a parent container. A child takes its document guid from the parent and computes its
 * absolute range by adding the parent's start offset. It cuts its content from the parent's
 * content on first read and then caches it.
 */
using System;
using System.Globalization;

namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
    public class TextContainer : ITextContainer
    {
        #region Fields
        private Guid _DocumentGuid;
        private string _Content;
        #endregion // Fields

        #region Constructors
        public TextContainer(ITextContainer parentContainer, Range rangeInsideContainer)
        {
            ParentContainer = parentContainer;
            RangeInsideContainer = rangeInsideContainer;
        }

        public TextContainer(Guid documentGuid, string content)
        {
            _DocumentGuid = documentGuid;
            _Content = content;

            // A root spans its whole text from position 0. A null content throws
            // NullReferenceException here.
            RangeInsideContainer = Range.StartLength(0, content.Length);
        }
        #endregion // Constructors

        #region ITextContainer Members
        public ITextContainer ParentContainer { get; }

        public Guid DocumentGuid
        {
            // A child always reports its parent's guid; the private field is used only by roots.
            get { return ParentContainer?.DocumentGuid ?? _DocumentGuid; }
        }

        public Range RangeInsideContainer { get; }

        public int Index { get; set; }

        public Range AbsoluteRange
        {
            get
            {
                // Example: a parent whose range starts at 10 and a child range of start 3, length
                // 4 give an absolute range of start 13, length 4. Only the parent's
                // RangeInsideContainer.Start is added, not its AbsoluteRange.
                return ParentContainer == null ?
                    RangeInsideContainer :
                    Range.StartLength(
                        ParentContainer.RangeInsideContainer.Start + RangeInsideContainer.Start,
                        RangeInsideContainer.Length);
            }
        }

        public CultureInfo CultureInfo { get; set; }

        public string Content
        {
            // The child's range is relative to the parent's Content, so it must lie within that
            // string for Substring to succeed.
            get { return ParentContainer == null ? _Content : _Content ?? (_Content = ParentContainer.Content.Substring(RangeInsideContainer.Start, RangeInsideContainer.Length)); }
        }
        #endregion // ITextContainer Members
    }
}
