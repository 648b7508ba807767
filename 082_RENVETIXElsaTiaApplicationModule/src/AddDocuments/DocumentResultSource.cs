/*
 * Describes the exported error report to a DocumentBuilder. The constructor builds all paragraph
 * and character styles once. Emit then lays out a 14-point bold title and a plain subtitle,
 * followed by the items. Each work item gets a bold name, an optional italic path, one bullet per
 * error or warning, and a trailing blank paragraph. Emit must bracket everything between
 * StartDocument and EndDocument. The dialog passes this source to the converter that writes the
 * .docx file.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;


namespace RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments
{
	internal class DocumentResultSource:ISource
	{
		private List<SingleDocumentWorkItem> ListItems;
		private string Title;
		private string SubTitle;

		private ParagraphStyle ListParagraphStyle;
		private ParagraphStyle TitleParagraphStyle;
		private ParagraphStyle SubTitleParagraphStyle;
		private ParagraphStyle ItemTitleParagraphStyle;
		private ParagraphStyle ItemFilenameParagraphStyle;


		private readonly CharacterStyle HeadingTextStile;
		private readonly CharacterStyle BoldTextStyle;
		private readonly CharacterStyle ItalicTextStyle;
		private readonly CharacterStyle ItemTextStyle;


		public DocumentResultSource(List<SingleDocumentWorkItem> items,string title,string subTitle)
		{
			ListItems = items;
			Title = title;
			SubTitle = subTitle;

			FontFamily fontFamily = new FontFamily("Calibri Light (Headings)".NlsNeutral(), GenericFont.SansSerif,
				new[] { "Calibri Light".NlsNeutral(), "Calibri".NlsNeutral() });

			TitleParagraphStyle = new ParagraphStyle(Twip.Zero, Twip.Zero,
				LineSpacing.FromLines(1));
			SubTitleParagraphStyle = new ParagraphStyle(Twip.Zero, Twip.FromPoints(8), LineSpacing.FromLines(1));
			ItemTitleParagraphStyle = new ParagraphStyle(Twip.Zero, Twip.Zero, LineSpacing.FromLines(1));
			ItemFilenameParagraphStyle = new ParagraphStyle(Twip.Zero, Twip.FromPoints(8), LineSpacing.FromLines(1));


			HeadingTextStile = new CharacterStyle(fontFamily, FontSize.FromPoints(14), FontStyle.Bold);
			ItemTextStyle = new CharacterStyle(fontFamily, FontSize.Default, FontStyle.Regular);
			ItalicTextStyle = new CharacterStyle(fontFamily, FontSize.Default, FontStyle.Italic);
			BoldTextStyle = new CharacterStyle(fontFamily, FontSize.Default, FontStyle.Bold);
		

			// Each Derive call builds on the style returned by the previous one: first the
			// half-inch indent with a negative quarter-inch value, then zero spacing, then a tab
			// stop at zero.
			ListParagraphStyle = new ParagraphStyle(Twip.Zero, Twip.FromPoints(8),
					LineSpacing.FromLines(1.08))
					.DeriveWithIndent(Twip.FromInches(0.5),Twip.Zero,Twip.FromInches(-0.25))
					.DeriveWithSpacing(Twip.Zero, Twip.Zero)
					.DeriveWithTabStops(Twip.Zero);

		}

		public void Emit(DocumentBuilder builder)
		{
			
			// Set before StartDocument so paragraphs without an explicit style use the plain
			// default.
			builder.DefaultParagraphStyle = ParagraphStyle.Default;
			builder.StartDocument();

			builder.StartParagraph(TitleParagraphStyle);
			builder.EmitTextRun(HeadingTextStile, Title);

			builder.StartParagraph(SubTitleParagraphStyle);
			builder.EmitTextRun(ItemTextStyle, SubTitle);

			EmitList(builder);

			builder.EndDocument();
		}

		private void EmitList(DocumentBuilder builder)
		{
			foreach (var item in ListItems)
			{
				string filename = item.DocumentName;

				// Unlike the heading converter, this test keeps a whitespace-only DocumentName
				// instead of falling back to the file name.
				if (string.IsNullOrEmpty(filename))
					filename = Path.GetFileName(item.ContentsFilePath);

				builder.StartParagraph(ItemTitleParagraphStyle);
				builder.EmitTextRun(BoldTextStyle, filename);
				// The path paragraph is omitted entirely when FilePath is empty.
				if (!string.IsNullOrEmpty(item.FilePath))
				{
					builder.StartParagraph(ItemFilenameParagraphStyle);
					builder.EmitTextRun(ItalicTextStyle,item.FilePath);				
				}

				foreach (var error in item.ErrorsAndWarnings)
				{
					List<string> lines = new List<string>();
					StringReader reader;
					// A multi-line message is split and rejoined with single spaces into one
					// bullet, e.g. "Cannot read" and "file locked" on two lines become "Cannot
					// read file locked".
					reader = new StringReader((string)error);
					string line=string.Empty;
					while ((line = reader.ReadLine()) != null)
					{
						lines.Add(line);
					}

					builder.StartListParagraph(ListParagraphStyle, UnorderedListItem.Bullet, ItemTextStyle);
					builder.EmitTextRun(ItemTextStyle, lines.First());
					if (lines.Count>1)
					{
						for (var i = 1; i < lines.Count; i++)
						{
							builder.EmitTextRun(ItemTextStyle, " ".NlsNeutral());
							builder.EmitTextRun(ItemTextStyle, lines[i]);
						}
					}
				}
				// An empty default-style paragraph separates each item from the next.
				builder.StartParagraph(ParagraphStyle.Default);
			}
		}

	}
}
