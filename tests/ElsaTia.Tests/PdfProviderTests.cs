using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Pdf;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.Common.Pdf.Provider;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace RENVETIX.ElsaTia.Tests;

/// <summary>
/// PDFium is one engine for the whole process and not safe to call from two threads at once, so these
/// tests run in the collection of the other PDF tests; as the program does, no factory is disposed
/// (disposing one tears the engine down under the documents that others hold).
/// </summary>
[Collection(CoreCollection.Name)]
public class PdfProviderTests
{
	/// <summary>
	/// Page 1 (A4): "Hello PDF" on the baseline y 700 and "Second line" on y 680, from x 72, 12 pt;
	/// page 2 (300 x 400): "Page two" on y 300 from x 50, 20 pt.
	/// </summary>
	private static string WriteTwoPagePdf()
	{
		var builder = new PdfDocumentBuilder();
		var font = builder.AddStandard14Font(Standard14Font.Helvetica);
		var first = builder.AddPage(595, 842);
		first.AddText("Hello PDF", 12, new PdfPoint(72, 700), font);
		first.AddText("Second line", 12, new PdfPoint(72, 680), font);
		builder.AddPage(300, 400).AddText("Page two", 20, new PdfPoint(50, 300), font);
		var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
		File.WriteAllBytes(path, builder.Build());
		return path;
	}

	[Fact]
	public void TwoPagePdfOpensWithPageSizesTextAndCharacterPositions()
	{
		var path = WriteTwoPagePdf();
		try
		{
			var factory = new PdfFactory<PdfiumProvider>();
			using var document = factory.LoadDocument(path);
			Assert.Equal(2, document.PageCount);

			var page1 = document.GetPage(1);
			page1.Load();
			Assert.Equal((595.0, 842.0), (page1.Width, page1.Height));
			AssertWordAt(page1, "Hello", 72, 842 - 700);
			AssertWordAt(page1, "Second", 72, 842 - 680);

			var page2 = document.GetPage(2);
			page2.Load();
			Assert.Equal((300.0, 400.0), (page2.Width, page2.Height));
			Assert.DoesNotContain("Hello", page2.GetText());
			AssertWordAt(page2, "two", 50 + 13.34 + 11.12 * 3 + 5.56, 400 - 300);
		}
		finally
		{
			File.Delete(path);
		}
	}

	/// <summary>
	/// The word is in the page's text; its characters' boxes (top-left origin) run left to right
	/// from x and sit on the line whose baseline is at y.
	/// </summary>
	private static void AssertWordAt(IPdfNativePage page, string word, double x, double baseline)
	{
		var text = page.GetText();
		var rectangles = page.GetCharacterRectangles();
		Assert.Equal(text.Length, rectangles.Length);
		var index = text.IndexOf(word, StringComparison.Ordinal);
		Assert.True(index >= 0, $"'{word}' not in '{text}'");
		var boxes = rectangles.Skip(index).Take(word.Length).ToArray();
		Assert.InRange(boxes[0].X, x - 0.5, x + 2);
		Assert.All(boxes.Zip(boxes.Skip(1)), pair => Assert.True(pair.First.X < pair.Second.X));
		Assert.All(boxes, box => Assert.InRange(box.Y, baseline - 20, baseline));
		Assert.All(boxes, box => Assert.InRange(box.Y + box.Height, baseline - 4, baseline + 5));
	}

	[Fact]
	public void PdfSdkStandInReadsPagesTextAndCharacterBoxesFromTheFile()
	{
		var path = WriteTwoPagePdf();
		try
		{
			using var document = new foxit.pdf.PDFDoc(path);
			Assert.Equal(foxit.common.ErrorCode.e_ErrSuccess, document.LoadW(string.Empty));
			Assert.Equal(2, document.GetPageCount());
			var info = document.GetPageBasicInfo(1);
			Assert.Equal((300f, 400f), (info.width, info.height));

			using var page = document.GetPage(0);
			page.StartParse(0, null, false);
			using var text = new foxit.pdf.TextPage(page, 1);
			Assert.Equal("Hello PDF\r\nSecond line", text.GetChars(0, text.GetCharCount()));
			Assert.Equal(1, text.GetTextRectCount(11, 1));
			var box = text.GetTextRect(0);
			Assert.Equal('S', text.GetChars(11, 1)[0]);
			Assert.InRange(box.left, 72, 74);
			Assert.InRange(box.bottom, 679, 681);
			Assert.Equal(0, text.GetTextRectCount(9, 2));
			Assert.Equal(foxit.common.ErrorCode.e_ErrInvalidLicense, foxit.common.Library.Initialize("a", "b"));
		}
		finally
		{
			File.Delete(path);
		}
	}

	#region Outline and text blocks of a loaded PDF

	[Fact]
	public void OutlineBookmarksAreReadOnceEachWithTheirChildren()
	{
		var builder = new PdfDocumentBuilder();
		var font = builder.AddStandard14Font(Standard14Font.Helvetica);
		builder.AddPage(595, 842).AddText("Chapter one", 12, new PdfPoint(72, 700), font);
		builder.AddPage(595, 842).AddText("Chapter two", 12, new PdfPoint(72, 700), font);
		static UglyToad.PdfPig.Outline.Destinations.ExplicitDestination PageDestination(int page) => new UglyToad.PdfPig.Outline.Destinations.ExplicitDestination(
			page, UglyToad.PdfPig.Outline.Destinations.ExplicitDestinationType.FitPage, UglyToad.PdfPig.Outline.Destinations.ExplicitDestinationCoordinates.Empty);
		builder.Bookmarks = new UglyToad.PdfPig.Outline.Bookmarks(new UglyToad.PdfPig.Outline.BookmarkNode[]
		{
			new UglyToad.PdfPig.Outline.DocumentBookmarkNode("One", 0, PageDestination(1),
				new UglyToad.PdfPig.Outline.BookmarkNode[] { new UglyToad.PdfPig.Outline.DocumentBookmarkNode("One a", 1, PageDestination(1), Array.Empty<UglyToad.PdfPig.Outline.BookmarkNode>()) }),
			new UglyToad.PdfPig.Outline.DocumentBookmarkNode("Two", 0, PageDestination(2), Array.Empty<UglyToad.PdfPig.Outline.BookmarkNode>()),
		});
		var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
		File.WriteAllBytes(path, builder.Build());
		try
		{
			var factory = new PdfFactory<PdfiumProvider>();
			using var document = factory.LoadDocument(path);
			var bookmarks = document.GetBookmarks();
			Assert.Equal(new[] { "One", "Two" }, bookmarks.Select(bookmark => bookmark.Title));
			Assert.Equal(new[] { 0, 1 }, bookmarks.Select(bookmark => bookmark.Page));
			Assert.Equal(new[] { "One a" }, bookmarks[0].Children.Select(bookmark => bookmark.Title));
		}
		finally
		{
			File.Delete(path);
		}
	}

	[Fact]
	public void TextBlocksOfAnExtractedPageStayWithThePage()
	{
		var path = WriteTwoPagePdf();
		try
		{
			var factory = new PdfFactory<PdfiumProvider>();
			var document = new RENVETIX.ElsaTia.Common.Pdf.Model.DocumentExtractor(factory).GetCompactPdfDocument(path);
			var page = document!.GetPage(1);
			page.GetText();
			Assert.NotEmpty(page.TextBlocks);
			Assert.Contains("Hello", string.Concat(page.TextBlocks.Select(block => block.Text)));
		}
		finally
		{
			File.Delete(path);
		}
	}

	/// <summary>
	/// Two columns: the right one starts a little lower than the left one, and the left one goes on
	/// further down; the whole left column is read before the right one.
	/// </summary>
	[Fact]
	public void TextBlocksInTwoColumnsAreReadColumnByColumn()
	{
		static TextBlock Block(string text, double x, double y)
		{
			var block = new TextBlock { Text = text };
			block.Add(new KeyValuePair<int, Rect>(0, new Rect(x, y, 200, 40)));
			block.CalculateBounding();
			return block;
		}

		using var flowLocator = new TextBlockFlowLocator(ReadingDirection.Latin);
		flowLocator.Add(Block("left top", 72, 100));
		flowLocator.Add(Block("right top", 320, 150));
		flowLocator.Add(Block("left bottom", 72, 300));
		flowLocator.Analyse();
		Assert.Equal(new[] { "left top", "left bottom", "right top" }, flowLocator.TextBlocks.Select(block => block.Text));
	}

	#endregion
}
