/*
 * Prints intercoder results where each code's codings appear as one bar per coder across the
 * document's units, with an optional statistics column. Once the print dialog is accepted, it adds
 * page rows through base-class helpers: first an optional list of documents when details are
 * hidden, then each document with its semantic domains, their codes and their coefficients. Before
 * each block it adds an estimated height to the running Top and calls PageBreak if the total would
 * pass PrintableHeight. PrintResult sets CodesCount and CodeIndex, and RequiredHeight reads them,
 * so both must be current before each code is checked.
 */
#region Using

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel;
using Calculations = RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Calculations;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.Views;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2;

#endregion

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr;

public class ICRCoddingsPrinter : ICRPrinter
{
    /// <summary>
    /// Set once by the constructor; when true, AddCode narrows every bar and adds a third column
    /// with statistics text for each coding.
    /// </summary>
    private bool ShowCodingsStatistics;

    /// <summary>
    /// Number of codes in the semantic domain being printed; PrintResult sets it before laying out
    /// that domain's codes, and RequiredHeight uses it to detect the last code.
    /// </summary>
    private int CodesCount;

    public ICRCoddingsPrinter(Main model, string term, Calculations.CalculationMethod method,
        bool showCodingsStatistics)
        : base(model, term, method)
    {
        ShowCodingsStatistics = showCodingsStatistics;
    }

    public override void PrintResult()
    {
        // With no documents the print dialog is never shown.
        if (MainModel.Documents.Count == 0)
        {
            return;
        }

        var pd = new PrintDialog();
        // ShowDialog returns a nullable bool, so a cancelled or closed dialog gives false and
        // nothing is printed.
        if (pd.ShowDialog().GetValueOrDefault())
        {
            // Any layout or print failure is shown to the user in a message box.
            try
            {
                SetupDocument(pd);
                SemanticDomain lastSemanticDomaim = null;
                var heigth = 0;
                // Measured once, then passed to every AddCode call so all statistics columns share
                // one width.
                var codingsStatisticsSize = CalculateMaxCodingsStatisticsSize();
                // When document details are hidden, a list of all documents comes first, and each
                // entry reserves 24 units of height.
                if (!ShowDocumentDetails)
                {
                    foreach (var document in MainModel.Documents)
                    {
                        if (Top + 24 > PrintableHeight)
                        {
                            PageBreak(document, lastSemanticDomaim);
                        }

                        AddDocument(document);
                    }
                }

                // heigth still holds the coder count from the previous document's last domain, or
                // 0 for the first document, so this check reserves the header and an estimate of
                // one code block.
                foreach (var document in DetermineDocuments())
                {
                    if (Top + 48 + RequiredHeight(heigth) > PrintableHeight)
                    {
                        PageBreak(document, lastSemanticDomaim);
                    }

                    AddDocument(document);
                    foreach (var semanticDomaim in document.SemanticDomains)
                    {
                        // A code block has one 21-unit row per coder, so 3 coders give
                        // CodingBlockHeight 63.
                        heigth = MainModel.Coders.Count;
                        CodesCount = semanticDomaim.Codes.Count;
                        CodingBlockHeight = heigth * 21;
                        if (Top + 24 + RequiredHeight(heigth) > PrintableHeight)
                        {
                            PageBreak(document, semanticDomaim, true);
                        }

                        AddSemanticDomain(semanticDomaim);
                        // Reset for each domain so RequiredHeight can tell when this domain's last
                        // code comes next.
                        CodeIndex = 0;
                        foreach (var code in semanticDomaim.Codes)
                        {
                            // With 3 coders and 5 codes, codes 0 to 3 need 63 units, and code 4
                            // (CodeIndex + 1 == 5) needs 63 + 32 = 95, because AddCoefficient for
                            // the domain follows right after it.
                            if (Top + RequiredHeight(heigth) > PrintableHeight)
                            {
                                PageBreak(document, semanticDomaim, true, true);
                            }

                            AddCode(code, codingsStatisticsSize);
                            CodeIndex += 1;
                        }

                        AddCoefficient(semanticDomaim);
                    }

                    // The document-level coefficient needs a 24-unit row on the current page.
                    if (Top + 24 > PrintableHeight)
                    {
                        PageBreak(document, lastSemanticDomaim, true);
                    }

                    AddCoefficient(document);
                }

                // Closes the last page before the paginator goes to the printer, with the
                // localized intercoder result string as the job title.
                FinishPage();
                pd.PrintDocument(CurrentPrintDocument.DocumentPaginator,
                    UiStrings.Global__Intercoder_Result.UiString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }

    /// <summary>
    /// Builds one nested grid per code, with a label row followed by one row per coding (coder
    /// icon, CodingView bar, optional statistics), and adds it to the current page as a single row.
    /// </summary>
    private void AddCode(Code code, int coefficientSize)
    {
        var mainGrid = new Grid();
        mainGrid.Margin = CodesGridMargin;
        var rowIndex = 0;
        // The bar width is the printable width minus the 16-unit icon column and both margins;
        // with a width of 700 and every margin 10, that is 700 - 16 - 40 = 644, minus
        // coefficientSize when statistics are shown.
        var viewWidth = (PrintableWidth - 16) - CodesGridMargin.Left - CodesGridMargin.Right -
                        CodingsViewMargin.Left - CodingsViewMargin.Right;
        if (ShowCodingsStatistics)
        {
            viewWidth -= coefficientSize;
        }

        // One row for the code's label and one for each coding.
        mainGrid.RowDefinitions.Add(NormalRow());
        foreach (var coding in code.Codings)
        {
            mainGrid.RowDefinitions.Add(NormalRow());
        }

        mainGrid.ColumnDefinitions.Add(NormalColumn(16));
        mainGrid.ColumnDefinitions.Add(StretchColumn());
        if (ShowCodingsStatistics)
        {
            mainGrid.ColumnDefinitions.Add(NormalColumn(coefficientSize));
        }

        var codeNameEntity = code.Definition.Entity;

        LabelControl tagName = null;
        if (codeNameEntity.EntityType == EntityType.TagGroup)
        {
            tagName = new LabelControl(codeNameEntity as TagGroup);
        }
        else
        {
            tagName = new LabelControl(codeNameEntity as Tag);
        }

        // The label spans both the icon and the bar columns.
        Grid.SetRow(tagName, rowIndex);
        Grid.SetColumn(tagName, 0);
        Grid.SetColumnSpan(tagName, 2);
        mainGrid.Children.Add(tagName);
        rowIndex++;
        foreach (var coding in code.Codings)
        {
            var coderIconControl = new CoderIconControl(coding.Coder);
            coderIconControl.Margin = CodingsUserIconMargin;
            Grid.SetRow(coderIconControl, rowIndex);
            Grid.SetColumn(coderIconControl, 0);
            mainGrid.Children.Add(coderIconControl);

            var codingView = new CodingView();
            codingView.Width = viewWidth;
            codingView.VerticalAlignment = VerticalAlignment.Center;
            var pen = new Pen(new SolidColorBrush(Colors.Black), 1.0);
            // The bar is scaled to the unit count of the continuum of the document that owns this
            // coding, found through code, domain and document.
            codingView.UnitCount = coding.Code.SemanticDomain.Document.Continuum.UnitCount;
            codingView.Ranges = coding.Ranges;
            codingView.DocumentRanges = coding.DocumentRanges;
            codingView.LinePen = pen;
            codingView.Brush = coding.Coder.ColorBrush;
            codingView.Height = 6;
            codingView.Margin = CodingsViewMargin;
            Grid.SetRow(codingView, rowIndex);
            Grid.SetColumn(codingView, 1);
            mainGrid.Children.Add(codingView);
            if (ShowCodingsStatistics)
            {
                var statisticsText = new TextBlock();
                statisticsText.Text = CreateCodingsStatisticsText(coding);
                statisticsText.FontSize = 11;
                statisticsText.FontFamily = new FontFamily("Segoe UI".NlsNeutral());
                statisticsText.Foreground = Brushes.DimGray;
                statisticsText.HorizontalAlignment = HorizontalAlignment.Right;
                Grid.SetRow(statisticsText, rowIndex);
                Grid.SetColumn(statisticsText, 2);
                mainGrid.Children.Add(statisticsText);
            }

            rowIndex++;
        }

        CurrentPageGrid.RowDefinitions.Add(NormalRow());
        Grid.SetRow(mainGrid, RowIndex);
        CurrentPageGrid.Children.Add(mainGrid);
        RowIndex += 1;
        // Top advances by 24 for the label row plus CodingBlockHeight, which comes from the coder
        // count and not from this code's number of codings.
        Top += 24 + CodingBlockHeight;
    }

    /// <summary>
    /// The height to reserve before placing a code is CodingBlockHeight, plus 32 when the code is
    /// the last one in its domain.
    /// </summary>
    private int RequiredHeight(int codingsCount)
    {
        var result = 0;
        // Compares the code index against the number of codes in the current semantic domain.
        if (CodeIndex + 1 == CodesCount)
        {
            result += 32;
        }

        return result + CodingBlockHeight;
    }
}
