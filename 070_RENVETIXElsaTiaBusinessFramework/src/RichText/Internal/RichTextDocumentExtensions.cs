/*
 * Copies the document model's border, paragraph and character styles onto the matching
 * Aspose.Words objects. Each method overwrites properties of the object it extends, converting
 * lengths to points and colors from ARGB values. NewParagraph also changes the document-wide
 * default tab stop, which is why it needs the Document as well as the paragraph format.
 */
using Aspose.Words;
using Aspose.Words.Loading;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;
using ParagraphAlignment = RENVETIX.ElsaTia.Common.Text.DocumentModel.ParagraphAlignment;
using Underline = RENVETIX.ElsaTia.Common.Text.DocumentModel.Underline;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal;

/// <summary>
/// Extensions for the RichText classes
/// </summary>
 public static class RichTextDocumentExtensions
{
	/// <summary>
	/// Applies the ATLAS.ti border to an Aspose border
	/// </summary>
	/// <param name="asposeBorder">The Aspose border to apply the border to</param>
	/// <param name="border">The ATLAS.ti border</param>
	public static void SetBorder(this Aspose.Words.Border asposeBorder, RENVETIX.ElsaTia.Common.Text.DocumentModel.Border border)
	{
		// Only Solid maps to a single line; every other style, Clear included, removes the line.
		// The color and width are copied either way.
		asposeBorder.LineStyle = border.Style == BorderStyle.Solid ? LineStyle.Single : LineStyle.None;
		asposeBorder.Color = System.Drawing.Color.FromArgb(border.Color.Value);
		asposeBorder.LineWidth = border.Width.ToPoints();
	}
	
	/// <summary>
	/// Starts a new paragraph in the Word document
	/// </summary>
	/// <param name="paragraphFormat">The paragraph to start a new one on</param>
	/// <param name="paragraph">The ATLAS.ti paragraph</param>
	/// <param name="document">The document to start a new paragraph in</param>
	public static void NewParagraph(this ParagraphFormat paragraphFormat, IParagraph? paragraph, Document document)
	{
		// A null paragraph leaves the format as it was.
		if (paragraph == null)
			return;

		var paragraphStyle = paragraph.ParagraphStyle;

		// Left and any alignment not listed below both become Left.
		switch (paragraphStyle.Alignment)
		{
			case ParagraphAlignment.Right:
				paragraphFormat.Alignment = Aspose.Words.ParagraphAlignment.Right;
				break;
			case ParagraphAlignment.Center:
				paragraphFormat.Alignment = Aspose.Words.ParagraphAlignment.Center;
				break;
			case ParagraphAlignment.Justified:
				paragraphFormat.Alignment = Aspose.Words.ParagraphAlignment.Justify;
				break;
			default:
				paragraphFormat.Alignment = Aspose.Words.ParagraphAlignment.Left;
				break;
		}

		paragraphFormat.Bidi = paragraphStyle.Direction == Direction.RightToLeft;
		// The default tab stop belongs to the whole document, so each call replaces the value set
		// by the previous paragraph.
		document.DefaultTabStop = paragraphStyle.DefaultTabStopSpacing.ToPoints();
		// Under the Multiple rule, line spacing is given in points where 12 means one line, so 1.5
		// lines becomes 18.
		paragraphFormat.LineSpacing = paragraphStyle.LineSpacing.Lines * 12;
		paragraphFormat.LineSpacingRule = LineSpacingRule.Multiple;
		paragraphFormat.FirstLineIndent = paragraphStyle.FirstLineIndent.ToPoints();
		paragraphFormat.LeftIndent = paragraphStyle.LeftIndent.ToPoints();
		paragraphFormat.RightIndent = paragraphStyle.RightIndent.ToPoints();
		paragraphFormat.SpaceBefore = paragraphStyle.SpacingBefore.ToPoints();
		paragraphFormat.SpaceAfter = paragraphStyle.SpacingAfter.ToPoints();

		// Stops are added to those the format already holds, and each one is left-aligned without
		// a leader.
		foreach (var tabStop in paragraphStyle.TabStops)
			paragraphFormat.TabStops.Add(tabStop.ToPoints(), Aspose.Words.TabAlignment.Left, TabLeader.None);
	}

	/// <summary>
	/// Updates an Aspose font style to show the same style as the character's font style
	/// </summary>
	/// <param name="font">The font you want to update</param>
	/// <param name="characterStyle">The character style to base the font on</param>
	/// <param name="isRightToLeft">Whether the font must be right-to-left</param>
	public static void SetupFont(this Font font, CharacterStyle characterStyle, bool isRightToLeft)
	{
		font.Color = System.Drawing.Color.FromArgb(characterStyle.Color.Value);
		font.HighlightColor = System.Drawing.Color.FromArgb(characterStyle.Background.Value);
		font.Bidi = isRightToLeft;
		// Depending on direction, either the bidi group or the regular group of bold, italic, name
		// and size is set. The other group keeps its previous values.
		if (isRightToLeft)
		{
			// FontStyle is tested as flags, so Bold | Italic sets both properties.
			font.BoldBi = (characterStyle.FontStyle & FontStyle.Bold) != 0;
			font.ItalicBi = (characterStyle.FontStyle & FontStyle.Italic) != 0;
			// A null primary font keeps the current font name.
			if (characterStyle.FontFamily.PrimaryFont != null)
				font.NameBi = characterStyle.FontFamily.PrimaryFont;
			font.SizeBi = characterStyle.FontSize.Points;
		}
		else
		{
			font.Bold = (characterStyle.FontStyle & FontStyle.Bold) != 0;
			font.Italic = (characterStyle.FontStyle & FontStyle.Italic) != 0;
			if (characterStyle.FontFamily.PrimaryFont != null)
				font.Name = characterStyle.FontFamily.PrimaryFont;
			font.Size = characterStyle.FontSize.Points;
		}

		// Only Underline.On gives a single underline, and every other value clears it. Subscript
		// and superscript both come from one Script value, so at most one of them is set.
		font.Underline = characterStyle.Underline == Underline.On ? Aspose.Words.Underline.Single : Aspose.Words.Underline.None;
		font.StrikeThrough = characterStyle.Effects.StrikeTrough == StrikeTrough.SingleStrikeTrough;
		font.Subscript = characterStyle.Effects.Script == Script.Subscript;
		font.Superscript = characterStyle.Effects.Script == Script.Superscript;
	}
}
