/*
 * Builds a DocumentContinuum from the codings in one document. FromParameters resolves an analysis
 * provider and unit count, stopping with null when there is no provider or no units, and then runs
 * three passes in a fixed order. The first pass walks every layer's quotations and their links and
 * records each qualifying tag coding under a per-user observer. The second pass optionally adds
 * tag-group codes. The third normalizes the ranges. The result lists the observers, the tag codes
 * and any group codes that aggregation created.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.ModelMappings
{
	using System.Collections.Generic;
	using System.Linq;

	using RENVETIX.ElsaTia.BusinessFramework.Analysis.CodeAnalysis;
	using RENVETIX.ElsaTia.BusinessFramework.Analysis.Services;
	using RENVETIX.ElsaTia.Common;
	using RENVETIX.ElsaTia.Model.Core;
	using RENVETIX.ElsaTia.Model.CoreModel;
	using RENVETIX.ElsaTia.Model.CoreModel.Groups;
	using RENVETIX.ElsaTia.Model.QuotationLocation;

	internal sealed class DocumentAnalyzer : CodingsAnalyzer<User, Tag>
	{
		private readonly DocumentCodingsAnalyzerParameters Parameters;
		private readonly Document Document;
		private readonly IDocumentAnalysisProvider AnalysisProvider;
		/// <summary>
		/// Holds the group codes made by AggregateTagGroups. They are kept apart from the base
		/// Codes and are appended after the tag codes in the result.
		/// </summary>
		private readonly List<Code> AggregatedCodes = [];
		/// <summary>
		/// Cached from the project. Only links with this relation type count as codings.
		/// </summary>
		private readonly RelationType CodeQuotationRelationType;

		/// <summary>
		/// Analyzes the codings of a document based on the provided configuration
		/// </summary>
		/// <param name="parameters">Analysis configuration parameters</param>
		/// <returns>the resulting continuum or <see langword="null"/> if there is nothing to analyze</returns>
		public static DocumentContinuum? FromParameters(DocumentCodingsAnalyzerParameters parameters)
		{
			Contract.RequiresNotNull(parameters);

			IDocumentAnalysisProvider? analysisProvider = parameters.GetAnalysisProvider();
			if (analysisProvider == null)
			{
				return null;
			}

			int unitCount = analysisProvider.GetUnitCount();
			if (unitCount == 0)
			{
				return null;
			}

			// Aggregation reads the tag codings recorded by the visit, so it must come after
			// VisitDocument. Normalization runs last, once the group codings have been added too.
			DocumentAnalyzer analyzer = new(parameters, unitCount, analysisProvider);
			analyzer.VisitDocument();
			analyzer.AggregateTagGroups();
			analyzer.NormalizeCodingRanges();

			return new DocumentContinuum(
				parameters.Document,
				[.. analyzer.Observers.Values],
				[.. analyzer.Codes.Values, .. analyzer.AggregatedCodes],
				analyzer.UnitCount);
		}

		private DocumentAnalyzer(
			DocumentCodingsAnalyzerParameters parameters,
			int unitCount,
			IDocumentAnalysisProvider analysisProvider)
			: base(parameters, unitCount)
		{
			this.Parameters = parameters;
			this.Document = parameters.Document;
			this.AnalysisProvider = analysisProvider;
			this.CodeQuotationRelationType = parameters.Document.Project.CodeQuotationRelationType;
		}

		private void VisitDocument()
		{
			foreach (Layer layer in this.Document.Layers)
			{
				this.VisitLayer(layer);
			}
		}

		private void VisitLayer(Layer layer)
		{
			foreach (Quotation quotation in layer.Quotations)
			{
				this.VisitQuotation(quotation);
			}
		}

		private void VisitQuotation(Quotation quotation)
		{
			// A tag can sit at either end of a link, so incoming links are checked by their source
			// and outgoing links by their target.
			foreach (Link link in quotation.IncomingLinks)
			{
				this.VisitCoding(quotation, link, link.Source);
			}

			foreach (Link link in quotation.OutgoingLinks)
			{
				this.VisitCoding(quotation, link, link.Target);
			}
		}

		/// <summary>
		/// A link becomes a coding only if its other end is a Tag, its relation type matches, the
		/// quotation has a location, the link has an owner, the user passes IncludeUser (a null
		/// predicate admits everyone) and the provider maps the location to a range. Otherwise it
		/// is silently dropped.
		/// </summary>
		private void VisitCoding(Quotation quotation, Link link, Entity target)
		{
			if (target is not Tag tag)
			{
				return;
			}

			if (link.RelationType != this.CodeQuotationRelationType)
			{
				return;
			}

			Location? location = quotation.Location;
			if (location == null)
			{
				return;
			}

			User? user = link.Owner;
			if (user == null)
			{
				return;
			}

			if (this.Parameters.IncludeUser != null && !this.Parameters.IncludeUser(user))
			{
				return;
			}

			Range? range = this.AnalysisProvider.GetUnitRange(location);
			if (range == null)
			{
				return;
			}

			// The same tag or user reached through several links shares one code or one observer.
			Code tagCode = this.Codes.GetOrAddValue(tag, t => new TagCode(t));
			Observer observer = this.Observers.GetOrAddValue(user, u => new UserObserver(u));
			this.AcceptCoding(observer, tagCode, range.Value);
		}

		private void AggregateTagGroups()
		{
			if (!this.Parameters.AggregateTagGroups)
			{
				return;
			}
			Dictionary<Tag, List<TagGroup>> tagsGroupsCache = [];
			foreach (TagCode tagCode in this.Codes.Values.OfType<TagCode>())
			{
				this.Parameters.CheckAbort();
				// Caching is needed, because Groups() on the model entities is not fast at all.
				tagsGroupsCache.GetOrAddValue(tagCode.Tag, _ => []).AddRange(tagCode.Tag.Groups());
			}

			// Keying by group gives a group shared by several tags a single code. For example,
			// tags A and B both in group G yield one G code whose Tags are [A, B].
			Dictionary<TagGroup, TagGroupCode> groupMap = [];
			foreach (TagGroup group in tagsGroupsCache.Values.SelectMany(list => list))
			{
				groupMap.GetOrAddValue(group, g => new TagGroupCode(g));
			}

			this.Parameters.CheckAbort();

			Dictionary<TagGroupCode, List<TagCode>> tagGroupCandidatesMap = [];
			foreach (TagCode tagCode in this.Codes.Values.OfType<TagCode>())
			{
				// The first loop added an entry for every TagCode, and Codes has not changed
				// since, so this lookup always finds one.
				TagGroupCode[] groups = [.. tagsGroupsCache[tagCode.Tag].Select(group => groupMap[group])];
				tagCode.SetGroups(groups);
				foreach (TagGroupCode group in groups)
				{
					tagGroupCandidatesMap.GetOrAddValue(group, _ => []).Add(tagCode);
				}
			}

			this.Parameters.CheckAbort();

			foreach (KeyValuePair<TagGroupCode, List<TagCode>> candidate in tagGroupCandidatesMap)
			{
				candidate.Key.SetTags([.. candidate.Value]);
			}

			foreach (Observer observer in this.Observers.Values)
			{
				// This loop works on a snapshot because AcceptCoding adds group codes for this
				// observer while it runs. Each tag range is copied to every group of that tag. For
				// example, tag A coded on units 3–5, with A in groups G1 and G2, gives both G1 and
				// G2 a coding on 3–5.
				foreach (KeyValuePair<Code, Codings> pair in observer.Codings.ToArray())
				{
					if (pair.Key is TagCode tagCode)
					{
						foreach (TagGroupCode group in tagCode.Groups)
						{
							foreach (Range range in pair.Value.Ranges)
							{
								this.AcceptCoding(observer, group, range);
							}
						}
					}
				}
			}

			this.AggregatedCodes.AddRange(tagGroupCandidatesMap.Keys);
		}
	}
}
