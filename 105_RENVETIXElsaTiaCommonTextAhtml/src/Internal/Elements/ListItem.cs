/*
 * Turns a list item into a paragraph. When its parent list supplies a model item, a list paragraph
 * is started; otherwise a plain one is. Either way the bookmark opens inside that paragraph. The
 * style takes indents and spacing from the enclosing boxes, then applies the style sheet, and adds
 * a hanging first line when no first-line indent is set.
 */
using System.Linq;
using AngleSharp.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using System;


namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
	internal sealed class ListItem

		: BlockElementBase
	{
		/// <summary>
		/// Shared read-only starting point; every Derive call returns a new style, so this instance
		/// is reused across items.
		/// </summary>
		private static readonly ParagraphStyle InitialParagraphStyle =
			new ParagraphStyle().DeriveWithSemanticIntent(SemanticIntent.Unknown);

		public List List => Parent as List;
		public ParagraphStyle ParagraphStyle { get; private set; }

		protected override void EnterOverride()
		{
			base.EnterOverride();

			// Stored before GetListItem, since the ordered list's GetListItem advances its counter
			// and the style is needed for the list paragraph.
			ParagraphStyle = GetParagraphStyle();

			var listItem = List?.GetListItem(this);
			// Covers both a parent that isn't a List and a list that gives no item.
			if (listItem == null)
			{
				Converter.DocumentBuilder.StartParagraph(ParagraphStyle);
				StartBookmark();
				return;
			}

			Converter.DocumentBuilder.StartListParagraph(ParagraphStyle, listItem, CharacterStyle, ParagraphStyle.Direction);
			StartBookmark();
		}

		protected override void ExitOverride()
		{
			EndBookmark();
			base.ExitOverride();
		}

		private ParagraphStyle GetParagraphStyle()
		{
			var paragraphStyle = InitialParagraphStyle;

			var paddingLeft = GetContainerLeftRightPadding(b => b.SpacingLeft, b => b.PaddingLeft);
			var paddingRight = GetContainerLeftRightPadding(b => b.SpacingRight, b => b.PaddingRight);
			var paddingTop = GetContainerTopPadding(b => b.SpacingTop, b => b.PaddingTop);
			var paddingBottom = GetContainerBottomPadding(b => b.SpacingBottom, b => b.PaddingBottom);

			// Negative container values are clamped to zero before they become indents and
			// spacing.
			paragraphStyle = paragraphStyle.DeriveWithIndent(paddingLeft.AtLeast(Twip.Zero), paddingRight.AtLeast(Twip.Zero));
			paragraphStyle = paragraphStyle.DeriveWithSpacing(paddingTop.AtLeast(Twip.Zero), paddingBottom.AtLeast(Twip.Zero));
			// Applied after the container-derived values, so style sheet rules can override them.
			paragraphStyle = this.ApplyStyleSheet(paragraphStyle);

			var firstLineIndent = paragraphStyle.FirstLineIndent;

			if (firstLineIndent.IsZero)
			{
				// If no first line indent is defined:
				// Use indent according to text direction, but max 0.25 inch

				var indent = paragraphStyle.Direction == Direction.RightToLeft
					? paragraphStyle.RightIndent
					: paragraphStyle.LeftIndent;

				// Example: a left indent of a half inch in a left-to-right item gives a
				// quarter-inch negative indent plus a tab stop at the half inch. A 100-twip indent
				// caps the amount at 100.
				if (indent.IsPositive)
				{
					firstLineIndent = Twip.FromInches(0.25);
					firstLineIndent = firstLineIndent.AtMost(indent);

					var negativeFirstLineIndent = firstLineIndent.Negate();
					paragraphStyle = paragraphStyle.DeriveWithIndent(negativeFirstLineIndent);
					paragraphStyle = paragraphStyle.DeriveWithTabStops(paragraphStyle.TabStops.ConcatWith(indent).ToArray());
				}
			}

			return paragraphStyle;
		}
	}
}
