// Part of the stand-in for the word-processing library (Aspose.Words): writes the document tree as
// .docx through DocumentFormat.OpenXml (paragraphs with styles and formatting, runs, breaks, fields,
// inline pictures, tables with merges, borders and shading, page size and margins).
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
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
	internal static class DocxWriter
	{
		private static string Hex(Color color) => (color.ToArgb() & 0xFFFFFF).ToString("X6");

		private static string Twips(double points) => ((int)Math.Round(points * 20)).ToString(CultureInfo.InvariantCulture);

		internal static void Write(Document document, Stream stream)
		{
			using var memory = new MemoryStream();
			using (var package = WordprocessingDocument.Create(memory, WordprocessingDocumentType.Document))
			{
				var main = package.AddMainDocumentPart();
				var stylesPart = main.AddNewPart<StyleDefinitionsPart>();
				var styles = new W.Styles();
				foreach (Style style in document.Styles.Where(s => s.Type == StyleType.Paragraph))
				{
					var element = new W.Style { Type = W.StyleValues.Paragraph, StyleId = StyleId(style) };
					element.Append(new W.StyleName { Val = style.StyleIdentifier is >= StyleIdentifier.Heading1 and <= StyleIdentifier.Heading9 ? "heading " + (int)style.StyleIdentifier : style.Name });
					if (style.BaseStyle != null)
						element.Append(new W.BasedOn { Val = StyleId(style.BaseStyle) });
					if (style.StyleIdentifier == StyleIdentifier.Normal)
						element.Default = true;
					element.Append(new W.StyleParagraphProperties(ParagraphProperties(style.ParagraphFormat, null).ChildElements.Select(e => e.CloneNode(true))));
					element.Append(new W.StyleRunProperties(RunProperties(style.Font).ChildElements.Select(e => e.CloneNode(true))));
					styles.Append(element);
				}
				stylesPart.Styles = styles;
				var body = new W.Body();
				foreach (Section section in document.Sections)
				{
					Blocks(section.Body, body, main);
					var setup = section.PageSetup;
					var sectPr = new W.SectionProperties(
						new W.PageSize { Width = (UInt32Value)(uint)Math.Round(setup.PageWidth * 20), Height = (UInt32Value)(uint)Math.Round(setup.PageHeight * 20) },
						new W.PageMargin { Top = (int)Math.Round(setup.TopMargin * 20), Bottom = (int)Math.Round(setup.BottomMargin * 20), Left = (uint)Math.Round(setup.LeftMargin * 20), Right = (uint)Math.Round(setup.RightMargin * 20) });
					if (section == document.LastSection)
						body.Append(sectPr);
					else
						body.LastChild?.AppendChild(new W.ParagraphProperties(sectPr));
				}
				main.Document = new W.Document(body);
				main.Document.Save();
			}
			memory.Position = 0;
			memory.CopyTo(stream);
		}

		private static string StyleId(Style style) => new string(style.Name.Where(char.IsLetterOrDigit).ToArray());

		private static void Blocks(CompositeNode container, OpenXmlElement target, MainDocumentPart main)
		{
			foreach (var node in container.Children)
			{
				switch (node)
				{
					case Paragraph paragraph:
						target.Append(Paragraph(paragraph, main));
						break;
					case Table table:
						target.Append(Table(table, main));
						break;
				}
			}
		}

		private static W.ParagraphProperties ParagraphProperties(ParagraphFormat format, Paragraph paragraph)
		{
			var properties = new W.ParagraphProperties();
			if (paragraph != null && format.Style != null)
				properties.Append(new W.ParagraphStyleId { Val = StyleId(format.Style) });
			if (format.Bidi)
				properties.Append(new W.BiDi());
			properties.Append(new W.SpacingBetweenLines
			{
				Before = Twips(format.SpaceBefore),
				After = Twips(format.SpaceAfter),
				Line = format.LineSpacingRule == LineSpacingRule.Multiple ? ((int)Math.Round(format.LineSpacing / 12 * 240)).ToString(CultureInfo.InvariantCulture) : Twips(format.LineSpacing),
				LineRule = format.LineSpacingRule == LineSpacingRule.Multiple ? W.LineSpacingRuleValues.Auto : format.LineSpacingRule == LineSpacingRule.Exactly ? W.LineSpacingRuleValues.Exact : W.LineSpacingRuleValues.AtLeast,
			});
			var indentation = new W.Indentation { Left = Twips(format.LeftIndent), Right = Twips(format.RightIndent) };
			if (format.FirstLineIndent >= 0)
				indentation.FirstLine = Twips(format.FirstLineIndent);
			else
				indentation.Hanging = Twips(-format.FirstLineIndent);
			properties.Append(indentation);
			properties.Append(new W.Justification
			{
				Val = format.Alignment == ParagraphAlignment.Center ? W.JustificationValues.Center : format.Alignment == ParagraphAlignment.Right ? W.JustificationValues.Right : format.Alignment == ParagraphAlignment.Justify ? W.JustificationValues.Both : W.JustificationValues.Left,
			});
			return properties;
		}

		private static W.RunProperties RunProperties(Words.Font font)
		{
			var properties = new W.RunProperties();
			properties.Append(new W.RunFonts { Ascii = font.Name, HighAnsi = font.Name, ComplexScript = font.NameBi });
			if (font.Bold) properties.Append(new W.Bold());
			if (font.BoldBi) properties.Append(new W.BoldComplexScript());
			if (font.Italic) properties.Append(new W.Italic());
			if (font.ItalicBi) properties.Append(new W.ItalicComplexScript());
			if (font.AllCaps) properties.Append(new W.Caps());
			if (font.SmallCaps) properties.Append(new W.SmallCaps());
			if (font.StrikeThrough) properties.Append(new W.Strike());
			if (font.Hidden) properties.Append(new W.Vanish());
			if (!font.Color.IsEmpty) properties.Append(new W.Color { Val = Hex(font.Color) });
			properties.Append(new W.FontSize { Val = ((int)Math.Round(font.Size * 2)).ToString(CultureInfo.InvariantCulture) });
			properties.Append(new W.FontSizeComplexScript { Val = ((int)Math.Round(font.SizeBi * 2)).ToString(CultureInfo.InvariantCulture) });
			if (!font.HighlightColor.IsEmpty) properties.Append(new W.Shading { Val = W.ShadingPatternValues.Clear, Fill = Hex(font.HighlightColor) });
			if (font.Underline != Underline.None) properties.Append(new W.Underline { Val = font.Underline == Underline.Double ? W.UnderlineValues.Double : W.UnderlineValues.Single });
			if (font.Superscript) properties.Append(new W.VerticalTextAlignment { Val = W.VerticalPositionValues.Superscript });
			else if (font.Subscript) properties.Append(new W.VerticalTextAlignment { Val = W.VerticalPositionValues.Subscript });
			if (font.Bidi) properties.Append(new W.RightToLeftText());
			return properties;
		}

		private static W.Paragraph Paragraph(Paragraph paragraph, MainDocumentPart main)
		{
			var result = new W.Paragraph(ParagraphProperties(paragraph.ParagraphFormat, paragraph));
			bool inCode = false;
			foreach (var node in paragraph.Descendants())
			{
				switch (node)
				{
					case FieldStart:
						inCode = true;
						result.Append(new W.Run(new W.FieldChar { FieldCharType = W.FieldCharValues.Begin }));
						break;
					case FieldSeparator:
						inCode = false;
						result.Append(new W.Run(new W.FieldChar { FieldCharType = W.FieldCharValues.Separate }));
						break;
					case FieldEnd:
						inCode = false;
						result.Append(new W.Run(new W.FieldChar { FieldCharType = W.FieldCharValues.End }));
						break;
					case Run run:
						result.Append(Run(run, inCode));
						break;
					case Words.Drawing.Shape shape when shape.HasImage:
						result.Append(Picture(shape, main));
						break;
				}
			}
			return result;
		}

		private static W.Run Run(Run run, bool code)
		{
			var result = new W.Run(RunProperties(run.Font));
			var text = new System.Text.StringBuilder();
			void Flush()
			{
				if (text.Length == 0)
					return;
				result.Append(code ? new W.FieldCode(text.ToString()) { Space = SpaceProcessingModeValues.Preserve } : new W.Text(text.ToString()) { Space = SpaceProcessingModeValues.Preserve });
				text.Clear();
			}
			foreach (char c in run.Text)
			{
				switch (c)
				{
					case '\t': Flush(); result.Append(new W.TabChar()); break;
					case '\v': case '\n': Flush(); result.Append(new W.Break()); break;
					case '\f': Flush(); result.Append(new W.Break { Type = W.BreakValues.Page }); break;
					case '\r': case '\a': break;
					default: text.Append(c); break;
				}
			}
			Flush();
			return result;
		}

		private static uint PictureId;

		private static W.Run Picture(Words.Drawing.Shape shape, MainDocumentPart main)
		{
			byte[] bytes = shape.ImageData.ToByteArray();
			var partType = ImageInfo.TypeOf(bytes) switch
			{
				Words.Drawing.ImageType.Jpeg => ImagePartType.Jpeg,
				Words.Drawing.ImageType.Gif => ImagePartType.Gif,
				Words.Drawing.ImageType.Bmp => ImagePartType.Bmp,
				Words.Drawing.ImageType.Emf => ImagePartType.Emf,
				Words.Drawing.ImageType.Wmf => ImagePartType.Wmf,
				_ => ImagePartType.Png,
			};
			var part = main.AddImagePart(partType);
			using (var data = new MemoryStream(bytes))
				part.FeedData(data);
			string id = main.GetIdOfPart(part);
			uint number = ++PictureId;
			long cx = (long)Math.Round(shape.Width * 12700), cy = (long)Math.Round(shape.Height * 12700);
			var docProperties = new DW.DocProperties { Id = number, Name = "Picture " + number, Description = shape.AlternativeText ?? string.Empty };
			if (!string.IsNullOrEmpty(shape.HRef) && Uri.TryCreate(shape.HRef, UriKind.Absolute, out Uri uri))
				docProperties.Append(new A.HyperlinkOnClick { Id = main.AddHyperlinkRelationship(uri, true).Id });
			var inline = new DW.Inline(
				new DW.Extent { Cx = cx, Cy = cy },
				docProperties,
				new A.Graphic(new A.GraphicData(
					new PIC.Picture(
						new PIC.NonVisualPictureProperties(new PIC.NonVisualDrawingProperties { Id = number, Name = "Picture " + number }, new PIC.NonVisualPictureDrawingProperties()),
						new PIC.BlipFill(new A.Blip { Embed = id }, new A.Stretch(new A.FillRectangle())),
						new PIC.ShapeProperties(new A.Transform2D(new A.Offset { X = 0, Y = 0 }, new A.Extents { Cx = cx, Cy = cy }), new A.PresetGeometry(new A.AdjustValueList()) { Preset = A.ShapeTypeValues.Rectangle })))
				{ Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" }))
			{ DistanceFromTop = 0U, DistanceFromBottom = 0U, DistanceFromLeft = 0U, DistanceFromRight = 0U };
			return new W.Run(new W.Drawing(inline));
		}

		private static W.Table Table(Table table, MainDocumentPart main)
		{
			var properties = new W.TableProperties(
				new W.TableJustification { Val = table.Alignment == TableAlignment.Center ? W.TableRowAlignmentValues.Center : table.Alignment == TableAlignment.Right ? W.TableRowAlignmentValues.Right : W.TableRowAlignmentValues.Left },
				new W.TableIndentation { Width = (int)Math.Round(table.LeftIndent * 20), Type = W.TableWidthUnitValues.Dxa },
				new W.TableLayout { Type = W.TableLayoutValues.Fixed });
			var result = new W.Table(properties);
			int columns = table.Rows.Select(r => r.Cells.Count).DefaultIfEmpty(0).Max();
			var first = table.Rows.OrderByDescending(r => r.Cells.Count).FirstOrDefault();
			var grid = new W.TableGrid();
			for (int c = 0; c < columns; c++)
				grid.Append(new W.GridColumn { Width = Twips(first?.Cells[c]?.CellFormat.Width ?? 72) });
			result.Append(grid);
			foreach (Row row in table.Rows)
			{
				var tr = new W.TableRow();
				var cells = row.Cells.ToArray();
				for (int c = 0; c < cells.Length; c++)
				{
					var format = cells[c].CellFormat;
					if (format.HorizontalMerge == CellMerge.Previous)
						continue;
					int span = 1;
					double width = format.Width;
					while (c + span < cells.Length && cells[c + span].CellFormat.HorizontalMerge == CellMerge.Previous)
						width += cells[c + span++].CellFormat.Width;
					var cellProperties = new W.TableCellProperties(new W.TableCellWidth { Width = Twips(width), Type = W.TableWidthUnitValues.Dxa });
					if (span > 1)
						cellProperties.Append(new W.GridSpan { Val = span });
					if (format.VerticalMerge != CellMerge.None)
						cellProperties.Append(new W.VerticalMerge { Val = format.VerticalMerge == CellMerge.First ? W.MergedCellValues.Restart : W.MergedCellValues.Continue });
					var borders = new W.TableCellBorders();
					borders.Append(Border<W.TopBorder>(format.Borders.Top), Border<W.LeftBorder>(format.Borders.Left), Border<W.BottomBorder>(format.Borders.Bottom), Border<W.RightBorder>(format.Borders.Right));
					cellProperties.Append(borders);
					if (!format.Shading.BackgroundPatternColor.IsEmpty && format.Shading.BackgroundPatternColor.A > 0)
						cellProperties.Append(new W.Shading { Val = W.ShadingPatternValues.Clear, Fill = Hex(format.Shading.BackgroundPatternColor) });
					cellProperties.Append(new W.TableCellVerticalAlignment { Val = format.VerticalAlignment == CellVerticalAlignment.Center ? W.TableVerticalAlignmentValues.Center : format.VerticalAlignment == CellVerticalAlignment.Bottom ? W.TableVerticalAlignmentValues.Bottom : W.TableVerticalAlignmentValues.Top });
					var tc = new W.TableCell(cellProperties);
					Blocks(cells[c], tc, main);
					if (!tc.Elements<W.Paragraph>().Any() || tc.LastChild is not W.Paragraph)
						tc.Append(new W.Paragraph());
					tr.Append(tc);
				}
				result.Append(tr);
			}
			return result;
		}

		private static T Border<T>(Words.Border border) where T : W.BorderType, new()
		{
			return new T
			{
				Val = border.LineStyle == LineStyle.None ? W.BorderValues.Nil : border.LineStyle == LineStyle.Double ? W.BorderValues.Double : W.BorderValues.Single,
				Size = (UInt32Value)(uint)Math.Max(2, Math.Round(border.LineWidth * 8)),
				Color = border.Color.IsEmpty ? "auto" : Hex(border.Color),
			};
		}
	}

	internal static class PdfWriter
	{
		internal static void Write(Document document, Stream stream)
		{
			var setup = document.FirstSection?.PageSetup ?? new PageSetup();
			var pdf = new PdfTextWriter(setup.PageWidth, setup.PageHeight, setup.LeftMargin, setup.RightMargin, setup.TopMargin, setup.BottomMargin);
			foreach (Section section in document.Sections)
				Blocks(section.Body, pdf);
			pdf.Save(stream);
		}

		private static void Blocks(CompositeNode container, PdfTextWriter pdf)
		{
			foreach (var node in container.Children)
			{
				if (node is Paragraph paragraph)
				{
					var runs = new System.Collections.Generic.List<PdfRun>();
					if (paragraph.IsListItem && paragraph.ListLabel.LabelString.Length > 0)
						runs.Add(new PdfRun { Text = paragraph.ListLabel.LabelString + " ", Size = paragraph.ParagraphBreakFont.Size, FontName = paragraph.ParagraphBreakFont.Name });
					foreach (var child in paragraph.Descendants())
					{
						if (child is Run run && !run.Font.Hidden && !TextWriter.InFieldCode(run))
						{
							runs.Add(new PdfRun { Text = run.Font.AllCaps ? run.Text.ToUpperInvariant() : run.Text, FontName = run.Font.Name, Size = run.Font.Size, Bold = run.Font.Bold, Italic = run.Font.Italic, Underline = run.Font.Underline != Underline.None, Color = run.Font.Color });
						}
						else if (child is Words.Drawing.Shape shape && shape.HasImage)
						{
							if (runs.Count > 0)
								Flush(paragraph, runs, pdf);
							pdf.Image(shape.ImageData.ToByteArray(), shape.Width, shape.Height);
						}
					}
					Flush(paragraph, runs, pdf);
				}
				else if (node is Table table)
				{
					var rows = table.Rows.Select(r => r.Cells.Select(c => TextWriter.NodeText(c).Trim()).ToList()).ToList();
					pdf.Table(rows, 10);
				}
			}
		}

		private static void Flush(Paragraph paragraph, System.Collections.Generic.List<PdfRun> runs, PdfTextWriter pdf)
		{
			var format = paragraph.ParagraphFormat;
			int alignment = format.Alignment == ParagraphAlignment.Center ? 1 : format.Alignment == ParagraphAlignment.Right ? 2 : 0;
			if (runs.Count == 0)
				runs.Add(new PdfRun { Text = " ", Size = paragraph.ParagraphBreakFont.Size, FontName = paragraph.ParagraphBreakFont.Name });
			pdf.Paragraph(runs.ToArray(), alignment, format.LeftIndent, format.RightIndent, format.FirstLineIndent, format.SpaceBefore, format.SpaceAfter);
			runs.Clear();
		}
	}
}
