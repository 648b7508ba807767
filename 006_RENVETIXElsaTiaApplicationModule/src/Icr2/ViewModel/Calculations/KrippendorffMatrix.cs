/*
 * Presents a Krippendorff coincidence matrix for display by wrapping an underlying matrix with row
 * and column header arrays, where each header's ElementIndex maps a display position to an index
 * in the wrapped matrix. When totals are on, a Total header is appended to both axes, and reads at
 * position Matrix.Dimension return row sums, column sums or the grand total instead of cells.
 * GetCell turns each value into text, either as a raw count or as a percentage. The factory
 * methods build headers for 2x2 binary matrices or for category sets and read the static
 * Diagnostic* settings, so changing those affects every matrix created afterwards.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.Views;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Calculations;

internal class KrippendorffMatrix : IMatrix, RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.IMatrix
{
  internal static ShowMatrixValuesAs DiagnosticShowAs = ShowMatrixValuesAs.PercentOfRowColumn;
  internal static bool DiagnosticShowTotals = false;

  readonly RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.IMatrix Matrix;
  readonly Header[] ColumnHeaders;
  readonly Header[] RowHeaders;

  public UiString Caption { get; }

  public UiString Description { get; }

  public int Size
  {
    get
    {
      if (HasTotals)
      {
        return Matrix.Dimension + 1;
      }

      return Matrix.Dimension;
    }
  }

  public double Sum => Matrix.Sum;

  public bool HasTotals { get; }

  public ShowMatrixValuesAs ShowAs { get; }

  public object GetCell(int column, int row)
  {
    // Zero values are blanked in both modes. In percent mode a zero divisor is also blanked, so
    // division by zero is never attempted.
    var value = GetCellValue(column, row);
    if (ShowAs != ShowMatrixValuesAs.RawCount)
    {
      // The row-sum path goes through the explicit interface, so the display row is mapped via
      // RowHeaders before summing; any mode other than PercentOfTotal divides by the row sum, and the
      // totals row, whose row sum is the grand total, divides by Matrix.Sum.
      var sum = ShowAs == ShowMatrixValuesAs.PercentOfTotal || (HasTotals && row == Matrix.Dimension) ? Matrix.Sum : ((RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.IMatrix)this).GetRowSum(row);
      if (sum == 0d)
      {
        return string.Empty;
      }
      if (value == 0d)
      {
        return string.Empty;
      }

      // Worked example: a value of 3 in a row summing to 12 gives 25, shown as "25.000". With
      // totals in a mode other than PercentOfTotal, the totals column holds the row sum itself, so
      // it shows 100.000 on every non-empty row.
      var percent = 100d * value / sum;
      return string.Format(CultureInfo.CurrentCulture, "{0:N3}", percent);
    }
    if (value == 0d)
    {
      return string.Empty;
    }

    // Raw counts keep up to three decimals and group thousands by the current culture; for
    // example, 1234.5 shows as "1,234.5" under an English culture.
    return string.Format(CultureInfo.CurrentCulture, "{0:#,##0.###}", value);
  }

  /// <summary>
  /// The display position is translated to the wrapped matrix through the header arrays. Note that
  /// Matrix.Get takes the row index first and the column index second.
  /// </summary>
  double GetCellValue(int column, int row)
  {
    if (HasTotals)
    {
      if ((column == Matrix.Dimension) && (row == Matrix.Dimension))
      {
        return Matrix.Sum;
      }

      if (column == Matrix.Dimension)
      {
        // The totals column holds the sum of the row shown at this position, so the row is still
        // mapped through its header.
        return Matrix.GetRowSum(RowHeaders[row].ElementIndex);
      }

      if (row == Matrix.Dimension)
      {
        return Matrix.GetColumnSum(ColumnHeaders[column].ElementIndex);
      }
    }

    return Matrix.Get(RowHeaders[row].ElementIndex, ColumnHeaders[column].ElementIndex);
  }

  public object GetColumnHeader(int index) => ColumnHeaders[index].HeaderItems;

  public object GetRowHeader(int index) => RowHeaders[index].HeaderItems;

  /// <summary>
  /// Plain headers always report 0. Only two ComparableHeader instances of the same item type
  /// produce a real fraction.
  /// </summary>
  public double GetAgreement(int column, int row) => ColumnHeaders[column]?.GetAgreement(RowHeaders[row]) ?? 0;

  internal KrippendorffMatrix(RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.IMatrix matrix, UiString caption, UiString description, ShowMatrixValuesAs showAs, bool hasTotals, IEnumerable<Header> columns, IEnumerable<Header> rows)
  {
    this.Matrix = matrix;
    this.Caption = caption;
    this.Description = description;
    this.ShowAs = showAs;
    this.HasTotals = hasTotals;
    if (hasTotals)
    {
      // The appended Total header gets the next index after the supplied headers, so on a 2-wide
      // axis it gets index 2. GetCellValue catches that position before any lookup into the
      // wrapped matrix.
      this.ColumnHeaders = columns.Concat(new Header[]
      {
        new Header(columns.Count(), new PredefinedHeader(UiStrings.Global__Total.UiString(), (string)null))
      }).ToArray();
      this.RowHeaders = rows.Concat(new Header[]
      {
        new Header(rows.Count(), new PredefinedHeader(UiStrings.Global__Total.UiString(), (string)null))
      }).ToArray();
      return;
    }

    this.ColumnHeaders = columns.ToArray();
    this.RowHeaders = rows.ToArray();
  }

  #region Types

  /// <summary>
  /// Binds one display row or column to a wrapped-matrix index. A null items argument becomes an
  /// empty array, so HeaderItems is never null.
  /// </summary>
  public class Header
  {
    public readonly object[] HeaderItems;
    public readonly int ElementIndex;

    public Header(int elementIndex, IEnumerable<object> items)
    {
      this.HeaderItems = (items ?? Array.Empty<object>()).ToArray();
      this.ElementIndex = elementIndex;
    }
    public Header(int elementIndex) : this(elementIndex, null) { }
    public Header(int elementIndex, params object[] items) : this(elementIndex, items as IEnumerable<object>) { }

    public virtual double GetAgreement(Header other) => 0;
  }
  public class ComparableHeader<TItem> : Header where TItem : class, IEquatable<TItem>
  {
    public ComparableHeader(int elementIndex, IEnumerable<TItem> items) : base(elementIndex, items) { }
    /// <summary>
    /// Compares every own item with every other item and returns the share of equal pairs. For
    /// example, {A,B} against {A,C} gives 1 of 4 pairs, so 0.25, while {A,B} against itself gives 2
    /// of 4, so 0.5. Items that are not TItem still count toward the total but never agree.
    /// </summary>
    public override double GetAgreement(Header other)
    {
      if (other is not ComparableHeader<TItem> ot)
      {
        return base.GetAgreement(other);
      }

      int totalCount = 0, agreementCount = 0;
      foreach (var ownItem in this.HeaderItems)
      {
        var a = ownItem as TItem;
        foreach (var otherItem in ot.HeaderItems)
        {
          ++totalCount;
          var b = otherItem as TItem;
          if (a != null && b != null && a.Equals(b))
          {
            ++agreementCount;
          }
        }
      }
      if (totalCount == 0)
      {
        return 0;
      }

      return (double)agreementCount / totalCount;
    }
  }

  #endregion // Types

  #region Factory Methods

  /// <summary>
  /// Index 0 is uncoded matter and index 1 is coded matter on both axes. Any matrix that is not 2x2
  /// is rejected.
  /// </summary>
  public static KrippendorffMatrix GetBinaryRelevanceMatrix(RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.IMatrix matrix, UiString caption, UiString description)
  {
    Contract.RequiresNotNull(matrix, nameof(matrix));
    if (matrix.Dimension != 2)
    {
      throw new ArgumentOutOfRangeException(nameof(matrix));
    }

    // Builds a WPF component resource path inside this assembly, so the images are found whatever
    // the assembly is named.
    var imagePath = string.Format("/{0};component/Images/Misc/Icr/".NlsNeutral(), typeof(KrippendorffMatrix).Assembly.GetName().Name);
    var columnHeaders = new Header[]
    {
      new Header(0,
        new PredefinedHeader(UiString.Null, imagePath + "UncodedMatter.png".NlsNeutral(), UiStrings.Global__Uncoded_Matter.UiString())),
      new Header(1,
        new PredefinedHeader(UiString.Null, imagePath + "CodedMatter.png".NlsNeutral(), UiStrings.Global__Coded_Matter.UiString()))
    };
    var rowHeaders = new Header[]
    {
      new Header(0,
        new PredefinedHeader(UiStrings.Global__Uncoded_Matter.UiString(), imagePath + "UncodedMatter.png".NlsNeutral())),
      new Header(1,
        new PredefinedHeader(UiStrings.Global__Coded_Matter.UiString(), imagePath + "CodedMatter.png".NlsNeutral())),
    };

    return new KrippendorffMatrix(matrix, caption, description, DiagnosticShowAs, DiagnosticShowTotals, columnHeaders, rowHeaders);
  }
  /// <summary>
  /// Index 0 is the given semantic domain and index 1 groups all other domains, on both axes.
  /// </summary>
  public static KrippendorffMatrix GetBinaryIdentificationMatrix(RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.IMatrix matrix, UiString caption, UiString description, SemanticDomainDefinition semanticDomain)
  {
    Contract.RequiresNotNull(matrix, nameof(matrix));
    if (matrix.Dimension != 2)
    {
      throw new ArgumentOutOfRangeException(nameof(matrix));
    }

    var columnHeaders = new Header[]
    {
      new Header(0,
        new PredefinedHeader(UiString.Null, semanticDomain.ColorBrush, true, semanticDomain.Codes,
          semanticDomain.SemanticDomainName.UiString())),
      new Header(1,
        new PredefinedHeader(UiString.Null, null, true, null,
          UiStrings.Global__Other_Semantic_Domains.UiString())),
    };
    var rowHeaders = new Header[]
    {
      new Header(0,
        new PredefinedHeader(semanticDomain.SemanticDomainName.UiString(), semanticDomain.ColorBrush, true, semanticDomain.Codes)),
      new Header(1,
        new PredefinedHeader(UiStrings.Global__Other_Semantic_Domains.UiString(), null, true, null, UiString.Empty)),
    };

    return new KrippendorffMatrix(matrix, caption, description, DiagnosticShowAs, DiagnosticShowTotals, columnHeaders, rowHeaders);
  }
  /// <summary>
  /// The same header sequence serves as both rows and columns, so both axes show the categories in
  /// the same order.
  /// </summary>
  public static KrippendorffMatrix GetMatrix(RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.IMatrix matrix, UiString caption, UiString description, IEnumerable<Header> sets) => new KrippendorffMatrix(matrix, caption, description, DiagnosticShowAs, DiagnosticShowTotals, sets, sets);
  /// <summary>
  /// Builds one ComparableHeader per category set, keyed to that set's position in
  /// alpha.CategorySets, then reorders the headers for display. A null projection from the selector
  /// throws.
  /// </summary>
  public static IEnumerable<Header> GetCategories<TItem>(
    RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.Alpha<RENVETIX.ElsaTia.BusinessFramework.Analysis.Code> alpha,
    Func<RENVETIX.ElsaTia.BusinessFramework.Analysis.Code, TItem> selector,
    Func<TItem, string> nameSelector) where TItem : class, IEquatable<TItem>
  {
    var headers = new List<Header>();

    foreach (var categorySet in alpha.CategorySets)
    {
      var categories = categorySet.Categories.Select(selector);
      if (categories.Any(static c => c == null))
      {
        throw new Exception();
      }
      var sortedCategories = categories.OrderBy(nameSelector).ToArray();
      // ElementIndex is fixed here, before sorting, so the later reordering changes only the
      // display order and not the mapping to the matrix.
      headers.Add(new ComparableHeader<TItem>(headers.Count, sortedCategories));
    }

    // Headers are ordered first by item count, then item by item by name under the current
    // culture. For example, sets {B}, {A,C} and {A} display as {A}, {B}, {A,C}, with element
    // indices 2, 0 and 1.
    headers.Sort((a, b) =>
    {
      if (a.HeaderItems.Length < b.HeaderItems.Length)
      {
        return -1;
      }
      if (a.HeaderItems.Length > b.HeaderItems.Length)
      {
        return 1;
      }
      for (int i = 0; i < a.HeaderItems.Length; ++i)
      {
        var order = StringComparer.CurrentCulture.Compare(nameSelector((TItem)a.HeaderItems[i]), nameSelector((TItem)b.HeaderItems[i]));
        if (order != 0)
        {
          return order;
        }
      }

      return 0;
    });

    return headers;
  }

  #endregion // Factory Methods

  #region IMatrix

  int RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.IMatrix.Dimension => Matrix.Dimension;

  double RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.IMatrix.Sum => Matrix.Sum;

  /// <summary>
  /// Calls through the interface use display positions, mapped by the headers, just as GetCellValue
  /// does.
  /// </summary>
  double RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.IMatrix.Get(int c, int k) => Matrix.Get(RowHeaders[c].ElementIndex, ColumnHeaders[k].ElementIndex);
  double RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.IMatrix.GetRowSum(int c) => Matrix.GetRowSum(RowHeaders[c].ElementIndex);
  double RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.IMatrix.GetColumnSum(int k) => Matrix.GetColumnSum(ColumnHeaders[k].ElementIndex);

  /// <summary>
  /// Unlike Get, the indexer passes its indices straight through to the wrapped matrix without
  /// header mapping.
  /// </summary>
  double RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.IMatrix.this[int c, int k] => Matrix[c, k];

  #endregion // IMatrix
}
