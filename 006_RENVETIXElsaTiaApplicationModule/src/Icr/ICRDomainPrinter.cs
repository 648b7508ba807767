/*
 * Prints intercoder results with one line per semantic domain, showing the domain name next to its
 * coefficient term. Every domain line is a fixed 24 units tall, so page breaks compare Top plus a
 * fixed reserve with PrintableHeight. This class overrides CalculateMaxCodingsStatisticsSize to
 * find the widest coefficient term across all domains, computes that width once, and passes it to
 * every AddSemanticDomain call so the coefficient columns line up.
 */
#region Using

using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel;
using Calculations = RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Calculations;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

#endregion

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr;

internal class ICRDomainPrinter : ICRPrinter
{
    public ICRDomainPrinter(Main model, string term, Calculations.CalculationMethod method)
        : base(model, term, method)
    {
    }


    public override void PrintResult()
    {
        if (MainModel.Documents.Count == 0)
        {
            return;
        }

        var pd = new PrintDialog();
        if (pd.ShowDialog().GetValueOrDefault())
        {
            try
            {
                SetupDocument(pd);
                SemanticDomain lastSemanticDomaim = null;
                // The width of the widest coefficient term, used as the coefficient column width
                // for every domain line.
                var domainCommentSize = CalculateMaxCodingsStatisticsSize();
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

                foreach (var document in DetermineDocuments())
                {
                    // Reserves 48 units, enough for the document header and at least one 24-unit
                    // domain line.
                    if (Top + 48 > PrintableHeight)
                    {
                        PageBreak(document, lastSemanticDomaim);
                    }

                    AddDocument(document);
                    foreach (var semanticDomaim in document.SemanticDomains)
                    {
                        // A domain line needs 24 units; if it does not fit, the page breaks and
                        // this domain is passed to PageBreak.
                        if (Top + 24 > PrintableHeight)
                        {
                            PageBreak(document, semanticDomaim, true);
                        }

                        AddSemanticDomain(semanticDomaim, domainCommentSize);
                    }

                    if (Top + 24 > PrintableHeight)
                    {
                        PageBreak(document, lastSemanticDomaim, true);
                    }

                    AddCoefficient(document);
                }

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
    /// The name column gets whatever the coefficient column leaves of the printable width, and the
    /// label receives that same width.
    /// </summary>
    private void AddSemanticDomain(SemanticDomain domain, int coefficientSize)
    {
        var mainGrid = new Grid();
        mainGrid.ColumnDefinitions.Add(NormalColumn(PrintableWidth - coefficientSize));
        mainGrid.ColumnDefinitions.Add(NormalColumn(coefficientSize));
        var domainName = new LabelControl(domain, PrintableWidth - coefficientSize);
        domainName.Foreground = Brushes.Black;
        Grid.SetColumn(domainName, 0);
        mainGrid.Children.Add(domainName);
        var coefficientTerm = CreateCoefficientTerm(domain);
        Grid.SetColumn(coefficientTerm, 1);
        mainGrid.Children.Add(coefficientTerm);
        CurrentPageGrid.RowDefinitions.Add(NormalRow());
        Grid.SetRow(mainGrid, RowIndex);
        CurrentPageGrid.Children.Add(mainGrid);
        RowIndex += 1;
        Top += 24;
    }

    /// <summary>
    /// For each domain of the documents to print, this builds the coefficient term and sums the
    /// widths of its inlines, each measured as plain text in one reused, unbounded TextBlock. For
    /// example, inlines of 40.2 and 31.5 give 71.7, which is then combined with the term's own
    /// DesiredSize through AtLeast and rounded to 72. The result is the largest value over all
    /// domains, or 0 if there are none.
    /// </summary>
    protected override int CalculateMaxCodingsStatisticsSize()
    {
        var result = 0;
        var text = new TextBlock();
        foreach (var document in DetermineDocuments())
        {
            foreach (var domain in document.SemanticDomains)
            {
                var coefficientTerm = CreateCoefficientTerm(domain);
                var inlineTextWidth = 0.0;
                foreach (var inline in coefficientTerm.Inlines)
                {
                    var range = new TextRange(inline.ContentStart, inline.ContentEnd);
                    text.Text = range.Text;
                    text.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                    inlineTextWidth += text.DesiredSize.Width;
                }

                var domainTextWidth =
                    (int)Math.Round(coefficientTerm.DesiredSize.Width.AtLeast(inlineTextWidth));
                result = Math.Max(result, domainTextWidth);
            }
        }

        return result;
    }
}
