namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
    using AngleSharp.Css;
    using AngleSharp.Dom;
    using DocumentModel;
    using RENVETIX.ElsaTia.Common;
    using System;

    /// <summary>
    /// Represents the base class for HTML block-level elements.
    /// </summary>
    internal abstract class BlockElementBase : Element, IBoxElement
    {
        /// <summary>
        /// Gets the element.
        /// </summary>
        /// <value>
        /// The element.
        /// </value>
        Element IBoxElement.Element => this;

        /// <summary>
        /// Gets or sets the padding left.
        /// </summary>
        /// <value>
        /// The padding left.
        /// </value>
        public Twip PaddingLeft { get; set; }

        /// <summary>
        /// Gets or sets the padding top.
        /// </summary>
        /// <value>
        /// The padding top.
        /// </value>
        public Twip PaddingTop { get; set; }

        /// <summary>
        /// Gets or sets the padding right.
        /// </summary>
        /// <value>
        /// The padding right.
        /// </value>
        public Twip PaddingRight { get; set; }

        /// <summary>
        /// Gets or sets the padding bottom.
        /// </summary>
        /// <value>
        /// The padding bottom.
        /// </value>
        public Twip PaddingBottom { get; set; }

        /// <summary>
        /// Gets or sets the spacing left.
        /// </summary>
        /// <value>
        /// The spacing left.
        /// </value>
        public Twip SpacingLeft { get; set; }

        /// <summary>
        /// Gets or sets the spacing top.
        /// </summary>
        /// <value>
        /// The spacing top.
        /// </value>
        public Twip SpacingTop { get; set; }

        /// <summary>
        /// Gets or sets the spacing right.
        /// </summary>
        /// <value>
        /// The spacing right.
        /// </value>
        public Twip SpacingRight { get; set; }

        /// <summary>
        /// Gets or sets the spacing bottom.
        /// </summary>
        /// <value>
        /// The spacing bottom.
        /// </value>
        public Twip SpacingBottom { get; set; }

        /// <summary>
        /// Performs the initialize action.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
            this.PaddingLeft = Twip.Zero;
            this.PaddingTop = Twip.Zero;
            this.PaddingRight = Twip.Zero;
            this.PaddingBottom = Twip.Zero;
            this.SpacingLeft = Twip.Zero;
            this.SpacingTop = Twip.Zero;
            this.SpacingRight = Twip.Zero;
            this.SpacingBottom = Twip.Zero;
        }

        /// <summary>
        /// See <see cref="Element.EnterOverride" />
        /// </summary>
        protected override void EnterOverride()
        {
            base.EnterOverride();
            this.ApplyStyleSheetBoxModel(true);
        }

        /// <summary>
        /// Gets the vertical space.
        /// </summary>
        /// <param name="spacingAccessor">The spacing accessor.</param>
        /// <param name="paddingAccessor">The padding accessor.</param>
        /// <returns>
        /// The vertical space.
        /// </returns>
        protected Twip GetContainerTopPadding(Func<IBoxElement, Twip> spacingAccessor, Func<IBoxElement, Twip> paddingAccessor)
        {
            var element = (Element)this;
            // Summed as a plain int of twips and wrapped into a Twip only on return.
            var space = 0;

            while (element != null)
            {
                var isTableCell = element is TableCellBase;
                var box = element as IBoxElement;

                if (box != null)
                {
                    // A table cell contributes only its padding; its spacing belongs to the cell
                    // layout, not to the paragraph inside.
                    if (isTableCell)
                    {
                        space += paddingAccessor(box).Value;
                    }
                    else
                    {
                        space += spacingAccessor(box).Value + paddingAccessor(box).Value;
                    }
                }

                // The walk stops at the nearest table cell, so cell contents never inherit spacing
                // from outside the table.
                if (isTableCell == true)
                {
                    return new Twip(space);
                }

                // Top space collapses upward only while this element is the first child; once a
                // previous sibling exists, outer top spacing has already been applied to that
                // sibling.
                if (element.Node.PreviousSibling != null)
                {
                    break;
                }

                element = element.Parent;
            }

            return new Twip(space);
        }

        /// <summary>
        /// Gets the vertical space.
        /// </summary>
        /// <param name="spacingAccessor">The spacing accessor.</param>
        /// <param name="paddingAccessor">The padding accessor.</param>
        /// <returns>
        /// The vertical space.
        /// </returns>
        protected Twip GetContainerBottomPadding(Func<IBoxElement, Twip> spacingAccessor, Func<IBoxElement, Twip> paddingAccessor)
        {
            var element = (Element)this;
            var space = 0;

            while (element != null)
            {
                var isTableCell = element is TableCellBase;
                var box = element as IBoxElement;

                if (box != null)
                {
                    if (isTableCell)
                    {
                        space += paddingAccessor(box).Value;
                    }
                    else
                    {
                        space += spacingAccessor(box).Value + paddingAccessor(box).Value;
                    }
                }

                if (isTableCell == true)
                {
                    return new Twip(space);
                }

                // Mirror of the top case: bottom space climbs only while the element is the last
                // child of its parent.
                if (element.Node.NextSibling != null)
                {
                    break;
                }

                element = element.Parent;
            }

            return new Twip(space);
        }

        /// <summary>
        /// Gets the horizontal space.
        /// </summary>
        /// <param name="spacingAccessor">The spacing accessor.</param>
        /// <param name="paddingAccessor">The padding accessor.</param>
        /// <returns>
        /// The horizontal space.
        /// </returns>
        protected Twip GetContainerLeftRightPadding(Func<IBoxElement, Twip> spacingAccessor, Func<IBoxElement, Twip> paddingAccessor)
        {
            var element = (Element)this;
            var space = 0;

            // Horizontal space, unlike vertical, accumulates from every ancestor regardless of
            // siblings, stopping at the first table cell.
            for (; element != null; element = element.Parent)
            {
                var isTableCell = element is TableCellBase;
                var box = element as IBoxElement;

                if (box != null)
                {
                    if (isTableCell)
                    {
                        space += paddingAccessor(box).Value;
                    }
                    else
                    {
                        space += spacingAccessor(box).Value + paddingAccessor(box).Value;
                    }
                }

                if (isTableCell == true)
                {
                    break;
                }
            }

            return new Twip(space);
        }

        /// <summary>
        /// Gets the value of the presentational hint.
        /// </summary>
        /// <param name="propertyName">The CSS property name.</param>
        /// <returns>
        /// The value of the presentational hint, or <c>null</c> if no such presentational hint is available.
        /// </returns>
        public override string GetPresentationalHintValue(string propertyName)
        {
            // Maps the legacy align attribute onto the CSS text-align property so it acts as a
            // presentational hint.
            if (propertyName == PropertyNames.TextAlign)
            {
                return this.Node.Element.GetAttribute(AttributeNames.Align);
            }

            return base.GetPresentationalHintValue(propertyName);
        }
    }
}
