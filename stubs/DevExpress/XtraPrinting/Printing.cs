// Stand-in for the printing system (DevExpress.XtraPrinting, DevExpress.Xpf.Printing): a link that
// makes the pages of a rich-text document server, prints them or exports them as pictures, and the
// printing system, pages and export options it has. Pages are painted plainly by the server's
// page painter on System.Drawing graphics.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace DevExpress.XtraPrinting
{
	/// <summary>How pages are exported as pictures.</summary>
	public enum ImageExportMode
	{
		/// <summary>All pages in one picture.</summary>
		SingleFile,
		/// <summary>All pages in one picture, one after the other.</summary>
		SingleFilePageByPage,
		/// <summary>One picture per page; the page number follows the file's base name.</summary>
		DifferentFiles,
	}

	/// <summary>The options of an export of pages as pictures.</summary>
	public class ImageExportOptions
	{
		/// <summary>Makes the options of an export in <paramref name="format"/>.</summary>
		public ImageExportOptions(DevExpress.Drawing.DXImageFormat format) { Format = format; }

		/// <summary>The picture format.</summary>
		public DevExpress.Drawing.DXImageFormat Format { get; }

		/// <summary>The resolution in dots per inch.</summary>
		public int Resolution { get; set; } = 96;

		/// <summary>The pages exported ("4", "1-3", "1,3"); empty for all.</summary>
		public string PageRange { get; set; } = string.Empty;

		/// <summary>How pages are exported.</summary>
		public ImageExportMode ExportMode { get; set; }
	}

	/// <summary>A page of a printing document.</summary>
	public class Page
	{
		internal Page(int index) { Index = index; }

		/// <summary>The index of the page in the document as made.</summary>
		public int Index { get; }
	}

	/// <summary>The pages of a printing document.</summary>
	public class PageList : List<Page>
	{
	}

	/// <summary>The pages made by a printing system.</summary>
	public class PrintingDocument
	{
		/// <summary>The pages.</summary>
		public PageList Pages { get; } = new PageList();
	}

	/// <summary>The printing system of a link: its document and settings.</summary>
	public class PrintingSystem
	{
		/// <summary>The made document.</summary>
		public PrintingDocument PrintingDocument { get; } = new PrintingDocument();

		/// <summary>The number of pages.</summary>
		public int PageCount => PrintingDocument.Pages.Count;

		/// <summary>Whether a warning shows when margins are outside the printable area.</summary>
		public bool ShowMarginsWarning { get; set; } = true;

		/// <summary>Whether a status dialog shows while printing.</summary>
		public bool ShowPrintStatusDialog { get; set; } = true;
	}
}

namespace DevExpress.Xpf.Printing
{
	using DevExpress.XtraPrinting;
	using DevExpress.XtraRichEdit;
	using DevExpress.XtraRichEdit.API.Layout;

	/// <summary>Makes, prints and exports the pages of a rich-text document server.</summary>
	public class LegacyPrintableComponentLink
	{
		/// <summary>Makes the link of <paramref name="component"/>.</summary>
		public LegacyPrintableComponentLink(RichEditDocumentServer component) { Component = component; }

		/// <summary>The document server.</summary>
		public RichEditDocumentServer Component { get; }

		/// <summary>The printing system.</summary>
		public PrintingSystem PrintingSystem { get; } = new PrintingSystem();

		/// <summary>Makes the pages of the document.</summary>
		public void CreateDocument(bool buildPagesInBackground)
		{
			var pages = PrintingSystem.PrintingDocument.Pages;
			pages.Clear();
			for (var i = 0; i < Component.DocumentLayout.GetPageCount(); i++)
				pages.Add(new Page(i));
		}

		private Bitmap RenderPage(Page page, int resolution)
		{
			var layoutPage = Component.DocumentLayout.GetPage(page.Index);
			var scale = resolution / 96f;
			var bitmap = new Bitmap(Math.Max(1, (int)(layoutPage.Bounds.Width * scale)), Math.Max(1, (int)(layoutPage.Bounds.Height * scale)));
			bitmap.SetResolution(resolution, resolution);
			using var graphics = Graphics.FromImage(bitmap);
			graphics.Clear(Color.White);
			graphics.ScaleTransform(scale, scale);
			Component.PaintPage(page.Index, graphics);
			return bitmap;
		}

		/// <summary>Exports the pages as pictures to <paramref name="filePath"/> (one file per page adds the page number to the base name).</summary>
		public void ExportToImage(string filePath, ImageExportOptions options)
		{
			if (PrintingSystem.PageCount == 0)
				CreateDocument(false);
			var pages = SelectPages(options.PageRange).ToList();
			var format = options.Format == DevExpress.Drawing.DXImageFormat.Jpeg ? System.Drawing.Imaging.ImageFormat.Jpeg
				: options.Format == DevExpress.Drawing.DXImageFormat.Bmp ? System.Drawing.Imaging.ImageFormat.Bmp
				: System.Drawing.Imaging.ImageFormat.Png;
			if (options.ExportMode == ImageExportMode.DifferentFiles)
			{
				foreach (var (page, number) in pages)
				{
					var path = Path.Combine(Path.GetDirectoryName(filePath) ?? string.Empty, Path.GetFileNameWithoutExtension(filePath) + number + Path.GetExtension(filePath));
					using var bitmap = RenderPage(page, options.Resolution);
					bitmap.Save(path, format);
				}
				return;
			}
			var rendered = pages.Select(p => RenderPage(p.Page, options.Resolution)).ToList();
			try
			{
				using var all = new Bitmap(Math.Max(1, rendered.Select(b => b.Width).DefaultIfEmpty(1).Max()), Math.Max(1, rendered.Sum(b => b.Height)));
				using (var graphics = Graphics.FromImage(all))
				{
					var top = 0;
					foreach (var bitmap in rendered)
					{
						graphics.DrawImage(bitmap, 0, top);
						top += bitmap.Height;
					}
				}
				all.Save(filePath, format);
			}
			finally
			{
				foreach (var bitmap in rendered) bitmap.Dispose();
			}
		}

		private IEnumerable<(Page Page, int Number)> SelectPages(string pageRange)
		{
			var pages = PrintingSystem.PrintingDocument.Pages;
			var numbers = new SortedSet<int>();
			foreach (var part in (pageRange ?? string.Empty).Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				var bounds = part.Split('-');
				if (int.TryParse(bounds[0].Trim(), out var from))
				{
					var to = bounds.Length > 1 && int.TryParse(bounds[1].Trim(), out var t) ? t : from;
					for (var n = from; n <= to; n++) numbers.Add(n);
				}
			}
			if (numbers.Count == 0)
				for (var n = 1; n <= pages.Count; n++) numbers.Add(n);
			foreach (var number in numbers)
				if (number >= 1 && number <= pages.Count)
					yield return (pages[number - 1], number);
		}

		/// <summary>Prints the pages on the printer named <paramref name="printerName"/>.</summary>
		public void PrintDirect(string printerName)
		{
			if (PrintingSystem.PageCount == 0)
				CreateDocument(false);
			if (!OperatingSystem.IsWindows())
				throw new PlatformNotSupportedException("Printing needs Windows.");
			using var document = new System.Drawing.Printing.PrintDocument();
			document.PrinterSettings.PrinterName = printerName;
			var index = 0;
			document.PrintPage += (sender, e) =>
			{
				var page = PrintingSystem.PrintingDocument.Pages[index];
				Component.PaintPage(page.Index, e.Graphics);
				index++;
				e.HasMorePages = index < PrintingSystem.PrintingDocument.Pages.Count;
			};
			if (PrintingSystem.PageCount > 0)
				document.Print();
		}

		/// <summary>Prints the pages on the default printer.</summary>
		public void PrintDirect() => PrintDirect(null);
	}
}
