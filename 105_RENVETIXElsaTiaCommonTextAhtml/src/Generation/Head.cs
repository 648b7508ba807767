using AngleSharp.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents a head element.
    /// </summary>
    public class Head : StructureElement
    {
        /// <summary>
        /// Set once a title is created, so a second title throws and dispose knows whether it must
        /// still add an empty one.
        /// </summary>
        private bool HasTitle;

        internal Head(Element parent, IElement documentElement)
            : base(parent, documentElement)
        {
        }

        /// <summary>
        /// Gets the tag name of this structure element.
        /// </summary>
        public override string Name
        {
            get { return TagNames.Head; }
        }

        internal Title AddTitle()
        {
            // A head holds at most one title; a second call throws before any element is created.
            if (this.HasTitle)
                ThrowElementAlreadyAdded(TagNames.Title);

            // The flag is set before the title is constructed, so a failing constructor still
            // counts as a title having been added.
            this.HasTitle = true;
            return new Title(this);
        }

        internal void AddTitle(string text)
        {
            // The title is disposed at once, so the text is its only content and it is closed
            // before anything else is added to the head.
            using (var title = this.AddTitle())
            {
                title.AddText(text, true, true);
            }
        }

        internal Meta AddMeta()
        {
            return new Meta(this);
        }

        /// <summary>
        /// Creates an meta content specification at the current location.
        /// </summary>
        /// <param name="name">The name for the meta information element.</param>
        /// <param name="content">The content for the meta information element.</param>
        public void AddMeta(string name, string content)
        {
            // A meta element without a name is rejected; content is written as given, even when
            // empty or null.
            Contract.RequiresNotEmptyOrWhiteSpace(name, nameof(name));

            using (var meta = AddMeta())
            {
                meta.Generator.WriteAttributeString(meta, AttributeNames.Name, name);
                meta.Generator.WriteAttributeString(meta, AttributeNames.Content, content);
            }
        }

        /// <summary>
        /// Creates an http equiv specification at the current location.
        /// </summary>
        /// <param name="httpEquiv">The http equiv for the http equiv information element.</param>
        /// <param name="content">The content for the http equiv information element.</param>
        public void AddMetaHttpEquiv(string httpEquiv, string content)
        {
            // A http-equiv meta element needs a non-blank http-equiv value; content is passed
            // through unchecked.
            Contract.RequiresNotEmptyOrWhiteSpace(httpEquiv, nameof(httpEquiv));

            using (var meta = AddMeta())
            {
                meta.Generator.WriteAttributeString(meta, AttributeNames.HttpEquiv, httpEquiv);
                meta.Generator.WriteAttributeString(meta, AttributeNames.Content, content);
            }
        }

        /// <summary>
        /// Creates a style element at the current location.
        /// </summary>
        /// <remarks>
        /// A title is always automatically added to a head directly on its dispose.
        /// </remarks>
        /// <returns>
        /// The new style element.
        /// </returns>
        public Style AddStyle()
        {
            return new Style(this);
        }

        internal override void DisposeOverride()
        {
            // If nothing was actually added we must still add an empty title due to the schema.

            if (!this.HasTitle)
                this.AddTitle(string.Empty);

            // The base dispose runs last so the added title ends up inside this head.
            base.DisposeOverride();
        }
    }
}
