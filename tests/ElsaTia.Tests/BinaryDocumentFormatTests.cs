using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Destinations;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Sources;
using RENVETIX.ElsaTia.Common.Text.Versioning;
using Xunit;

namespace RENVETIX.ElsaTia.Tests;

/// <summary>
/// The binary document format (the program's text documents): a document that the builder writes
/// through the binary writer is read back by the binary reader with the same text, paragraphs and
/// formatting. The content is compared as the program's XML destination writes it, styles included.
/// </summary>
public class BinaryDocumentFormatTests
{
	private static readonly Guid VersionId = Guid.NewGuid();

	private static void WriteDocument(DocumentBuilder builder)
	{
		var bold = CharacterStyle.Default.Derive(FontStyle.Bold);
		var redUnderlined = CharacterStyle.Default.Derive(Color.FromRgb(200, 0, 0), Color.Default).Derive(Underline.Single).Derive(FontSize.FromPoints(14));

		builder.StartDocument(VersionId, new KeyValuePair<string, string>("Author", "Ann"));
		builder.StartParagraph(ParagraphStyle.Default.DeriveWithAlignment(ParagraphAlignment.Center));
		builder.EmitTextRun(CharacterStyle.Default, "The first ");
		builder.EmitTextRun(bold, "bold");
		builder.EmitTextRun(CharacterStyle.Default, " paragraph.");
		builder.StartParagraph(ParagraphStyle.Default.DeriveWithSpacing(Twip.FromPoints(12), Twip.Zero));
		builder.EmitTextRun(redUnderlined, "Second one, red and underlined.");
		builder.EndDocument();
	}

	private static string AsXml(Action<DocumentBuilder> emit)
	{
		var xml = new StringBuilder();
		using (var writer = XmlWriter.Create(xml, new XmlWriterSettings { Indent = true }))
			emit(new DocumentBuilder(new XmlDocumentDestination(writer)));
		return xml.ToString();
	}

	private static MemoryStream WriteBinary()
	{
		var stream = new MemoryStream();
		WriteDocument(new DocumentBuilder(new BinaryDocumentDestination(stream, true)));
		stream.Position = 0;
		return stream;
	}

	[Fact]
	public void DocumentReadBackFromTheBinaryFormatHasItsTextParagraphsAndFormatting()
	{
		var expected = AsXml(WriteDocument);

		using var stream = WriteBinary();
		var source = BinaryDocumentSource.FromStream(stream, NullImageLoader.NoImages);

		Assert.NotNull(source);
		var separator = TextConstants.ParagraphSeparatorString;
		Assert.Equal("The first bold paragraph." + separator + "Second one, red and underlined." + separator, source.Document.Text);
		Assert.Equal(VersionId, source.Document.VersionId);
		var actual = AsXml(source.Emit);
		Assert.Equal(expected, actual);
		Assert.Contains("\"bold\"", actual);
		Assert.Contains("\"single\"", actual);
		Assert.Contains(">Ann<", actual);
	}

	/// <summary>A plain text loads as a source, one paragraph a line; its XML, and the XML of a styled
	/// document, load again as an XML document source; an XML that breaks the schema is refused.</summary>
	[Fact]
	public void PlainTextAndXmlSourcesLoad()
	{
		var plain = AsXml(new PlainTextSource("First line\nSecond line").Emit);
		Assert.Contains(">First line<", plain);
		Assert.Contains(">Second line<", plain);

		var source = XmlDocumentSource.FromXml(plain, NullImageLoader.NoImages);
		Assert.Equal(plain, AsXml(source.Emit));

		// The document of the binary test (meta information, styles, a second paragraph) loads
		// again from its XML the same way.
		var styled = AsXml(WriteDocument);
		Assert.Equal(styled, AsXml(XmlDocumentSource.FromXml(styled, NullImageLoader.NoImages).Emit));

		// An XML that breaks the schema (a run's id under another name) is refused by the schema
		// check, before the reader fails on the missing id.
		Assert.Throws<ArgumentException>(() => XmlDocumentSource.FromXml(plain.Replace("<Text id=", "<Text ident="), NullImageLoader.NoImages));
	}

	/// <summary>A stream of another format is not taken for a document (the source is null).</summary>
	[Fact]
	public void ForeignOrBrokenStreamIsRefused()
	{
		using var foreign = new MemoryStream(Encoding.UTF8.GetBytes("{\\rtf1 This is no binary document, it is a rich text.}"));
		Assert.Null(BinaryDocumentSource.FromStream(foreign, NullImageLoader.NoImages));

		// A document cut short: the reader fails with an I/O error (past the end, or a section that no
		// longer fits) instead of handing on part of a document.
		using var written = WriteBinary();
		using var truncated = new MemoryStream(written.ToArray(), 0, (int)written.Length / 2);
		Assert.ThrowsAny<IOException>(() => BinaryDocumentSource.FromStream(truncated, NullImageLoader.NoImages));
	}

	#region Entire document range (091 TextPositionExtensions)

	/// <summary>The range of the entire document covers the whole text, its last character included.</summary>
	[Fact]
	public void EntireDocumentRangeCoversTheWholeText()
	{
		using var stream = WriteBinary();
		var document = BinaryDocumentSource.FromStream(stream, NullImageLoader.NoImages).Document;

		Assert.Equal(document.Text, document.SubstringForTextRange(TextRange.EntireDocument));
	}

	#endregion

	#region Versioned XML document (091 XmlVersionedDocument)

	/// <summary>A document edited three times keeps all its earlier versions: each edit copies the versions
	/// stored before it, which the versioned file holds one right after the other, and adds one.</summary>
	[Fact]
	public void EveryEditOfAVersionedXmlDocumentKeepsTheEarlierVersions()
	{
		string Written(Guid versionId) => AsXml(builder =>
		{
			builder.StartDocument(versionId);
			builder.StartParagraph(ParagraphStyle.Default);
			builder.EmitTextRun(CharacterStyle.Default, "Hello");
			builder.EndDocument();
		});

		var versionIds = new[] { Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid() };
		var versioned = Written(versionIds[0]);
		foreach (var versionId in versionIds.Skip(1))
		{
			var xml = new StringBuilder();
			using (var writer = XmlWriter.Create(xml))
			using (var definition = EditingServices.CreateVersionedXmlDocument(Written(versionId), versioned, writer))
			{
				// The text run (id 1) and the paragraph's end (id 2) stay as they are.
				definition.MapMatchingTextContent(1, 0, 1, 0, 5);
				definition.MapMatchingAtomicRun(2, 2, 1);
			}
			versioned = xml.ToString();
		}

		Assert.Equal(versionIds, XmlVersionedDocument.FromXml(versioned).DocumentVersions.Select(version => version.Id));
	}

	#endregion
}
