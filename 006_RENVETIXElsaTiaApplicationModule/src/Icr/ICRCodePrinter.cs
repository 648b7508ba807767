/*
 * Prints intercoder results as one block per semantic domain, stacking the domain's name, its
 * codes and its coefficient. MeasureDomain lays out an off-screen copy of a domain's grid on a
 * FixedPage to get its real height, and that measured height both decides page breaks and advances
 * Top. CreateSemanticDomainGrid builds the grid for measuring as well as for the printed page, so
 * the measured height and the printed height come from the same layout.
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

public class ICRCodePrinter : ICRPrinter
{
    public ICRCodePrinter(Main model, string term, Calculations.CalculationMethod method)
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
                CalculateMaxCodingsStatisticsSize();
                // When document details are hidden, a list of all documents comes first, and each
                // entry reserves 24 units.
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
                    // The document header is kept on the same page as its first domain. A document
                    // with no domains reserves the same space as a header on its own.
                    var firstDomain = document.SemanticDomains.FirstOrDefault();
                    var heigth = firstDomain == null ? 24 : MeasureDomain(firstDomain);
                    if (Top + heigth > PrintableHeight)
                    {
                        PageBreak(document, lastSemanticDomaim);
                    }

                    AddDocument(document);
                    foreach (var semanticDomaim in document.SemanticDomains)
                    {
                        // Each domain is measured before it is placed, and the same height goes to
                        // AddSemanticDomain, so Top grows by exactly the amount that was checked.
                        heigth = MeasureDomain(semanticDomaim);
                        if (Top + heigth > PrintableHeight)
                        {
                            PageBreak(document, semanticDomaim, true);
                        }

                        AddSemanticDomain(semanticDomaim, heigth);
                    }

                    // The document coefficient needs a 24-unit row on the current page.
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
    /// Adds the prebuilt domain block as one row of the current page and advances Top by the height
    /// passed in, without measuring again.
    /// </summary>
    private void AddSemanticDomain(SemanticDomain domain, int heigth)
    {
        CurrentPageGrid.RowDefinitions.Add(NormalRow());
        var mainGrid = CreateSemanticDomainGrid(domain);
        Grid.SetRow(mainGrid, RowIndex);
        CurrentPageGrid.Children.Add(mainGrid);
        RowIndex += 1;
        Top += heigth;
    }

    /// <summary>
    /// Three stacked rows: the domain label in black, a CodesControl with the domain's codes, and
    /// the coefficient term with 8 units of space above and below.
    /// </summary>
    private Grid CreateSemanticDomainGrid(SemanticDomain domain)
    {
        var mainGrid = new Grid();
        mainGrid.RowDefinitions.Add(NormalRow());
        var codingName = new LabelControl(domain);
        codingName.Foreground = Brushes.Black;
        Grid.SetRow(codingName, 0);
        mainGrid.Children.Add(codingName);
        mainGrid.RowDefinitions.Add(NormalRow());
        var codesControl = new CodesControl(domain.Codes);
        Grid.SetRow(codesControl, 1);
        mainGrid.Children.Add(codesControl);
        mainGrid.RowDefinitions.Add(NormalRow());
        var coefficientPanel = CreateCoefficientTerm(domain);
        coefficientPanel.Margin = new Thickness(0, 8, 0, 8);
        Grid.SetRow(coefficientPanel, 2);
        mainGrid.Children.Add(coefficientPanel);
        return mainGrid;
    }


    /// <summary>
    /// Returns the domain block's laid-out height rounded to an int; for example, 87.6 becomes 88,
    /// and because Math.Round rounds halves to even, 86.5 becomes 86.
    /// </summary>
    private int MeasureDomain(SemanticDomain domain)
    {
        // create a fixed page and attach the grid
        var page = new FixedPage {Width = PageSize.Width, Height = PageSize.Height};
        var parentGrid = new Grid();
        // Fixing the width here determines how the content wraps, and so how tall the grid
        // becomes.
        parentGrid.Width = PrintableWidth - 30;
        parentGrid.RowDefinitions.Add(NormalRow());
        var grid = CreateSemanticDomainGrid(domain);
        Grid.SetRow(grid, 0);
        parentGrid.Children.Add(grid);
        page.Children.Add(parentGrid);

        // measure
        page.Measure(PageSize);

        // arrange
        page.Arrange(new Rect(new Point(), PageSize));
        // ActualHeight is read only after measure, arrange and layout update, because it stays
        // unset until the grid has been arranged.
        page.UpdateLayout();

        return (int)Math.Round(parentGrid.ActualHeight);
    }
}
