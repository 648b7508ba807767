using AngleSharp.Html.Dom;


namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
	/// <summary>
	/// Emits an in-line break as a Unicode line separator, except where the break stands alone in
	/// its paragraph or table cell.
	/// </summary>
	internal sealed class LineBreak

		: InlineElement
	{
		protected override void EnterOverride()
		{
			base.EnterOverride();
			StartBookmark();
			if (!IsSingleLineBreakInParagraph())
				EmitText("\u2028");
		}

		protected override void ExitOverride()
		{
			EndBookmark();
			base.ExitOverride();
		}

		/// <summary>
		/// Walks up from this element. It returns true on reaching a paragraph or table cell before
		/// any element on the way has a sibling node. For example, a paragraph holding only a break
		/// emits nothing, while text next to the break gives false.
		/// </summary>
		public bool IsSingleLineBreakInParagraph()
		{
			for (var element = (Element)this; element != null; element = element.Parent)
			{
				if (element is ParagraphBase)
					return true;

				if (element is TableCellBase)
					return true;

				if (element.Node.PreviousSibling != null || element.Node.NextSibling != null)
					return false;
			}

			return false;
		}
	}
}
