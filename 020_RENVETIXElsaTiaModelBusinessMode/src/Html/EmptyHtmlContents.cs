/*
 * Provides text contents that always report themselves empty and, when saved, store a minimal HTML
 * document (one style rule and one empty paragraph) together with its text lookup table. The HTML
 * and the serialized lookup table are built once by a MarkingHtmlGenerator and kept as byte arrays
 * in a static cache that all instances share. Save writes the cached HTML into a new text medium,
 * rebuilds the lookup table from the cached bytes, and attaches it to that medium.
 */
using System.IO;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text.Ahtml.Generation;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Text;
using Styles = RENVETIX.ElsaTia.Common.Text.Ahtml.Generation.CssStyle;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Html
{
	public class EmptyHtmlContents : ITextContents
	{
		/// <summary>
		/// Shared by all instances. It is filled lazily on the first Save and reused afterwards, so
		/// every save stores identical bytes.
		/// </summary>
		private static CachedContents CurrentCachedContents;

		public EmptyHtmlContents()
		{
		}


		#region ITextContents

		public bool IsEmpty => true;

		public Medium Save(ProjectSession session, WorkUnit workUnit, MigrateTextContentsParameters migrateTextContentsParameters)
		{
			var contents = GetCachedContents();
			// The import component's writer copies the whole cached HTML array into the stream
			// that the medium migration hands it.
			MediaAccessor media = MigrateMediumAction.MigrateTextMediumFor(session, workUnit, false,
				new MediaImportComponent(stream => stream.Write(contents.Html, 0, contents.Html.Length), "html".NlsNeutral()), null, null, null);

			// The table is reloaded from its serialized bytes on every save, so each medium gets
			// its own table object rather than one shared instance.
			ITextLookupTable tlt = ApplicationServices.GetService<LoadTextLookupTable>().Invoke(new MemoryStream(contents.LookupTable));
			if (media == null)
				return null;
			return media.Medium.CreateAndSaveTextLookupTable(tlt, session, workUnit);
		}

		#endregion

		private static CachedContents GetCachedContents()
		{
			if (CurrentCachedContents == null)
				CurrentCachedContents = CreateCachedContents();

			return CurrentCachedContents;
		}

		private static CachedContents CreateCachedContents()
		{
			var generator = new MarkingHtmlGenerator("AHTML2.1".NlsNeutral());
			using (Style style = generator.Head.AddStyle())
			{
				style.AddSelector("body, table, td, th".NlsNeutral(),
					new Styles("font-family".NlsNeutral(), "\"Segoe UI\", Helvetica, Verdana, Arial, sans-serif".NlsNeutral()),
					new Styles("font-size".NlsNeutral(), "small".NlsNeutral()));
			}
			generator.Body.AddEmptyParagraph();

			var html = new MemoryStream();
			// Markers are not resolved here. This overload still produces the lookup table, which
			// is then serialized alongside the HTML.
			generator.SaveHtml(html, false, out ITextLookupTable tlt);
			var lookupTableData = new MemoryStream();
			tlt.Save(lookupTableData);
			return new CachedContents(html.ToArray(), lookupTableData.ToArray());
		}

		private class CachedContents
		{
			public readonly byte[] Html;
			public readonly byte[] LookupTable;

			public CachedContents(byte[] html, byte[] lookupTableData)
			{
				Html = html;
				LookupTable = lookupTableData;
			}
		}
	}
}
