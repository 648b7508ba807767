/*
 * Counts, for every pairing of a document-axis entity (document, document group or document
 * folder) with a tag-axis entity (tag, tag group or tag folder), either the quotations they share
 * or the words in those quotations. All counting happens inside the constructor. The results go
 * into Counts, followed by the totals and normalization weights. Per-entity quotation sets are
 * cached only while that run lasts. TagDocumentTableBuilder later turns Counts into a DataTable, a
 * Sankey diagram or a chart model. If the async client cancels the run, IsCanceled is set and
 * Counts is left without totals or weights.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher;
using RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams;
using RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.Model;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Collections;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI.Controls.Diagrams;

using IDiagram = RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.Model.IDiagram;
using Folders = RENVETIX.ElsaTia.Model.CoreModel.Folders;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.TagsDocumentsTables
{
	public class TagsDocumentsCalculation : IGetQuotations, IDisposable
	{
		private const string TotalsColumnName = "Totals";

		/// <summary>
		/// Becomes true when the client cancels partway through the constructor; callers should
		/// check it before using Counts.
		/// </summary>
		public bool                        IsCanceled;
		private readonly Parameters        CalculationParameters;
		TagDocumentTableBuilder            LastBuilder { get; set; }
		public DocumentsTagsCounts         Counts { get; }
		public Predicate<Quotation>        QuotationFilterPredicate { get; }
		/// <summary>
		/// Maps a query context to its quotation set. It is non-null only while a compute loop
		/// runs, so GetQuotationSet called later, for example through GetQuotations, rebuilds the
		/// sets on every call.
		/// </summary>
		Dictionary<IQueryContext<Quotation>, HashSet<Quotation>> _quotationSetCache;

		/// <summary>
		/// Runs the full calculation synchronously. Without a work unit there is no progress
		/// reporting and no cancellation.
		/// </summary>
		public TagsDocumentsCalculation(Parameters parameters,
		                                Predicate<Quotation> predicate,
		                                ProjectSession session,
		                                AsyncWorkUnit wu = null)
		{
			CalculationParameters = parameters;
			QuotationFilterPredicate = predicate;
			Counts = new DocumentsTagsCounts(null);
			if (parameters.CountQuotations)
			{
				ComputeQuotationCounts(wu);
			}
			else
			{
				ComputWordCount(wu, session);
			}
		}

		public sealed class Parameters : ICloneable
		{
			public IReadOnlyList<Tag>                 Tags                        { get; set; }
			public IReadOnlyList<TagGroup>            TagGroups                   { get; set; }
			public IReadOnlyList<Document>            Documents                   { get; set; }
			public IReadOnlyList<DocumentGroup>       DocumentGroups              { get; set; }
			public IReadOnlyList<Folders.Folder>      TagFolders                  { get; set; }
			public IReadOnlyList<Folders.Folder>      DocumentFolders             { get; set; }
			public bool                               CountQuotations             { get; set; }
			public bool                               IsTableRelativeFrequnecyEnabled { get; set; }
			public bool                               IsDocumentRelativeFrequencyEnabled { get; set; }
			public bool                               IsTagRelativeFrequencyEnabled { get; set; }
			public bool                               IsAbsoluteFrequencyEnabled  { get; set; }
			public bool                               IsRelativeNormalizedFrequencyEnabled { get; set; }
			public bool                               IsTagsAsRowsEnabled         { get; set; }
			public bool                               IsBinarized                 { get; set; }
			public bool                               IsExtendedHeadersEnabled    { get; set; }

			/// <summary>
			/// Returns Normalized only when IsRelativeNormalizedFrequencyEnabled is set; none of
			/// the other frequency flags affect it.
			/// </summary>
			public CalculationModifyer CalculationModifyer
			{
				get
				{
					if (IsRelativeNormalizedFrequencyEnabled) return CalculationModifyer.Normalized;
					return CalculationModifyer.Unmodified;
				}
			}

			/// <summary>
			/// Defaults to counting quotations, tags as rows and extended headers.
			/// IsTableRelativeFrequnecyEnabled keeps its default of false.
			/// </summary>
			public Parameters()
			{
				Tags                 = Array.Empty<Tag>();
				TagGroups            = Array.Empty<TagGroup>();
				Documents            = Array.Empty<Document>();
				DocumentGroups       = Array.Empty<DocumentGroup>();
				TagFolders           = Array.Empty<Folders.Folder>();
				DocumentFolders      = Array.Empty<Folders.Folder>();
				CountQuotations      = true;
				IsDocumentRelativeFrequencyEnabled = false;
				IsTagRelativeFrequencyEnabled      = false;
				IsAbsoluteFrequencyEnabled         = false;
				IsRelativeNormalizedFrequencyEnabled = false;
				IsTagsAsRowsEnabled  = true;
				IsBinarized          = false;
				IsExtendedHeadersEnabled = true;
			}

			/// <summary>
			/// Creates empty axis lists, with binarization off and extended headers on. The axis
			/// lists are filled in through the setters afterwards.
			/// </summary>
			public Parameters(bool countQuotations,
			                  bool absolute,
			                  bool documentRelative,
			                  bool tagRelative,
			                  bool tableRelative,
			                  bool normalized,
			                  bool tagsAsRows)
				: this(Array.Empty<Tag>(),
				       Array.Empty<TagGroup>(),
				       Array.Empty<Document>(),
				       Array.Empty<DocumentGroup>(),
				       Array.Empty<Folders.Folder>(),
				       Array.Empty<Folders.Folder>(),
				       countQuotations,
				       absolute,
				       true,
				       true,
				       documentRelative,
				       tagRelative,
				       tableRelative,
				       normalized,
				       tagsAsRows,
				       false,
				       true)
			{
			}

			/// <summary>
			/// Stores the arrays as given, without copying them; Clone relies on this by passing in
			/// fresh copies.
			/// </summary>
			private Parameters(Tag[] tags,
			                   TagGroup[] tagGroups,
			                   Document[] documents,
			                   DocumentGroup[] documentGroups,
			                   Folders.Folder[] tagFolders,
			                   Folders.Folder[] documentFolders,
			                   bool countQuotations,
			                   bool absolute,
			                   bool isRelativeFrequencyEnabled,
			                   bool isAllFrequenciesEnabled,
			                   bool documentRelative,
			                   bool tagRelative,
			                   bool tableRelative,
			                   bool normalized,
			                   bool tagsAsRows,
			                   bool binarized,
			                   bool extendedHeaders)
			{
				Tags                 = tags;
				TagGroups            = tagGroups;
				Documents            = documents;
				DocumentGroups       = documentGroups;
				TagFolders           = tagFolders;
				DocumentFolders      = documentFolders;
				CountQuotations      = countQuotations;
				IsAbsoluteFrequencyEnabled         = absolute;
				IsDocumentRelativeFrequencyEnabled = documentRelative;
				IsTagRelativeFrequencyEnabled      = tagRelative;
				IsTableRelativeFrequnecyEnabled    = tableRelative;
				IsRelativeNormalizedFrequencyEnabled = normalized;
				IsTagsAsRowsEnabled  = tagsAsRows;
				IsBinarized          = binarized;
				IsExtendedHeadersEnabled = extendedHeaders;
			}

			/// <summary>
			/// TotalTableCellCount is tag-axis size times document-axis size. For example, 2 tags,
			/// 1 tag group and no folders against 4 documents gives 3 × 4 = 12 cells.
			/// </summary>
			public int TotalCount => Tags.Count + TagGroups.Count + TagFolders.Count +
			                    Documents.Count + DocumentGroups.Count + DocumentFolders.Count;
			public int TotalTableCellCount => (Tags.Count + TagGroups.Count + TagFolders.Count) * 
			                                  (Documents.Count + DocumentGroups.Count + DocumentFolders.Count);

			/// <summary>
			/// The concatenation order (items, then groups, then folders) is the order in which the
			/// compute loops visit the entities.
			/// </summary>
			public IEnumerable<Entity> AllTagAxisEntities => Tags.Cast<Entity>().Concat(TagGroups.Cast<Entity>()).Concat(TagFolders.Cast<Entity>());
			public IEnumerable<Entity> AllDocumentAxisEntities => Documents.Cast<Entity>().Concat(DocumentGroups.Cast<Entity>()).Concat(DocumentFolders.Cast<Entity>());

			/// <summary>
			/// Copies each axis list into a new array, so replacing or changing the clone's lists
			/// leaves the original untouched. The entities themselves are shared between the two.
			/// </summary>
			public object Clone()
			{
				return new Parameters(Tags.ToArray(), TagGroups.ToArray(), Documents.ToArray(),
				                      DocumentGroups.ToArray(), TagFolders.ToArray(), DocumentFolders.ToArray(),
				                      CountQuotations, IsAbsoluteFrequencyEnabled, false, false, IsDocumentRelativeFrequencyEnabled,
				                      IsTagRelativeFrequencyEnabled, IsTableRelativeFrequnecyEnabled, IsRelativeNormalizedFrequencyEnabled, IsTagsAsRowsEnabled, IsBinarized, IsExtendedHeadersEnabled);
			}
		}

		/// <summary>
		/// Disposes the previous builder before replacing it. The new builder is kept so that a
		/// later call or Dispose can release it.
		/// </summary>
		public DataTable BuildResultTable(bool showRowTotals, bool showColumnTotals, bool showCodesInRows, ColorChannel colorChannel)
		{
			LastBuilder?.Dispose();
			LastBuilder = new TagDocumentTableBuilder(Counts, CalculationParameters, TotalsColumnName);
			LastBuilder.ColorChannel = colorChannel;
			return LastBuilder.BuildResultTable(showRowTotals, showColumnTotals, showCodesInRows);
		}

		public void UpdateDataTable(DataTable table)
		{
			LastBuilder?.Dispose();
			LastBuilder = new TagDocumentTableBuilder(Counts, CalculationParameters, TotalsColumnName);
			LastBuilder.UpdateDataTable(table);
		}

		/// <summary>
		/// The first entity is the document-axis entity and the second is the tag-axis entity. The
		/// result is their filtered intersection, computed without the cache because the cache is
		/// null by this point.
		/// </summary>
		IEnumerable<Quotation> IGetQuotations.GetQuotations(Entity first, Entity second)
		{
			return GetCodedQuotations(first as IQueryContext<Quotation>, second as IQueryContext<Quotation>);
		}

		/// <summary>
		/// Only single-cell lookup is supported; the row and column variants throw
		/// NotSupportedException.
		/// </summary>
		IEnumerable<Quotation> IGetQuotations.GetColumnQuotations(Entity first, Entity second)
		{
			throw new NotSupportedException();
		}

		IEnumerable<Quotation> IGetQuotations.GetRowQuotations(Entity first, Entity second)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// These builders are neither stored nor disposed by this class, unlike the one used for
		/// the DataTable.
		/// </summary>
		public IDiagram BuildResultDiagram(bool showCodesInRows)
		{
			var builder = new TagDocumentTableBuilder(Counts, CalculationParameters, TotalsColumnName);
			return builder.BuildSankeyDiagram(showCodesInRows);
		}

		public EntityTableModel BuildChartModel(bool showCodesInRows)
		{
			var builder = new TagDocumentTableBuilder(Counts, CalculationParameters, TotalsColumnName);
			return builder.BuildChartTable(showCodesInRows);
		}

		/// <summary>
		/// Each cell holds the number of quotations shared by the document-axis and tag-axis entity
		/// that pass QuotationFilterPredicate. IsBinarized is not applied on this path.
		/// </summary>
		private void ComputeQuotationCounts(AsyncWorkUnit wu)
		{
			_quotationSetCache = new Dictionary<IQueryContext<Quotation>, HashSet<Quotation>>();
			var client = wu?.AsyncClient;
			if (client != null)
			{
				client.IsProgressVisible = true;
				client.IsCancelEnabled = true;
			}

			int totalCells = CalculationParameters.TotalTableCellCount;
			int cellsProcessed = 0;
			double progressIncrement = 1.0;
			// With a progress range of 0 to 100 and 12 cells, each cell adds about 8.33. If there
			// are zero cells, one axis is empty, so the loop body never runs and the division by
			// zero result is never used.
			if (client != null)
				progressIncrement = (client.ProgressMaximum - client.ProgressMinimum) / (double)totalCells;

			// Limits reporting to about 100 updates. For example, 250 cells gives a frequency of
			// 2, so progress is reported every second cell; 100 cells or fewer report on every
			// cell.
			int updateFrequency = 1;
			if (totalCells > 100)
				updateFrequency = totalCells / 100;

			foreach (var docIx in CalculationParameters.AllDocumentAxisEntities)
			{
				// Cancellation is checked before each row and before each cell. Returning here
				// skips the totals and weights and also leaves the cache populated.
				if (client?.IsCanceled == true)
				{
					IsCanceled = true;
					return;
				}
				foreach (var tagIx in CalculationParameters.AllTagAxisEntities)
				{
					if (client?.IsCanceled == true)
					{
						IsCanceled = true;
						return;
					}

					// Every axis entity must implement IQueryContext<Quotation>; otherwise these
					// direct casts throw InvalidCastException.
					var codedQuotations = GetCodedQuotations((IQueryContext<Quotation>)docIx, (IQueryContext<Quotation>)tagIx);
					int count = codedQuotations.Count();
					Counts.AddCount(docIx, tagIx, count);
					// Aktualisiere Fortschritt (optional alle X Zellen)
					cellsProcessed++;
					if (cellsProcessed % updateFrequency == 0 && client != null)
					{
						client.SetProgress(cellsProcessed * progressIncrement);
					}
				}
			}

			// Drops the cached sets once every cell has been counted.
			_quotationSetCache = null;
			// The weights read these totals; CalculateNormalizationWeights then totals the weighted
			// cells itself.
			Counts.CalculateTotals();
			Counts.CalculateNormalizationWeights();
		}

		/// <summary>
		/// Walks the cells in the same order as ComputeQuotationCounts, but each cell gets the word
		/// count of its shared quotations. ModifyCount then binarizes that count when IsBinarized
		/// is set.
		/// </summary>
		private void ComputWordCount(AsyncWorkUnit wu, ProjectSession session)
		{
			_quotationSetCache = new Dictionary<IQueryContext<Quotation>, HashSet<Quotation>>();
			var client = wu?.AsyncClient;
			if (client != null)
			{
				client.IsCancelEnabled = true;
				client.IsProgressVisible = true;
			}

			int totalCells = CalculationParameters.TotalTableCellCount;
			int cellsProcessed = 0;
			double progressIncrement = 1.0;
			if (client != null)
				progressIncrement = totalCells == 0 ? 1.0 : (client.ProgressMaximum - client.ProgressMinimum) / (double)totalCells;

			int updateFrequency = 1;
			if (totalCells > 100)
				updateFrequency = totalCells / 100;

			// Starts from the application's word cruncher settings, then forces case-sensitive
			// counting, no named word list, and stripping and trimming of words.
			var wordSearchSettings = new WordCruncherSettings(session.ApplicationSession).AsWordCountSettings();
			wordSearchSettings.IgnoreCase = false;
			wordSearchSettings.WordListName = string.Empty;
			wordSearchSettings.StripSpecialCharacters = true;
			wordSearchSettings.TrimWords = true;

			foreach (var docIx in CalculationParameters.AllDocumentAxisEntities)
			{
				if (client?.IsCanceled == true)
				{
					IsCanceled = true;
					return;
				}
				foreach (var tagIx in CalculationParameters.AllTagAxisEntities)
				{
					if (client?.IsCanceled == true)
					{
						IsCanceled = true;
						return;
					}

					var codedQuotations = GetCodedQuotations((IQueryContext<Quotation>)docIx, (IQueryContext<Quotation>)tagIx);
					int count = CountWords(codedQuotations, session, wu, wordSearchSettings);
					count = ModifyCount(count);
					Counts.AddCount(docIx, tagIx, count);
					// Aktualisiere Fortschritt (optional alle X Zellen)
					cellsProcessed++;
					if (cellsProcessed % updateFrequency == 0 && client != null)
					{
						client.SetProgress(cellsProcessed * progressIncrement);
					}
				}
			}

			_quotationSetCache = null;
			Counts.CalculateTotals();
			Counts.CalculateNormalizationWeights();
		}

		/// <summary>
		/// For example, 17 becomes 1 and 0 stays 0 when binarized; otherwise the count is returned
		/// unchanged.
		/// </summary>
		private int ModifyCount(int count)
		{
			if (CalculationParameters.IsBinarized)
				return count > 0 ? 1 : 0;
			return count;
		}

		/// <summary>
		/// Returns 0 when the action reports itself invalid. Otherwise it flattens the word
		/// locations of every result entry and keeps only the first location per Key, which removes
		/// duplicates that appear under more than one entry. It then groups the survivors by Text
		/// and sums the group sizes, which equals the number of distinct keys. For example,
		/// locations with keys A, A and B give a count of 2.
		/// </summary>
		private int CountWords(IEnumerable<Quotation> quotations, ProjectSession session, AsyncWorkUnit asyncWorkUnit, WordCountSettings settings)
		{
			var action = new QuotationWordCountAction(quotations, session, settings) { UseLemma = false };
			if (action.IsValid())
			{
				var result = action.Execute(asyncWorkUnit);
				List<WordLocation> words = new();
				foreach (var pair in result)
				{
					words.AddRange(pair.Value);
				}

				var uniqueWords = words.GroupBy(w => w.Key)
				                       .ToDictionary(k => k.Key, w => w.FirstOrDefault())
				                       .Values
				                       .GroupBy(w => w.Text)
				                       .ToDictionary(k => k.Key, w => w.ToArray());
				int count = 0;
				foreach (var pair in uniqueWords)
				{
					count += pair.Value.Length;
				}

				return count;
			}

			return 0;
		}

		/// <summary>
		/// Returns the cached instance when one exists, so callers must not modify the set;
		/// GetCodedQuotations copies it before intersecting.
		/// </summary>
		private HashSet<Quotation> GetQuotationSet(IQueryContext<Quotation> queryContext)
		{
			if (_quotationSetCache != null && _quotationSetCache.TryGetValue(queryContext, out HashSet<Quotation> cachedSet))
				return cachedSet;

			var set = new HashSet<Quotation>(queryContext.AllQueryElements);

			if (_quotationSetCache != null)
				_quotationSetCache[queryContext] = set;

			return set;
		}

		/// <summary>
		/// Copying the document set keeps the cached set intact when IntersectWith shrinks it. The
		/// predicate runs lazily through Where each time the result is enumerated.
		/// </summary>
		private IEnumerable<Quotation> GetCodedQuotations(IQueryContext<Quotation> documentOrGroup, IQueryContext<Quotation> tagOrTagGroup)
		{
			var intersected = new HashSet<Quotation>(GetQuotationSet(documentOrGroup));
			var tagSet = GetQuotationSet(tagOrTagGroup);
			intersected.IntersectWith(tagSet);
			return intersected.Where(each => QuotationFilterPredicate(each));

		}

		/// <summary>
		/// Releases only the builder kept by BuildResultTable or UpdateDataTable.
		/// </summary>
		public void Dispose()
		{
			LastBuilder?.Dispose();
		}
	}
}
