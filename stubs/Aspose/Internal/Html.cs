// Part of the stand-in for the word-processing library (Aspose.Words): reads HTML through
// HtmlAgilityPack into the document tree and writes the tree as well-formed (X)HTML.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Aspose.Words;
using Aspose.Words.Drawing;
using Aspose.Words.Fields;
using Aspose.Words.Lists;
using Aspose.Words.Loading;
using Aspose.Words.Saving;
using Aspose.Words.Tables;
using HtmlAgilityPack;
using LoadOptions = Aspose.Words.Loading.LoadOptions;

namespace Aspose.Internal
{
	internal static class HtmlReader
	{
		private static readonly HashSet<string> Blocks = new HashSet<string> { "p", "div", "h1", "h2", "h3", "h4", "h5", "h6", "li", "blockquote", "pre", "address", "section", "article", "header", "footer", "dt", "dd", "center" };

		private sealed class Context
		{
			public Document Document;
			public LoadOptions Options;
			public Paragraph Paragraph;
			public CompositeNode Container;
			public string Href;
			public bool Pre;
			public List List;
			public int Level = -1;
		}

		internal static void Read(Document document, byte[] data, LoadOptions options)
		{
			var html = new HtmlDocument();
			Encoding encoding = options.Encoding;
			if (encoding == null)
			{
				string head = Encoding.ASCII.GetString(data, 0, Math.Min(data.Length, 2048));
				var match = Regex.Match(head, "charset=[\"']?([A-Za-z0-9_-]+)", RegexOptions.IgnoreCase);
				try
				{
					encoding = match.Success ? Encoding.GetEncoding(match.Groups[1].Value) : new UTF8Encoding(false);
				}
				catch (ArgumentException)
				{
					encoding = new UTF8Encoding(false);
				}
			}
			using (var reader = new StreamReader(new MemoryStream(data, false), encoding, true))
				html.LoadHtml(reader.ReadToEnd());

			var section = new Section(document);
			document.AppendChild(section);
			var body = new Body(document);
			section.AppendChild(body);
			var root = html.DocumentNode.SelectSingleNode("//body") ?? html.DocumentNode;
			var context = new Context { Document = document, Options = options, Container = body };
			Walk(root, context, new Words.Font());
			if (body.LastChild is not Paragraph)
				body.AppendChild(new Paragraph(document));
		}

		private static Paragraph CurrentParagraph(Context context)
		{
			if (context.Paragraph == null)
			{
				context.Paragraph = new Paragraph(context.Document);
				context.Container.AppendChild(context.Paragraph);
			}
			return context.Paragraph;
		}

		private static void Walk(HtmlNode node, Context context, Words.Font font)
		{
			foreach (var child in node.ChildNodes)
			{
				switch (child.NodeType)
				{
					case HtmlNodeType.Text:
						string text = WebUtility.HtmlDecode(((HtmlTextNode)child).Text);
						if (!context.Pre)
						{
							text = Regex.Replace(text, "[ \\t\\r\\n]+", " ");
							if (context.Paragraph == null && text.Trim().Length == 0)
								break;
						}
						else
						{
							text = text.Replace("\r\n", "\n").Replace('\n', '\v');
						}
						if (text.Length == 0)
							break;
						var run = new Run(context.Document, text);
						run.Font.CopyFrom(font);
						CurrentParagraph(context).AppendChild(run);
						break;
					case HtmlNodeType.Element:
						Element(child, context, font);
						break;
				}
			}
		}

		private static void Element(HtmlNode element, Context context, Words.Font parentFont)
		{
			string name = element.Name.ToLowerInvariant();
			if (name is "script" or "style" or "head" or "title" or "meta" or "link" or "noscript")
				return;
			var font = new Words.Font();
			font.CopyFrom(parentFont);
			switch (name)
			{
				case "b": case "strong": font.Bold = true; break;
				case "i": case "em": case "cite": case "var": font.Italic = true; break;
				case "u": case "ins": font.Underline = Underline.Single; break;
				case "s": case "strike": case "del": font.StrikeThrough = true; break;
				case "sub": font.Subscript = true; break;
				case "sup": font.Superscript = true; break;
				case "code": case "tt": case "kbd": case "samp": case "pre": font.Name = "Courier New"; break;
				case "font":
					if (element.GetAttributeValue("face", null) is string face) font.Name = face.Split(',')[0].Trim().Trim('\'', '"');
					if (element.GetAttributeValue("color", null) is string fontColor && TryColor(fontColor, out Color c)) font.Color = c;
					break;
			}
			var styles = ParseStyle(element.GetAttributeValue("style", string.Empty));
			ApplyCss(styles, font);

			if (name == "br")
			{
				var run = new Run(context.Document, ControlChar.LineBreak);
				run.Font.CopyFrom(font);
				CurrentParagraph(context).AppendChild(run);
				return;
			}
			if (name == "img")
			{
				Image(element, context);
				return;
			}
			if (name == "table")
			{
				Table(element, context, font);
				return;
			}
			if (name is "ul" or "ol")
			{
				var list = new List(context.Document.GetHashCode() ^ element.GetHashCode());
				bool bullet = name == "ul";
				foreach (var level in list.ListLevels)
				{
					level.NumberStyle = bullet ? NumberStyle.Bullet : NumberStyle.Arabic;
					if (bullet)
						level.NumberFormat = "\u2022";
				}
				var (oldList, oldLevel) = (context.List, context.Level);
				context.List = oldLevel >= 0 && oldList != null ? oldList : list;
				if (oldLevel >= 0 && oldList != null)
				{
					context.List.ListLevels[Math.Min(8, oldLevel + 1)].NumberStyle = bullet ? NumberStyle.Bullet : NumberStyle.Arabic;
					if (bullet)
						context.List.ListLevels[Math.Min(8, oldLevel + 1)].NumberFormat = "\u2022";
				}
				context.Level = Math.Min(8, oldLevel + 1);
				context.Paragraph = null;
				Walk(element, context, font);
				context.Paragraph = null;
				(context.List, context.Level) = (oldList, oldLevel);
				return;
			}
			if (name == "a" && element.GetAttributeValue("href", null) is string href && href.Length > 0)
			{
				var paragraph = CurrentParagraph(context);
				var linkFont = new Words.Font();
				linkFont.CopyFrom(font);
				paragraph.AppendChild(new FieldStart(context.Document, FieldType.FieldHyperlink));
				string code = href.StartsWith("#", StringComparison.Ordinal) ? " HYPERLINK \\l \"" + href.Substring(1) + "\" " : " HYPERLINK \"" + WebUtility.HtmlDecode(href) + "\" ";
				paragraph.AppendChild(new Run(context.Document, code));
				paragraph.AppendChild(new FieldSeparator(context.Document, FieldType.FieldHyperlink));
				Walk(element, context, linkFont);
				context.Paragraph?.AppendChild(new FieldEnd(context.Document, FieldType.FieldHyperlink));
				return;
			}

			bool block = Blocks.Contains(name);
			if (block)
			{
				context.Paragraph = null;
				var paragraph = CurrentParagraph(context);
				if (name.Length == 2 && name[0] == 'h' && char.IsDigit(name[1]))
					paragraph.ParagraphFormat.Style = context.Document.Styles[(StyleIdentifier)(name[1] - '0')];
				if (name == "blockquote")
					paragraph.ParagraphFormat.LeftIndent = 36;
				if (name == "li" && context.List != null)
				{
					paragraph.ListFormat.List = context.List;
					paragraph.ListFormat.ListLevelNumber = Math.Max(0, context.Level);
					paragraph.ParagraphFormat.LeftIndent = 36 * (Math.Max(0, context.Level) + 1);
					paragraph.ParagraphFormat.FirstLineIndent = -18;
				}
				ApplyParagraphCss(styles, paragraph.ParagraphFormat, element.GetAttributeValue("align", null));
				paragraph.ParagraphBreakFont.CopyFrom(font);
				bool pre = context.Pre;
				context.Pre = pre || name == "pre";
				Walk(element, context, font);
				context.Pre = pre;
				context.Paragraph = null;
				return;
			}
			Walk(element, context, font);
		}

		private static void Table(HtmlNode element, Context context, Words.Font font)
		{
			var table = new Table(context.Document);
			context.Container.AppendChild(table);
			var align = element.GetAttributeValue("align", string.Empty).ToLowerInvariant();
			table.Alignment = align == "center" ? TableAlignment.Center : align == "right" ? TableAlignment.Right : TableAlignment.Left;
			var pending = new Dictionary<int, int>(); // grid column -> rows still spanned
			foreach (var tr in element.SelectNodes("./tr|./thead/tr|./tbody/tr|./tfoot/tr") ?? Enumerable.Empty<HtmlNode>())
			{
				var row = new Row(context.Document);
				table.AppendChild(row);
				int column = 0;
				foreach (var td in tr.ChildNodes.Where(n => n.Name is "td" or "th"))
				{
					while (pending.TryGetValue(column, out int left) && left > 0)
					{
						var merged = new Cell(context.Document);
						merged.CellFormat.VerticalMerge = CellMerge.Previous;
						merged.EnsureMinimum();
						row.AppendChild(merged);
						pending[column] = left - 1;
						column++;
					}
					int colspan = Math.Max(1, td.GetAttributeValue("colspan", 1));
					int rowspan = Math.Max(1, td.GetAttributeValue("rowspan", 1));
					var cell = new Cell(context.Document);
					row.AppendChild(cell);
					if (rowspan > 1)
					{
						cell.CellFormat.VerticalMerge = CellMerge.First;
						pending[column] = rowspan - 1;
					}
					if (colspan > 1)
						cell.CellFormat.HorizontalMerge = CellMerge.First;
					var styles = ParseStyle(td.GetAttributeValue("style", string.Empty));
					if (styles.TryGetValue("background-color", out string bg) && TryColor(bg, out Color background))
						cell.CellFormat.Shading.BackgroundPatternColor = background;
					if (styles.TryGetValue("width", out string width) && TryLength(width, out double w))
						cell.CellFormat.Width = w;
					var cellFont = new Words.Font();
					cellFont.CopyFrom(font);
					if (td.Name == "th")
						cellFont.Bold = true;
					var inner = new Context { Document = context.Document, Options = context.Options, Container = cell };
					Walk(td, inner, cellFont);
					cell.EnsureMinimum();
					for (int i = 1; i < colspan; i++)
					{
						var merged = new Cell(context.Document);
						merged.CellFormat.HorizontalMerge = CellMerge.Previous;
						if (rowspan > 1)
						{
							merged.CellFormat.VerticalMerge = CellMerge.First;
							pending[column + i] = rowspan - 1;
						}
						merged.EnsureMinimum();
						row.AppendChild(merged);
					}
					column += colspan;
				}
			}
			context.Paragraph = null;
		}

		private static void Image(HtmlNode element, Context context)
		{
			string src = element.GetAttributeValue("src", string.Empty);
			if (src.Length == 0)
				return;
			string resolved = Resolve(src, context.Options.BaseUri);
			byte[] bytes = null;
			var callback = context.Options.ResourceLoadingCallback ?? context.Document.ResourceLoadingCallback;
			if (callback != null)
			{
				var args = new ResourceLoadingArgs(ResourceType.Image, src, resolved);
				var action = callback.ResourceLoading(args);
				if (action == ResourceLoadingAction.Skip)
					return;
				if (action == ResourceLoadingAction.UserProvided)
					bytes = args.Data;
				resolved = args.Uri;
			}
			if (bytes == null)
			{
				try
				{
					if (src.StartsWith("data:", StringComparison.OrdinalIgnoreCase))
					{
						int comma = src.IndexOf(',');
						if (comma > 0 && src.Substring(0, comma).Contains("base64"))
							bytes = Convert.FromBase64String(src.Substring(comma + 1));
					}
					else if (resolved != null && Uri.TryCreate(resolved, UriKind.Absolute, out Uri uri) && uri.IsFile && File.Exists(uri.LocalPath))
					{
						bytes = File.ReadAllBytes(uri.LocalPath);
					}
					else if (resolved != null && File.Exists(resolved))
					{
						bytes = File.ReadAllBytes(resolved);
					}
				}
				catch (Exception e)
				{
					context.Document.Warn(WarningType.DataLoss, WarningSource.Html, "Image " + src + " could not be read: " + e.Message);
				}
			}
			if (bytes == null || bytes.Length == 0)
			{
				context.Document.Warn(WarningType.DataLoss, WarningSource.Html, "Image " + src + " could not be loaded.");
				return;
			}
			var shape = new Shape(context.Document, ShapeType.Image);
			shape.ImageData.SetImage(bytes);
			var styles = ParseStyle(element.GetAttributeValue("style", string.Empty));
			double width = TryLength(element.GetAttributeValue("width", string.Empty) + "px", out double w) ? w : styles.TryGetValue("width", out string sw) && TryLength(sw, out double w2) ? w2 : shape.ImageData.ImageSize.WidthPoints;
			double height = TryLength(element.GetAttributeValue("height", string.Empty) + "px", out double h) ? h : styles.TryGetValue("height", out string sh) && TryLength(sh, out double h2) ? h2 : shape.ImageData.ImageSize.HeightPoints;
			shape.Width = width;
			shape.Height = height;
			shape.AlternativeText = element.GetAttributeValue("alt", string.Empty);
			CurrentParagraph(context).AppendChild(shape);
		}

		private static string Resolve(string src, string baseUri)
		{
			if (Uri.TryCreate(src, UriKind.Absolute, out Uri absolute))
				return absolute.AbsoluteUri;
			if (string.IsNullOrEmpty(baseUri))
				return src;
			try
			{
				string basePath = baseUri;
				if (Uri.TryCreate(baseUri, UriKind.Absolute, out Uri b) && b.IsFile)
					basePath = b.LocalPath;
				if (Directory.Exists(basePath))
					return new Uri(Path.GetFullPath(Path.Combine(basePath, Uri.UnescapeDataString(src)))).AbsoluteUri;
				return new Uri(new Uri(baseUri.EndsWith("/") ? baseUri : baseUri + "/"), src).AbsoluteUri;
			}
			catch (Exception)
			{
				return src;
			}
		}

		internal static Dictionary<string, string> ParseStyle(string style)
		{
			var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (var declaration in (style ?? string.Empty).Split(';'))
			{
				int colon = declaration.IndexOf(':');
				if (colon > 0)
					result[declaration.Substring(0, colon).Trim()] = declaration.Substring(colon + 1).Trim();
			}
			return result;
		}

		private static void ApplyCss(Dictionary<string, string> css, Words.Font font)
		{
			foreach (var (key, value) in css.Select(p => (p.Key.ToLowerInvariant(), p.Value.ToLowerInvariant())))
			{
				switch (key)
				{
					case "font-weight": font.Bold = value == "bold" || value == "bolder" || int.TryParse(value, out int weight) && weight >= 600; break;
					case "font-style": font.Italic = value == "italic" || value == "oblique"; break;
					case "text-decoration":
					case "text-decoration-line":
						if (value.Contains("underline")) font.Underline = Underline.Single;
						if (value.Contains("line-through")) font.StrikeThrough = true;
						if (value == "none") { font.Underline = Underline.None; font.StrikeThrough = false; }
						break;
					case "color": if (TryColor(value, out Color color)) font.Color = color; break;
					case "background-color":
					case "background": if (TryColor(value, out Color highlight)) font.HighlightColor = highlight; break;
					case "font-size": if (TryLength(value, out double size)) font.Size = size; break;
					case "font-family": font.Name = value.Split(',')[0].Trim().Trim('\'', '"'); break;
					case "vertical-align": if (value == "super") font.Superscript = true; else if (value == "sub") font.Subscript = true; break;
					case "text-transform": font.AllCaps = value == "uppercase"; break;
					case "font-variant": font.SmallCaps = value == "small-caps"; break;
					case "display": if (value == "none") font.Hidden = true; break;
				}
			}
		}

		private static void ApplyParagraphCss(Dictionary<string, string> css, ParagraphFormat format, string align)
		{
			string textAlign = css.TryGetValue("text-align", out string a) ? a : align;
			switch (textAlign?.ToLowerInvariant())
			{
				case "center": format.Alignment = ParagraphAlignment.Center; break;
				case "right": format.Alignment = ParagraphAlignment.Right; break;
				case "justify": format.Alignment = ParagraphAlignment.Justify; break;
				case "left": format.Alignment = ParagraphAlignment.Left; break;
			}
			if (css.TryGetValue("margin-left", out string ml) && TryLength(ml, out double left)) format.LeftIndent = left;
			if (css.TryGetValue("margin-right", out string mr) && TryLength(mr, out double right)) format.RightIndent = right;
			if (css.TryGetValue("text-indent", out string ti) && TryLength(ti, out double indent)) format.FirstLineIndent = indent;
			if (css.TryGetValue("margin-top", out string mt) && TryLength(mt, out double top)) format.SpaceBefore = top;
			if (css.TryGetValue("margin-bottom", out string mb) && TryLength(mb, out double bottom)) format.SpaceAfter = bottom;
			if (css.TryGetValue("direction", out string dir)) format.Bidi = dir.Trim().ToLowerInvariant() == "rtl";
		}

		/// <summary>A CSS length in points (pt, px, em, cm, mm, in; a bare number counts as pixels).</summary>
		internal static bool TryLength(string value, out double points)
		{
			points = 0;
			var match = Regex.Match(value ?? string.Empty, "^\\s*(-?[0-9.]+)\\s*(pt|px|em|cm|mm|in|%)?\\s*$", RegexOptions.IgnoreCase);
			if (!match.Success || !double.TryParse(match.Groups[1].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out double number))
				return false;
			switch (match.Groups[2].Value.ToLowerInvariant())
			{
				case "pt": points = number; break;
				case "em": points = number * 12; break;
				case "cm": points = number * 72 / 2.54; break;
				case "mm": points = number * 72 / 25.4; break;
				case "in": points = number * 72; break;
				case "%": return false;
				default: points = number * 0.75; break;
			}
			return true;
		}

		internal static bool TryColor(string value, out Color color)
		{
			color = Color.Empty;
			value = (value ?? string.Empty).Trim();
			try
			{
				var rgb = Regex.Match(value, "rgba?\\(\\s*(\\d+)\\s*,\\s*(\\d+)\\s*,\\s*(\\d+)", RegexOptions.IgnoreCase);
				if (rgb.Success)
				{
					color = Color.FromArgb(int.Parse(rgb.Groups[1].Value), int.Parse(rgb.Groups[2].Value), int.Parse(rgb.Groups[3].Value));
					return true;
				}
				if (value.Length == 0 || value == "transparent" || value == "inherit")
					return false;
				color = ColorTranslator.FromHtml(value);
				return !color.IsEmpty;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}

	internal static class HtmlWriter
	{
		private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

		private sealed class State
		{
			public HtmlSaveOptions Options;
			public string FileName;
			public int ImageIndex;
		}

		private static readonly HashSet<string> VoidElements = new HashSet<string> { "area", "base", "br", "col", "embed", "hr", "img", "input", "link", "meta", "source", "track", "wbr" };

		internal static void Write(Document document, Stream stream, HtmlSaveOptions options, string fileName)
		{
			var state = new State { Options = options, FileName = fileName };
			var body = new XElement("body");
			foreach (Section section in document.Sections)
			{
				bool headers = options.ExportHeadersFootersMode != ExportHeadersFootersMode.None;
				if (headers)
				{
					foreach (HeaderFooter header in section.HeadersFooters.Where(h => h.IsHeader))
						Blocks(header, body, state);
				}
				Blocks(section.Body, body, state);
				if (headers)
				{
					foreach (HeaderFooter footer in section.HeadersFooters.Where(h => !h.IsHeader))
						Blocks(footer, body, state);
				}
			}
			var html = new XElement("html",
				new XElement("head",
					new XElement("meta", new XAttribute("http-equiv", "Content-Type"), new XAttribute("content", "text/html; charset=utf-8")),
					new XElement("title")),
				body);
			// HTML knows only its void elements as empty: any other element gets an end tag, so that
			// an HTML reader does not take "<title />" or "<p />" as an element left open.
			foreach (var element in html.DescendantsAndSelf().Where(e => e.IsEmpty && !VoidElements.Contains(e.Name.LocalName)))
				element.Value = string.Empty;
			var settings = new System.Xml.XmlWriterSettings
			{
				OmitXmlDeclaration = true,
				Indent = options.PrettyFormat,
				Encoding = options.Encoding ?? new UTF8Encoding(false),
			};
			using var writer = System.Xml.XmlWriter.Create(stream, settings);
			html.WriteTo(writer);
		}

		private static void Blocks(CompositeNode container, XElement parent, State state)
		{
			foreach (var node in container.Children)
			{
				switch (node)
				{
					case Paragraph paragraph:
						parent.Add(Paragraph(paragraph, state));
						break;
					case Table table:
						parent.Add(Table(table, state));
						break;
					case CompositeNode composite when node is not Comment:
						Blocks(composite, parent, state);
						break;
				}
			}
		}

		private static XElement Paragraph(Paragraph paragraph, State state)
		{
			var format = paragraph.ParagraphFormat;
			string tag = "p";
			var id = format.StyleIdentifier;
			if (id >= StyleIdentifier.Heading1 && id <= StyleIdentifier.Heading6)
				tag = "h" + (int)id;
			var element = new XElement(tag);
			var css = new StringBuilder();
			css.Append("margin-top:").Append(format.SpaceBefore.ToString("0.##", Invariant)).Append("pt;");
			css.Append("margin-bottom:").Append(format.SpaceAfter.ToString("0.##", Invariant)).Append("pt;");
			if (format.LeftIndent != 0) css.Append("margin-left:").Append(format.LeftIndent.ToString("0.##", Invariant)).Append("pt;");
			if (format.RightIndent != 0) css.Append("margin-right:").Append(format.RightIndent.ToString("0.##", Invariant)).Append("pt;");
			if (format.FirstLineIndent != 0) css.Append("text-indent:").Append(format.FirstLineIndent.ToString("0.##", Invariant)).Append("pt;");
			switch (format.Alignment)
			{
				case ParagraphAlignment.Center: css.Append("text-align:center;"); break;
				case ParagraphAlignment.Right: css.Append("text-align:right;"); break;
				case ParagraphAlignment.Justify: css.Append("text-align:justify;"); break;
			}
			if (format.Bidi) element.Add(new XAttribute("dir", "rtl"));
			element.Add(new XAttribute("style", css.ToString()));
			if (paragraph.IsListItem && paragraph.ListLabel.LabelString.Length > 0)
				element.Add(new XElement("span", paragraph.ListLabel.LabelString + " "));

			XElement target = element;
			bool inCode = false;
			foreach (var node in paragraph.Children)
			{
				switch (node)
				{
					case FieldStart start:
						inCode = true;
						if (start.FieldType == FieldType.FieldHyperlink && start.GetField() is FieldHyperlink link && (link.Address != null || link.SubAddress != null))
						{
							var anchor = new XElement("a", new XAttribute("href", link.Address ?? "#" + link.SubAddress));
							element.Add(anchor);
							target = anchor;
						}
						break;
					case FieldSeparator:
						inCode = false;
						break;
					case FieldEnd:
						inCode = false;
						target = element;
						break;
					case Run run when !inCode:
						if (run.Font.Hidden)
							break;
						target.Add(Span(run));
						break;
					case Shape shape when shape.HasImage:
						target.Add(Image(shape, state));
						break;
					case CompositeNode composite when node is not Comment:
						foreach (var run in composite.Descendants().OfType<Run>())
							target.Add(Span(run));
						break;
				}
			}
			if (!element.Nodes().Any(n => n is XElement))
				element.Add(new XElement("br"));
			return element;
		}

		private static XElement Span(Run run)
		{
			var font = run.Font;
			var css = new StringBuilder();
			css.Append("font-family:'").Append(font.Name).Append("';");
			css.Append("font-size:").Append(font.Size.ToString("0.##", Invariant)).Append("pt;");
			if (font.Bold) css.Append("font-weight:bold;");
			if (font.Italic) css.Append("font-style:italic;");
			var decorations = new List<string>();
			if (font.Underline != Underline.None) decorations.Add("underline");
			if (font.StrikeThrough) decorations.Add("line-through");
			if (decorations.Count > 0) css.Append("text-decoration:").Append(string.Join(" ", decorations)).Append(';');
			if (!font.Color.IsEmpty) css.Append("color:").Append(ColorTranslator.ToHtml(Color.FromArgb(font.Color.ToArgb()))).Append(';');
			if (!font.HighlightColor.IsEmpty) css.Append("background-color:").Append(ColorTranslator.ToHtml(Color.FromArgb(font.HighlightColor.ToArgb()))).Append(';');
			if (font.Superscript) css.Append("vertical-align:super;");
			if (font.Subscript) css.Append("vertical-align:sub;");
			if (font.AllCaps) css.Append("text-transform:uppercase;");
			if (font.SmallCaps) css.Append("font-variant:small-caps;");
			var span = new XElement("span", new XAttribute("style", css.ToString()));
			string[] lines = run.Text.Replace('\f', '\v').Split('\v');
			for (int i = 0; i < lines.Length; i++)
			{
				if (i > 0)
					span.Add(new XElement("br"));
				if (lines[i].Length > 0)
					span.Add(new XText(lines[i].Replace('\u0007', ' ')));
			}
			return span;
		}

		private static XElement Image(Shape shape, State state)
		{
			byte[] bytes = shape.ImageData.ToByteArray();
			string extension = ImageInfo.ExtensionOf(bytes);
			string src;
			if (state.Options.ExportImagesAsBase64)
			{
				src = "data:" + ImageInfo.MimeOf(bytes) + ";base64," + Convert.ToBase64String(bytes);
			}
			else
			{
				string baseName = state.FileName != null ? Path.GetFileNameWithoutExtension(state.FileName) : "document";
				string imageName = baseName + "." + (++state.ImageIndex).ToString("000", Invariant) + "." + extension;
				var args = new ImageSavingArgs(imageName, shape);
				state.Options.ImageSavingCallback?.ImageSaving(args);
				if (args.ImageStream != null)
				{
					args.ImageStream.Write(bytes, 0, bytes.Length);
					if (!args.KeepImageStreamOpen)
						args.ImageStream.Dispose();
				}
				else
				{
					string folder = !string.IsNullOrEmpty(state.Options.ImagesFolder) ? state.Options.ImagesFolder : state.FileName != null ? Path.GetDirectoryName(Path.GetFullPath(state.FileName)) : null;
					if (folder == null)
						throw new InvalidOperationException("Saving an HTML document with images to a stream needs ImagesFolder or ExportImagesAsBase64.");
					Directory.CreateDirectory(folder);
					File.WriteAllBytes(Path.Combine(folder, args.ImageFileName), bytes);
				}
				src = string.IsNullOrEmpty(state.Options.ImagesFolderAlias) ? args.ImageFileName : state.Options.ImagesFolderAlias.TrimEnd('/') + "/" + args.ImageFileName;
			}
			var image = new XElement("img", new XAttribute("src", src),
				new XAttribute("width", Math.Round(shape.Width / 0.75).ToString(Invariant)),
				new XAttribute("height", Math.Round(shape.Height / 0.75).ToString(Invariant)),
				new XAttribute("alt", shape.AlternativeText ?? string.Empty));
			if (!string.IsNullOrEmpty(shape.HRef))
				return new XElement("a", new XAttribute("href", shape.HRef), image);
			return image;
		}

		private static XElement Table(Table table, State state)
		{
			var element = new XElement("table", new XAttribute("cellspacing", "0"), new XAttribute("cellpadding", "0"),
				new XAttribute("style", "border-collapse:collapse;" + (table.Alignment == TableAlignment.Center ? "margin-left:auto;margin-right:auto;" : table.LeftIndent != 0 ? "margin-left:" + table.LeftIndent.ToString("0.##", Invariant) + "pt;" : string.Empty)));
			var rows = table.Rows.ToArray();
			for (int r = 0; r < rows.Length; r++)
			{
				var tr = new XElement("tr");
				var cells = rows[r].Cells.ToArray();
				int column = 0;
				for (int c = 0; c < cells.Length; c++)
				{
					var cell = cells[c];
					var format = cell.CellFormat;
					int colspan = 1;
					while (c + colspan < cells.Length && cells[c + colspan].CellFormat.HorizontalMerge == CellMerge.Previous)
						colspan++;
					if (format.HorizontalMerge == CellMerge.Previous || format.VerticalMerge == CellMerge.Previous)
					{
						column++;
						continue;
					}
					int rowspan = 1;
					if (format.VerticalMerge == CellMerge.First)
					{
						while (r + rowspan < rows.Length)
						{
							var below = CellAtColumn(rows[r + rowspan], column);
							if (below == null || below.CellFormat.VerticalMerge != CellMerge.Previous)
								break;
							rowspan++;
						}
					}
					var css = new StringBuilder();
					css.Append("padding-left:").Append(format.LeftPadding.ToString("0.##", Invariant)).Append("pt;");
					css.Append("padding-right:").Append(format.RightPadding.ToString("0.##", Invariant)).Append("pt;");
					css.Append("padding-top:").Append(format.TopPadding.ToString("0.##", Invariant)).Append("pt;");
					css.Append("padding-bottom:").Append(format.BottomPadding.ToString("0.##", Invariant)).Append("pt;");
					if (format.Width > 0) css.Append("width:").Append(format.Width.ToString("0.##", Invariant)).Append("pt;");
					css.Append("vertical-align:").Append(format.VerticalAlignment == Words.Tables.CellVerticalAlignment.Center ? "middle" : format.VerticalAlignment == Words.Tables.CellVerticalAlignment.Bottom ? "bottom" : "top").Append(';');
					foreach (var (side, border) in new[] { ("left", format.Borders.Left), ("right", format.Borders.Right), ("top", format.Borders.Top), ("bottom", format.Borders.Bottom) })
					{
						if (border.IsVisible)
							css.Append("border-").Append(side).Append(':').Append(Math.Max(0.5, border.LineWidth).ToString("0.##", Invariant)).Append("pt solid ").Append(border.Color.IsEmpty ? "#000000" : ColorTranslator.ToHtml(Color.FromArgb(border.Color.ToArgb()))).Append(';');
					}
					if (!format.Shading.BackgroundPatternColor.IsEmpty)
						css.Append("background-color:").Append(ColorTranslator.ToHtml(Color.FromArgb(format.Shading.BackgroundPatternColor.ToArgb()))).Append(';');
					var td = new XElement("td");
					if (colspan > 1) td.Add(new XAttribute("colspan", colspan));
					if (rowspan > 1) td.Add(new XAttribute("rowspan", rowspan));
					td.Add(new XAttribute("style", css.ToString()));
					Blocks(cell, td, state);
					tr.Add(td);
					column++;
				}
				element.Add(tr);
			}
			return element;
		}

		private static Cell CellAtColumn(Row row, int column)
		{
			var cells = row.Cells.ToArray();
			return column < cells.Length ? cells[column] : null;
		}
	}
}
