using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.QuotationLocation
{
	/// <summary>
	/// Provides a set of locations found within a source, e.g. text within an INA code search result
	/// </summary>
	public class LocationContext
	{
		/// <summary>
		/// Each context is resolved before it is sorted, so one that already holds a quotation
		/// keeps it and is not queried again. Entries are appended in source order, and neither
		/// output list is cleared first.
		/// </summary>
		public static void MapContextList(IReadOnlyList<LocationContext> source, List<LocationContext> resolved, List<LocationContext> unresolved)
		{
			foreach (var each in source)
			{
				// Resolving here means IsUnresolved reflects a lookup against the source rather
				// than only the state the context was built with.
				each.ResolveQuotation();
				if (each.IsUnresolved)
				{
					unresolved.Add(each);
				}
				else
				{
					resolved.Add(each);
				}
			}
		}

		public Source Source { get; }
		public Document Document => Source as Document;

		public LocationContext(Source source, ILocation location, IEnumerable<ILocation> highlights, IEnumerable<SuggestedTag> suggestions, ILocation environment = null)
			: this(source, location, highlights)
		{
			Contract.RequiresNotNull(suggestions, "suggestions");

			SuggestedCodes = suggestions.ToArray();
			Environment = environment;
		}

		public LocationContext(Source source, ILocation location, IEnumerable<ILocation> highlights, IEnumerable<string> codeNames, ILocation environment = null)
			: this(source, location, highlights)
		{
			Contract.RequiresNotNull(codeNames, "codeNames");

			SuggestedCodes = codeNames.Select(each => new SuggestedTag(each)).ToArray();
			Environment = environment;
		}

		/// <summary>
		/// Constructs a LocationContext for the given source, location, and highlight locations.
		/// </summary>
		/// <param name="source">Source this context resides in.</param>
		/// <param name="location">Location of this source.</param>
		/// <param name="highlights">Highlights found within this source.</param>
		public LocationContext(Source source, ILocation location, IEnumerable<ILocation> highlights)
			: this(source, location)
		{
			Contract.RequiresNotNull(highlights, "highlights");

			Highlights = highlights.ToArray();
		}
		/// <summary>Highlights found within this source.</summary>
		public IReadOnlyCollection<ILocation> Highlights { get; } = [];

		/// <summary>A set of code names that are suggested for a search context.</summary>
		public IReadOnlyCollection<SuggestedTag> SuggestedCodes { get; } = [];


		public ILocation Location { get; private set; }

		public ILocation Environment { get; private set; }

		public LocationContext CooccurringContext { get; set; }

		/// <summary>
		/// Constructs a LocationContext for the given source and location.
		/// </summary>
		/// <param name="source">Source this context resides in.</param>
		/// <param name="location">Location of this source.</param>
		public LocationContext(Source source, ILocation location)
		{
			Contract.RequiresNotNull(source, "source");
			Contract.RequiresNotNull(location, "location");

			Source = source;
			Location = location;
		}

		/// <summary>
		/// Constructs a LocationContext from the source and location of the given quotation.
		/// </summary>
		/// <param name="quotation">The quotation representing this source.</param>
		public LocationContext(Quotation quotation)
			: this(quotation.Source, quotation.Location)
		{
			// This check runs only after the chained constructor has already read
			// quotation.Source, so a null quotation fails there first.
			Contract.RequiresNotNull(quotation, "quotation");

			Quotation = quotation;
		}

		public LocationContext(Quotation quotation, IEnumerable<ILocation> highlights, IEnumerable<string> codeNames)
			: this(quotation.Source, quotation.Location)
		{
			// As in the constructor above, quotation.Source is dereferenced in the chained call
			// before this check runs. Highlights and codeNames are not checked here.
			Contract.RequiresNotNull(quotation, "quotation");

			Quotation = quotation;
			Highlights = highlights.ToArray();
			SuggestedCodes = codeNames.Select(each => new SuggestedTag(each)).ToArray();
		}

		public LocationContext(Quotation quotation, IEnumerable<ILocation> highlights, IEnumerable<SuggestedTag> suggestions, ILocation environment = null)
			: this(quotation.Source, quotation.Location, highlights)
		{
			Contract.RequiresNotNull(suggestions, "suggestions");

			SuggestedCodes = suggestions.ToArray();
			Environment = environment;
		}

		/// <summary>
		/// Queries the source for the first quotation at this context's location, if not yet resolved or if <paramref name="force"/> is set.
		/// Note that this method does not ensure to find a quotation including all characters of this context!
		/// </summary>
		public void ResolveQuotation(bool force = false)
		{
			if (Quotation == null || force)
			{
				// Only the first quotation at the location is taken. It may not cover every
				// character of this context, and the result is null when none is found.
				Quotation = Source.FindFirstQuotationOrDefault(Location);
			}
		}

		/// <summary>
		/// Assigns the given quotation if it belongs to this context's source and matches its location
		/// (or <paramref name="isTrimmedAtBoundaries"/> is set). Without a quotation, the source is queried anew.
		/// </summary>
		public void ResolveQuotation(Quotation quotation, bool isTrimmedAtBoundaries = false)
		{
			if (quotation == null)
			{
				// A null argument forces a fresh lookup, so an already assigned quotation is
				// replaced or cleared.
				ResolveQuotation(true);
				return;
			}

			// A quotation from another source is ignored silently and the current quotation is
			// kept. The location comparison is skipped when isTrimmedAtBoundaries is set.
			if (quotation.Source == Source
			    && (isTrimmedAtBoundaries || Location.ToLibraryLocation() == quotation.Location))
			{
				Quotation = quotation;
			}
		}

		public Quotation Quotation { get; private set; }

		/// <summary>
		/// This is true both before any resolution and after a lookup found nothing.
		/// </summary>
		public bool IsUnresolved => Quotation == null;

		public void Unresolve()
		{
			Quotation = null;
		}
	}
}
