// Part of the stand-in for the word-processing library (Aspose.Words): reads and writes .docx files
// through DocumentFormat.OpenXml. Read: paragraphs with styles, alignment, indents, spacing and
// numbering; runs with their character formatting; line, page breaks and tabs; fields and
// hyperlinks; inline pictures; tables with merges, widths, borders and shading; comments. Tracked
// insertions are kept and deletions dropped. Written: the same, except numbering and comments.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Aspose.Words;
using Aspose.Words.Fields;
using Aspose.Words.Tables;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;

namespace Aspose.Internal
{
	internal static class DocxReader
	{
		private sealed class Context
		{
			public Document Document;
			public MainDocumentPart Main;
			public Dictionary<string, Style> Styles = new Dictionary<string, Style>();
			public Dictionary<int, Words.Lists.List> Lists = new Dictionary<int, Words.Lists.List>();
			public Dictionary<string, Comment> Comments = new Dictionary<string, Comment>();
			public Stack<(FieldStart Start, System.Text.StringBuilder Code)> Fields = new Stack<(FieldStart, System.Text.StringBuilder)>();
		}

		internal static void Read(Document document, byte[] data)
		{
			WordprocessingDocument package;
			try
			{
				package = WordprocessingDocument.Open(new MemoryStream(data, false), false);
			}
			catch (Exception e)
			{
				throw new FileCorruptedException("The .docx file could not be read: " + e.Message, e);
			}
			using (package)
			{
				var main = package.MainDocumentPart;
				var context = new Context { Document = document, Main = main };
				ReadStyles(context);
				ReadNumbering(context);
				ReadComments(context);
				var section = new Section(document);
				document.AppendChild(section);
				var body = new Body(document);
				section.AppendChild(body);
				if (main?.Document?.Body != null)
				{
					Blocks(main.Document.Body, body, context);
					var sectPr = main.Document.Body.Elements<W.SectionProperties>().LastOrDefault();
					if (sectPr != null)
					{
						var size = sectPr.GetFirstChild<W.PageSize>();
						var margin = sectPr.GetFirstChild<W.PageMargin>();
						if (size?.Width != null) section.PageSetup.PageWidth = size.Width.Value / 20.0;
						if (size?.Height != null) section.PageSetup.PageHeight = size.Height.Value / 20.0;
						if (margin?.Top != null) section.PageSetup.TopMargin = margin.Top.Value / 20.0;
						if (margin?.Bottom != null) section.PageSetup.BottomMargin = margin.Bottom.Value / 20.0;
						if (margin?.Left != null) section.PageSetup.LeftMargin = margin.Left.Value / 20.0;
						if (margin?.Right != null) section.PageSetup.RightMargin = margin.Right.Value / 20.0;
					}
				}
			}
		}

		private static void ReadStyles(Context context)
		{
			var styles = context.Main?.StyleDefinitionsPart?.Styles;
			if (styles == null)
				return;
			foreach (var style in styles.Elements<W.Style>().Where(s => s.Type?.Value == W.StyleValues.Paragraph))
			{
				string name = style.StyleName?.Val?.Value ?? style.StyleId?.Value;
				if (name == null)
					continue;
				var target = context.Document.Styles[name];
				if (target == null)
				{
					var match = Regex.Match(name, "^heading\\s*([1-9])$", RegexOptions.IgnoreCase);
					target = match.Success ? context.Document.Styles[(StyleIdentifier)int.Parse(match.Groups[1].Value)] : context.Document.Styles.Add(StyleType.Paragraph, name);
				}
				if (style.StyleRunProperties != null)
					RunFormat(style.StyleRunProperties.ChildElements, target.Font);
				if (style.StyleParagraphProperties != null)
					ParagraphFormat(style.StyleParagraphProperties.ChildElements, target.ParagraphFormat);
				context.Styles[style.StyleId?.Value ?? name] = target;
			}
			foreach (var style in styles.Elements<W.Style>())
			{
				string basedOn = style.BasedOn?.Val?.Value;
				if (basedOn != null && style.StyleId?.Value != null && context.Styles.TryGetValue(style.StyleId.Value, out Style derived) && context.Styles.TryGetValue(basedOn, out Style baseStyle) && derived != baseStyle)
					derived.BaseStyle = baseStyle;
			}
		}

		private static void ReadNumbering(Context context)
		{
			var numbering = context.Main?.NumberingDefinitionsPart?.Numbering;
			if (numbering == null)
				return;
			var abstracts = numbering.Elements<W.AbstractNum>().Where(a => a.AbstractNumberId != null).ToDictionary(a => a.AbstractNumberId.Value);
			foreach (var instance in numbering.Elements<W.NumberingInstance>())
			{
				if (instance.NumberID == null || instance.AbstractNumId?.Val == null || !abstracts.TryGetValue(instance.AbstractNumId.Val.Value, out var definition))
					continue;
				var list = new Words.Lists.List(instance.NumberID.Value);
				foreach (var level in definition.Elements<W.Level>())
				{
					int index = level.LevelIndex?.Value ?? 0;
					if (index < 0 || index > 8)
						continue;
					var target = list.ListLevels[index];
					string format = level.NumberingFormat?.Val?.InnerText ?? "decimal";
					target.NumberStyle = format switch
					{
						"bullet" => Words.Lists.NumberStyle.Bullet,
						"upperRoman" => Words.Lists.NumberStyle.UppercaseRoman,
						"lowerRoman" => Words.Lists.NumberStyle.LowercaseRoman,
						"upperLetter" => Words.Lists.NumberStyle.UppercaseLetter,
						"lowerLetter" => Words.Lists.NumberStyle.LowercaseLetter,
						"none" => Words.Lists.NumberStyle.None,
						_ => Words.Lists.NumberStyle.Arabic,
					};
					string text = level.LevelText?.Val?.Value ?? string.Empty;
					target.NumberFormat = target.NumberStyle == Words.Lists.NumberStyle.Bullet ? text : Regex.Replace(text, "%([1-9])", m => ((char)(m.Groups[1].Value[0] - '1')).ToString());
					target.StartAt = level.StartNumberingValue?.Val?.Value ?? 1;
					var suffix = level.LevelSuffix?.Val?.InnerText;
					target.TrailingCharacter = suffix == "space" ? Words.Lists.ListTrailingCharacter.Space : suffix == "nothing" ? Words.Lists.ListTrailingCharacter.Nothing : Words.Lists.ListTrailingCharacter.Tab;
					var indentation = level.PreviousParagraphProperties?.GetFirstChild<W.Indentation>();
					if (indentation != null && int.TryParse(indentation.Left?.Value ?? indentation.Start?.Value, out int left))
						target.TextPosition = target.TabPosition = left / 20.0;
					var fonts = level.NumberingSymbolRunProperties?.GetFirstChild<W.RunFonts>();
					if (fonts?.Ascii?.Value != null)
						target.Font.Name = fonts.Ascii.Value;
				}
				context.Lists[instance.NumberID.Value] = list;
			}
		}

		private static void ReadComments(Context context)
		{
			var comments = context.Main?.WordprocessingCommentsPart?.Comments;
			if (comments == null)
				return;
			foreach (var comment in comments.Elements<W.Comment>())
			{
				var target = new Comment(context.Document, comment.Author?.Value ?? string.Empty, comment.Initials?.Value ?? string.Empty, comment.Date?.Value ?? DateTime.MinValue);
				if (int.TryParse(comment.Id?.Value, out int id))
					target.Id = id;
				Blocks(comment, target, context);
				context.Comments[comment.Id?.Value ?? string.Empty] = target;
			}
		}

		private static void Blocks(OpenXmlElement source, CompositeNode target, Context context)
		{
			foreach (var element in source.ChildElements)
			{
				switch (element)
				{
					case W.Paragraph p:
						target.AppendChild(Paragraph(p, context));
						break;
					case W.Table t:
						target.AppendChild(Table(t, context));
						break;
					case W.SdtBlock sdt when sdt.SdtContentBlock != null:
						Blocks(sdt.SdtContentBlock, target, context);
						break;
					case W.CustomXmlBlock or W.InsertedRun:
						Blocks(element, target, context);
						break;
				}
			}
		}

		private static Paragraph Paragraph(W.Paragraph source, Context context)
		{
			var paragraph = new Paragraph(context.Document);
			var properties = source.ParagraphProperties;
			if (properties != null)
			{
				string styleId = properties.ParagraphStyleId?.Val?.Value;
				if (styleId != null && context.Styles.TryGetValue(styleId, out Style style))
					paragraph.ParagraphFormat.Style = style;
				ParagraphFormat(properties.ChildElements, paragraph.ParagraphFormat);
				var numbering = properties.NumberingProperties;
				if (numbering?.NumberingId?.Val != null && context.Lists.TryGetValue(numbering.NumberingId.Val.Value, out var list))
				{
					paragraph.ListFormat.List = list;
					paragraph.ListFormat.ListLevelNumber = numbering.NumberingLevelReference?.Val?.Value ?? 0;
				}
				if (properties.ParagraphMarkRunProperties != null)
					RunFormat(properties.ParagraphMarkRunProperties.ChildElements, paragraph.ParagraphBreakFont);
			}
			Inline(source, paragraph, paragraph, context);
			return paragraph;
		}

		private static void Inline(OpenXmlElement source, CompositeNode target, Paragraph paragraph, Context context)
		{
			foreach (var element in source.ChildElements)
			{
				switch (element)
				{
					case W.Run r:
						Run(r, target, context);
						break;
					case W.Hyperlink link:
						string address = link.Id?.Value != null ? context.Main.HyperlinkRelationships.FirstOrDefault(h => h.Id == link.Id.Value)?.Uri?.OriginalString : null;
						target.AppendChild(new FieldStart(context.Document, FieldType.FieldHyperlink));
						string code = address != null ? " HYPERLINK \"" + address + "\" " : " HYPERLINK \\l \"" + link.Anchor?.Value + "\" ";
						target.AppendChild(new Words.Run(context.Document, code));
						target.AppendChild(new FieldSeparator(context.Document, FieldType.FieldHyperlink));
						Inline(link, target, paragraph, context);
						target.AppendChild(new FieldEnd(context.Document, FieldType.FieldHyperlink));
						break;
					case W.SimpleField field:
						var type = FieldTypeOf(field.Instruction?.Value);
						target.AppendChild(new FieldStart(context.Document, type));
						target.AppendChild(new Words.Run(context.Document, field.Instruction?.Value ?? string.Empty));
						target.AppendChild(new FieldSeparator(context.Document, type));
						Inline(field, target, paragraph, context);
						target.AppendChild(new FieldEnd(context.Document, type));
						break;
					case W.SdtRun sdt when sdt.SdtContentRun != null:
						var control = new Words.Markup.StructuredDocumentTag(context.Document);
						target.AppendChild(control);
						Inline(sdt.SdtContentRun, control, paragraph, context);
						break;
					case W.InsertedRun or W.CustomXmlRun or W.MoveToRun:
						Inline(element, target, paragraph, context);
						break;
					case W.CommentRangeStart start when int.TryParse(start.Id?.Value, out int startId):
						target.AppendChild(new CommentRangeStart(context.Document, startId));
						break;
					case W.CommentRangeEnd end when int.TryParse(end.Id?.Value, out int endId):
						target.AppendChild(new CommentRangeEnd(context.Document, endId));
						break;
					case W.BookmarkStart bookmark:
						target.AppendChild(new BookmarkStart(context.Document, bookmark.Name?.Value ?? string.Empty));
						break;
				}
			}
		}

		private static FieldType FieldTypeOf(string code)
		{
			string word = (code ?? string.Empty).Trim().Split(' ', '\t')[0].ToUpperInvariant();
			switch (word)
			{
				case "HYPERLINK": return FieldType.FieldHyperlink;
				case "PAGE": return FieldType.FieldPage;
				case "NUMPAGES": return FieldType.FieldNumPages;
				case "DATE": return FieldType.FieldDate;
				case "TOC": return FieldType.FieldTOC;
				case "FORMTEXT": return FieldType.FieldFormTextInput;
				case "FORMDROPDOWN": return FieldType.FieldFormDropDown;
				case "FORMCHECKBOX": return FieldType.FieldFormCheckBox;
				case "INCLUDEPICTURE": return FieldType.FieldIncludePicture;
				case "REF": return FieldType.FieldRef;
				case "PAGEREF": return FieldType.FieldPageRef;
				default: return FieldType.FieldUnknown;
			}
		}

		private static void Run(W.Run source, CompositeNode target, Context context)
		{
			var text = new System.Text.StringBuilder();
			var format = source.RunProperties;

			void Flush()
			{
				if (text.Length == 0)
					return;
				var run = new Words.Run(context.Document, text.ToString());
				if (format != null)
				{
					string styleId = format.RunStyle?.Val?.Value;
					RunFormat(format.ChildElements, run.Font);
				}
				target.AppendChild(run);
				if (context.Fields.Count > 0)
					context.Fields.Peek().Code.Append(run.Text);
				text.Clear();
			}

			foreach (var element in source.ChildElements)
			{
				switch (element)
				{
					case W.Text t:
						text.Append(t.Text);
						break;
					case W.FieldCode code:
						text.Append(code.Text);
						break;
					case W.TabChar or W.PositionalTab:
						text.Append('\t');
						break;
					case W.Break br:
						text.Append(br.Type?.Value == W.BreakValues.Page ? '\f' : '\v');
						break;
					case W.CarriageReturn:
						text.Append('\v');
						break;
					case W.NoBreakHyphen:
						text.Append('\u2011');
						break;
					case W.SymbolChar symbol when symbol.Char?.Value != null && int.TryParse(symbol.Char.Value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int code):
						text.Append((char)code);
						break;
					case W.FieldChar fieldChar:
						Flush();
						var kind = fieldChar.FieldCharType?.Value;
						if (kind == W.FieldCharValues.Begin)
						{
							var start = new FieldStart(context.Document, FieldType.FieldUnknown);
							target.AppendChild(start);
							context.Fields.Push((start, new System.Text.StringBuilder()));
						}
						else if (context.Fields.Count > 0)
						{
							var (start, code) = context.Fields.Peek();
							start.FieldType = FieldTypeOf(code.ToString());
							if (kind == W.FieldCharValues.Separate)
							{
								target.AppendChild(new FieldSeparator(context.Document, start.FieldType));
							}
							else
							{
								target.AppendChild(new FieldEnd(context.Document, start.FieldType));
								context.Fields.Pop();
							}
						}
						break;
					case W.Drawing drawing:
						Flush();
						var shape = Picture(drawing, context);
						if (shape != null)
							target.AppendChild(shape);
						break;
					case W.CommentReference reference:
						Flush();
						if (reference.Id?.Value != null && context.Comments.TryGetValue(reference.Id.Value, out Comment comment) && comment.ParentNode == null)
							target.AppendChild(comment);
						break;
				}
			}
			Flush();
		}

		private static Words.Drawing.Shape Picture(W.Drawing drawing, Context context)
		{
			var blip = drawing.Descendants<A.Blip>().FirstOrDefault();
			if (blip?.Embed?.Value == null)
				return null;
			if (context.Main.GetPartById(blip.Embed.Value) is not ImagePart part)
				return null;
			using var stream = part.GetStream();
			using var memory = new MemoryStream();
			stream.CopyTo(memory);
			var shape = new Words.Drawing.Shape(context.Document, Words.Drawing.ShapeType.Image);
			shape.ImageData.SetImage(memory.ToArray());
			var extent = drawing.Descendants<DW.Extent>().FirstOrDefault();
			shape.Width = extent?.Cx != null ? extent.Cx.Value / 12700.0 : shape.ImageData.ImageSize.WidthPoints;
			shape.Height = extent?.Cy != null ? extent.Cy.Value / 12700.0 : shape.ImageData.ImageSize.HeightPoints;
			var properties = drawing.Descendants<DW.DocProperties>().FirstOrDefault();
			shape.Name = properties?.Name?.Value ?? string.Empty;
			shape.AlternativeText = properties?.Description?.Value ?? string.Empty;
			var link = properties?.GetFirstChild<A.HyperlinkOnClick>();
			if (link?.Id?.Value != null)
				shape.HRef = context.Main.HyperlinkRelationships.FirstOrDefault(h => h.Id == link.Id.Value)?.Uri?.OriginalString ?? string.Empty;
			var crop = drawing.Descendants<A.SourceRectangle>().FirstOrDefault();
			if (crop != null)
			{
				shape.ImageData.CropLeft = (crop.Left?.Value ?? 0) / 100000.0;
				shape.ImageData.CropRight = (crop.Right?.Value ?? 0) / 100000.0;
				shape.ImageData.CropTop = (crop.Top?.Value ?? 0) / 100000.0;
				shape.ImageData.CropBottom = (crop.Bottom?.Value ?? 0) / 100000.0;
			}
			var transform = drawing.Descendants<A.Transform2D>().FirstOrDefault();
			if (transform?.Rotation != null)
				shape.Rotation = transform.Rotation.Value / 60000.0;
			return shape;
		}

		private static Words.Tables.Table Table(W.Table source, Context context)
		{
			var table = new Words.Tables.Table(context.Document);
			var properties = source.GetFirstChild<W.TableProperties>();
			var justification = properties?.TableJustification?.Val?.Value;
			if (justification == W.TableRowAlignmentValues.Center) table.Alignment = TableAlignment.Center;
			else if (justification == W.TableRowAlignmentValues.Right) table.Alignment = TableAlignment.Right;
			if (properties?.TableIndentation?.Width?.Value is int indent) table.LeftIndent = indent / 20.0;
			var tableBorders = properties?.TableBorders;
			foreach (var sourceRow in source.Elements<W.TableRow>())
			{
				var row = new Words.Tables.Row(context.Document);
				table.AppendChild(row);
				foreach (var sourceCell in sourceRow.Elements<W.TableCell>())
				{
					var cell = new Words.Tables.Cell(context.Document);
					row.AppendChild(cell);
					var cellProperties = sourceCell.TableCellProperties;
					int span = cellProperties?.GridSpan?.Val?.Value ?? 1;
					var width = cellProperties?.TableCellWidth;
					if (width?.Type?.Value == W.TableWidthUnitValues.Dxa && double.TryParse(width.Width?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out double twips))
					{
						cell.CellFormat.Width = twips / 20.0 / span;
						cell.CellFormat.PreferredWidth = PreferredWidth.FromPoints(twips / 20.0);
					}
					var merge = cellProperties?.VerticalMerge;
					if (merge != null)
						cell.CellFormat.VerticalMerge = merge.Val?.Value == W.MergedCellValues.Restart ? CellMerge.First : CellMerge.Previous;
					var fill = cellProperties?.Shading?.Fill?.Value;
					if (fill != null && fill != "auto" && HtmlReader.TryColor("#" + fill, out Color background))
						cell.CellFormat.Shading.BackgroundPatternColor = background;
					var align = cellProperties?.TableCellVerticalAlignment?.Val?.Value;
					if (align == W.TableVerticalAlignmentValues.Center) cell.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
					else if (align == W.TableVerticalAlignmentValues.Bottom) cell.CellFormat.VerticalAlignment = CellVerticalAlignment.Bottom;
					BorderFormat(cellProperties?.TableCellBorders, tableBorders, cell.CellFormat.Borders);
					Blocks(sourceCell, cell, context);
					cell.EnsureMinimum();
					if (span > 1)
					{
						cell.CellFormat.HorizontalMerge = CellMerge.First;
						for (int i = 1; i < span; i++)
						{
							var merged = new Words.Tables.Cell(context.Document);
							merged.CellFormat.CopyFrom(cell.CellFormat);
							merged.CellFormat.HorizontalMerge = CellMerge.Previous;
							merged.EnsureMinimum();
							row.AppendChild(merged);
						}
					}
				}
			}
			return table;
		}

		private static void BorderFormat(W.TableCellBorders cellBorders, W.TableBorders tableBorders, BorderCollection target)
		{
			void One(W.BorderType source, Words.Border border)
			{
				if (source?.Val == null)
					return;
				border.LineStyle = source.Val.Value == W.BorderValues.Nil || source.Val.Value == W.BorderValues.None ? LineStyle.None : source.Val.Value == W.BorderValues.Double ? LineStyle.Double : LineStyle.Single;
				border.LineWidth = (source.Size?.Value ?? 4) / 8.0;
				if (source.Color?.Value != null && source.Color.Value != "auto" && HtmlReader.TryColor("#" + source.Color.Value, out Color color))
					border.Color = color;
			}
			One((W.BorderType)tableBorders?.LeftBorder ?? tableBorders?.StartBorder, target.Left);
			One((W.BorderType)tableBorders?.RightBorder ?? tableBorders?.EndBorder, target.Right);
			One(tableBorders?.TopBorder, target.Top);
			One(tableBorders?.BottomBorder, target.Bottom);
			One((W.BorderType)cellBorders?.LeftBorder ?? cellBorders?.StartBorder, target.Left);
			One((W.BorderType)cellBorders?.RightBorder ?? cellBorders?.EndBorder, target.Right);
			One(cellBorders?.TopBorder, target.Top);
			One(cellBorders?.BottomBorder, target.Bottom);
		}

		private static bool On(W.OnOffType value) => value != null && (value.Val == null || value.Val.Value);

		internal static void RunFormat(IEnumerable<OpenXmlElement> properties, Words.Font font)
		{
			foreach (var property in properties)
			{
				switch (property)
				{
					case W.Bold b: font.Bold = On(b); break;
					case W.BoldComplexScript b: font.BoldBi = On(b); break;
					case W.Italic i: font.Italic = On(i); break;
					case W.ItalicComplexScript i: font.ItalicBi = On(i); break;
					case W.Strike s: font.StrikeThrough = On(s); break;
					case W.DoubleStrike s: font.StrikeThrough = On(s); break;
					case W.Caps c: font.AllCaps = On(c); break;
					case W.SmallCaps c: font.SmallCaps = On(c); break;
					case W.Vanish v: font.Hidden = On(v); break;
					case W.RightToLeftText r: font.Bidi = On(r); break;
					case W.Underline u: font.Underline = u.Val?.Value == W.UnderlineValues.None ? Words.Underline.None : u.Val?.Value == W.UnderlineValues.Double ? Words.Underline.Double : Words.Underline.Single; break;
					case W.FontSize s when double.TryParse(s.Val?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out double half): font.Size = half / 2; break;
					case W.FontSizeComplexScript s when double.TryParse(s.Val?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out double half): font.SizeBi = half / 2; break;
					case W.RunFonts f:
						if (f.Ascii?.Value != null) { font.Name = f.Ascii.Value; font.NameAscii = f.Ascii.Value; }
						if (f.ComplexScript?.Value != null) font.NameBi = f.ComplexScript.Value;
						break;
					case W.Color c when c.Val?.Value != null && c.Val.Value != "auto" && HtmlReader.TryColor("#" + c.Val.Value, out Color color): font.Color = color; break;
					case W.Highlight h when h.Val != null && h.Val.Value != W.HighlightColorValues.None:
						font.HighlightColor = Color.FromName(h.Val.InnerText);
						break;
					case W.VerticalTextAlignment v:
						font.Superscript = v.Val?.Value == W.VerticalPositionValues.Superscript;
						font.Subscript = v.Val?.Value == W.VerticalPositionValues.Subscript;
						break;
				}
			}
		}

		internal static void ParagraphFormat(IEnumerable<OpenXmlElement> properties, Words.ParagraphFormat format)
		{
			foreach (var property in properties)
			{
				switch (property)
				{
					case W.Justification j:
						var value = j.Val?.Value;
						format.Alignment = value == W.JustificationValues.Center ? ParagraphAlignment.Center
							: value == W.JustificationValues.Right || value == W.JustificationValues.End ? ParagraphAlignment.Right
							: value == W.JustificationValues.Both || value == W.JustificationValues.Distribute ? ParagraphAlignment.Justify
							: ParagraphAlignment.Left;
						break;
					case W.BiDi b: format.Bidi = On(b); break;
					case W.Indentation ind:
						if (double.TryParse(ind.Left?.Value ?? ind.Start?.Value, out double left)) format.LeftIndent = left / 20;
						if (double.TryParse(ind.Right?.Value ?? ind.End?.Value, out double right)) format.RightIndent = right / 20;
						if (double.TryParse(ind.FirstLine?.Value, out double first)) format.FirstLineIndent = first / 20;
						if (double.TryParse(ind.Hanging?.Value, out double hanging)) format.FirstLineIndent = -hanging / 20;
						break;
					case W.SpacingBetweenLines s:
						if (double.TryParse(s.Before?.Value, out double before)) format.SpaceBefore = before / 20;
						if (double.TryParse(s.After?.Value, out double after)) format.SpaceAfter = after / 20;
						if (double.TryParse(s.Line?.Value, out double line))
						{
							var rule = s.LineRule?.Value;
							format.LineSpacingRule = rule == W.LineSpacingRuleValues.Exact ? LineSpacingRule.Exactly : rule == W.LineSpacingRuleValues.AtLeast ? LineSpacingRule.AtLeast : LineSpacingRule.Multiple;
							format.LineSpacing = format.LineSpacingRule == LineSpacingRule.Multiple ? line / 240 * 12 : line / 20;
						}
						break;
					case W.ContextualSpacing c: format.NoSpaceBetweenParagraphsOfSameStyle = On(c); break;
					case W.KeepNext k: format.KeepWithNext = On(k); break;
					case W.PageBreakBefore p: format.PageBreakBefore = On(p); break;
					case W.Tabs tabs:
						foreach (var tab in tabs.Elements<W.TabStop>())
						{
							if (tab.Position?.Value is int position)
								format.TabStops.Add(position / 20.0, tab.Val?.Value == W.TabStopValues.Clear ? TabAlignment.Clear : tab.Val?.Value == W.TabStopValues.Center ? TabAlignment.Center : tab.Val?.Value == W.TabStopValues.Right ? TabAlignment.Right : TabAlignment.Left, TabLeader.None);
						}
						break;
					case W.Shading shading when shading.Fill?.Value != null && shading.Fill.Value != "auto" && HtmlReader.TryColor("#" + shading.Fill.Value, out Color fill):
						format.Shading.BackgroundPatternColor = fill;
						break;
				}
			}
		}
	}
}
