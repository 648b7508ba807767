/*
 * Translates positions and ranges in a text model into locations in an HTML document.
 * StoreHtmlLocation records the HTML locations that each text run id produced, in the order they
 * are stored, and marks those that stand for paragraphs. HtmlRangeForTextRange resolves both ends
 * of a text range against that record and narrows the result with a lookup table built lazily from
 * HtmlDocument. Every location for a run must be stored before positions in that run are resolved,
 * because the first, last and offset searches depend on the full ordered list.
 */
using System . Collections . Generic;
using System . Linq;
using AngleSharp.Html.Dom;
using RENVETIX . ElsaTia . Common . Text . DocumentModel;
using NLog;
using Dictionary = System . Collections . Generic . Dictionary<int , System . Collections . Generic . IList<RENVETIX . ElsaTia . Common . Text . Ahtml . HtmlLocation>>;
using HashSet = System . Collections . Generic . HashSet<string>;
using List = System . Collections .Generic . List<RENVETIX . ElsaTia . Common . Text .Ahtml . HtmlLocation>;
using RENVETIX . ElsaTia . Common . Text;

namespace RENVETIX . ElsaTia . Common . Text . Ahtml
{
	public class AtextToAhtmlTranslator
	{
		private TextLookupTable? MyTextLookupTable;

		private const int BodyElementId = 0;

		internal IHtmlDocument? HtmlDocument { get; set; }

		/// <summary>
		/// Each list keeps insertion order; the offset search expects its text locations in
		/// ascending TextOffset.
		/// </summary>
		internal readonly Dictionary TextRunId2HtmlLocations = new Dictionary ();
		private readonly HashSet ParagraphLocations = new HashSet ();

		public void StoreHtmlLocation ( int runId , HtmlLocation htmlLocation , bool isParagraphLocation = false )
		{
			if ( !TextRunId2HtmlLocations . ContainsKey ( runId ) )
				TextRunId2HtmlLocations [ runId ] = new List { htmlLocation };
			else
				TextRunId2HtmlLocations [ runId ] . Add ( htmlLocation );

			if ( isParagraphLocation )
				StoreParagraphLocation ( runId , htmlLocation );
		}

		internal void StoreParagraphLocation ( int runId , HtmlLocation htmlLocation )
		{
			// The key joins the run id with the location's string form, so a lookup matches only a
			// location that formats the same way.
			string key = $"{runId}/{htmlLocation}";
			ParagraphLocations . Add ( key );
		}

		internal bool IsParagraphLocation ( int runId , HtmlLocation htmlLocation )
		{
			string key = $"{runId}/{htmlLocation}";
			return ParagraphLocations . Contains ( key );
		}

		private HtmlLocation? HtmlLocationForTextPosition ( TextPosition textPosition )
		{
			// Optimize for particular positions

			if ( textPosition == TextPosition . DocumentStart )
				return new HtmlLocation ( ElementId: 0 , ElementLocation . Before );

			if ( textPosition == TextPosition . DocumentEnd )
				return new HtmlLocation ( ElementId: 0 , ElementLocation . After );

			// The next step is to iterate through the captured html locations for this position's run id

			if ( !TextRunId2HtmlLocations . ContainsKey ( textPosition . RunId ) )
			{
				Log . Warn ( $"Invalid runId not found {textPosition . RunId}" );
				return null;
			}

			IList <HtmlLocation> htmlLocations = TextRunId2HtmlLocations [ textPosition . RunId ];

			HtmlLocation? htmlLocation = null;

			// Relative to a whole run, Before takes the first location and After takes the last. A
			// text location becomes the element's After edge for After, and becomes the Before
			// edge for Before only when its offset is 0.
			if (  ! textPosition . IsText ) // relative end
			{
				var loc = textPosition . RelativePosition == DocumentRelativePosition . Before ?  htmlLocations . First () : htmlLocations . Last ();

				if ( textPosition . RelativePosition == DocumentRelativePosition . After && loc . IsText )
					loc = new HtmlLocation ( loc . ElementId , ElementLocation . After );
				else if (  textPosition . RelativePosition == DocumentRelativePosition . Before
                        && loc . IsText && loc.TextOffset == 0 )
                    
					loc = new HtmlLocation ( loc . ElementId , ElementLocation . Before );

				htmlLocation = loc;
			}
			else if ( textPosition . TextOffset == 0 ) // start of run
				htmlLocation = htmlLocations . First ();
			else
			{
				
				// this loop is required for locations of elements
				// that are child components of textual elements
				int startingHtmlElementId = -1;
				int startingTextOffset = 0;

				// Keeps the last text location whose offset is at most the position's. With text
				// locations (3, 0) and (7, 10), offset 12 ends on element 7 at 10 and yields (7,
				// 2), while any non-text location between them is skipped.
				foreach ( HtmlLocation location in htmlLocations )
				{
					if ( !location . IsText )
						continue;

					if ( textPosition . TextOffset < location . TextOffset )
						break;

					startingHtmlElementId = location . ElementId;
					startingTextOffset = location . TextOffset;
				}

				// Still -1 when the run has no text locations or its first text location starts
				// after the position, so null is returned.
				if ( startingHtmlElementId > -1 )
				{
					var startingHtmlLocation = new HtmlLocation ( startingHtmlElementId , startingTextOffset );
					// A paragraph location takes no inner offset: an exact match maps to the
					// element's Before edge, and any later offset maps to its After edge.
					if ( IsParagraphLocation ( textPosition.RunId , startingHtmlLocation ) )
						htmlLocation =
							new HtmlLocation ( startingHtmlElementId, textPosition . TextOffset == startingTextOffset?  ElementLocation . Before :  ElementLocation . After);
	                else
						htmlLocation = new HtmlLocation ( startingHtmlElementId ,  textPosition . TextOffset - startingTextOffset );
				}
			}

			return htmlLocation;
		}

		/// <summary>
		/// With nothing recorded, the whole body (element 0) is returned. Otherwise null means an
		/// end could not be resolved, and the end is looked up only after the start has resolved.
		/// </summary>
		public HtmlRange? HtmlRangeForTextRange ( TextRange textRange )
		{
			// Return entire document range
			
			if ( TextRunId2HtmlLocations . Count == 0 )
				return ReduceHtmlRange (
					new HtmlLocation ( 0 , ElementLocation . Before ) ,
					new HtmlLocation ( 0 , ElementLocation . After ) );

			HtmlLocation? startLocation = HtmlLocationForTextPosition ( textRange . Start );
			
			if ( startLocation is { } htmlStartLocation )
				
				if ( HtmlLocationForTextPosition ( textRange . End ) is { } htmlEndLocation )
					return ReduceHtmlRange ( htmlStartLocation , htmlEndLocation);

			return null;
		}


		private HtmlRange ReduceHtmlRange ( HtmlLocation htmlStartLocation , HtmlLocation htmlEndLocation )
		{
			var result = new HtmlRange ( htmlStartLocation , htmlEndLocation );

			// The table is generated once and cached, so later changes to HtmlDocument are not
			// seen; with no document the range is returned unreduced.
			if ( MyTextLookupTable is null && HtmlDocument is not null )
				MyTextLookupTable = TextLookupTable . Generate ( HtmlDocument );

			if ( MyTextLookupTable is not null )
				result = MyTextLookupTable . ReduceRange ( result );

			return result;
		}

		private static readonly Logger Log = LogManager . GetCurrentClassLogger ();
	}
}
