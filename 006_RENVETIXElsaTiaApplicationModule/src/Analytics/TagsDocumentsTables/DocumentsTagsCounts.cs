/*
 * Builds a document-by-tag count table and answers totals, relative frequencies and quotation
 * lookups from it. Callers fill cells with AddCount, then call CalculateTotals, which sums each
 * document row, each tag column and the whole table. CalculateNormalizationWeights can then
 * rescale every cell's normalized value and recompute the totals. Each cell keeps three readings,
 * raw, binarized and normalized, and most queries pick one through CalculationModifyer. Totals
 * read before CalculateTotals are zero or missing. Quotation lookups intersect the quotations of a
 * document entity with those of a tag entity, optionally filtered by FilterPredicate.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.TagsDocumentsTables;

public class DocumentsTagsCounts
{
    /// <summary>
    /// One cell or total holding three readings side by side, so a single summing pass in
    /// CalculateTotals fills all three at once.
    /// </summary>
    private class Count
    {
        public int Value { get; set; }
        public int BinaryValue { get; set; }
        public double NormalizedValue { get; set; }

        /// <summary>
        /// Maps the modifier to one of the three stored readings; a modifier value not listed in
        /// the switch yields 0.0.
        /// </summary>
        public double GetValue(CalculationModifyer modifyer)
        {
            double value = 0.0;
            switch (modifyer)
            {
                case CalculationModifyer.Unmodified:
                    value = Value;
                    break;
                case CalculationModifyer.Normalized:
                    value = NormalizedValue;
                    break;
                case CalculationModifyer.Binarized:
                    value = BinaryValue;
                    break;
            }
            return value;
        }

        /// <summary>
        /// Starts the normalized reading equal to the raw count, so un-normalized tables give the
        /// same result for both readings.
        /// </summary>
        public Count(int value)
            : this(value, (double)value)
        {
        }

        /// <summary>
        /// The binary reading is 1 for any positive count and 0 otherwise, so summing it counts
        /// non-empty cells, e.g. counts 5, 0 and 2 sum to a binary total of 2.
        /// </summary>
        public Count(int value, double normalizedValue)
            : this(value, (value > 0 ? 1 : 0), normalizedValue)
        {
        }

        public Count(int value, int binaryValue, double normalizedValue)
        {
            Value = value;
            BinaryValue = binaryValue;
            NormalizedValue = normalizedValue;
        }

        /// <summary>
        /// All readings start at zero; CalculateTotals uses this as the accumulator for each row,
        /// column and table total.
        /// </summary>
        public Count()
        {
        }

        /// <summary>
        /// Replaces rather than accumulates the normalized reading, so calling it again with a new
        /// weight is repeatable, e.g. raw 3 with weight 4.0 gives 12.0.
        /// </summary>
        public void Normalize(double weight)
        {
            NormalizedValue = (double)Value * weight;
        }

        public override string ToString()
        {
            return string.Format(StringExtensions.NlsNeutral("Count({0:D} : {1:F2})"), Value, NormalizedValue);
        }
    }

    public int MaxDataValue { get; set; }

    /// <summary>
    /// Outer key is a document-axis entity, inner key a tag-axis entity; a missing inner key reads
    /// as count zero everywhere in this class.
    /// </summary>
    private readonly Dictionary<Entity, Dictionary<Entity, Count>> Data;

    /// <summary>
    /// Row sums per document entity, rebuilt by CalculateTotals from every key in Data.
    /// </summary>
    private readonly Dictionary<Entity, Count> DocumentTotals;

    /// <summary>
    /// Sum of all row totals; stays zero until CalculateTotals runs.
    /// </summary>
    private Count TableTotal = new Count(0);

    /// <summary>
    /// Column sums per tag entity, rebuilt together with the row sums.
    /// </summary>
    private readonly Dictionary<Entity, Count> TagTotals;

    /// <summary>
    /// Per-document factor set by CalculateNormalizationWeights and applied to that document's
    /// cells.
    /// </summary>
    private readonly Dictionary<Entity, double> NormalizationWeights;

    private readonly Dictionary<Entity, double> NormalizedCalculationCount;

    /// <summary>
    /// When set, quotation lookups keep only quotations it accepts; null means no filtering.
    /// </summary>
    public Predicate<Quotation> FilterPredicate  { get; }

    public DocumentsTagsCounts(Predicate<Quotation> predicate = null)
    {
        Data = new Dictionary<Entity, Dictionary<Entity, Count>>();
        DocumentTotals = new Dictionary<Entity, Count>();
        NormalizedCalculationCount = new Dictionary<Entity, double>();
        NormalizationWeights = new Dictionary<Entity, double>();
        TagTotals = new Dictionary<Entity, Count>();
        FilterPredicate = predicate;
    }

    /// <summary>
    /// Creates the document row on first use and overwrites any earlier count for the same pair, so
    /// a repeated pair keeps only the last count. Totals are not updated here; CalculateTotals must
    /// run afterwards.
    /// </summary>
    public void AddCount(Entity documentOrGroup, Entity tagOrGroup, int count)
    {
        if (!Data.ContainsKey(documentOrGroup))
        {
            Data.Add(documentOrGroup, new Dictionary<Entity, Count>());
        }

        Data[documentOrGroup][tagOrGroup] = new Count(count);
    }

    /// <summary>
    /// Unions the quotations of every document whose cell for this tag is positive; a tag with no
    /// positive cells yields an empty set.
    /// </summary>
    public ISet<Quotation> GetQuotationsByTag(Entity tagOrGroup)
    {
        HashSet<Quotation> set = new HashSet<Quotation>();
        foreach (KeyValuePair<Entity, Dictionary<Entity, Count>> datum in Data)
        {
            Entity key = datum.Key;
            // Documents with no cell for this tag are skipped.
            if (Data.ContainsKey(key) && Data[key].TryGetValue(tagOrGroup, out Count cell) && cell.Value > 0)
            {
                set.UnionWith(GetQuotations(key, tagOrGroup));
            }
        }
        return set;
    }

    /// <summary>
    /// Unions quotations over the positive cells of one row; an unknown document yields an empty
    /// set.
    /// </summary>
    public ISet<Quotation> GetQuotationsByDocument(Entity documentOrGroup)
    {
        HashSet<Quotation> set = new HashSet<Quotation>();
        if (Data.ContainsKey(documentOrGroup))
        {
            foreach (KeyValuePair<Entity, Count> datum in Data[documentOrGroup])
            {
                if (datum.Value.Value > 0)
                {
                    set.UnionWith(GetQuotations(documentOrGroup, datum.Key));
                }
            }
        }
        return set;
    }

    /// <summary>
    /// Unions quotations over every positive cell in the table; the set removes quotations shared
    /// by several cells.
    /// </summary>
    public ISet<Quotation> GetQuotations()
    {
        HashSet<Quotation> set = new HashSet<Quotation>();
        foreach (KeyValuePair<Entity, Dictionary<Entity, Count>> datum in Data)
        {
            foreach (KeyValuePair<Entity, Count> tagCount in datum.Value)
            {
                if (tagCount.Value.Value > 0)
                {
                    set.UnionWith(GetQuotations(datum.Key, tagCount.Key));
                }
            }
        }
        return set;
    }

    /// <summary>
    /// Two passes: the first resets every row and column total to a fresh zero Count, the second
    /// adds each cell's three readings into its row and column.
    /// </summary>
    public void CalculateTotals()
    {
        // Resetting first makes repeated calls safe; without it a second call would double every
        // total.
        foreach (Entity documentKey in Data.Keys)
        {
            DocumentTotals[documentKey] = new Count();
            foreach (Entity tagKey in Data[documentKey].Keys)
            {
                TagTotals[tagKey] = new Count();
            }
        }

        foreach (Entity documentKey in Data.Keys)
        {
            foreach (Entity tagKey in Data[documentKey].Keys)
            {
                Count count = Data[documentKey][tagKey];
                DocumentTotals[documentKey].Value += count.Value;
                DocumentTotals[documentKey].BinaryValue += count.BinaryValue;
                DocumentTotals[documentKey].NormalizedValue += count.NormalizedValue;
                TagTotals[tagKey].Value += count.Value;
                TagTotals[tagKey].BinaryValue += count.BinaryValue;
                TagTotals[tagKey].NormalizedValue += count.NormalizedValue;
            }
        }

        // Sums the row totals for each reading; every cell sits in exactly one row, so this equals
        // the sum of all cells.
        TableTotal = new Count(DocumentTotals.Values.Sum((Count c) => c.Value), DocumentTotals.Values.Sum((Count c) => c.BinaryValue), DocumentTotals.Values.Sum((Count c) => c.NormalizedValue));
    }

    /// <summary>
    /// Scales each document so its normalized total matches the largest raw document total. Needs
    /// CalculateTotals to have filled DocumentTotals first; otherwise no cell is rescaled.
    /// </summary>
    internal void CalculateNormalizationWeights()
    {
        int largestTotal = 0;
        foreach (Entity documentKey in DocumentTotals.Keys)
        {
            largestTotal = largestTotal.AtLeast(DocumentTotals[documentKey].Value);
        }

        double preferredTotalCount = Convert.ToDouble(largestTotal);
        foreach (Entity documentKey in DocumentTotals.Keys)
        {
            // A document whose raw total is zero keeps weight 1.0, which avoids dividing by zero
            // and leaves its zero cells unchanged.
            if (DocumentTotals[documentKey].Value == 0)
            {
                NormalizationWeights[documentKey] = 1.0;
                continue;
            }

            // Example: raw totals 10 and 40 give largest 40, so weights 4.0 and 1.0; a cell of 3
            // in the first document becomes normalized 12.0, and both rows then total 40.
            NormalizationWeights[documentKey] = preferredTotalCount / DocumentTotals[documentKey].Value;
        }

        foreach (Entity documentKey in DocumentTotals.Keys)
        {
            foreach (Entity tagKey in Data[documentKey].Keys)
            {
                // Overwrites each cell's normalized value; totals are recalculated below.
                Data[documentKey][tagKey].Normalize(NormalizationWeights[documentKey]);
            }
        }

        // Recomputes the totals so the normalized row, column and table sums reflect the new cell
        // values.
        CalculateTotals();
    }

    /// <summary>
    /// True for a Document, a DocumentGroup, or a Folder whose content type is Document; these
    /// entities can own a row total.
    /// </summary>
    private static bool IsDocumentAxisEntity(Entity entity)
    {
        if (!(entity is Document) && !(entity is DocumentGroup))
        {
            if (entity is Folder { ContentType: EntityType.Document })
            {
                return true;
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// True for a Tag, a TagGroup, or a Folder whose content type is Code; these entities can own a
    /// column total.
    /// </summary>
    private static bool IsTagAxisEntity(Entity entity)
    {
        if (!(entity is Tag) && !(entity is TagGroup))
        {
            if (entity is Folder { ContentType: EntityType.Code })
            {
                return true;
            }
            return false;
        }
        return true;
    }

    private Count GetTotalCount()
    {
        return TableTotal;
    }

    /// <summary>
    /// Returns a fresh zero Count for entities off the document axis or without a row, so callers
    /// can read it without a null check.
    /// </summary>
    private Count GetDocumentTotalsCount(Entity documentOrGroup)
    {
        if (IsDocumentAxisEntity(documentOrGroup) && DocumentTotals.ContainsKey(documentOrGroup))
        {
            return DocumentTotals[documentOrGroup];
        }

        return new Count();
    }

    private Count GetTagTotalsCount(Entity tagOrGroup)
    {
        if (IsTagAxisEntity(tagOrGroup) && TagTotals.ContainsKey(tagOrGroup))
        {
            return TagTotals[tagOrGroup];
        }

        return new Count();
    }

    /// <summary>
    /// Raw count for one cell, or 0 when the row or the cell is missing.
    /// </summary>
    public int GetCount(Entity documentOrGroup, Entity tagOrGroup)
    {
        Dictionary<Entity, Count> tagCounts = null;
        if (Data.ContainsKey(documentOrGroup))
        {
            tagCounts = Data[documentOrGroup];
        }

        if (tagCounts is not null && tagCounts.ContainsKey(tagOrGroup))
        {
            return tagCounts[tagOrGroup].Value;
        }

        return 0;
    }

    /// <summary>
    /// Goes through the modifier overload and converts the stored 0 or 1 back to an int.
    /// </summary>
    public int GetCountBinarized(Entity documentOrGroup, Entity tagOrGroup)
    {
        return Convert.ToInt32(GetCount(documentOrGroup, tagOrGroup, CalculationModifyer.Binarized));
    }

    public double GetCountNormalized(Entity documentOrGroup, Entity tagOrGroup)
    {
        Dictionary<Entity, Count> tagCounts = null;
        if (Data.ContainsKey(documentOrGroup))
        {
            tagCounts = Data[documentOrGroup];
        }

        if (tagCounts is not null && tagCounts.ContainsKey(tagOrGroup))
        {
            return tagCounts[tagOrGroup].NormalizedValue;
        }

        return 0.0;
    }

    /// <summary>
    /// Same lookup as the raw overload but reads the chosen reading; a missing cell gives 0.0 for
    /// every modifier.
    /// </summary>
    public double GetCount(Entity documentOrGroup, Entity tagOrGroup, CalculationModifyer modifyer)
    {
        Dictionary<Entity, Count> tagCounts = null;
        double value = 0.0;
        if (Data.ContainsKey(documentOrGroup))
        {
            tagCounts = Data[documentOrGroup];
        }

        if (tagCounts is not null && tagCounts.ContainsKey(tagOrGroup))
        {
            Count count = tagCounts[tagOrGroup];
            switch (modifyer)
            {
                case CalculationModifyer.Unmodified:
                    value = count.Value;
                    break;
                case CalculationModifyer.Normalized:
                    value = count.NormalizedValue;
                    break;
                case CalculationModifyer.Binarized:
                    value = count.BinaryValue;
                    break;
            }
            return value;
        }
        return 0.0;
    }

    /// <summary>
    /// Reads the table total computed by CalculateTotals; before that call every reading is zero.
    /// </summary>
    public double GetTableTotal(CalculationModifyer modifyer)
    {
        return TableTotal.GetValue(modifyer);
    }

    public double GetTableTotalNormalized()
    {
        return TableTotal.NormalizedValue;
    }

    public int GetTableTotal()
    {
        return TableTotal.Value;
    }

    public double GetTableTotalBinarized()
    {
        return TableTotal.BinaryValue;
    }

    /// <summary>
    /// Row total for a document entity, or 0 for unknown or non-document entities.
    /// </summary>
    public int GetDocumentTotals(Entity documentOrGroup)
    {
        return GetDocumentTotalsCount(documentOrGroup).Value;
    }

    public double GetDocumentTotalsNormalized(Entity documentOrGroup)
    {
        return GetDocumentTotalsCount(documentOrGroup).NormalizedValue;
    }

    public double GetDocumentTotalsBinarized(Entity documentOrGroup)
    {
        return GetDocumentTotalsCount(documentOrGroup).BinaryValue;
    }

    /// <summary>
    /// Picks one reading from the row total; an unlisted modifier yields 0.0.
    /// </summary>
    public double GetDocumentTotals(Entity documentOrGroup, CalculationModifyer modifyer)
    {
        double value = 0.0;
        Count documentTotalsCount = GetDocumentTotalsCount(documentOrGroup);
        switch (modifyer)
        {
            case CalculationModifyer.Unmodified:
                value = documentTotalsCount.Value;
                break;
            case CalculationModifyer.Normalized:
                value = documentTotalsCount.NormalizedValue;
                break;
            case CalculationModifyer.Binarized:
                value = documentTotalsCount.BinaryValue;
                break;
        }
        return value;
    }

    public double GetTagTotals(Entity tagOrGroup, CalculationModifyer modifyer)
    {
        return GetTagTotalsCount(tagOrGroup).GetValue(modifyer);
    }

    public int GetTagTotals(Entity tagOrGroup)
    {
        return GetTagTotalsCount(tagOrGroup).Value;
    }

    public int GetTagTotalsBinarized(Entity tagOrGroup)
    {
        return GetTagTotalsCount(tagOrGroup).BinaryValue;
    }

    public double GetTagTotalsNormalized(Entity tagOrGroup)
    {
        return GetTagTotalsCount(tagOrGroup).NormalizedValue;
    }

    /// <summary>
    /// Share of the row total taken by one cell, e.g. cell 3 in a row totalling 10 gives 0.3.
    /// Totals within 1e-05 of zero return 0.0 instead of dividing.
    /// </summary>
    public double GetDocumentRelativeFrequency(Entity documentOrGroup, Entity tagOrGroup, CalculationModifyer modifyer)
    {
        double documentTotals = GetDocumentTotals(documentOrGroup, modifyer);
        if (MathExtensions.Abs(documentTotals) <= 1e-05)
        {
            return 0.0;
        }
        return GetCount(documentOrGroup, tagOrGroup, modifyer) / documentTotals;
    }

    public double GetDocumentRelativeFrequency(Entity documentOrGroup, Entity tagOrGroup)
    {
        int documentTotals = GetDocumentTotals(documentOrGroup);
        if (documentTotals == 0)
        {
            return 0.0;
        }
        return GetCount(documentOrGroup, tagOrGroup) / Convert.ToDouble(documentTotals);
    }

    public double GetDocumentRelativeFrequencyNormalized(Entity documentOrGroup, Entity tagOrGroup)
    {
        double documentTotalsNormalized = GetDocumentTotalsNormalized(documentOrGroup);
        if (MathExtensions.Abs(documentTotalsNormalized) <= 1e-05)
        {
            return 0.0;
        }
        return GetCountNormalized(documentOrGroup, tagOrGroup) / documentTotalsNormalized;
    }

    public double GetDocumentRelativeFrequencyBinarized(Entity documentOrGroup, Entity tagOrGroup)
    {
        double documentTotalsBinarized = GetDocumentTotalsBinarized(documentOrGroup);
        if (MathExtensions.Abs(documentTotalsBinarized) <= 1e-05)
        {
            return 0.0;
        }
        return GetCountBinarized(documentOrGroup, tagOrGroup) / documentTotalsBinarized;
    }

    /// <summary>
    /// Share of the column total taken by one cell, e.g. cell 3 in a column totalling 12 gives
    /// 0.25; an exactly zero column total returns 0.0.
    /// </summary>
    public double GetTagRelativeFrequency(Entity documentOrGroup, Entity tagOrGroup, CalculationModifyer modifyer)
    {
        double tagTotals = GetTagTotals(tagOrGroup, modifyer);
        if (tagTotals == 0.0)
        {
            return 0.0;
        }
        return GetCount(documentOrGroup, tagOrGroup, modifyer) / tagTotals;
    }

    public double GetTagRelativeFrequency(Entity documentOrGroup, Entity tagOrGroup)
    {
        int tagTotals = GetTagTotals(tagOrGroup);
        if (tagTotals == 0)
        {
            return 0.0;
        }
        return (double)GetCount(documentOrGroup, tagOrGroup) / (double)tagTotals;
    }

    public double GetTagRelativeFrequencyBinarized(Entity documentOrGroup, Entity tagOrGroup)
    {
        int tagTotalsBinarized = GetTagTotalsBinarized(tagOrGroup);
        if (tagTotalsBinarized == 0)
        {
            return 0.0;
        }
        return (double)GetCountBinarized(documentOrGroup, tagOrGroup) / (double)tagTotalsBinarized;
    }

    public double GetTagRelativeFrequencyNormalized(Entity documentOrGroup, Entity tagOrGroup)
    {
        double tagTotalsNormalized = GetTagTotalsNormalized(tagOrGroup);
        if (MathExtensions.Abs(tagTotalsNormalized) <= 1e-05)
        {
            return 0.0;
        }
        return GetCountNormalized(documentOrGroup, tagOrGroup) / tagTotalsNormalized;
    }

    /// <summary>
    /// Share of the whole table taken by one cell, e.g. cell 3 in a table totalling 60 gives 0.05.
    /// </summary>
    public double GetTableRelativeFrequency(Entity documentOrGroup, Entity tagOrGroup, CalculationModifyer modifyer)
    {
        double value = TableTotal.GetValue(modifyer);
        if (value == 0.0)
        {
            return 0.0;
        }
        return GetCount(documentOrGroup, tagOrGroup, modifyer) / value;
    }

    public double GetTableRelativeFrequency(Entity documentOrGroup, Entity tagOrGroup)
    {
        int value = TableTotal.Value;
        if (value == 0)
        {
            return 0.0;
        }
        return (double)GetCount(documentOrGroup, tagOrGroup) / (double)value;
    }

    public double GetTableRelativeFrequencyNormalized(Entity documentOrGroup, Entity tagOrGroup)
    {
        double normalizedValue = TableTotal.NormalizedValue;
        if (MathExtensions.Abs(normalizedValue) <= 1e-05)
        {
            return 0.0;
        }
        return GetCountNormalized(documentOrGroup, tagOrGroup) / normalizedValue;
    }

    /// <summary>
    /// With isDocumentRelative false, a document entity gets its row total divided by the table
    /// total, e.g. 10 of 50 gives 0.2. With it true, a tag entity gets its column share instead.
    /// Every other combination returns 1.0.
    /// </summary>
    public double GetRelativeTotal(Entity entity, bool isDocumentRelative, CalculationModifyer modifyer)
    {
        double value = TableTotal.GetValue(modifyer);
        bool hasDocumentTotals = DocumentTotals.Count > 0;
        bool hasTagTotals = TagTotals.Count > 0;
        if (hasDocumentTotals && IsDocumentAxisEntity(entity) && !isDocumentRelative)
        {
            return DocumentTotals[entity].GetValue(modifyer) / value;
        }

        if ((hasTagTotals && IsTagAxisEntity(entity)) & isDocumentRelative)
        {
            return TagTotals[entity].GetValue(modifyer) / value;
        }

        return 1.0;
    }

    public double GetRelativeTotal(Entity entity, bool isDocumentRelative)
    {
        double value = TableTotal.Value;
        bool hasDocumentTotals = DocumentTotals.Count > 0;
        bool hasTagTotals = TagTotals.Count > 0;
        if (hasDocumentTotals && IsDocumentAxisEntity(entity) && !isDocumentRelative)
        {
            return DocumentTotals[entity].Value / value;
        }

        if ((hasTagTotals && IsTagAxisEntity(entity)) & isDocumentRelative)
        {
            return TagTotals[entity].Value / value;
        }

        return 1.0;
    }

    public double GetRelativeTotalNormalized(Entity entity, bool isDocumentRelative)
    {
        double normalizedValue = TableTotal.NormalizedValue;
        bool hasDocumentTotals = DocumentTotals.Count > 0;
        bool hasTagTotals = TagTotals.Count > 0;
        if (hasDocumentTotals && IsDocumentAxisEntity(entity) && !isDocumentRelative)
        {
            return DocumentTotals[entity].NormalizedValue / normalizedValue;
        }

        if ((hasTagTotals && IsTagAxisEntity(entity)) & isDocumentRelative)
        {
            return TagTotals[entity].NormalizedValue / normalizedValue;
        }

        return 1.0;
    }

    /// <summary>
    /// Document-axis entities are checked first, so an entity passing both checks reads its row
    /// total; an entity on neither axis gives 0.0.
    /// </summary>
    public double GetTotal(Entity entity, CalculationModifyer modifyer)
    {
        if (DocumentTotals.Count > 0 && IsDocumentAxisEntity(entity))
        {
            return DocumentTotals[entity].GetValue(modifyer);
        }

        if (TagTotals.Count > 0 && IsTagAxisEntity(entity))
        {
            return TagTotals[entity].GetValue(modifyer);
        }

        return 0.0;
    }

    public int GetTotal(Entity entity)
    {
        if (DocumentTotals.Count > 0 && IsDocumentAxisEntity(entity))
        {
            return DocumentTotals[entity].Value;
        }

        if (TagTotals.Count > 0 && IsTagAxisEntity(entity))
        {
            return TagTotals[entity].Value;
        }

        return 0;
    }

    public int GetBinaryTotal(Entity entity)
    {
        if (DocumentTotals.Count > 0 && IsDocumentAxisEntity(entity))
        {
            return DocumentTotals[entity].BinaryValue;
        }

        if (TagTotals.Count > 0 && IsTagAxisEntity(entity))
        {
            return TagTotals[entity].BinaryValue;
        }

        return 0;
    }

    public double GetTotalNormalized(Entity entity)
    {
        if (DocumentTotals.Count > 0 && IsDocumentAxisEntity(entity))
        {
            return DocumentTotals[entity].NormalizedValue;
        }

        if (TagTotals.Count > 0 && IsTagAxisEntity(entity))
        {
            return TagTotals[entity].NormalizedValue;
        }

        return 0.0;
    }

    /// <summary>
    /// Both entities are cast to query contexts over quotations; a null entity passes through the
    /// cast as null and yields an empty result.
    /// </summary>
    public IEnumerable<Quotation> GetQuotations(Entity documentOrGroup, Entity tagOrTagGroup)
    {
        IQueryContext<Quotation> documentQueryContext = (IQueryContext<Quotation>)documentOrGroup;
        IQueryContext<Quotation> tagQueryContext = (IQueryContext<Quotation>)tagOrTagGroup;
        return GetCodedQuotations(documentQueryContext, tagQueryContext);
    }

    /// <summary>
    /// Result is the set of quotations belonging to both the document side and the tag side.
    /// </summary>
    private IEnumerable<Quotation> GetCodedQuotations(IQueryContext<Quotation> documentOrGroup, IQueryContext<Quotation> tagOrTagGroup)
    {
        HashSet<Quotation> codedQuotations = new HashSet<Quotation>();
        if (documentOrGroup == null || tagOrTagGroup == null)
        {
            return codedQuotations;
        }
        // Copies the document side into a set so IntersectWith can keep only quotations also found
        // on the tag side.
        codedQuotations = new HashSet<Quotation>(documentOrGroup.AllQueryElements);
        HashSet<Quotation> tagQuotations = new HashSet<Quotation>();
        tagQuotations = new HashSet<Quotation>(tagOrTagGroup.AllQueryElements);
        codedQuotations.IntersectWith(tagQuotations);
        // The filter runs lazily through Where, so the predicate is applied each time the returned
        // sequence is enumerated.
        if (FilterPredicate != null)
        {
            return codedQuotations.Where((Quotation each) => FilterPredicate(each));
        }
        return codedQuotations;
    }

    /// <summary>
    /// Returns the default object text, the type name, since the table has no short text form.
    /// </summary>
    public override string ToString()
    {
        return base.ToString();
    }
}
