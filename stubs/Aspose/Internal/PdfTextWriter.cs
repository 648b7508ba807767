// Part of the stand-in for the document libraries (Aspose.Words, Aspose.Cells): writes the PDF copies
// of documents and workbooks through PDFsharp. It lays out plain paragraphs (font, size, bold,
// italic, alignment, indents, spacing), simple tables and bitmap images on A4 or the given page
// size; it does not reproduce the vendor's page rendering (headers, floating shapes, columns).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Aspose.Internal
{
	/// <summary>One run of text in a paragraph handed to <see cref="PdfTextWriter"/>.</summary>
	internal sealed class PdfRun
	{
		public string Text;
		public string FontName;
		public double Size = 11;
		public bool Bold;
		public bool Italic;
		public bool Underline;
		public System.Drawing.Color Color = System.Drawing.Color.Black;
	}

	/// <summary>Lays out text, tables and images on PDF pages with PDFsharp.</summary>
	internal sealed class PdfTextWriter
	{
		private readonly PdfDocument Document = new PdfDocument();
		private PdfPage Page;
		private XGraphics Graphics;
		private double Y;
		private readonly double PageWidth;
		private readonly double PageHeight;
		private readonly double Left;
		private readonly double Right;
		private readonly double Top;
		private readonly double Bottom;

		internal PdfTextWriter(double pageWidth = 595.3, double pageHeight = 841.9, double left = 56.7, double right = 56.7, double top = 56.7, double bottom = 56.7)
		{
			FontResolver.Install();
			PageWidth = pageWidth;
			PageHeight = pageHeight;
			Left = left;
			Right = right;
			Top = top;
			Bottom = bottom;
		}

		private double ContentWidth => PageWidth - Left - Right;

		private void EnsurePage()
		{
			if (Page == null)
				NewPage();
		}

		internal void NewPage()
		{
			Graphics?.Dispose();
			Page = Document.AddPage();
			Page.Width = XUnit.FromPoint(PageWidth);
			Page.Height = XUnit.FromPoint(PageHeight);
			Graphics = XGraphics.FromPdfPage(Page);
			Y = Top;
		}

		private static XFont MakeFont(string name, double size, bool bold, bool italic)
		{
			var style = XFontStyleEx.Regular;
			if (bold)
				style |= XFontStyleEx.Bold;
			if (italic)
				style |= XFontStyleEx.Italic;
			return new XFont(string.IsNullOrEmpty(name) ? "Arial" : name, size <= 0 ? 11 : size, style);
		}

		internal void Paragraph(string text, double size, bool bold = false, bool italic = false)
		{
			Paragraph(new[] { new PdfRun { Text = text, Size = size, Bold = bold, Italic = italic } });
		}

		/// <summary>Lays out a paragraph of runs; alignment 0 = left, 1 = center, 2 = right, 3 = justify (laid out as left).</summary>
		internal void Paragraph(IReadOnlyList<PdfRun> runs, int alignment = 0, double leftIndent = 0, double rightIndent = 0, double firstLineIndent = 0, double spaceBefore = 0, double spaceAfter = 0)
		{
			EnsurePage();
			Y += Math.Max(0, spaceBefore);
			double maxWidth = Math.Max(20, ContentWidth - Math.Max(0, leftIndent) - Math.Max(0, rightIndent));

			// Words with their run's font; line breaks inside runs start new lines.
			var line = new List<(string Text, PdfRun Run, XFont Font, double Width)>();
			double lineWidth = 0;
			bool firstLine = true;
			double defaultSize = runs.Count > 0 ? runs[0].Size : 11;

			void Flush()
			{
				double height = line.Count == 0 ? defaultSize * 1.2 : line.Max(w => w.Font.GetHeight());
				if (Y + height > PageHeight - Bottom)
					NewPage();
				double indent = Math.Max(0, leftIndent) + (firstLine ? firstLineIndent : 0);
				double available = maxWidth - (firstLine ? firstLineIndent : 0);
				double x = Left + indent;
				if (alignment == 1)
					x += Math.Max(0, (available - lineWidth) / 2);
				else if (alignment == 2)
					x += Math.Max(0, available - lineWidth);
				foreach (var word in line)
				{
					var brush = new XSolidBrush(XColor.FromArgb(word.Run.Color.IsEmpty ? System.Drawing.Color.Black.ToArgb() : word.Run.Color.ToArgb()));
					Graphics.DrawString(word.Text, word.Font, brush, x, Y + word.Font.GetHeight() * 0.8);
					if (word.Run.Underline)
						Graphics.DrawLine(new XPen(brush.Color, 0.5), x, Y + word.Font.GetHeight() * 0.9, x + word.Width, Y + word.Font.GetHeight() * 0.9);
					x += word.Width;
				}
				Y += height;
				line.Clear();
				lineWidth = 0;
				firstLine = false;
			}

			foreach (var run in runs)
			{
				if (string.IsNullOrEmpty(run.Text))
					continue;
				var font = MakeFont(run.FontName, run.Size, run.Bold, run.Italic);
				string[] hardLines = run.Text.Replace("\r\n", "\n").Replace('\r', '\n').Replace('\v', '\n').Replace('\u2028', '\n').Split('\n');
				for (int h = 0; h < hardLines.Length; h++)
				{
					if (h > 0)
						Flush();
					foreach (string piece in SplitKeepingSpaces(hardLines[h].Replace('\t', ' ')))
					{
						double width = Graphics.MeasureString(piece, font).Width;
						double available = maxWidth - (firstLine ? firstLineIndent : 0);
						if (lineWidth + width > available && line.Count > 0 && piece.Trim().Length > 0)
							Flush();
						if (line.Count == 0 && piece.Trim().Length == 0)
							continue;
						line.Add((piece, run, font, width));
						lineWidth += width;
					}
				}
			}
			Flush();
			Y += Math.Max(0, spaceAfter);
		}

		private static IEnumerable<string> SplitKeepingSpaces(string text)
		{
			int start = 0;
			for (int i = 0; i < text.Length; i++)
			{
				if (text[i] == ' ')
				{
					yield return text.Substring(start, i - start + 1);
					start = i + 1;
				}
			}
			if (start < text.Length)
				yield return text.Substring(start);
		}

		/// <summary>Lays out rows of cell texts as a grid with equal column widths.</summary>
		internal void Table(List<List<string>> rows, double size)
		{
			EnsurePage();
			if (rows.Count == 0)
				return;
			int columns = Math.Max(1, rows.Max(r => r.Count));
			double columnWidth = ContentWidth / columns;
			var font = MakeFont(null, size, false, false);
			var pen = new XPen(XColors.Gray, 0.5);
			foreach (var row in rows)
			{
				double height = font.GetHeight() + 4;
				if (Y + height > PageHeight - Bottom)
					NewPage();
				for (int c = 0; c < columns; c++)
				{
					double x = Left + c * columnWidth;
					Graphics.DrawRectangle(pen, x, Y, columnWidth, height);
					string text = c < row.Count ? row[c] ?? string.Empty : string.Empty;
					while (text.Length > 0 && Graphics.MeasureString(text, font).Width > columnWidth - 4)
						text = text.Substring(0, text.Length - 1);
					Graphics.DrawString(text, font, XBrushes.Black, x + 2, Y + font.GetHeight() * 0.8 + 2);
				}
				Y += height;
			}
			Y += size;
		}

		/// <summary>Draws a bitmap (PNG, JPEG, BMP, GIF) at the size in points.</summary>
		internal void Image(byte[] data, double width, double height)
		{
			EnsurePage();
			if (data == null || data.Length == 0)
				return;
			XImage image;
			try
			{
				image = XImage.FromStream(new MemoryStream(data));
			}
			catch (Exception)
			{
				return; // a format PDFsharp can't read (EMF, WMF…) is left out
			}
			double scale = Math.Min(1, Math.Min(ContentWidth / Math.Max(1, width), (PageHeight - Top - Bottom) / Math.Max(1, height)));
			width *= scale;
			height *= scale;
			if (Y + height > PageHeight - Bottom)
				NewPage();
			Graphics.DrawImage(image, Left, Y, width, height);
			Y += height;
		}

		internal void Save(Stream stream)
		{
			EnsurePage();
			Graphics?.Dispose();
			Graphics = null;
			Document.Save(stream, false);
		}
	}

	/// <summary>
	/// Finds TrueType fonts for PDFsharp in the system's font folders. A requested family that is not
	/// installed falls back to a common sans-serif font (DejaVu Sans, Liberation Sans, Arial…).
	/// </summary>
	internal sealed class FontResolver : IFontResolver
	{
		private static readonly object Gate = new object();
		private static bool Installed;
		private readonly Dictionary<string, string> Files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		internal static void Install()
		{
			lock (Gate)
			{
				if (Installed)
					return;
				Installed = true;
				if (GlobalFontSettings.FontResolver == null)
					GlobalFontSettings.FontResolver = new FontResolver();
			}
		}

		private FontResolver()
		{
			var folders = new List<string>
			{
				Environment.GetFolderPath(Environment.SpecialFolder.Fonts),
				"/usr/share/fonts",
				"/usr/local/share/fonts",
				Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".fonts"),
				"/Library/Fonts",
				"/System/Library/Fonts",
			};
			foreach (var folder in folders.Where(f => !string.IsNullOrEmpty(f) && Directory.Exists(f)))
			{
				try
				{
					foreach (var file in Directory.EnumerateFiles(folder, "*.ttf", SearchOption.AllDirectories))
						Files.TryAdd(Path.GetFileNameWithoutExtension(file), file);
				}
				catch (Exception)
				{
					// unreadable folders are skipped
				}
			}
		}

		private static readonly string[][] Candidates =
		{
			// regular, bold, italic, bold italic
			new[] { "{0}", "{0}-Bold", "{0}-Italic", "{0}-BoldItalic" },
			new[] { "{0}-Regular", "{0}-Bold", "{0}-Italic", "{0}-BoldItalic" },
			new[] { "{0}", "{0}bd", "{0}i", "{0}bi" },
			new[] { "{0}", "{0}-Bold", "{0}-Oblique", "{0}-BoldOblique" },
		};

		private static readonly string[] Fallbacks = { "DejaVuSans", "LiberationSans", "arial", "Arial", "segoeui", "FreeSans" };

		public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
		{
			int variant = (bold ? 1 : 0) + (italic ? 2 : 0);
			foreach (string family in new[] { familyName?.Replace(" ", string.Empty) }.Concat(Fallbacks).Where(f => !string.IsNullOrEmpty(f)))
			{
				foreach (var pattern in Candidates)
				{
					string name = string.Format(pattern[variant], family);
					if (Files.ContainsKey(name))
						return new FontResolverInfo(name);
				}
				foreach (var pattern in Candidates)
				{
					string name = string.Format(pattern[0], family);
					if (Files.ContainsKey(name))
						return new FontResolverInfo(name, bold, italic);
				}
			}
			string any = Files.Keys.FirstOrDefault();
			if (any == null)
				throw new NotSupportedException("No TrueType font is installed, so the stand-in can't write PDF text.");
			return new FontResolverInfo(any, bold, italic);
		}

		public byte[] GetFont(string faceName)
		{
			return Files.TryGetValue(faceName, out string file) ? File.ReadAllBytes(file) : null;
		}
	}
}
