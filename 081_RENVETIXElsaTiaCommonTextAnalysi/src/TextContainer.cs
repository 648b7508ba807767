using System;
using System.Globalization;
using RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices;

namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
    /// <summary>
    /// Represents a container for text content, encapsulating information such as the document's GUID, text content, and sentence metadata.
    /// </summary>
    public class TextContainer : ITextContainer
    {
        #region Fields
        private static readonly CultureInfo DefaultCultureInfo = new CultureInfo("en");
        private Guid _DocumentGuid;
        private string _Content;
        #endregion

        #region Public members

        /// <summary>
        /// A reference to a parent range which the current <see cref="Range"/> may be nested in.
        /// </summary>
        /// <remarks>
        /// This is useful to optimize calculation of an object's <see cref="AbsoluteRange"/>.
        /// Additionally, the parent container will have a smaller memory allocation.
        /// </remarks>
        public ITextContainer ParentContainer { get; }

        /// <inheritdoc/>
        public Guid DocumentGuid { get => ParentContainer?.DocumentGuid ?? _DocumentGuid; }

        /// <inheritdoc/>
        public Range RangeInsideContainer { get; }

        /// <inheritdoc/>
        public int Index { get; set; }

        /// <inheritdoc/>
        public Range AbsoluteRange
        {
            get
            {
                if (ParentContainer == null)
                {
                    // Root containers hold the full document, so their own range is the absolute
                    // range.
                    return RangeInsideContainer; // the current container is the parent, so the absolute range equals document range
                }
                else
                {
                    // The parent's absolute offset is added, so containers nested at any depth
                    // resolve to their position in the document.
                    return Range.StartLength(ParentContainer.AbsoluteRange.Start + RangeInsideContainer.Start, RangeInsideContainer.Length);
                }
            }
        }

        /// <inheritdoc/>
        public CultureInfo CultureInfo { get; set; }

        /// <inheritdoc/>
        public string Content
        {
            get
            {
                // Child content is a substring of the parent's content, cut on first read and
                // cached; it is not updated if the parent's content changes.
                return _Content ?? (_Content = ParentContainer.Content.Substring(RangeInsideContainer.Start, RangeInsideContainer.Length));
            }
        }


        #endregion

        /// <summary>
        /// Throws if not set up correctly.
        /// </summary>
        private void Validate()
        {
            if (CultureInfo == null)
            {
                throw new Exception("CultureInfo must be set");
            }
        }

        #region Constructors
        /// <summary>
        /// Initializes a nested text container, i.e. a sub-text within a larger context.
        /// </summary>
        /// <param name="parentContainer">The <see cref="ITextContainer"/> which the current container refers to.</param>
        /// <param name="rangeInsideContainer">The <see cref="Range"/> of the current container, relative to the document it is contained in.</param>
        public TextContainer(ITextContainer parentContainer, Range rangeInsideContainer)
        {
            ParentContainer = parentContainer;
            // A child takes its parent's culture, or "en" when the parent has none, so Validate
            // cannot fail here.
            CultureInfo = parentContainer.CultureInfo ?? DefaultCultureInfo;
            RangeInsideContainer = rangeInsideContainer;
            Validate();
        }

        /// <summary>
        /// Initializes a new instance of a root level <see cref="TextContainer"/> with the specified document GUID and content.
        /// Language detection is performed on the content to determine the <see cref="CultureInfo"/> of the document.
        /// </summary>
        /// <param name="documentGuid">The GUID of the document.</param>
        /// <param name="content">The text content of the document.</param>
        public TextContainer(Guid documentGuid, string content)
        {
            _DocumentGuid = documentGuid;
            _Content = content;

            var parameters = new LanguageDetectionService.Parameters { Text = content };
            // The whole document goes through language detection, falling back to "en" when
            // detection returns null.
            CultureInfo = LanguageDetectionService.Execute(parameters) ?? DefaultCultureInfo;

            RangeInsideContainer = Range.StartLength(0, content.Length);

            Validate();
        }
        #endregion
    }
}
