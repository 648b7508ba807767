/*
 * HTML generator that records every marker it creates and tracks whether the document built so far
 * has real content. All save paths go through ProcessDocument. It ends the HTML definition,
 * optionally resolves markers to natural indexes using a lookup table generated from the
 * AngleSharp document, runs the save action, and generates a table afterwards when one is wanted
 * and none exists yet. Saving to a medium delegates to HtmlResourceDownloader so that referenced
 * images are stored with the document. ElementAdded and TextAdded drive a state machine in which
 * every state below HasContents means the output counts as empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AngleSharp;
using AngleSharp.Html;
using AngleSharp.Html.Dom;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text.Ahtml.Generation;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Text;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Html
{
	public class MarkingHtmlGenerator : HtmlGenerator, ITextContents
    {
		public MarkingHtmlGenerator()
			: this(null)
		{
		}

	    private enum ContentsStateEnum
	    {
		    /// <summary>
		    /// We have an empty document with meta information only (e.g. a CSS selector).
		    /// </summary>
		    EmptyHtml,

			/// <summary>
			/// We have an empty body element.
			/// </summary>
		    EmptyBody,

			/// <summary>
			/// We have an empty paragraph that is a direct child of the body element.
			/// </summary>
		    EmptyParagraph,

			/// <summary>
			/// We have an empty paragraph with a line break as it's child node (typical bogus line break).
			/// </summary>
		    EmptyParagraphWithBreak,

			/// <summary>
			/// We have an empty paragraph with an empty span as it's child node (no idea why this happens).
			/// </summary>
		    EmptyParagraphWithEmptySpan,

			/// <summary>
			/// We have an empty paragraph with an empty span having a line break child node (no idea why this happens).
			/// </summary>
		    EmptyParagraphWithEmptySpanWithBreak,

			/// <summary>
			/// We have a document with contents.
			/// </summary>
		    HasContents,
	    }


		public MarkingHtmlGenerator(string title)
			: base(title, true)
		{
	    }

		/// <summary>
		/// Saves to a medium and discards the lookup table.
		/// </summary>
		public Medium SaveHtml(ProjectSession session, WorkUnit workUnit, bool resolveMarkers)
	    {
		    ITextLookupTable lookupTable;
			return SaveHtml(session, workUnit, resolveMarkers, false, out lookupTable);
	    }

		public Medium SaveHtml(ProjectSession session, WorkUnit workUnit, bool resolveMarkers, out ITextLookupTable lookupTable)
		{
			return SaveHtml(session, workUnit, resolveMarkers, true, out lookupTable);
		}

		private Medium SaveHtml(ProjectSession session, WorkUnit workUnit, bool resolveMarkers, bool createLookupTable, out ITextLookupTable lookupTable)
		{
			Contract.RequiresNotNull(session, "session");
			Contract.RequiresNotNull(workUnit, "workUnit");

			return ProcessDocument(resolveMarkers, createLookupTable, out lookupTable, document =>
			{
				var downloader = HtmlResourceDownloader.FromDocument(document);
				var medium = downloader.SaveDocument(session, workUnit);
				return medium;
			});
		}

		/// <summary>
		/// The default stream save resolves markers.
		/// </summary>
		public override void SaveHtml(Stream output)
		{
			SaveHtml(output, true);
		}

		public void SaveHtml(Stream output, bool resolveMarkers)
		{
			ITextLookupTable lookupTable;
			SaveHtml(output, resolveMarkers, false, out lookupTable);
		}

		public void SaveHtml(Stream output, bool resolveMarkers, out ITextLookupTable lookupTable)
		{
			SaveHtml(output, resolveMarkers, true, out lookupTable);
		}

		private void SaveHtml(Stream output, bool resolveMarkers, bool createLookupTable, out ITextLookupTable lookupTable)
		{
			Contract.RequiresNotNull(output, "output");

			ProcessDocument(resolveMarkers, createLookupTable, out lookupTable, document =>
			                                                             {
				                                                             AngleSharpHelpers.SaveDocument(document, output);
				                                                             // The action has to return a value; this 0 is
				                                                             // discarded.
				                                                             return 0;
			                                                             });
		}

		/// <summary>
		/// If marker resolution already built a lookup table, that same table is returned.
		/// Otherwise one is generated after the action only when createLookupTable is set.
		/// </summary>
		private TResult ProcessDocument<TResult>(bool resolveMarkers, bool createLookupTable, out ITextLookupTable lookupTable, Func<IHtmlDocument, TResult> processAction)
		{
			lookupTable = null;
			// The definition is ended before the document is read, resolved or saved.
			EndHtmlDefinition();

			// Markers are resolved only when requested and when at least one exists. Each marker's
			// NaturalIndex is set from its HTML location, which the TextLocation extensions
			// require.
			if (resolveMarkers && Markers.Count != 0)
			{
				AngleSharpHelpers.EnsureElementIds(Document);
				lookupTable = ApplicationServices.GetService<GenerateTextLookupTableAngleSharp>().Invoke(Document);
				foreach (Marker marker in Markers)
				{
					int index = lookupTable.NaturalIndexForHtmlLocation(marker.Location);
					marker.InternalSetNaturalIndex(index);
				}
			}

			// The action runs before any late table is built, so that table reflects the document
			// after the action, e.g. after the downloader rewrote image sources.
			TResult result = default(TResult);
			if (processAction != null)
				result = processAction(Document);

			// Do this after container is filled
			if (createLookupTable && lookupTable == null)
				lookupTable = ApplicationServices.GetService<GenerateTextLookupTableAngleSharp>().Invoke(Document);

			return result;
		}

	    /// <summary>
	    /// Every marker the base creates is also kept in Markers so it can be resolved on save.
	    /// </summary>
	    protected internal override Marker AddMarker(Element element)
		{
			Marker marker = base.AddMarker(element);
			Markers.Add(marker);
			return marker;
		}


		#region ITextContents

		private readonly List<Marker> Markers = new List<Marker>();
		private ContentsStateEnum ContentsState = ContentsStateEnum.EmptyHtml;

		Medium ITextContents.Save(ProjectSession session, WorkUnit workUnit, MigrateTextContentsParameters migrateTextContentsParameters)
		{
			ITextLookupTable lookupTable;
			var result = SaveHtml(session, workUnit, true, out lookupTable);

			return result.CreateAndSaveTextLookupTable(lookupTable, session, workUnit);
		}

		/// <summary>
		/// Relies on declaration order: every state listed before HasContents counts as empty.
		/// </summary>
		public bool IsEmpty => ContentsState < ContentsStateEnum.HasContents;

	    /// <summary>
	    /// Example trace: Body moves to EmptyBody, Paragraph to EmptyParagraph, Span to
	    /// EmptyParagraphWithEmptySpan, and LineBreak to EmptyParagraphWithEmptySpanWithBreak. Any
	    /// further element gives HasContents. Elements added before a Body leave the state
	    /// unchanged, and nesting is not checked, only the order in which elements arrive.
	    /// </summary>
	    protected internal override void ElementAdded(Element element, Element parent, int id)
		{
			base.ElementAdded(element, parent, id);

			if (ContentsState >= ContentsStateEnum.HasContents)
				return;

			switch(ContentsState)
			{
			case ContentsStateEnum.EmptyHtml:
				if (element is Body)
					ContentsState = ContentsStateEnum.EmptyBody;
				break;
			case ContentsStateEnum.EmptyBody:
				if (element is Paragraph)
					ContentsState = ContentsStateEnum.EmptyParagraph;
				else
					ContentsState = ContentsStateEnum.HasContents;
				break;
			case ContentsStateEnum.EmptyParagraph:
				if (element is LineBreak)
					ContentsState = ContentsStateEnum.EmptyParagraphWithBreak;
				else if (element is Span)
					ContentsState = ContentsStateEnum.EmptyParagraphWithEmptySpan;
				else
					ContentsState = ContentsStateEnum.HasContents;
				break;
			case ContentsStateEnum.EmptyParagraphWithBreak:
				ContentsState = ContentsStateEnum.HasContents;
				break;
			case ContentsStateEnum.EmptyParagraphWithEmptySpan:
				if (element is LineBreak)
					ContentsState = ContentsStateEnum.EmptyParagraphWithEmptySpanWithBreak;
				else
					ContentsState = ContentsStateEnum.HasContents;
				break;
			case ContentsStateEnum.EmptyParagraphWithEmptySpanWithBreak:
				ContentsState = ContentsStateEnum.HasContents;
				break;
			case ContentsStateEnum.HasContents:
				break;
			}
		}

		/// <summary>
		/// Non-empty text counts as content only once a body exists; text added in the EmptyHtml
		/// state is ignored. Whitespace-only text does count.
		/// </summary>
		protected internal override void TextAdded(Element element, string text)
		{
			base.TextAdded(element, text);

			if (ContentsState >= ContentsStateEnum.EmptyBody && !String.IsNullOrEmpty(text))
				ContentsState = ContentsStateEnum.HasContents;
		}

		#endregion
	}
}
