using System;
using System.Linq;
using System.Text;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Internals;
using RENVETIX.ElsaTia.Common;
using static RENVETIX.ElsaTia.Common.StringExtensions;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed
{
  /// <summary>Corresponds to a scenario where segments from different observers cannot overlap.</summary>
  public class CuAlphaNominal
  {
    public const int EmptySet = 0;

    /// <summary>Creates an in-scope instance.</summary>
    public static CuAlphaNominal<TCategory> FromData<TCategory>(ISegmentedMultiValueData<TCategory> data)
    {
      Contract.RequiresNotNull(data, nameof(data));
      Contract.RequiresNotNull(data.Observers, nameof(data.Observers));
      // The coincidence scaling divides by observers minus one, so a single observer is rejected
      // here.
      if (data.Observers.Count < 2)
        throw new ArgumentException(NlsNeutral("Must have at least two observers in the data set"));

      return new (data);
    }

    /// <summary>Creates an out-of-scope instance.</summary>
    public static CuAlphaNominal<TCategory> FromData<TCategory>(IIntersectedMultiValueData<TCategory> data)
    {
      Contract.RequiresNotNull(data, nameof(data));
      Contract.RequiresNotNull(data.Observers, nameof(data.Observers));
      // The coincidence scaling divides by observers minus one, so a single observer is rejected
      // here.
      if (data.Observers.Count < 2)
        throw new ArgumentException(NlsNeutral("Must have at least two observers in the data set"));

      return new (data);
    }

    /// <summary>Represents a part of a segment corresponding to a single intersection.</summary>
    internal struct Segment : IEquatable<Segment>
    {
      /// <summary>Gets the category set; possibly empty.</summary>
      public readonly int CategorySet { get; }

      /// <summary>Gets the exclusive end position.</summary>
      public readonly int End { get; }

      /// <summary>Gets the inclusive start position.</summary>
      public int Start => End - Length;

      /// <summary>Gets the length of the segment.</summary>
      public int Length;

      /// <summary>Create a segment.</summary>
      /// <param name="cat">Category set mapping; use <see cref="EmptySet"/> for an empty segment.</param>
      /// <param name="end">Exclusive end position; start position is calculated when length is known.</param>
      public Segment(int cat, int end)
      {
        (CategorySet, End) = (cat, end);
      }

      /// <inheritdoc/>
      public override int GetHashCode() => CategorySet.GetHashCode() ^ End.GetHashCode() ^ Length.GetHashCode();

      /// <inheritdoc/>
      public bool Equals(Segment other) => CategorySet == other.CategorySet && End == other.End && Length == other.Length;

      /// <inheritdoc/>
      public override bool Equals(object obj) => (obj is Segment segment) && Equals(segment);

      /// <summary>Equality operator.</summary>
      public static bool operator ==(Segment left, Segment right) => left.Equals(right);

      /// <summary>Inequality operator.</summary>
      public static bool operator !=(Segment left, Segment right) => !left.Equals(right);

      /// <inheritdoc/>
      public override string ToString() => string.Format(NlsNeutral("{0}..{1} [{2}] = {3}"), Start, End - 1, Length, CategorySet == 0 ? NlsNeutral("ø") : CategorySet);

      /// <summary>Tests whether two segments intersect.</summary>
      public bool Intersects(Segment other)
      {
        // Ends are exclusive, so segments that only touch, where one's start equals the other's
        // end, do not intersect.
        if (Start >= other.End) return false;

        if (other.Start >= End) return false;

        return true;
      }

      /// <summary>Gets the length of the intersection of two segments.</summary>
      public static int IntersectionLength(Segment a, Segment b)
      {
        var start = Math.Max(a.Start, b.Start);
        var end = Math.Min(a.End, b.End);

        // Disjoint segments give a negative difference, which is clamped to 0.
        return (end - start).AtLeast(0);
      }
    }

    /// <summary>Represents a segment of addressable text with meta data for each observer.</summary>
    internal struct Intersection : IEquatable<Intersection>
    {
      /// <summary>Gets the category set mapping.</summary>
      public readonly int[] CategorySets { get; }

      /// <summary>Gets the <i>inclusive</i> end position.</summary>
      public readonly int End { get; }

      /// <summary>Gets the <i>inclusive</i> start position.</summary>
      public int Start => End - Length + 1;

      /// <summary>Gets the length of the intersection.</summary>
      public int Length;

      /// <summary>Creates an instance.</summary>
      /// <param name="end">The <i>inclusive</i> end position; inclusive start position is calculated when length is known.</param>
      /// <param name="cats">Category set mapping.</param>
      public Intersection(int end, int[] cats)
      {
        Contract.RequiresNotNull(cats, nameof(cats));
        (CategorySets, End) = (cats, end);
      }

      /// <inheritdoc/>
      public override int GetHashCode() => (CategorySets?.GetHashCode() ?? 0) ^ End.GetHashCode() ^ Length.GetHashCode();

      /// <inheritdoc/>
      public bool Equals(Intersection other) => (End == other.End) && (Length == other.Length) && (CategorySets.ElementEquals(other.CategorySets));

      /// <inheritdoc/>
      public override bool Equals(object obj) => (obj is Intersection i) && Equals(i);

      /// <summary>Equality operator.</summary>
      public static bool operator ==(Intersection left, Intersection right) => left.Equals(right);

      /// <summary>Inequality operator.</summary>
      public static bool operator !=(Intersection left, Intersection right) => !left.Equals(right);

      /// <inheritdoc/>
      public override string ToString()
      {
        var cc = CategorySets ?? Array.Empty<int>();
        return string.Format(NlsNeutral("{0}..{1} [{2}] = {3}"), Start, End, Length, (cc.Length == 0) ? NlsNeutral("ø") : string.Join(NlsNeutral(","), cc.Select(c => c.ToString())));
      }
    }
  }

  /// <summary>
  ///   <para>Based on:</para>
  ///   <para>Krippendorf,K.2013:Content Analysis,3rd Ed. Sage</para>
  ///   <para>
  ///     Implemented after Agreement Coefficients for Non-Disjoint, Multi-Valued Nominal Scale Data (CuAlpha kit documentation)
  ///   </para>
  /// </summary>
  public class CuAlphaNominal<TCategory> : CuAlphaNominal
  {
    /// <summary>Maps category sets to matrix indices, taking priority of relevance into account.</summary>
    private readonly CategorySetMapping<TCategory> SetIndexMap;

    /// <summary>The full coincidence matrix, including all relevant and irrelevant categories.</summary>
    private readonly FullMatrix Coincidences;

    /// <summary>Intermediate components towards calculation of the final alpha value.</summary>
    private AlphaComponents Alpha = AlphaComponents.Empty;

    /// <summary>Creates an in-scope instance.</summary>
    internal CuAlphaNominal(ISegmentedMultiValueData<TCategory> data)
    {
      // The empty set is always mapped, so index EmptySet (0) exists even when no coder leaves
      // text uncoded. The loops over the relevant matrix start at 1 to skip it.
      SetIndexMap = new (data, NotUsed.EmptySet.AlwaysMap);
      var egments = GetSegments(data, SetIndexMap);

      // Calculate the coincidence matrix, including all categories.
      var Matrix = new FullMatrix(SetIndexMap.Count);
      for (var c = 0; c < Matrix.Dimension; c++)
        for (var k = 0; k < Matrix.Dimension; k++)
          Matrix.Set(c, k, GetLCK(egments, c, k));

      Matrix.CalculateTotals();

      Coincidences = Matrix;
      var SubMatrix = new SubMatrix(Matrix);
      SubMatrix.CalculateTotals();

      // Calculate Du (Cu-Alpha nominal).
      var Du = CalculateObservedDisagreement(SubMatrix);

      // Calculate De (Cu-Alpha nominal).
      var deNumerator = CalculateExpectedDisagreementNumerator(SubMatrix);
      var deDenominator = 0.0;
      for (var r = 1; r < SubMatrix.Dimension; r++)
        deDenominator += SubMatrix.RowSums[r] * SetIndexMap.Cardinality(r);

      // The De denominator starts as the square of the cardinality-weighted row total. For
      // example, row sums 4 and 6 with cardinalities 2 and 1 give 14, which squares to 196. The
      // per-segment terms are then subtracted from this.
      deDenominator *= deDenominator;

      for (var i = 0; i < egments.Length; i++)
      foreach (var r in egments[i])
      {
        // Empty segments carry no categories, so they subtract nothing from the denominator.
        if (r.CategorySet == EmptySet) continue; // Calc done above

        // Only the part of this segment that other coders also coded with a non-empty set is
        // squared and subtracted.
        var ci = RelevantIntersectionsLength(egments, i, r);
        deDenominator -= (ci * ci) * SetIndexMap.Cardinality(r.CategorySet);
      }

      // Calculate Du/De (Cu-Alpha)
      Alpha = new (Du.Numerator, Du.Denominator, deNumerator, deDenominator);
    }

    /// <summary>Creates an out-of-scope instance.</summary>
    internal CuAlphaNominal(IIntersectedMultiValueData<TCategory> data)
    {
      // The empty set is always mapped, so every matrix has an index for uncoded or irrelevant
      // text.
      SetIndexMap = new (data, NotUsed.EmptySet.AlwaysMap);

      // An irrelevant intersection counts as the empty set for every observer. All its length
      // therefore lands in the empty-set cell of the matrix.
      var irrelevantCats = MathExtensions.To(0, data.Observers.Count).Select(na => EmptySet).ToArray();
      var intersections = data.Intersections.Select(i =>
      {
        var cats = i.IsIrrelevant ? irrelevantCats : data.Observers.Select(o => SetIndexMap.MapCategorySet(i.GetCategories(o))).ToArray();
        return new Intersection(i.End, cats);
      }).ToArray();

      // Finish Segment construction (add length)
      if (intersections.Length > 0)
      {
        Array.Sort(intersections, (a, b) => a.End.CompareTo(b.End));
        // Intersection ends are inclusive and the first intersection starts at position 0, so its
        // length is End + 1. For example, End = 4 covers positions 0..4, which is 5 positions.
        intersections[0].Length = intersections[0].End + 1;
        // Each later intersection covers the positions after the previous end, up to and including
        // its own end. For example, ends 4 and 9 give lengths 5 and 5. This depends on the sort
        // above.
        for (var i = 1; i < intersections.Length; i++)
          intersections[i].Length = intersections[i].End - intersections[i - 1].End;
      }

      // Create the coincidence matrix.
      var M = new FullMatrix(SetIndexMap.Count);
      foreach (var i in intersections)
      {
        for (var k1 = 0; k1 < data.Observers.Count; k1++)
        for (var k2 = 0; k2 < data.Observers.Count; k2++)
        {
          // Only pairs of different observers contribute. Both orders (k1, k2) and (k2, k1) are
          // added, which keeps the matrix symmetric.
          if (k1 == k2) continue;

          var cut = i.CategorySets[k1];
          var cut1 = i.CategorySets[k2];
          M.AggregateAdd(cut, cut1, i.Length);
        }
      }

      // With m observers, each unit of text adds m(m-1) ordered pairs. Scaling by 1/(m-1) leaves m
      // per unit. For example, 3 observers and length 10 give 60 pairs, scaled to 30. With two
      // observers the divisor is 1, so the step is skipped.
      if (data.Observers.Count > 2)
      {
        var divisor = 1.0 / (data.Observers.Count - 1);
        for (var r = 0; r < M.Dimension; r++)
        for (var c = 0; c < M.Dimension; c++)
          M.AggregateMultiply(r, c, divisor);
      }

      M.CalculateTotals();
      Coincidences = M;
      var subMatrix = new SubMatrix(M);
      subMatrix.CalculateTotals();

      // Calculate Du (Cu-Alpha nominal) and De (Cu-Alpha nominal)
      var dataOD = CalculateObservedDisagreement(subMatrix);
      var dataED = CalculateExpectedDisagreementNumerator(subMatrix);

      // Calculate De Denominator (adjusted as per the rules of incompleteness).
      var deNom = 0.0;
      for (var c = 1; c < subMatrix.Dimension; c++)
        deNom += subMatrix.RowSums[c] * SetIndexMap.Cardinality(c);

      deNom *= deNom;

      // The last intersection has no successor, so a run always closes there.
      var maxIndex = intersections.Length - 1; // We cannot test ahead for last
      for (var k = 0; k < data.Observers.Count; k++) // per observer
      {
        var count = 0;
        for (var i = 0; i <= maxIndex; i++)
        {
          var intr = intersections[i];
          var c = intr.CategorySets[k];

          if (c == EmptySet) continue;

          // Only text where at least one other observer has a non-empty set adds to the run
          // length.
          var hasOtherRelevantObservers = false;
          for (var k1 = 0; k1 < data.Observers.Count; k1++)
          {
            if (k1 == k) continue;
            if (intr.CategorySets[k1] == EmptySet) continue;

            hasOtherRelevantObservers = true;
            break;
          }

          if (hasOtherRelevantObservers) count += intr.Length;

          // Consecutive intersections with the same category set for observer k form one
          // continuous run. The run's squared length is subtracted once, when the run ends. For
          // example, runs of 3 and 4 give 49 with cardinality 1, not 9 + 16.
          if (i < maxIndex && c == intersections[i + 1].CategorySets[k]) continue;

          deNom -= ((count * count) * SetIndexMap.Cardinality(c));
          // The count resets so that the next run starts from zero.
          count = 0;
        }
      }

      // Calculate Du/De (Cu-Alpha)
      Alpha = new (dataOD.Numerator, dataOD.Denominator, dataED, deNom);
    }

    #region Common

    /// <summary>A segment container for each observer.</summary>
    private static Segment[][] GetSegments(ISegmentedMultiValueData<TCategory> data, CategorySetMapping<TCategory> setIndexMap)
    {
      var segments = new Segment[data.Observers.Count][];
      for (var i = 0; i < data.Observers.Count; i++)
      {
        var o = data.Observers[i];
        var a = (data.GetSegments(o) ?? Array.Empty<IMultiValueSegment<TCategory>>()).Select(d => new Segment(setIndexMap.MapCategorySet(d.Categories), d.End)).ToArray();
        segments[i] = a;

        if (a.Length == 0) continue; // No segments for observer i

        // Finish Segment construction (add length)
        Array.Sort(a, (x, y) => x.End.CompareTo(y.End));
        // Segment ends are exclusive and the first segment starts at 0, so its length equals End.
        // For example, End = 5 covers 0..4. Later lengths are the gaps between consecutive ends,
        // so the segments of one observer tile the text without gaps or overlaps.
        a[0].Length = a[0].End;
        for (var j = 1; j < a.Length; j++)
          a[j].Length = a[j].End - a[j - 1].End;
      }

      return segments;
    }

    #endregion

    private static double GetLCK(Segment[][] segments, int c, int k)
    {
      var numerator = 0;
      for (var i = 0; i < segments.Length; i++)
      for (var t = 0; t < segments.Length; t++)
      { // Only interested in pairs of observers
        if (i == t) continue;

        foreach (var ci in segments[i])
        { // Only interested in segments for category c for observer i
          if (ci.CategorySet != c) continue;

          foreach (var ki in segments[t])
          { // Only interested in segments for category k for observer t
            if (ki.CategorySet != k) continue;

            numerator += Segment.IntersectionLength(ci, ki);
          }
        }
      }

      // This uses the same 1/(m-1) scaling as the intersected path, so both paths give matrices on
      // the same scale. The at-least-two-observers check keeps this divisor non-zero.
      return numerator / (segments.Length - 1d);
    }

    /// <summary>Calculates the length of the text that overlaps with multiple segments for observers other that <paramref name="i"/>.</summary>
    private int RelevantIntersectionsLength(Segment[][] segments, int i, Segment sig)
    {
      // Select intersections, one for each Coder where S(i+1, j).Start < S(i, r).End and (r+1, j).End > S(i, r).Start.
      // To put it another way, find segments of different coders that are relevant here.
      var relevantSegments = MathExtensions.To(0, segments.Length).Where(j => !Equals(j, i)).
                                            SelectMany(j => segments[j]).
                                            Where(sjh => (sjh.CategorySet != EmptySet) && sjh.Intersects(sig)).
                                            OrderBy(sjh => sjh.Start).ToArray();

      // Find the overlap of the intersections themselves, this new overlap common to multiple coders intersections
      //  will contribute directly to i.
      var length = 0;
      var start = sig.Start;
      var end = sig.End;

      // This sweeps from the segment start to its end across the segments sorted by Start. Each
      // covered piece is counted, and start then moves to the end of that segment.
      while (start < end)
      {
        var previousStart = start;
        foreach (var sjh in relevantSegments)
        {
          // Segments that end at or before the current position add nothing.
          if (start >= sjh.End) continue;

          var intersectionLength = Math.Min(sjh.End, end).AtMost(sjh.End) - Math.Max(start, sjh.Start).AtLeast(sjh.Start);
          length += intersectionLength;
          start = sjh.End;
        }

        // A pass that makes no progress means the rest of the range is not covered, so the loop
        // ends here instead of spinning forever.
        if (start == previousStart) break;
      }

      return length;
    }

    /// <summary>Calculates the observed disagreement over the relevant categories.</summary>
    private Fraction CalculateObservedDisagreement(SubMatrix relevantCoincidences)
    {
      var numerator = 0.0;
      var denominator = 0.0;
      for (var c = 1; c < relevantCoincidences.Dimension; c++)
      {
        var cardinalityC = SetIndexMap.Cardinality(c);
        for (var k = 1; k < relevantCoincidences.Dimension; k++)
        {
          var lck = relevantCoincidences.Get(c, k);
          var cardinalityK = SetIndexMap.Cardinality(k);
          var common = SetIndexMap.IntersectionCardinality(c, k);
          // The distance between two sets is |c|·|k| − |c∩k|². For example, {a,b} against {b}
          // gives 2·1 − 1 = 1, and {a} against {a} gives 0.
          var difference = cardinalityC * cardinalityK - common * common;
          numerator += lck * difference;
          // Do is normalised by the same cardinality products, so a matrix without disagreement
          // gives a numerator of 0.
          denominator += lck * cardinalityC * cardinalityK;
        }
      }

      return new (numerator, denominator);
    }

    /// <summary>Calculates the numerator of the expected disagreement over the relevant categories.</summary>
    private double CalculateExpectedDisagreementNumerator(SubMatrix relevantCoincidences)
    {
      var numerator = 0.0;
      for (var c = 1; c < relevantCoincidences.Dimension; c++)
      {
        var rowTotal = 0.0;
        var cardinalityC = SetIndexMap.Cardinality(c);
        for (var k = 1; k < relevantCoincidences.Dimension; k++)
        {
          var cardinalityK = SetIndexMap.Cardinality(k);
          var common = SetIndexMap.IntersectionCardinality(c, k);
          var difference = cardinalityC * cardinalityK - common * common;
          rowTotal += relevantCoincidences.ColumnSums[k] * difference;
        }

        // The expected disagreement weights each pair of sets by the product of their marginal
        // totals, row total for c and column total for k.
        numerator += relevantCoincidences.RowSums[c] * rowTotal;
      }

      return numerator;
    }

    /// <summary>Helper class to represent a number of the form <c>a / b</c>.</summary>
    private readonly struct Fraction : IEquatable<Fraction>
    {
      /// <summary>The numerator.</summary>
      public readonly double Numerator;

      /// <summary>The denominator.</summary>
      public readonly double Denominator;

      /// <summary>Gets the numeric value of the fraction.</summary>
      public double Value => (Denominator == 0.0) ? Double.NaN : Numerator / Denominator;

      /// <summary>Creates an instance.</summary>
      public Fraction(double numerator, double denominator)
      {
        Numerator = numerator;
        Denominator = denominator;
      }

      /// <inheritdoc/>
      public override int GetHashCode() => Value.GetHashCode();

      /// <inheritdoc/>
      public bool Equals(Fraction other) => Value == other.Value;

      /// <inheritdoc/>
      public override bool Equals(object obj) => (obj is Fraction i) && Equals(i);

      /// <summary>Equality operator.</summary>
      public static bool operator ==(Fraction left, Fraction right) => left.Equals(right);

      /// <summary>Inequality operator.</summary>
      public static bool operator !=(Fraction left, Fraction right) => !left.Equals(right);

      /// <inheritdoc/>
      public override string ToString() => string.Format(NlsNeutral("{0} / {1} = {2}"), Numerator, Denominator, Value);
    }

    /// <summary>Represents the results of the calculations - comprised of Cu-Alpha components.</summary>
    private readonly struct AlphaComponents : IEquatable<AlphaComponents>
    {
      /// <summary>Value that represents empty.</summary>
      public static readonly AlphaComponents Empty = new (Double.NaN, Double.NaN, Double.NaN, Double.NaN);

      /// <summary>The numerator of the Du value.</summary>
      public readonly double CuDoNumerator;

      /// <summary>The denominator of the Du value.</summary>
      public readonly double CuDoDenominator;

      /// <summary>The numerator of the De value.</summary>
      public readonly double CuDeNumerator;

      /// <summary>The denominator of the De value.</summary>
      public readonly double CuDeDenominator;

      /// <summary>Creates an instance.</summary>
      public AlphaComponents(double cuDoNumerator, double cuDoDenominator, double cuDeNumerator, double cuDeDenominator)
      {
        (CuDoNumerator, CuDoDenominator, CuDeNumerator, CuDeDenominator) = (cuDoNumerator, cuDoDenominator, cuDeNumerator, cuDeDenominator);
      }

      /// <summary>Gets the Du value.</summary>
      public double CuDo => (CuDoDenominator == Double.NaN) ? Double.NaN : CuDoNumerator / CuDoDenominator;

      /// <summary>Gets the De value.</summary>
      public double CuDe => (CuDeDenominator == Double.NaN) ? Double.NaN : CuDeNumerator / CuDeDenominator;

      /// <summary>Gets the Du/De value, from intermediate values.</summary>
      public double Alpha
      {
        get
        {
          var cuDo = CuDo;
          var cuDe = CuDe;
          return ((cuDo == Double.NaN) || (cuDe == Double.NaN) || (cuDe == 0.0)) ? Double.NaN : 1.0 - (cuDo / cuDe);
        }
      }

      /// <inheritdoc/>
      public override int GetHashCode() => CuDoNumerator.GetHashCode() ^ CuDoDenominator.GetHashCode() ^ CuDeNumerator.GetHashCode() ^ CuDeDenominator.GetHashCode();

      /// <inheritdoc/>
      public bool Equals(AlphaComponents other) => (CuDoNumerator == other.CuDoNumerator) && (CuDoDenominator == other.CuDoDenominator) && (CuDeNumerator == other.CuDeNumerator) && (CuDeDenominator == other.CuDeDenominator);

      /// <inheritdoc/>
      public override bool Equals(object obj) => (obj is AlphaComponents i) && Equals(i);

      /// <summary>Equality operator.</summary>
      public static bool operator ==(AlphaComponents left, AlphaComponents right) => left.Equals(right);

      /// <summary>Inequality operator.</summary>
      public static bool operator !=(AlphaComponents left, AlphaComponents right) => !left.Equals(right);

      /// <inheritdoc/>
      public override string ToString()
      {
        return string.Format(NlsNeutral("1 - ({0} / {1}) / ({2} / {3}) = 1 - {4} / {5} = {6}"), CuDoNumerator, CuDoDenominator, CuDeNumerator, CuDeDenominator, CuDo, CuDe, Alpha);
      }
    }

    #region Reporting

    /// <summary>The formatted print of the coincidence table, including all relevant and irrelevant categories.</summary>
    public string PrintStringCoincidences => MatrixPrinter.Print(Coincidences, c => string.Format(NlsNeutral("({0})"), c), PrintStringRowHeading, "{0:#,##0.###}");

    /// <summary>The formatted print of the coincidence table including only relevant categories.</summary>
    public string PrintStringRelevantCoincidences
    {
      get
      {
        // The sub-matrix is rebuilt for each call. Column labels are shifted by one so that they
        // show the full-matrix index.
        var subMatrix = new SubMatrix(Coincidences);
        subMatrix.CalculateTotals();
        return MatrixPrinter.Print(subMatrix, c => string.Format(NlsNeutral("({0})"), c + 1), c => PrintStringRowHeading(c + 1), "{0:#,##0.###}");
      }
    }

    /// <summary>The formatted print of the algorithmically constructed binary matrix.</summary>
    public string PrintStringBinaryMatrix
    {
      get
      {
        var CInfo = GetBinaryMatrix();
        Func<int, string> rowHeading = c => (c == EmptySet) ? NlsNeutral("Ø") : NlsNeutral("!= Ø");
        return MatrixPrinter.Print(CInfo, rowHeading, rowHeading, "{0:#,##0.###}");
      }
    }

    /// <summary>Generates a category set label.</summary>
    private string PrintStringRowHeading(int r)
    {
      var categories = SetIndexMap.GetCategories(r);
      return categories.Any() ? string.Format(NlsNeutral("{0} ({1})"), string.Join(NlsNeutral(", "), categories.Select(cat => cat?.ToString())), r) : string.Format(NlsNeutral("Ø ({0})"), r);
    }

    private FullMatrix GetBinaryMatrix()
    {
      var CInfo = new FullMatrix(2);
      var CO00 = Coincidences.Get(0, 0);
      // This collapses the full matrix to empty versus non-empty. The cell (0,1) is the empty-set
      // column total minus the empty/empty cell.
      var NiDot = Coincidences.ColumnSums[0] - CO00;
      var NDotj = Coincidences.RowSums[0] - CO00;
      CInfo.Set(0, 0, CO00);
      CInfo.Set(0, 1, NiDot);
      CInfo.Set(1, 0, NDotj);
      // The non-empty/non-empty cell is whatever remains of the grand total, so all four cells add
      // up to Sum.
      CInfo.Set(1, 1, Coincidences.Sum - CO00 - NiDot - NDotj);
      CInfo.CalculateTotals();
      return CInfo;
    }

    /// <summary>Represents the current binary c-Alpha calc as a formatted sting.</summary>
    public string PrintStringCAlphaBinaryCalculation
    {
      get
      {
        var H = GetBinaryMatrix();
        var sb = new StringBuilder();
        sb.AppendFormat(NlsNeutral("1 - (({0}-1) * ({1}-{2})) / ({3} * ({4} - {5}))"), H.Sum, H.RowSums[0], H.Get(0, 0), H.RowSums[0], H.Sum, H.ColumnSums[0]);
        // Binary alpha follows 1 − (n − 1)(n₀ − o₀₀) / (n₀(n − n₀)), with the empty category as
        // category 0.
        var numerator = (H.Sum - 1) * (H.RowSums[0] - H.Get(0, 0));
        var denominator = H.RowSums[0] * (H.Sum - H.ColumnSums[0]);
        sb.AppendFormat(NlsNeutral(" = {0} / {1}"), numerator, denominator);
        // When every unit is empty or none is, the denominator is 0 and NaN is printed.
        if (denominator != 0.0)
          sb.AppendFormat(NlsNeutral(" = {0:0.0##}"), 1.0 - (numerator / denominator));
        else
          sb.Append(NlsNeutral(" = NaN"));

        return sb.ToString();
      }
    }

    /// <summary>Represents the current Cu-Alpha calc as a formatted sting.</summary>
    public string PrintStringCuAlphaCalculations => Alpha.ToString();

    /// <summary>Calculates the binary c-Alpha value.</summary>
    public double CalculateCAlphaBinary()
    {
      IAggregatedLMatrix hAC = Coincidences;
      // This uses the same formula as the printed binary calculation, read through the aggregated
      // matrix interface.
      var numerator = (hAC.L - 1.0) * (hAC.Lc(0) - Coincidences.Get(0, 0));
      var denominator = hAC.Lc(0) * (hAC.L - hAC.Lk(0));
      // When every unit is empty or none is, the denominator is 0 and the result is NaN.
      return (denominator == 0.0) ? Double.NaN : 1.0 - (numerator / denominator);
    }

    /// <summary>Calculates the Cu-Alpha coefficient.</summary>
    public double CalculateCuAlpha() => Alpha.Alpha;

    #endregion
  }
}
