/*
 * Extension helpers that link markers, media and text lookup tables. The marker methods turn
 * markers into TextLocations that pair an HtmlRange with a range of natural indexes. They require
 * markers whose NaturalIndex was set by a generator save with marker resolution, and they treat -1
 * as unresolved. CreateAndSaveTextLookupTable stores a table for a medium through
 * SaveTextLookupTableAction. GetTextDocumentSource opens an HTML medium's content as an
 * AhtmlDocumentSource.
 */
using System;
using AngleSharp.Attributes;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Ahtml;
using RENVETIX.ElsaTia.Common.Text.Ahtml.Generation;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Text;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Html
{
	/// <summary>
	/// Various extension methods.
	/// </summary>
	public static class Extensions
	{
		#region Markers

		/// <summary>
		/// A null end gives the empty location at self. Otherwise the natural range runs from
		/// self's index up to end's index minus one; markers at 5 and 9 yield 5.RangeTo(8), so
		/// end's own index is left out.
		/// </summary>
		public static TextLocation TextLocationTo(this Marker self, Marker end)
		{
			Contract.RequiresNotNull(self, "self");
			if (end == null)
				return self.EmptyTextLocation();
			if (self.NaturalIndex == -1 || end.NaturalIndex == -1)
				throw new InvalidOperationException("The marker has not been resolved. Let the HTML generator save the document to resolve the markers.".NlsNeutral());
			return new TextLocation(new HtmlRange(self.Location, end.Location), self.NaturalIndex.RangeTo(end.NaturalIndex - 1));
		}

		public static TextLocation EmptyTextLocation(this Marker self)
		{
			Contract.RequiresNotNull(self, "self");
			if (self.NaturalIndex == -1)
				throw new InvalidOperationException("The marker has not been resolved. Let the HTML generator save the document to resolve the markers.".NlsNeutral());
			// Both ends of the HtmlRange are the same location, and the natural range starts at
			// the marker's index with length zero.
			return new TextLocation(new HtmlRange(self.Location, self.Location), self.NaturalIndex.RangeWithLength(0));
		}

		#endregion


		/// <summary>
		/// Saves the specified TextLookupTable and associates it with the specified Medium.
		/// </summary>
		/// <param name="medium">The medium to associate the TextLookupTable with.</param>
		/// <param name="tlt">The TextLookupTable to save.</param>
		/// <param name="session">The current ProjectSession instance.</param>
		/// <param name="workUnit">The current WorkUnit instance.</param>
		/// <returns>
		/// <c>medium</c>
		/// </returns>
		internal static Medium CreateAndSaveTextLookupTable(this Medium medium, ITextLookupTable tlt, ProjectSession session, WorkUnit workUnit)
		{
			Contract.RequiresNotNull(session, "session");
			Contract.RequiresNotNull(workUnit, "workUnit");

			// A null medium passes through as null, so callers can chain this onto a save that
			// failed or was canceled. A null table with a non-null medium throws.
			if (medium == null)
				return null;

			if (tlt == null)
				throw new InvalidOperationException("ITextContents.Save should have returned a text-lookup-table.".NlsNeutral());

			var action = new SaveTextLookupTableAction(session, medium, tlt);
			action.Execute(workUnit);
			return medium;
		}


		/// <summary>
		/// Returns null for a null medium, a medium without content, or any media type other than
		/// HTML.
		/// </summary>
		public static ISource GetTextDocumentSource(this ProjectSession session, Medium medium)
		{
			Contract.RequiresNotNull(session, "session");

			if (medium == null)
				return null;

			if (medium.HasContent == false)
				return null;

			if (medium.MediaType == MediaContentType.Html)
			{
				AhtmlDocumentSource docSource = null;
				AhtmlDocumentSourceParameters parameters = new AhtmlDocumentSourceParameters();
				var accessor = session.GetDocumentContentAccessor(medium);
				// The source is built inside whichever read callback the accessor prefers, from a
				// file path or from a stream, and captured in docSource.
				if (accessor.PreferFile)
					accessor.ReadAccessFile(file => { docSource = AhtmlDocumentSource.FromPath(file.FullName, parameters); });
				else
					accessor.ReadAccessStream(stream => { docSource = AhtmlDocumentSource.FromStream(stream, null, parameters); });
				return docSource;
			}
			return null;
		}
	}
}
