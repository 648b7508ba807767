using AngleSharp.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Represents the root html element.
    /// </summary>
    public class Html : StructureElement
    {
        internal Html(HtmlGenerator generator, IElement documentElement)
            : base(generator, documentElement)
        {
        }

        /// <summary>
        /// Gets the tag name of this structure element.
        /// </summary>
        public override string Name
        {
            get { return TagNames.Html; }
        }

        /// <summary>
        /// Stays null until the head is added; the body and dispose checks rely on that.
        /// </summary>
        internal Head Head { get; private set; }
        internal Body Body { get; private set; }

        /// <summary>
        /// Creates a head element at the current location.
        /// </summary>
        /// <returns>
        /// The new head element.
        /// </returns>
        public Head AddHead()
        {
            // A document has exactly one head; adding it twice throws.
            if (this.Head != null)
                ThrowElementAlreadyAdded(TagNames.Head);

            // Wraps the head the owner document already holds, rather than creating a new element.
            this.Head = new Head(this, ((INode)this.DocumentElement).Owner.Head);
            return this.Head;
        }

        /// <summary>
        /// Creates a head element with the specified title at the current location.
        /// </summary>
        /// <param name="title">The text for the title.</param>
        /// <returns>
        /// The new head element.
        /// </returns>
        public Head AddHead(string title)
        {
            var head = this.AddHead();
            head.AddTitle(title);

            return head;
        }

        /// <summary>
        /// Creates a body element at the current location.
        /// </summary>
        /// <returns>
        /// The new body element.
        /// </returns>
        public Body AddBody()
        {
            // The head must come before the body; adding the body first throws.
            if (this.Head == null)
                ThrowRequiredElementMissing(TagNames.Head);

            if (this.Body != null)
                ThrowElementAlreadyAdded(TagNames.Body);

            // Wraps the body the owner document already holds.
            this.Body = new Body(this, ((INode)this.DocumentElement).Owner.Body);
            return this.Body;
        }

        /// <summary>
        /// Creates a body element with the specified CSS class at the current location.
        /// </summary>
        /// <param name="cssClass">The CSS class applied to the element.</param>
        /// <returns>
        /// The new body element.
        /// </returns>
        public Body AddBody(string cssClass)
        {
            var body = this.AddBody();
            // A null class leaves the body without a class attribute.
            body.SetClass(cssClass);

            return body;
        }

        internal override void DisposeOverride()
        {
            // Both head and body are required, so disposing the root without either of them
            // throws.
            if (this.Head == null)
                ThrowRequiredElementMissing(TagNames.Head);
            if (this.Body == null)
                ThrowRequiredElementMissing(TagNames.Body);

            // The base dispose runs only after both checks have passed.
            base.DisposeOverride();
        }
    }
}
