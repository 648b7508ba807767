/*
 * Builds an intercoder-agreement workbook from the Main model and one CalculationMethod, writes it
 * out as an XML file, and can then convert that file to an xlsx spreadsheet. The constructor fixes
 * the column headers, the per-domain color map and the Info-sheet metadata. CreateXML then adds
 * sheets in a fixed order: Info, agreement metrics, and, for Krippendorff's alpha only, relevance,
 * all-domain and one sheet per semantic domain. Every sheet, row and cell is created, filled and
 * then finished with WriteData. Matrix sheets place each metric's matrices side by side and pad
 * every block to the widest matrix, so the columns line up across documents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel;
using RENVETIX.ElsaTia.AsposeExporter;
using RENVETIX.ElsaTia.AsposeExtensions;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.ExcelExport;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using ColorConverter = System.Windows.Media.ColorConverter;
using Document = RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Document;
using IMatrix = RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Calculations.IMatrix;
using CalculationMethod = RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Calculations.CalculationMethod;
using KrippendorffMatrix = RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Calculations.KrippendorffMatrix;
using KMatrix = RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.IMatrix;
using ApplicationType = RENVETIX.ElsaTia.ApplicationModules.Common.ApplicationType;
using ExcelExportMetaData = RENVETIX.ElsaTia.ApplicationModules.Common.ExcelExportMetaData;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2;

/// <summary>
/// Header texts, color map and metadata are built once in the constructor from the model as it was
/// then. XMLTable is replaced on every CreateXML call.
/// </summary>
public class XMLReportGenerator
{
  protected Main                       MainModel;
  protected CalculationMethod          CalculationMethod;
  /// <summary>
  /// Null until CreateXML runs. Every Write method adds its sheets to this workbook, so they can
  /// only be called from inside CreateXML.
  /// </summary>
  private   WorkBook                   XMLTable;
  private   string                     CellPattern;
  private   string[]                   CellHeaders;
  /// <summary>
  /// Maps each semantic domain definition to the model holding its colored marker character and its
  /// per-code models. The identifier and row-header builders look domains up here, and skip or fall
  /// back to plain names when no entry exists.
  /// </summary>
  private   Dictionary<SemanticDomainDefinition, ICRSemantiDomainColorExportModel> ColorMap;
  private   ExcelExportMetaData        MetaData;
  /// <summary>
  /// Stays null until WriteToFile has run the exporter.
  /// </summary>
  public    RENVETIXExcelWriterResult       Result { get; private set; }

  private   readonly string BlackDiamond = "\u25C6 ".NlsNeutral();
  /// <summary>
  /// Average labels the uncoded-matter row and column (index 0) of every 2×2 matrix, and Cross
  /// labels the coded-matter row and column (index 1).
  /// </summary>
  private   readonly string Average      = "\u00D8".NlsNeutral();
  private   readonly string Cross        = "\u271A".NlsNeutral();

  /// <summary>
  /// SetCellPattern reads CalculationMethod, so the assignment above it must come first.
  /// SetupColorMap and SetupMetaData both read MainModel.
  /// </summary>
  public XMLReportGenerator(Main model, CalculationMethod method)
  {
    MainModel         = model;
    CalculationMethod = method;
    SetCellPattern();
    SetupColorMap();
    SetupMetaData();
  }

  private void SetCellPattern()
  {
    // These defaults are the percent-agreement texts. A method value the switch does not match
    // therefore keeps them.
    CellPattern = "{0:P1}".NlsNeutral();
    CellHeaders = new string[4];
    CellHeaders[0] = UiStrings.Global__Relevance_〳ParenOpen〵Agreement〳ParenClose〵.UiString();
    CellHeaders[1] = UiStrings.Global__All_Semantic_Domains_〳ParenOpen〵Agreement〳ParenClose〵.UiString();
    CellHeaders[2] = global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Identification_ParenOpen_Agreement_ParenClose_.UiString();
    CellHeaders[3] = UiStrings.Global__Coding_〳ParenOpen〵Agreement〳ParenClose〵.UiString();

    switch (CalculationMethod)
    {
      case CalculationMethod.PercentAgreement:
        CellPattern    = "{0:P1}".NlsNeutral();
        CellHeaders[0] = UiStrings.Global__Relevance_〳ParenOpen〵Agreement〳ParenClose〵.UiString();
        CellHeaders[1] = UiStrings.Global__All_Semantic_Domains_〳ParenOpen〵Agreement〳ParenClose〵.UiString();
        CellHeaders[2] = global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Identification_ParenOpen_Agreement_ParenClose_.UiString();
        CellHeaders[3] = UiStrings.Global__Coding_〳ParenOpen〵Agreement〳ParenClose〵.UiString();
        break;
      case CalculationMethod.Holsti:
        CellPattern    = "{0:P1}".NlsNeutral();
        CellHeaders[0] = UiStrings.XMLReportGenerator__Relevance_〳ParenOpen〵Holsti〳ParenClose〵.UiString();
        CellHeaders[1] = UiStrings.XMLReportGenerator__All_Semantic_Domains_〳ParenOpen〵Holsti〳ParenClose〵.UiString();
        CellHeaders[2] = UiStrings.XMLReportGenerator__Identification_〳ParenOpen〵Holsti〳ParenClose〵.UiString();
        CellHeaders[3] = UiStrings.XMLReportGenerator__Coding_〳ParenOpen〵Holsti〳ParenClose〵.UiString();
        break;
      // Krippendorff's alpha is a coefficient rather than a share, so it gets four plain decimals
      // instead of a one-decimal percentage.
      case CalculationMethod.KrippendorffAlpha:
        CellPattern    = "{0:N4}".NlsNeutral();
        CellHeaders[0] = UiStrings.XMLReportGenerator__Relevance_〳ParenOpen〵_cu_〳ParenClose〵.UiString();
        CellHeaders[1] = UiStrings.XMLReportGenerator__All_Semantic_Domains_〳ParenOpen〵Su_〳ParenClose〵.UiString();
        CellHeaders[2] = UiStrings.XMLReportGenerator__Identification_〳ParenOpen〵〳ParenOpen〵s〳ParenClose〵u_〳ParenClose〵
                                  .UiString();
        CellHeaders[3] = UiStrings.XMLReportGenerator__Coding_〳ParenOpen〵csu_〳ParenClose〵.UiString();
        break;
    }
  }

  private void SetupColorMap()
  {
    // The map is rebuilt from scratch, so only the domains present in MainModel at construction
    // get colors.
    ColorMap = new Dictionary<SemanticDomainDefinition, ICRSemantiDomainColorExportModel>();

    string colorCharacter = "\u25CF".NlsNeutral();

    foreach (SemanticDomainDefinition sdDef in MainModel.SemanticDomainDefinitions)
    {
      // Each code of the domain is registered on the domain's model, which is where
      // CreateCodingIdentifiers later finds it through GetCodeModel.
      var           sdModel       = new ICRSemantiDomainColorExportModel(sdDef, colorCharacter);

      foreach (CodeDefinition codeDef in sdDef.Codes)
      {
        sdModel.AddCodeDefinition(codeDef, colorCharacter);
      }

      // Indexer assignment, so a repeated definition replaces the earlier model instead of
      // throwing.
      ColorMap[sdDef] = sdModel;
    }
  }

  private void SetupMetaData()
  {
    MetaData                     = new ExcelExportMetaData();
    MetaData.ApplicationType     = ApplicationType.ICR;
    MetaData.Project             = MainModel.Session.Project;
    MetaData.Title               = UiStrings.Global__Intercoder_Agreement.UiString();
    MetaData.Creator             = MainModel.Session.CurrentUser;
    // Taken at construction, so the report shows when the generator was created, not when
    // CreateXML ran.
    MetaData.CreationDate        = DateTime.Now;
    MetaData.Agreement           = CalculationMethod.CreateMethodTerm();
    MetaData.AgreementHeader     = UiStrings.Global__Agreement_Coefficient〳Colon〵.UiString();
    MetaData.Coders              = MainModel.Coders.Select(c => c.User).ToList();
    MetaData.Documents           = MainModel.Documents.Select(d => d.WrappedDocument).ToList();
    var sdNames                  = new Dictionary<string, List<string>>();

    // The dictionary is keyed by domain name. Two domains with the same name keep only the codes
    // of the later one.
    foreach (var sdDef in MainModel.SemanticDomainDefinitions)
    {
      var codesNames = sdDef.Codes.Select(c => c.WrappedTag.Name).ToList();
      sdNames[sdDef.SemanticDomainName] = codesNames;
    }

    MetaData.SemanticDomains     = sdNames;
  }

  public string CreateXML()
  {
    // A fresh workbook per call keeps repeated calls from appending sheets to an earlier report.
    XMLTable = new WorkBook();

    string filePath = string.Empty;

    try
    {
      this.WriteLegend();
      this.WriteAgreementMetrics();

      // The matrix sheets are written only for Krippendorff's alpha. The other methods yield just
      // the Info and agreement sheets.
      if (this.CalculationMethod == CalculationMethod.KrippendorffAlpha)
      {
        this.WriteRelevanceMetrics();
        this.WriteAllSemanticDomainMetrics();
        this.WriteSemanticDomainMetrics();
      }

      // Writes the workbook after all sheets are complete; XMLFile is read only after this.
      XMLTable.WriteData();

      filePath = XMLTable.XMLFile;
    }
    catch (Exception)
    {
      filePath = string.Empty;
    }

    return filePath;
  }

  public void WriteToFile(string xmpFilePath, string excelFile)
  {
    // Converts the XML produced by CreateXML into the given xlsx file and keeps the exporter's
    // outcome in Result for the caller.
    var exporter = new AsposeExcelExporter(xmpFilePath, excelFile, SpreadSheetFormats.Xlsx);
    exporter.Export();
    this.Result = exporter.Result;
  }

  private void WriteLegend()
  {
    // The Info sheet holds only the metadata gathered in SetupMetaData.
    var sheet = XMLTable.NewSheet(UiStrings.Global__Info.UiString());
    MetaData.ExportToExcel(sheet: sheet);
    sheet.WriteData();
  }

  /// <summary>
  /// The totals block comes first, then one block per expanded document, each followed by an empty
  /// row as separator.
  /// </summary>
  private void WriteAgreementMetrics()
    {
      var sheet = XMLTable.NewSheet(UiStrings.Global__Agreement_Metrics.UiString());

      if (MainModel.TotalsDocument != null)
      {
        WriteAgreementMetric(sheet: sheet, document: MainModel.TotalsDocument);
        sheet.AddEmptyRow();
      }

      // Collapsed documents get no block at all. WriteAgreementMetric additionally skips the table
      // of documents whose domains are all collapsed.
      foreach (Document document in MainModel.Documents)
      {
        if (document.IsExpanded)
        {
          WriteAgreementMetric(sheet: sheet, document: document);
          sheet.AddEmptyRow();
        }
      }

      sheet.WriteData();
    }

  /// <summary>
  /// Writes one document block: a label row, a five-column header, then one row per shown domain.
  /// The document-level relevance and all-domain coefficients appear only on the first row.
  /// </summary>
  private void WriteAgreementMetric(WorkSheet sheet, DocumentBase document)
  {
    WriteDocumentLabel(sheet: sheet, document: document);

    // The label has already been written, so a document with no expanded domain still shows its
    // name, just without a table.
    if (!document.IsTotal && 
        document.SemanticDomains.All(sd => !sd.IsExpanded))
    {
      return;
    }

    Row headerRow = sheet.NewRow();
    // The first column is 22 wide, matching the empty placeholder cells used in later rows.
    headerRow.AddBoldCell(content: this.CellHeaders[0], width: 22, alignment: HorizontalAlignment.Left);
    headerRow.AddBoldCell(content: this.CellHeaders[1], alignment: HorizontalAlignment.Left);
    headerRow.AddBoldCell(content: UiStrings.Global__Semantic_Domain.UiString());
    headerRow.AddBoldCell(content: this.CellHeaders[2], alignment: HorizontalAlignment.Left);
    headerRow.AddBoldCell(content: this.CellHeaders[3], alignment: HorizontalAlignment.Left);
    headerRow.WriteData();

    var isFirstRow = true;

    foreach (SemanticDomain domain in document.SemanticDomains)
    {
      // The totals document lists every domain; other documents list only expanded ones.
      if (!document.IsTotal && !domain.IsExpanded)
      {
        continue;
      }

      Row row = sheet.NewRow();

      // Only the first written row carries the two document-level values. Later rows leave those
      // columns blank, so the values read as belonging to the whole block.
      if (isFirstRow)
      {
        // Krippendorff values get three decimals with a percentage format; the other methods get
        // two decimals as decimal fractions. The domain columns below use the same split.
        if (this.CalculationMethod == CalculationMethod.KrippendorffAlpha)
        {
          row.AddCell(content             : document.RelevanceMetric.Coefficient,
                      width               : 22,
                      decimals            : 3,
                      format              : CellFormat.Percentage,
                      alignment           : HorizontalAlignment.Left);
          row.AddCell(content             : document.DiversifyingMetric.Coefficient,
                      decimals            : 3,
                      format              : CellFormat.Percentage,
                      alignment           : HorizontalAlignment.Left);
        }
        else
        {
          row.AddCell(content             : document.RelevanceMetric.Coefficient,
                      width               : 22,
                      decimals            : 2,
                      format              : CellFormat.DecimalFraction,
                      alignment           : HorizontalAlignment.Left);
          row.AddCell(content             : document.DiversifyingMetric.Coefficient,
                      decimals            : 2,
                      format              : CellFormat.DecimalFraction,
                      alignment           : HorizontalAlignment.Left);
        }

        isFirstRow = false;
      }
      else
      {
        // The placeholders keep the same widths as the filled cells, so the domain columns stay
        // aligned.
        row.AddEmptyCell(22);
        row.AddEmptyCell();
      }

      row.AddCell(content: domain.Definition.SemanticDomainName); // Name

      if (this.CalculationMethod == CalculationMethod.KrippendorffAlpha)
      {
        row.AddCell(content             : domain.IdentificationMetric.Coefficient,
                    decimals            : 3,
                    format              : CellFormat.Percentage,
                    alignment           : HorizontalAlignment.Left);
        row.AddCell(content             : domain.CodingMetric.Coefficient,
                    decimals            : 3,
                    format              : CellFormat.Percentage,
                    alignment           : HorizontalAlignment.Left);
      }
      else
      {
        row.AddCell(content             : domain.IdentificationMetric.Coefficient,
                    decimals            : 2,
                    format              : CellFormat.DecimalFraction,
                    alignment           : HorizontalAlignment.Left);
        row.AddCell(content             : domain.CodingMetric.Coefficient,
                    decimals            : 2,
                    format              : CellFormat.DecimalFraction,
                    alignment           : HorizontalAlignment.Left);
      }

      row.WriteData();
    }
  }

  /// <summary>
  /// Same order as the agreement sheet: totals first, then expanded documents, with an empty row
  /// after each block.
  /// </summary>
  private void WriteRelevanceMetrics()
    {
      WorkSheet sheet = XMLTable.NewSheet(UiStrings.XMLReportGenerator__Relevance_Metrics.UiString());

      if (MainModel.TotalsDocument != null)
      {
        WriteRelevanceMetric(sheet: sheet, document: MainModel.TotalsDocument);
        sheet.AddEmptyRow();
      }

      foreach (Document document in MainModel.Documents)
      {
        if (document.IsExpanded)
        {
          WriteRelevanceMetric(sheet: sheet, document: document);
          sheet.AddEmptyRow();
        }
      }

      sheet.WriteData();
    }

  /// <summary>
  /// The relevance metric is always 2×2 (uncoded vs coded matter), so both matrixColumns and
  /// maxColumns are fixed at 2 and no padding occurs.
  /// </summary>
  private void WriteRelevanceMetric(WorkSheet sheet, DocumentBase document)
    {
      WriteDocumentLabel(sheet: sheet, document: document);
      WriteMatrixHeader(sheet: sheet, matrixColumns: 2, maxColumns: 2);
      WriteMatrixSubHeader(sheet: sheet, maxColumns: 2);

      WriteMatrixRow(sheet     : sheet,
                     matrices  : document.RelevanceMetric.Matrices,
                     rowIndex  : 0,
                     rowHeader : UiStrings.Global__Uncoded_Matter.UiString(),
                     rowIdent  : this.Average,
                     maxColumns: 2);
      WriteMatrixRow(sheet     : sheet,
                     matrices  : document.RelevanceMetric.Matrices,
                     rowIndex  : 1,
                     rowHeader : UiStrings.Global__Coded_Matter.UiString(),
                     rowIdent  : this.Cross,
                     maxColumns: 2);

      WriteMatrixSummary(sheet         : sheet,
                         matrices      : document.RelevanceMetric.Matrices,
                         matrixColumns : 2,
                         maxColumns    : 2);

      sheet.AddEmptyRow();
  }

  /// <summary>
  /// First finds the widest diversifying matrix, then writes every block padded to that width. The
  /// column grids of all documents on the sheet therefore line up.
  /// </summary>
  private void WriteAllSemanticDomainMetrics()
    {
      int maxColumns = 0;

      if (this.MainModel.TotalsDocument != null)
      {
        // Starts from the totals size, or from 0 when there is no totals document.
        maxColumns = this.DetermineMatrixSize(this.MainModel.TotalsDocument.DiversifyingMetric.Matrices);
      }

      foreach (Document document in MainModel.Documents)
      {
        // Collapsed documents also count here, although they are not written. Example: totals 3,
        // documents 2 and 4 give maxColumns 4.
        maxColumns = Math.Max(val1: maxColumns,
                           val2: this.DetermineMatrixSize(document.DiversifyingMetric.Matrices));
      }

      var sheet = this.XMLTable.NewSheet(UiStrings.XMLReportGenerator__All_Semantic_Domain_Metrics.UiString());

      if (MainModel.TotalsDocument != null)
      {
        WriteAllSemanticDomainMetric(sheet: sheet, document: MainModel.TotalsDocument, maxColumns: maxColumns);
        sheet.AddEmptyRow();
      }

      foreach (Document document in MainModel.Documents)
      {
        if (document.IsExpanded)
        {
          WriteAllSemanticDomainMetric(sheet: sheet, document: document, maxColumns: maxColumns);
          sheet.AddEmptyRow();
        }
      }

      sheet.WriteData();
    }

  private void WriteAllSemanticDomainMetric(WorkSheet sheet, DocumentBase document, int maxColumns)
  {
    WriteDocumentLabel(sheet: sheet, document: document);

    // DetermineMatrixSize reads only the first matrix, so all matrices of the metric are taken to
    // share one size.
    IMatrix[] matrices = document.DiversifyingMetric.Matrices;
    int       size     = DetermineMatrixSize(matrices);

    WriteMatrixHeader(sheet         : sheet,
                      matrixColumns : size,
                      maxColumns    : maxColumns);
    WriteAllSemanticDomainColumnHeaders(sheet      : sheet,
                                        matrices   : matrices,
                                        maxColumns : maxColumns);

    // One row per matrix row, each spanning all side-by-side matrices.
    for (var i = 0; i < size; i++)
    {
      WriteAllSemanticDomainRow(sheet      : sheet,
                                matrices   : matrices,
                                rowIndex   : i,
                                maxColumns : maxColumns);
    }

    WriteMatrixSummary(sheet         : sheet,
                       matrices      : matrices,
                       matrixColumns : size,
                       maxColumns    : maxColumns);
  }

  /// <summary>
  /// Writes one row of colored domain markers above the columns of every matrix block, using the
  /// same padding as the data rows so each marker sits over its column.
  /// </summary>
  private void WriteAllSemanticDomainColumnHeaders(WorkSheet sheet, IMatrix[] matrices, int maxColumns)
  {
    var isFirstLine      = true;
    // Example: maxColumns 4 and a size-2 matrix give 2 padding cells before every block after the
    // first.
    int emptyColumns     = maxColumns - DetermineMatrixSize(matrices);

    Row row = sheet.NewRow();

    foreach (var matrix in matrices)
    {
      // The first block starts at the left edge. Each later block is preceded by the padding cells
      // and a 5-wide spacer, which mirrors the layout of WriteAllSemanticDomainRow and
      // WriteMatrixSummary.
      if (isFirstLine)
      {
        isFirstLine = false;
      }
      else
      {
        for (var j = 0; j < emptyColumns; j++)
        {
          row.AddEmptyCell(width: 11);
        }

        row.AddEmptyCell(width: 5);
      }

      // Blank cell over the 22-wide row-label column.
      row.AddEmptyCell(22);

      for (var j = 0; j < matrix.Size; j++)
      {
        // A header that is not an object array becomes null after the as cast; the builder then
        // returns an empty list, and an empty cell keeps the column.
        var identifiers = CreateSemanticDomainIdentifiers(headerObjects: matrix.GetColumnHeader(index: j) as object[]);

        if (identifiers.Any())
        {
          Cell cell = row.NewCell();
          cell.SetFragments(fragments: identifiers);
          cell.HorizontalAlignment = HorizontalAlignment.Center;
          cell.VerticalAlignment   = VerticalAlignment.Center;
          cell.Width               = 11;
          cell.WriteData();
        }
        else
        {
          row.AddEmptyCell(width: 11);
        }
      }
    }

    row.WriteData();
  }

  /// <summary>
  /// Writes matrix row rowIndex for every matrix of the metric: a row label naming the domains,
  /// then each column's share of the matrix total.
  /// </summary>
  private void WriteAllSemanticDomainRow(WorkSheet sheet, IMatrix[] matrices, int rowIndex, int maxColumns)
  {
    var isFirstLine      = true;
    int emptyColumns     = maxColumns - this.DetermineMatrixSize(matrices);

    Row row = sheet.NewRow();

    foreach (IMatrix matrix in matrices)
    {
      if (isFirstLine)
      {
        isFirstLine = false;
      }
      else
      {
        for (var j = 0; j < emptyColumns; j++)
        {
          row.AddEmptyCell(width: 11);
        }

        row.AddEmptyCell(width: 5);
      }

      // The row header lists domain names with their colored markers, one per line, so the cell
      // wraps.
      List<TextFragment> identifiers = CreateSemanticDomainRowHeader(headerObjects: matrix.GetRowHeader(index: rowIndex)
                                                                                          as object[]);
      Cell cell = row.NewCell();
      cell.HorizontalAlignment = HorizontalAlignment.Left;
      cell.VerticalAlignment   = VerticalAlignment.Center;
      cell.SetFragments(fragments: identifiers);
      cell.WrapContent = true;
      cell.WriteData();

      // Cells are percentages of the whole matrix sum. Example: value 30 with sum 120 gives 25.
      double sum = matrix.Sum;
      KMatrix m  = GetCalculationMatrx(matrixInterface: matrix);

      for (var j = 0; j < matrix.Size; j++)
      {
        var value = m.Get(c: j, k: rowIndex);
        var perc  = value / sum * 100;

        // Zero shares are left blank to keep the matrix readable, except on the diagonal.
        if (perc > 0)
        {
          cell = row.NewCell(content   : perc, decimals: 3, format: CellFormat.Percentage);
          cell.HorizontalAlignment = HorizontalAlignment.Center;
          cell.VerticalAlignment   = VerticalAlignment.Center;

          // Diagonal cells (row equals column) are the agreement cells and are bolded.
          if (rowIndex == j)
          {
            cell.Bold = true;
          }

          cell.WriteData();
        }
        else
        {
          // A zero on the diagonal is still written as a bold 0, so missing agreement stays
          // visible.
          if (rowIndex == j)
          {
            cell                   = row.NewCell(0);
            cell.HorizontalAlignment = HorizontalAlignment.Center;
            cell.VerticalAlignment   = VerticalAlignment.Center;
            cell.Bold                = true;
            cell.WriteData();
          }
          else
          {
            row.AddEmptyCell();
          }
        }
      }
    }

    row.WriteData();
  }

  private void WriteSemanticDomainMetrics()
  {
    // Per-domain sheets are built from the totals document only; without one, no such sheets are
    // written.
    if (MainModel.TotalsDocument == null)
    {
      return;
    }

    foreach (SemanticDomain domain in MainModel.TotalsDocument.SemanticDomains)
    {
      var size = DetermineMatrixSize(matrices: domain.CodingMetric.Matrices);
      // The identification matrix on the same sheet is always two columns wide. Raising size to 2
      // keeps both sections on one padding width.
      if (size < 2)
      {
        size = 2;
      }

      string domainName = domain.Definition.SemanticDomainName;

      // One sheet per domain, named by the fixed prefix plus the domain name.
      WorkSheet sheet = XMLTable.NewSheet(sheetName: "SD_".NlsNeutral() + domainName);

      Row row = sheet.NewRow();
      // Title row for the identification section, formatted with the domain name.
      row.AddBoldCell(content: string.Format(UiStrings.Global__〳0〵_for_〳1〵, "(s)u\u03B1".NlsNeutral(), domainName));
      row.WriteData();

      this.WriteSemanticDomainIdentification(sheet: sheet, domain: domain, maxColumns: size);
      sheet.AddEmptyRow();

      row = sheet.NewRow();
      row.AddBoldCell(content: string.Format(UiStrings.Global__〳0〵_for_〳1〵, "csu\u03B1".NlsNeutral(), domainName));
      row.WriteData();

      this.WriteSemanticDomainCodings(sheet: sheet, domain: domain, maxColumns: size);
      sheet.WriteData();
    }
  }

  /// <summary>
  /// Writes the 2×2 identification matrices of one domain in the same layout as the relevance
  /// block, padded to maxColumns.
  /// </summary>
  private void WriteSemanticDomainIdentification(WorkSheet sheet, SemanticDomain domain, int maxColumns)
  {
    IMatrix[] matrices = domain.IdentificationMetric.Matrices;

    this.WriteMatrixHeader(sheet: sheet, matrixColumns: 2, maxColumns: maxColumns);
    this.WriteMatrixSubHeader(sheet: sheet, maxColumns: maxColumns);

    this.WriteMatrixRow(sheet     : sheet,
                        matrices  : matrices,
                        rowIndex  : 0,
                        rowHeader : UiStrings.Global__Uncoded_Matter.UiString(),
                        rowIdent  : this.Average, maxColumns: maxColumns);
    WriteMatrixRow(sheet     : sheet,
                   matrices  : matrices,
                   rowIndex  : 1,
                   rowHeader : UiStrings.Global__Coded_Matter.UiString(),
                   rowIdent  : Cross,
                   maxColumns: maxColumns);

    WriteMatrixSummary(sheet         : sheet,
                       matrices      : matrices,
                       matrixColumns : 2, 
                       maxColumns    : maxColumns);

    sheet.AddEmptyRow();
  }

  /// <summary>
  /// Writes the coding matrices of one domain: header, colored code markers, one row per matrix
  /// row, then the totals summary.
  /// </summary>
  private void WriteSemanticDomainCodings(WorkSheet sheet, SemanticDomain domain, int maxColumns)
    {
      IMatrix[] matrices = domain.CodingMetric.Matrices;
      int       size     = DetermineMatrixSize(matrices: matrices);

      WriteMatrixHeader(sheet: sheet, matrixColumns: size, maxColumns: maxColumns);

      WriteSemanticDomainCodingsColumnHeaders(sheet: sheet,
                                              matrices: matrices,
                                              definition: domain.Definition,
                                              maxColumns: maxColumns);

      for (var i = 0; i < size; i++)
      {
        WriteSemanticDomainRow(sheet     : sheet,
                               matrices  : matrices,
                               definition: domain.Definition,
                               rowIndex  : i,
                               maxColumns: maxColumns);
      }

      WriteMatrixSummary(sheet         : sheet,
                         matrices      : matrices,
                         matrixColumns : size,
                         maxColumns    : maxColumns);
    }

  /// <summary>
  /// Like WriteAllSemanticDomainColumnHeaders, but the markers come from the codes of this one
  /// domain instead of from domains.
  /// </summary>
  private void WriteSemanticDomainCodingsColumnHeaders(WorkSheet sheet, IMatrix[] matrices,
                                                       SemanticDomainDefinition definition, int maxColumns)
  {
    bool addBlackDiamond = true;

    // Padding between blocks, as in the data rows. Example: maxColumns 3 with size 2 gives one
    // padding cell.
    int emptyColumns     = maxColumns - DetermineMatrixSize(matrices);

    Row row = sheet.NewRow();

    foreach (IMatrix matrix in matrices)
    {
      if (addBlackDiamond)
      {
        addBlackDiamond = false;
      }
      else
      {
        for (var j = 0; j < emptyColumns; j++)
        {
          row.AddEmptyCell(width: 11);
        }

        row.AddEmptyCell(width: 5);
      }

      row.AddEmptyCell(22);

      for (var j = 0; j < matrix.Size; j++)
      {
        // Only codes that this domain's color model knows produce a marker; others are dropped.
        var identifiers = CreateCodingIdentifiers(domainDefinition: definition,
                                                  headerObjects: matrix.GetColumnHeader(index: j) as object[]);

        if (identifiers.Any())
        {
          Cell cell = row.NewCell();
          cell.SetFragments(fragments: identifiers);
          cell.HorizontalAlignment = HorizontalAlignment.Center;
          cell.VerticalAlignment   = VerticalAlignment.Center;
          cell.Width               = 11;
          cell.WriteData();
        }
        else
        {
          row.AddEmptyCell(width: 11);
        }
      }
    }

    row.WriteData();
  }

  /// <summary>
  /// Writes one coding-matrix row across all matrices. It uses the same percentage and diagonal
  /// rules as WriteAllSemanticDomainRow, plus highlighting for cells whose row or column merges
  /// several codes.
  /// </summary>
  private void WriteSemanticDomainRow(WorkSheet sheet, IMatrix[] matrices,
                                      SemanticDomainDefinition definition, int rowIndex, int maxColumns)
  {
    var isFirstLine  = true;
    int emptyColumns = maxColumns - DetermineMatrixSize(matrices);

    Row row = sheet.NewRow();

    foreach (IMatrix matrix in matrices)
    {
      if (isFirstLine)
      {
        isFirstLine = false;
      }
      else
      {
        for (var j = 0; j < emptyColumns; j++)
        {
          row.AddEmptyCell(width: 11);
        }

        row.AddEmptyCell(width: 5);
      }

      List<TextFragment> identifiers = CreateCodingRowHeader(domainDefinition: definition,
                                                             headerObjects: matrix.GetRowHeader(index: rowIndex) as
                                                                              object[]);

      Cell cell = row.NewCell();
      cell.HorizontalAlignment = HorizontalAlignment.Left;
      cell.VerticalAlignment   = VerticalAlignment.Center;
      cell.SetFragments(fragments: identifiers);
      cell.WrapContent = true;
      cell.WriteData();

      double sum = matrix.Sum;
      KMatrix m  = GetCalculationMatrx(matrixInterface: matrix);

      for (var j = 0; j < matrix.Size; j++)
      {
        var value = m.Get(c: j, k: rowIndex);
        var perc  = value / sum * 100;
        // Evaluated per cell. A multi-object row header marks the whole row, while a multi-object
        // column header marks only its column.
        bool hasCodingFailure = HasCodingFailure(matrix, rowIndex, j);

        if (perc > 0)
        {
          cell = row.NewCell(content   : perc, decimals: 3, format: CellFormat.Percentage);
          cell.HorizontalAlignment = HorizontalAlignment.Center;
          cell.VerticalAlignment   = VerticalAlignment.Center;

          if (rowIndex == j)
          {
            cell.Bold = true;
          }

          // The highlight color and gray text mark values that belong to a merged code category.
          if (hasCodingFailure)
          {
            cell.BackgroundColor = (Color)ColorConverter.ConvertFromString("#FFFFE5EA".NlsNeutral());
            cell.ForegroundColor = Colors.DimGray;
          }

          cell.WriteData();
        }
        else
        {
          if (rowIndex == j)
          {
            cell = row.NewCell(0);
            cell.HorizontalAlignment = HorizontalAlignment.Center;
            cell.VerticalAlignment   = VerticalAlignment.Center;
            cell.Bold                = true;

            if (hasCodingFailure)
            {
              cell.BackgroundColor = (Color)ColorConverter.ConvertFromString("#FFFFE5EA".NlsNeutral());
              cell.ForegroundColor = Colors.DimGray;
            }

            cell.WriteData();
          }
          else
          {
            // An off-diagonal zero in a flagged cell is written as an empty colored cell rather
            // than left blank, so the highlight runs through the whole row or column.
            if (hasCodingFailure)
            {
              cell = row.NewCell(string.Empty);
              cell.BackgroundColor = (Color)ColorConverter.ConvertFromString("#FFFFE5EA".NlsNeutral());
              cell.WriteData();
            }
            else
            {
              row.AddEmptyCell();
            }
          }
        }
      }
    }

    row.WriteData();
  }

  /// <summary>
  /// Bold title row spanning three columns.
  /// </summary>
  private void WriteLegendHeader(WorkSheet sheet, string content)
  {
    Row row = sheet.NewRow();
    row.AddBoldSpannedCell(content: content, span: 3);
    row.WriteData();
  }

  /// <summary>
  /// Detail row indented by a 5-wide empty cell, with the text spanning two columns.
  /// </summary>
  private void WriteLegendDetail(WorkSheet sheet, string content)
  {
    Row row = sheet.NewRow();
    row.AddEmptyCell(width : 5);
    row.AddSpannedCell(content: content, span: 2);
    row.WriteData();
  }

  /// <summary>
  /// Chooses the block label: the all-documents text for the totals entry, the wrapped document's
  /// name for a Document, and a generic document text for any other DocumentBase. An empty row
  /// follows.
  /// </summary>
  private void WriteDocumentLabel(WorkSheet sheet, DocumentBase document)
  {
    string label = string.Empty;
    if (document.IsTotal)
    {
      label = UiStrings.Global__All_Documents.UiString();
    }
    else
    {
      if (document is not Document doc)
      {
        label = UiStrings.Global__Document.UiString();
      }
      else
      {
        label = doc.WrappedDocument.Name;
      }
    }
  
    Row row = sheet.NewRow();
    row.AddBoldCell(content: label);
    row.WriteData();

    sheet.AddEmptyRow();
  }

  /// <summary>
  /// The as cast returns null for any matrix that is not a KrippendorffMatrix.
  /// </summary>
  private KMatrix GetCalculationMatrx(IMatrix matrixInterface)
    {
      var m = matrixInterface as KrippendorffMatrix;

      return m;
    }

  /// <summary>
  /// Writes the three section titles, one over each matrix block. Each title lands in the block's
  /// last matrix column, after the 22-wide label cell and matrixColumns - 1 blanks. Example:
  /// matrixColumns 3 and maxColumns 4 give 22, two blanks, title, one pad, a 5-wide spacer, then
  /// the next block.
  /// </summary>
  private void WriteMatrixHeader(WorkSheet sheet, int matrixColumns, int maxColumns)
  {
    int emptyColumns = maxColumns - matrixColumns;

    Row row = sheet.NewRow();
    row.AddEmptyCell(22);

    // These blanks push the title over the last matrix column.
    for (var i = 0; i < matrixColumns - 1; i++)
    {
      row.AddEmptyCell();
    }

    row.AddBoldCell(content             : UiStrings.XMLReportGenerator__〳Percent〵_Perfect_Agreement.UiString(),
                    width               : 0,
                    alignment           : HorizontalAlignment.Left);

    // Pads the block to maxColumns before the spacer, like the data rows.
    for (var i = 0; i < emptyColumns; i++)
    {
      row.AddEmptyCell();
    }

    row.AddEmptyCell(5);
    row.AddEmptyCell(22);

    for (var i = 0; i < matrixColumns - 1; i++)
    {
      row.AddEmptyCell();
    }

    row.AddBoldCell(content             : UiStrings.XMLReportGenerator__〳Percent〵_Observed_Agreement_Disagreement.UiString(),
                    width               : 0,
                    alignment           : HorizontalAlignment.Left);

    for (var i = 0; i < emptyColumns; i++)
    {
      row.AddEmptyCell();
    }

    row.AddEmptyCell(5);

    row.AddEmptyCell(22);

    for (var i = 0; i < matrixColumns - 1; i++)
    {
      row.AddEmptyCell();
    }

    row.AddBoldCell(content             : UiStrings.XMLReportGenerator__〳Percent〵_Expected_Agreement_Disagreement.UiString(),
                    width               : 0,
                    alignment           : HorizontalAlignment.Left);

    row.WriteData();
  }

  /// <summary>
  /// Writes the Average and Cross column labels over each of the three 2×2 matrices. Each label
  /// pair is padded with emptyColumns, as the matrix rows are, so the labels stay above their
  /// columns.
  /// </summary>
  private void WriteMatrixSubHeader(WorkSheet sheet, int maxColumns)
  {
    // The sub-header is written only over 2×2 matrices, so two columns are fixed and the rest is
    // padding.
    int emptyColumns = maxColumns - 2;

    Row row = sheet.NewRow();
    row.AddEmptyCell(22);

    row.AddCell(content             : Average, width: 11, horizontalAlignment: HorizontalAlignment.Center);
    row.AddCell(content             : Cross, width: 11, horizontalAlignment : HorizontalAlignment.Center);

    for (var i = 0; i < emptyColumns; i++)
    {
      row.AddEmptyCell();
    }

    row.AddEmptyCell(5);
    row.AddEmptyCell(22);

    row.AddCell(content             : Average, 
                width               : 11,
                horizontalAlignment : HorizontalAlignment.Center);
    row.AddCell(content             : Cross, 
                width               : 11,
                horizontalAlignment : HorizontalAlignment.Center);

    for (var i = 0; i < emptyColumns; i++)
    {
      row.AddEmptyCell();
    }

    row.AddEmptyCell(5);
    row.AddEmptyCell(22);

    row.AddCell(content             : Average, 
                width               : 11,
                horizontalAlignment : HorizontalAlignment.Center);
    row.AddCell(content             : Cross,
                width               : 11,
                horizontalAlignment : HorizontalAlignment.Center);

    row.WriteData();
  }

  /// <summary>
  /// Writes one row of every 2×2 matrix: the label with its symbol, then the shares for column 0
  /// and column 1. Each cell gets border flags that depend on its row and column position.
  /// </summary>
  private void WriteMatrixRow(WorkSheet      sheet,     IMatrix[] matrices, int rowIndex, string rowHeader,
                              string rowIdent, int maxColumns)
  {
    // The 2×2 layout fixes matrixColumns at 2, so padding is maxColumns - 2.
    int emptyColumns = maxColumns - 2;

    var  addBlackDiamond = true;
    Row  row             = sheet.NewRow();

    foreach (IMatrix matrix in matrices)
    {
      if (addBlackDiamond)
      {
        addBlackDiamond = false;
      }
      else
      {
        for (var j = 0; j < emptyColumns; j++)
        {
          row.AddEmptyCell();
        }

        row.AddEmptyCell(5);
      }

      double sum = matrix.Sum;
      KMatrix       m   = this.GetCalculationMatrx(matrixInterface: matrix);

      // Label such as uncoded matter plus the Average symbol, so the row matches its column label.
      row.AddCell(content: rowHeader + " ".NlsNeutral() + rowIdent, width: 22,
                  horizontalAlignment : HorizontalAlignment.Left);

      // Column 0 value of this row, as a share of the matrix sum.
      var value1 = m.Get(c: 0, k: rowIndex);
      var perc1  = value1 / sum * 100;

      if (perc1 > 0)
      {
        Cell cell = row.NewCell(content   : perc1, decimals: 3, format: CellFormat.Percentage);
        cell.HorizontalAlignment = HorizontalAlignment.Center;
        cell.VerticalAlignment   = VerticalAlignment.Center;

        // Row 0, column 0 is the diagonal agreement cell and is bolded. The two rows take
        // different border flags.
        if (rowIndex == 0)
        {
          cell.Border = new BorderStruct(true, true, false, false);
          cell.Bold   = true;
        }
        else
        {
          cell.Border = new BorderStruct(true, false, false, true);
        }

        cell.WriteData();
      }
      else
      {
        // A zero on the diagonal is written as bold 0. An off-diagonal zero becomes an empty cell
        // that still carries its border.
        if (rowIndex == 0)
        {
          Cell cell = row.NewCell(0);
          cell.HorizontalAlignment = HorizontalAlignment.Center;
          cell.VerticalAlignment   = VerticalAlignment.Center;
          cell.Border              = new BorderStruct(true, true, false, false);
          cell.Bold                = true;
          cell.WriteData();
        }
        else
        {
          Cell cell = row.NewCell(string.Empty);
          cell.Border = new BorderStruct(true, false, false, true);
          cell.WriteData();
        }
      }

      // Column 1 value; its diagonal is row 1.
      var value2 = m.Get(c: 1, k: rowIndex);
      var perc2  = value2 / sum * 100;

      if (perc2 > 0)
      {
        Cell cell = row.NewCell(content   : perc2, decimals: 3, format: CellFormat.Percentage);
        cell.HorizontalAlignment = HorizontalAlignment.Center;
        cell.VerticalAlignment   = VerticalAlignment.Center;

        if (rowIndex == 1)
        {
          cell.Bold   = true;
          cell.Border = new BorderStruct(false, false, true, true);
        }
        else
        { 
          cell.Border = new BorderStruct(false, true, true, false);
        }

        cell.WriteData();
      }
      else
      {
        if (rowIndex == 1)
        {
          Cell cell = row.NewCell(0);
          cell.HorizontalAlignment = HorizontalAlignment.Center;
          cell.VerticalAlignment   = VerticalAlignment.Center;
          cell.Border              = new BorderStruct(false, false, true, true);
          cell.Bold                = true;
          cell.WriteData();
        }
        else
        {
          Cell cell = row.NewCell(string.Empty);
          cell.Border = new BorderStruct(false, true, true, false);
          cell.WriteData();
        }
      }
    }

    row.WriteData();
  }

  /// <summary>
  /// Writes, under each matrix block, the matrix total rounded to whole units, aligned with the
  /// block's last column like the header titles.
  /// </summary>
  private void WriteMatrixSummary(WorkSheet sheet, IMatrix[] matrices, int matrixColumns, int maxColumns)
  {
    var    isFirstLine  = true;
    int emptyColumns = maxColumns - matrixColumns;

    Row row = sheet.NewRow();

    foreach (IMatrix matrix in matrices)
    {
      if (isFirstLine)
      {
        isFirstLine = false;
      }
      else
      {
        for (var j = 0; j < emptyColumns; j++)
        {
          row.AddEmptyCell();
        }

        row.AddEmptyCell(5);
      }

      row.AddEmptyCell(22);

      // Blanks that move the total under the last matrix column.
      for (var j = 0; j < matrixColumns - 1; j++)
      {
        row.AddEmptyCell();
      }

      // Math.Round uses banker's rounding, so 119.6 gives 120 and 2.5 gives 2.
      var    rounded  = (int)Math.Round(matrix.Sum);
      string sumValue = string.Format(UiStrings.XMLReportGenerator__100〳Percent〵_〳Equals〵_〳0〵_document_units, rounded);

      row.AddCell(content             : sumValue, 
                  width               : 0,
                  horizontalAlignment : HorizontalAlignment.Left);
    }

    row.WriteData();
  }

  /// <summary>
  /// Returns the size of the first matrix, or 0 for a null or empty array. Callers use this one
  /// size for every matrix of a metric.
  /// </summary>
  private int DetermineMatrixSize(IMatrix[] matrices)
  {
    if (matrices == null || matrices.Length == 0)
    {
      return 0;
    }

    return matrices[0].Size;
  }

  /// <summary>
  /// Builds colored marker fragments for a column header. Only SemanticDomainDefinition entries
  /// found in ColorMap are used, separated by spaces. An empty list means the caller writes an
  /// empty cell.
  /// </summary>
  private List<TextFragment> CreateSemanticDomainIdentifiers(object[] headerObjects)
  {
    var fragments = new List<TextFragment>();

    if (headerObjects == null || headerObjects.Length == 0)
    {
      return fragments;
    }

    // OfType drops every header object that is not a domain definition.
    var sdNames = headerObjects.OfType<SemanticDomainDefinition>().ToList();

    if (!sdNames.Any())
    {
      return fragments;
    }

    var isFirstCharacter = true;

    foreach (SemanticDomainDefinition sdName in sdNames)
    {
      // Domains without a color model get no marker at all.
      if (!this.ColorMap.ContainsKey(sdName))
      {
        continue;
      }

      ICRSemantiDomainColorExportModel model = this.ColorMap[sdName];
      TextFragment                     tf;

      // The first fragment has no leading space, so markers are separated but not indented.
      if (isFirstCharacter)
      {
        tf = new TextFragment(model.ColorCharacter);
        isFirstCharacter = false;
      }
      else
      {
        tf = new TextFragment(" ".NlsNeutral() + model.ColorCharacter);
      }

      tf.ForegroundColor = model.Color;
      fragments.Add(tf);
    }

    return fragments;
  }

  /// <summary>
  /// Builds a row label with one line per domain: name, space, colored marker. Domains without a
  /// color model show their name only. Only the last entry gets no trailing newline.
  /// </summary>
  private List<TextFragment> CreateSemanticDomainRowHeader(object[] headerObjects)
  {
    var fragments = new List<TextFragment>();

    if (headerObjects == null || headerObjects.Length == 0)
    {
      return fragments;
    }

    var sdNames = headerObjects.OfType<SemanticDomainDefinition>().ToList();

    if (!sdNames.Any())
    {
      return fragments;
    }

    foreach (SemanticDomainDefinition sdName in sdNames)
    {
      if (this.ColorMap.ContainsKey(sdName))
      {
        ICRSemantiDomainColorExportModel model = this.ColorMap[sdName];
        TextFragment                     tf;

        // The line break goes after every entry but the last, so the wrapped cell has no trailing
        // blank line.
        if (sdName == sdNames.Last())
        {
          tf = new TextFragment(model.ColorCharacter);
        }
        else
        {
          tf = new TextFragment(model.ColorCharacter + "\n".NlsNeutral());
        }

        tf.ForegroundColor = model.Color;
        fragments.Add(new TextFragment(text: sdName.SemanticDomainName + " ".NlsNeutral()));
        fragments.Add(tf);
      }
      else
      {
        // Without a color model, only the name is written, with the same newline rule.
        TextFragment tf;

        if (sdName == sdNames.Last())
        {
          tf = new TextFragment(text: sdName.SemanticDomainName);
        }
        else
        {
          tf = new TextFragment(sdName.SemanticDomainName + "\n".NlsNeutral());
        }

        fragments.Add(tf);
      }
    }

    return fragments;
  }

  /// <summary>
  /// Builds colored markers for a coding column header from the code models of the given domain.
  /// Nothing is returned when the domain has no color model, and codes unknown to it are skipped.
  /// </summary>
  private List<TextFragment> CreateCodingIdentifiers(SemanticDomainDefinition domainDefinition, object[] headerObjects)
  {
    var fragments = new List<TextFragment>();

    if (headerObjects == null || headerObjects.Length == 0)
    {
      return fragments;
    }

    var codeDefinitions = headerObjects.OfType<CodeDefinition>().ToList();

    if (!codeDefinitions.Any())
    {
      return fragments;
    }

    var isFirstCharacter = true;

    foreach (CodeDefinition codeDefinition in codeDefinitions)
    {
      // The lookup depends only on the domain, not on the code; when it fails, every code is
      // skipped.
      if (!this.ColorMap.ContainsKey(key: domainDefinition))
      {
        continue;
      }

      ICRSemantiDomainColorExportModel relatedModel = ColorMap[domainDefinition];
      // A null code model means the code was not registered for this domain in SetupColorMap.
      ICRCodeColorExportModel          model        = relatedModel.GetCodeModel(code: codeDefinition);

      if (model == null)
      {
        continue;
      }

      TextFragment tf;

      if (isFirstCharacter)
      {
        tf = new TextFragment(model.ColorCharacter);
        isFirstCharacter = false;
      }
      else
      {
        tf = new TextFragment(" ".NlsNeutral() + model.ColorCharacter);
      }

      tf.ForegroundColor = model.Color;
      fragments.Add(tf);
    }

    return fragments;
  }

  /// <summary>
  /// Builds a coding row label with one line per code: tag name, space, colored marker. Codes
  /// without a model show the name only. When the domain itself is missing from ColorMap, the list
  /// stays empty.
  /// </summary>
  private List<TextFragment> CreateCodingRowHeader(SemanticDomainDefinition domainDefinition, object[] headerObjects)
  {
    var fragments = new List<TextFragment>();

    if (headerObjects == null || headerObjects.Length == 0)
    {
      return fragments;
    }

    var codeDefinitions = headerObjects.OfType<CodeDefinition>().ToList();

    if (!codeDefinitions.Any())
    {
      return fragments;
    }

    foreach (CodeDefinition codeDefinition in codeDefinitions)
    {
      if (this.ColorMap.ContainsKey(key: domainDefinition))
      {
        var                     relatedModel = ColorMap[domainDefinition];
        ICRCodeColorExportModel model        = relatedModel.GetCodeModel(code: codeDefinition);

        // A known code gets its colored marker; an unknown code falls back to its plain tag name.
        if (model != null)
        {
          TextFragment tf;

          if (codeDefinition == codeDefinitions.Last())
          {
            tf = new TextFragment(model.ColorCharacter);
          }
          else
          {
            tf = new TextFragment(model.ColorCharacter + "\n".NlsNeutral());
          }

          tf.ForegroundColor = model.Color;
          fragments.Add(new TextFragment(codeDefinition.WrappedTag.Name + " ".NlsNeutral()));
          fragments.Add(tf);
        }
        else
        {
          TextFragment tf;

          if (codeDefinition == codeDefinitions.Last())
          {
            tf = new TextFragment(text: codeDefinition.WrappedTag.Name);
          }
          else
          {
            tf = new TextFragment(codeDefinition.WrappedTag.Name + "\n".NlsNeutral());
          }

          fragments.Add(tf);
        }
      }
    }

    return fragments;
  }

  /// <summary>
  /// Treats a cell as part of a merged category when its row header or its column header holds more
  /// than one object. Example: row header {A, B} gives true for every column of that row.
  /// </summary>
  private bool HasCodingFailure(IMatrix matrix, int rowIndex, int columnIndex)
  {
    object[] headerObjects = matrix.GetRowHeader(index: rowIndex) as object[];

    // A non-array header becomes null after the as cast and never counts as merged.
    if (headerObjects != null && headerObjects.Length > 1)
    {
      return true;
    }

    headerObjects = matrix.GetColumnHeader(index: columnIndex) as object[];

    if (headerObjects != null && headerObjects.Length > 1)
    {
      return true;
    }

    return false;
  }
}
