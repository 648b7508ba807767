/*
 * Builds a multi-page printout of intercoder agreement results and sends it to the printer picked
 * in the print dialog. PrintResult drives the run. SetupDocument sizes the page and writes the
 * header, the document list and the semantic-domain code lists. Then the totals and each expanded
 * document follow with their agreement table and per-coder codings. Layout is done by hand: Top
 * estimates the used height of the current page, RowIndex is the next free row of CurrentPageGrid,
 * and each block is measured on a scratch FixedPage before a fresh copy is placed. When a block
 * will not fit, AddPageBreak closes the page through FinishPage, which adds the headline and
 * footer and appends the page to the FixedDocument, and then opens a new one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Calculations;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.Views;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI.Utilities;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr;
using RENVETIX.ElsaTia.UI.Resources;
using Size = System.Windows.Size;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2
{
    public class ICRPrinter
    {
        /// <summary>
        /// Source of the documents, totals document, coders, semantic domain definitions, project
        /// name and calculation method that the printout reads.
        /// </summary>
        protected Main MainModel;

        /// <summary>
        /// Passed to the title control at the top of the first page.
        /// </summary>
        protected string MethodTerm;
        protected CalculationMethod CalculationMethod;

        /// <summary>
        /// Collects one PageContent per finished page; PrintResult hands its paginator to the print
        /// dialog.
        /// </summary>
        protected FixedDocument CurrentPrintDocument;

        /// <summary>
        /// Page being filled; it receives its content only when FinishPage attaches MainPageGrid to
        /// it.
        /// </summary>
        protected FixedPage CurrentPrintPage;

        /// <summary>
        /// Content area of the current page; every block is appended here as a new auto-height row.
        /// </summary>
        protected Grid CurrentPageGrid;
        /// <summary>
        /// Outer frame of the current page. After FinishPage it holds an optional headline row,
        /// CurrentPageGrid and the footer.
        /// </summary>
        private Grid MainPageGrid;

        /// <summary>
        /// Next free row in CurrentPageGrid; reset to 0 on each page break.
        /// </summary>
        protected int RowIndex;
        /// <summary>
        /// Estimated height already used on the current page, compared with PrintableHeight to
        /// decide page breaks. It adds up measured block heights and fixed allowances such as
        /// LabelHeight and separator spacing, not the page's real layout.
        /// </summary>
        protected int Top;

        /// <summary>
        /// Printable area from the print dialog, used as the size of every FixedPage, including the
        /// scratch pages used for measuring.
        /// </summary>
        protected Size PageSize;
        /// <summary>
        /// Printable size minus the frame margins set in CreateNewPage: 64 + 32 horizontally and 32
        /// + 32 vertically.
        /// </summary>
        protected int PrintableHeight;
        protected int PrintableWidth;
        protected int CodingBlockHeight;

        /// <summary>
        /// Assumed height of a document label row, added to Top instead of measuring the label.
        /// </summary>
        protected const int LabelHeight = 39;
        /// <summary>
        /// Extra room reserved when checking whether a document heading and its codings fit, and
        /// taken off the width shared by the agreement table's columns.
        /// </summary>
        protected const int MainIntent = 32;

        /// <summary>
        /// Short date in the current culture, captured once and printed in every page footer.
        /// </summary>
        private string PrintTime;
        /// <summary>
        /// Number of the page being built. FinishPage prints it in the footer and then increments
        /// it; values above 1 add a headline and shrink the content area.
        /// </summary>
        private int PageIndex;
        /// <summary>
        /// Logo loaded once and reused in every footer.
        /// </summary>
        private BitmapSource Logo;

        /// <summary>
        /// Stores the model and method, and fixes the date and logo used on all pages. PageIndex is
        /// set to 1 only here and SetupDocument does not reset it, so a second PrintResult on the
        /// same instance continues the page numbers from where the first run ended.
        /// </summary>
        public ICRPrinter(Main model, string term, CalculationMethod method)
        {
            MainModel = model;
            CalculationMethod = method;
            MethodTerm = term;

            PageIndex = 1;
            PrintTime = DateTime.Now.ToString("d".NlsNeutral());
            Logo = ImageLoader.Load(this, "Images/Misc/Icr/Atlas-Logo.png".NlsNeutral());
        }

        /// <summary>
        /// Prints nothing when the model has no documents or the dialog is not confirmed; a null
        /// dialog result counts as not confirmed. Any exception while building or printing is shown
        /// in a message box instead of propagating, and in that case nothing is sent to the
        /// printer.
        /// </summary>
        public virtual void PrintResult()
        {
            if (MainModel.Documents.Count == 0)
            {
                return;
            }

            var printDialog = new PrintDialog();
            if (printDialog.ShowDialog() ?? false)
            {
                try
                {
                    // Must run first: it sets the sizes, creates the first page and lays out the
                    // header that Top and RowIndex continue from.
                    SetupDocument(printDialog);

                    // First print total
                    if (MainModel.TotalsDocument != null)
                    {
                        var total = MainModel.TotalsDocument;

                        // MeasureHeight leaves the measured grid attached to its scratch page, and
                        // a WPF element can have only one parent. For that reason a second copy is
                        // built to place on the real page.
                        var height = MeasureHeight(CreateAgreementMetricGrid(total, 0));
                        var control = CreateAgreementMetricGrid(MainModel.TotalsDocument, 0);

                        // No continuation label is passed, so if the totals table moves to a new
                        // page it starts there without a heading.
                        AddGridToPage(control, height, null);

                        // Only add extra spacing if any of the documents is expanded
                        var fontSize = 12;
                        // fontSize is passed as the top margin of the totals heading below: 12 by
                        // default, or 9 after this separator, whose own 20-unit top margin is
                        // added to Top.
                        if (AnyDocumentExpanded())
                        {
                            CurrentPageGrid.RowDefinitions.Add(NormalRow());
                            var separator = new Separator()
                            {
                                Background = Brushes.Black,
                                HorizontalAlignment = HorizontalAlignment.Stretch,
                                Margin = new Thickness(4, 20, 4, 0)
                            };

                            Grid.SetRow(separator, RowIndex);
                            CurrentPageGrid.Children.Add(separator);
                            RowIndex++;
                            Top += 20;
                            fontSize = 9;
                        }

                        if (MainModel.TotalsDocument.IsExpanded)
                        {
                            height = MeasureHeight(CreateCoderCodings(total.RelevanceMetric, total.DiversifyingMetric, true, null));
                            var label = CreateDocumentLabel(total, isMainLabel: true, top: fontSize, left: 4);
                            // The totals heading must fit together with its whole coder block;
                            // otherwise a page break comes first so the heading starts the next
                            // page with its codings.
                            if (Top + LabelHeight + height > PrintableHeight)
                            {
                                AddPageBreak();
                            }

                            CurrentPageGrid.RowDefinitions.Add(NormalRow());
                            Grid.SetRow(label, RowIndex);
                            CurrentPageGrid.Children.Add(label);
                            RowIndex++;
                            Top += LabelHeight;

                            control = CreateCoderCodings(total.RelevanceMetric, total.DiversifyingMetric, true, null);
                            // A fresh heading is passed because the one above is already placed.
                            // AddGridToPage shows it, marked as continued, only if the codings
                            // move to a new page.
                            AddGridToPage(control, height, CreateDocumentLabel(total, isMainLabel: true, top: 12, left: 4));

                            // Collapsed domains are left out; each expanded domain gets its own
                            // block, headed by its icon and bold name.
                            foreach (var domain in total.SemanticDomains)
                            {
                                if (domain.IsExpanded)
                                {
                                    height = MeasureHeight(CreateCoderCodings(domain.IdentificationMetric, domain.CodingMetric, false, CreateDomainLabel(domain, true)));
                                    control = CreateCoderCodings(domain.IdentificationMetric, domain.CodingMetric, false, CreateDomainLabel(domain, true));
                                    AddGridToPage(control, height, CreateDocumentLabel(total, isMainLabel: true, top: 12, left: 4));
                                }
                            }
                        }
                    }

                    // Each expanded document follows the same pattern as the totals: heading,
                    // relevance and all-domain codings, then its expanded domains. Only the totals
                    // get an agreement table; collapsed documents appear only in the header list.
                    foreach (var document in MainModel.Documents)
                    {
                        if (document.IsExpanded)
                        {
                            var height = MeasureHeight(CreateCoderCodings(document.RelevanceMetric, document.DiversifyingMetric, true, null));
                            var label = CreateDocumentLabel(document, isMainLabel: true, top: 12, left: 4);

                            // This check also reserves MainIntent. Example with PrintableHeight
                            // 992: Top 700 and height 200 give 700 + 39 + 200 + 32 = 971, which
                            // fits, so a thin separator comes first and Top grows by 24 (its 20
                            // top and 4 bottom margin). On overflow the heading opens a new page
                            // without a separator.
                            if (Top + LabelHeight + height + MainIntent > PrintableHeight)
                            {
                                AddPageBreak();
                            }
                            else
                            {
                                CurrentPageGrid.RowDefinitions.Add(NormalRow());
                                var separator = new Separator()
                                {
                                    Background = Brushes.DimGray,
                                    Height = 0.5,
                                    HorizontalAlignment = HorizontalAlignment.Stretch,
                                    Margin = new Thickness(4, 20, 4, 4)
                                };

                                Grid.SetRow(separator, RowIndex);
                                CurrentPageGrid.Children.Add(separator);
                                RowIndex++;
                                Top += 24;
                            }

                            CurrentPageGrid.RowDefinitions.Add(NormalRow());
                            Grid.SetRow(label, RowIndex);
                            CurrentPageGrid.Children.Add(label);
                            RowIndex++;
                            Top += LabelHeight;

                            var control = CreateCoderCodings(document.RelevanceMetric, document.DiversifyingMetric, true, null);
                            AddGridToPage(control, height, CreateDocumentLabel(document, isMainLabel: true, top: 12, left: 4));

                            foreach (var domain in document.SemanticDomains)
                            {
                                if (domain.IsExpanded)
                                {
                                    height = MeasureHeight(CreateCoderCodings(domain.IdentificationMetric, domain.CodingMetric, false, CreateDomainLabel(domain, true)));
                                    control = CreateCoderCodings(domain.IdentificationMetric, domain.CodingMetric, false, CreateDomainLabel(domain, true));
                                    AddGridToPage(control, height, CreateDocumentLabel(document, isMainLabel: true, top: 12, left: 4));
                                }
                            }
                        }
                    }

                    // The last page is still open after the loops, so it is closed before the
                    // document goes to the printer.
                    FinishPage();
                    printDialog.PrintDocument(CurrentPrintDocument.DocumentPaginator, UiStrings.Global__Intercoder_Result.UiString());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Example: a printable area of 816 x 1056 gives PrintableWidth 720 and PrintableHeight
        /// 992.
        /// </summary>
        protected void SetupDocument(PrintDialog dialog)
        {
            // Calculate values
            PageSize = new Size(dialog.PrintableAreaWidth, dialog.PrintableAreaHeight);
            PrintableWidth = (int)Math.Round(PageSize.Width) - 96;
            PrintableHeight = (int)Math.Round(PageSize.Height) - 64;

            // Initialize Document
            CurrentPrintDocument = new FixedDocument();
            CurrentPrintDocument.DocumentPaginator.PageSize = PageSize;

            // Initialze Page
            CreateNewPage();
            // The header's height is only known after layout, so a throwaway copy is measured
            // first. The real build then returns the next free row.
            Top = MeasureHeaderData();
            RowIndex = AddHeaderData(CurrentPageGrid);
            // The semantic domain lists follow straight after the header and may already spill
            // onto further pages.
            AddSemanticDomains();

            CurrentPageGrid.RowDefinitions.Add(NormalRow());
            var separator = new Separator()
            {
                Background = Brushes.Black,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                Margin = new Thickness(4, 3, 4, 3)
            };

            Grid.SetRow(separator, RowIndex);
            CurrentPageGrid.Children.Add(separator);
            RowIndex++;
            // Covers the separator's margins of 3 above and 3 below.
            Top += 6;
        }

        /// <summary>
        /// Fills grid from row 0 and returns the next free row. The rows are: title, coder list, a
        /// separator, the Documents heading, one label row per document, and a closing separator.
        /// It writes only to the grid it is given, so MeasureHeaderData can run it on a scratch
        /// grid.
        /// </summary>
        protected int AddHeaderData(Grid grid)
        {
            var rowIndex = 0;

            grid.RowDefinitions.Add(NormalRow());
            var title = new TitleControl(this.MainModel.Session.Project.Name, MethodTerm);
            Grid.SetRow(title, rowIndex);
            grid.Children.Add(title);
            rowIndex++;

            grid.RowDefinitions.Add(NormalRow());
            var codersControl = new CoderControl(this.MainModel.Coders);
            Grid.SetRow(codersControl, rowIndex);
            grid.Children.Add(codersControl);
            rowIndex++;

            grid.RowDefinitions.Add(NormalRow());
            var separator = new Separator()
            {
                Background = Brushes.Black,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                Margin = new Thickness(4, 16, 4, 17)
            };

            Grid.SetRow(separator, rowIndex);
            grid.Children.Add(separator);
            rowIndex++;

            // Add header for documents
            grid.RowDefinitions.Add(NormalRow());
            var image = ImageLoader.Load(this, "Images/Tile/Icr/DocumentGroup.png".NlsNeutral());
            var label = new LabelControl(UiStrings.Global__Documents.UiString(), image)
            {
                FontSize = 12,
                Foreground = Brushes.Black,
                FontWeight = System.Windows.FontWeights.Bold
            };

            Grid.SetRow(label, rowIndex);
            grid.Children.Add(label);
            rowIndex++;

            // AddDocument adds each row definition itself; the row counter is advanced here.
            foreach (var document in MainModel.Documents)
            {
                this.AddDocument(document, grid, rowIndex, leftIntend: 12);
                rowIndex++;
            }

            grid.RowDefinitions.Add(NormalRow());
            separator = new Separator()
            {
                Background = Brushes.Black,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                Margin = new Thickness(4, 19, 4, 17)
            };

            Grid.SetRow(separator, rowIndex);
            grid.Children.Add(separator);
            rowIndex++;

            return rowIndex;
        }

        /// <summary>
        /// top is used as the grid row of the label. The label is indented by leftIntend and uses
        /// the smaller non-bold style.
        /// </summary>
        protected void AddDocument(DocumentBase document, Grid grid, int top, int leftIntend = 0)
        {
            grid.RowDefinitions.Add(NormalRow());

            var label = CreateDocumentLabel(document, false, 0, leftIntend);
            Grid.SetRow(label, top);
            grid.Children.Add(label);
        }

        /// <summary>
        /// Adds a Semantic Domains heading, counted as 24 units, then one control per domain
        /// definition listing its codes. A domain that fits below Top is added whole; SplitDomain
        /// spreads one that does not fit across pages.
        /// </summary>
        private void AddSemanticDomains()
        {
            CurrentPageGrid.RowDefinitions.Add(NormalRow());
            var image = ImageLoader.Load(this, "Images/Tile/Icr/Code.png".NlsNeutral());
            var label = new LabelControl(UiStrings.Global__Semantic_Domains.UiString(), image)
            {
                FontSize = 12,
                Foreground = Brushes.Black,
                FontWeight = System.Windows.FontWeights.Bold
            };

            Grid.SetRow(label, RowIndex);
            CurrentPageGrid.Children.Add(label);
            RowIndex++;
            Top += 24;

            foreach (var semanticDomain in MainModel.SemanticDomainDefinitions)
            {
                var semanticDomainControl = new SemanticDomainControl(semanticDomain, semanticDomain.Codes);

                // Measuring attaches the control to a scratch page, so a new control is built
                // before it is added to the page.
                var height = this.MeasureSemanticDomain(semanticDomainControl);
                // The comparison is strict, so a domain that would exactly reach PrintableHeight
                // is split.
                if (Top + height < PrintableHeight)
                {
                    CurrentPageGrid.RowDefinitions.Add(NormalRow());
                    semanticDomainControl = new SemanticDomainControl(semanticDomain, semanticDomain.Codes);
                    Grid.SetRow(semanticDomainControl, RowIndex);
                    CurrentPageGrid.Children.Add(semanticDomainControl);

                    Top += height;
                    RowIndex++;
                }
                else
                {
                    SplitDomain(semanticDomain, semanticDomain.Codes, height);
                }
            }
        }

        /// <summary>
        /// Allowance for a domain control's heading, subtracted from the free space when deciding
        /// how many codes still fit.
        /// </summary>
        private const int semanticDomainHeaderHeight = 24;
        /// <summary>
        /// Splits the codes in proportion to the free space, assuming every code takes the same
        /// height. Example: PrintableHeight 992, Top 800 and a measured height of 336 give space
        /// 168, so 168 / 336 = 0.5 and 5 of 10 codes stay on this page while 5 move on. The rest is
        /// placed whole on the fresh page if it fits; otherwise the method recurses with it.
        /// </summary>
        private void SplitDomain(SemanticDomainDefinition definition, IEnumerable<CodeDefinition> codes, int measurredHeight)
        {
            var space = PrintableHeight - semanticDomainHeaderHeight - Top;
            var percentage = (double)space / measurredHeight;
            var count = (int)Math.Truncate(codes.Count() * percentage);

            // Take and Skip are lazy, so codes is enumerated again each time a part is used. A
            // negative space gives a negative count, so Take yields nothing and Skip yields every
            // code.
            var firstPart = codes.Take(count);
            var secondPart = codes.Skip(count);

            CurrentPageGrid.RowDefinitions.Add(NormalRow());
            var control = new SemanticDomainControl(definition, firstPart);
            Grid.SetRow(control, RowIndex);
            // RowIndex and Top are not advanced for the first part, because the page break right
            // after resets both.
            CurrentPageGrid.Children.Add(control);

            AddPageBreak();

            control = new SemanticDomainControl(definition, secondPart);
            var remaining = MeasureSemanticDomain(control);
            if (remaining < PrintableHeight)
            {
                CurrentPageGrid.RowDefinitions.Add(NormalRow());
                control = new SemanticDomainControl(definition, secondPart);
                Grid.SetRow(control, RowIndex);
                CurrentPageGrid.Children.Add(control);

                Top += remaining;
                RowIndex++;
            }
            else
            {
                SplitDomain(definition, secondPart, remaining);
            }
        }

        /// <summary>
        /// Builds the agreement table: a header row of five columns, then one row per shown domain
        /// (every domain for the totals, only expanded ones otherwise). The first two columns hold
        /// the document-level relevance and all-domain coefficients once, spanning the domain rows.
        /// The other three show each domain's label and its identification and coding coefficients.
        /// Non-total documents also get their own heading above the table.
        /// </summary>
        private Grid CreateAgreementMetricGrid(DocumentBase document, int leftIntend)
        {
            int rowIndex = 0;

            var grid = new Grid()
            {
                Margin = new Thickness(16, 0, 4, 0)
            };
            // One row for the Agreement Metrics label and one for the table; a non-total document
            // adds a third for its heading.
            grid.RowDefinitions.Add(NormalRow());
            grid.RowDefinitions.Add(NormalRow());

            if (document.IsTotal == false)
            {
                grid.RowDefinitions.Add(NormalRow());
                var header = CreateDocumentLabel(document, isMainLabel: true, top: 12);
                Grid.SetRow(header, rowIndex);
                grid.Children.Add(header);
                rowIndex++;
            }

            var image = ImageLoader.Load(this, "Images/Tile/Icr/ICRIndexes.png".NlsNeutral());
            var label = new LabelControl(UiStrings.Global__Agreement_Metrics.UiString(), image)
            {
                Foreground = Brushes.Black,
                FontWeight = System.Windows.FontWeights.Bold
            };

            if (document.IsTotal)
            {
                label.Margin = new Thickness(leftIntend, 16, 0, 8);
            }
            else
            {
                label.Margin = new Thickness(leftIntend, 8, 0, 8);
            }

            Grid.SetRow(label, rowIndex);
            grid.Children.Add(label);
            rowIndex++;

            var controlGrid = new Grid()
            {
                Margin = new Thickness(leftIntend, 0, 0, 0)
            };
            controlGrid.RowDefinitions.Add(NormalRow());
            controlGrid.RowDefinitions.Add(NormalRow());

            // The five columns share the width as 1 + 1 + 1.5 + 1 + 1 = 5.5 units. Example:
            // PrintableWidth 720 gives round(688 / 5.5) = 125, capped to 120, so the columns are
            // 120, 120, 180, 120 and 120 wide; non-total documents get 108 for the first.
            var columnWidth = (int)Math.Round((PrintableWidth - MainIntent) / 5.5d);
            columnWidth = Math.Min(columnWidth, 120);
            if (document.IsTotal)
            {
                controlGrid.ColumnDefinitions.Add(NormalColumn(columnWidth));
            }
            else
            {
                controlGrid.ColumnDefinitions.Add(NormalColumn(columnWidth - 12));
            }
            controlGrid.ColumnDefinitions.Add(NormalColumn(columnWidth));
            controlGrid.ColumnDefinitions.Add(NormalColumn((int)Math.Round(columnWidth * 1.5)));
            controlGrid.ColumnDefinitions.Add(NormalColumn(columnWidth));
            controlGrid.ColumnDefinitions.Add(NormalColumn(columnWidth));

            // Head
            AddTableHeaderCell(controlGrid, 0, UiStrings.Global__Relevance.UiString(), new Thickness(0, 0, 0, .5), HorizontalAlignment.Right);
            AddTableHeaderCell(controlGrid, 1, UiStrings.Global__All_Semantic_Domains.UiString(), new Thickness(0, 0, 0, .5), HorizontalAlignment.Right);
            // Only the Semantic Domain column gets a left border, which splits the document-level
            // coefficients from the per-domain ones; every header cell gets a thin bottom border.
            AddTableHeaderCell(controlGrid, 2, UiStrings.Global__Semantic_Domain.UiString(), new Thickness(.5, 0, 0, .5), HorizontalAlignment.Left);
            AddTableHeaderCell(controlGrid, 3, UiStrings.Global__Identification.UiString(), new Thickness(0, 0, 0, .5), HorizontalAlignment.Right);
            AddTableHeaderCell(controlGrid, 4, UiStrings.Global__Coding.UiString(), new Thickness(0, 0, 0, .5), HorizontalAlignment.Right);

            // Content
            TextBlock descriptionBlock = null;
            // Row 0 is the header, so content rows start at 1. The document-level cells are added
            // only in the first row actually shown, so a document with no shown domain has an
            // empty table body.
            var firstRun = true;
            var localRowIndex = 1;
            foreach (var semanticDomain in document.SemanticDomains)
            {
                if (document.IsTotal || semanticDomain.IsExpanded)
                {
                    controlGrid.RowDefinitions.Add(NormalRow());

                    if (firstRun)
                    {
                        descriptionBlock = this.CreateRelevanveTerm(MainModel.CalculationMethod, document.RelevanceMetric.Coefficient);
                        this.AddTableCell(controlGrid, 0 + localRowIndex, 0, descriptionBlock, new Thickness(0));
                        // The span uses the count of all the document's domains, even when only
                        // some of them are shown.
                        Grid.SetRowSpan(descriptionBlock, document.SemanticDomains.Count);

                        descriptionBlock = this.CreateAllSemanticDomainTerm(MainModel.CalculationMethod, document.DiversifyingMetric.Coefficient);
                        descriptionBlock.VerticalAlignment = VerticalAlignment.Top;
                        this.AddTableCell(controlGrid, 0 + localRowIndex, 1, descriptionBlock, new Thickness(0));
                        Grid.SetRowSpan(descriptionBlock, document.SemanticDomains.Count);

                        firstRun = false;
                    }

                    var colorLabel = CreateDomainLabel(semanticDomain, false);
                    this.AddTableCell(controlGrid, 0 + localRowIndex, 2, colorLabel, new Thickness(.5, 0, 0, 0));

                    descriptionBlock = this.CreateIdentificationTerm(MainModel.CalculationMethod, semanticDomain.IdentificationMetric.Coefficient);
                    this.AddTableCell(controlGrid, 0 + localRowIndex, 3, descriptionBlock, new Thickness(0));

                    descriptionBlock = this.CreateCodingTerm(MainModel.CalculationMethod, semanticDomain.CodingMetric.Coefficient);
                    this.AddTableCell(controlGrid, 0 + localRowIndex, 4, descriptionBlock, new Thickness(0));

                    localRowIndex++;
                }
            }

            Grid.SetRow(controlGrid, rowIndex);
            grid.Children.Add(controlGrid);
            rowIndex++;

            return grid;
        }

        /// <summary>
        /// Lays out the two coder sections: relevance and all-domains for a document, or identification
        /// and coding for a domain. The optional control is placed above them as a heading.
        /// </summary>
        private Grid CreateCoderCodings(Metric relevanceMetric, Metric diversifyingMetric, bool isDocument, Grid control)
        {
            var rowIndex = 0;
            var grid = new Grid();

            if (control != null)
            {
                grid.RowDefinitions.Add(NormalRow());
                // A heading gets a 12-unit top margin, replacing any margin it had.
                control.Margin = new Thickness(0, 12, 0, 0);
                Grid.SetRow(control, rowIndex);
                grid.Children.Add(control);
                rowIndex++;
            }

            grid.RowDefinitions.Add(NormalRow());
            // For a domain, the two sections are titled identification and coding; for a document,
            // relevance and all semantic domains.
            string prefix = UiStrings.Global__Semantic_Domain_Identification;
            if (isDocument)
            {
                prefix = UiStrings.Global__Relevance;
            }

            var textBlock = CreateTextBlock(prefix.UiString(), true, 12, new Thickness(20, 8, 0, 4));
            textBlock.HorizontalAlignment = HorizontalAlignment.Left;
            Grid.SetRow(textBlock, rowIndex);
            grid.Children.Add(textBlock);

            // The coefficient sits in the same row as the section title; EmptyCoefficientTextblock
            // aligns it right, so the two share the row side by side.
            var descriptionBlock = CreateRelevanveTerm(MainModel.CalculationMethod, relevanceMetric.Coefficient, true);
            Grid.SetRow(descriptionBlock, rowIndex);
            grid.Children.Add(descriptionBlock);
            rowIndex++;

            // One CoderCodingsView per coder result, bound through DataContext. Its width is the
            // printable width minus its 20-unit left and 16-unit right margins.
            foreach (var result in relevanceMetric.CoderCodings)
            {
                grid.RowDefinitions.Add(NormalRow());
                var coderControl = new CoderCodingsView
                {
                    DataContext = result,
                    Width = PrintableWidth - 36,
                    Margin = new Thickness(20, 4, 16, 0)
                };

                Grid.SetRow(coderControl, rowIndex);
                grid.Children.Add(coderControl);
                rowIndex++;
            }

            grid.RowDefinitions.Add(NormalRow());
            prefix = UiStrings.Global__Coding;
            if (isDocument)
            {
                prefix = UiStrings.Global__All_Semantic_Domains;
            }

            textBlock = CreateTextBlock(prefix.UiString(), true, 12, new Thickness(20, 8, 0, 4));
            textBlock.HorizontalAlignment = HorizontalAlignment.Left;
            Grid.SetRow(textBlock, rowIndex);
            grid.Children.Add(textBlock);

            descriptionBlock = CreateAllSemanticDomainTerm(MainModel.CalculationMethod, diversifyingMetric.Coefficient, true);
            Grid.SetRow(descriptionBlock, rowIndex);
            grid.Children.Add(descriptionBlock);
            rowIndex++;

            foreach (var result in diversifyingMetric.CoderCodings)
            {
                grid.RowDefinitions.Add(NormalRow());
                var coderControl = new CoderCodingsView
                {
                    DataContext = result,
                    Width = PrintableWidth - 36,
                    Margin = new Thickness(20, 4, 16, 0)
                };

                Grid.SetRow(coderControl, rowIndex);
                grid.Children.Add(coderControl);
                rowIndex++;
            }

            return grid;
        }

        /// <summary>
        /// Uses two auto columns: the domain's icon, then its name in 11-point wrapping text. Both
        /// are top-aligned with a 6-unit top margin so they line up.
        /// </summary>
        private Grid CreateDomainLabel(SemanticDomain domain, bool isBold)
        {
            var grid = new Grid();
            grid.ColumnDefinitions.Add(NormalColumn());
            grid.ColumnDefinitions.Add(NormalColumn());

            var icon = new SemanticDomainIconControl(domain.Definition)
            {
                VerticalAlignment = VerticalAlignment.Top,
                Margin = new Thickness(12, 6, 0, 0)
            };
            Grid.SetColumn(icon, 0);
            grid.Children.Add(icon);

            var label = CreateTextBlock(domain.Definition.SemanticDomainName, isBold, 11, new Thickness(4, 6, 0, 0));
            label.VerticalAlignment = VerticalAlignment.Top;
            label.TextWrapping = TextWrapping.WrapWithOverflow;
            Grid.SetColumn(label, 1);
            grid.Children.Add(label);
            return grid;
        }

        /// <summary>
        /// Adds grid as the next row and updates Top, starting a new page first when height would
        /// pass PrintableHeight. On a new page the optional control comes first as a continuation
        /// heading and is counted as LabelHeight. Example: PrintableHeight 992, Top 900 and height
        /// 150 overflow, so after the break Top is 39 + 150 = 189 with a heading, or 150 without
        /// one.
        /// </summary>
        internal void AddGridToPage(Grid grid, int height, LabelControl control)
        {
            if (Top + height > PrintableHeight)
            {
                this.AddPageBreak();
                Top = height;
                if (control != null)
                {
                    // The heading is marked as continued and its top margin is dropped, since it
                    // starts the new page.
                    control.ContinuationText.Visibility = Visibility.Visible;
                    control.ContinuationText.Text = UiStrings.ICRPrinter__〳ParenOpen〵continued〳ParenClose〵.UiString();
                    var networkChartNestedSemanticsMargin = control.Margin;
                    control.Margin = new Thickness(networkChartNestedSemanticsMargin.Left, 0, networkChartNestedSemanticsMargin.Right, networkChartNestedSemanticsMargin.Bottom);

                    CurrentPageGrid.RowDefinitions.Add(NormalRow());
                    Grid.SetRow(control, RowIndex);
                    CurrentPageGrid.Children.Add(control);

                    // Replaces the earlier Top = height so the heading is counted too.
                    Top = LabelHeight + height;
                    RowIndex++;
                }
            }
            else
            {
                Top += height;
            }

            CurrentPageGrid.RowDefinitions.Add(NormalRow());
            Grid.SetRow(grid, RowIndex);
            CurrentPageGrid.Children.Add(grid);
            RowIndex++;
        }

        /// <summary>
        /// FinishPage must come first. It attaches and numbers the old page and increments
        /// PageIndex, which CreateNewPage uses to size the new content area.
        /// </summary>
        private void AddPageBreak()
        {
            FinishPage();
            CreateNewPage();
            Top = 0;
            RowIndex = 0;
        }

        /// <summary>
        /// Creates an empty page and its frame but attaches neither the content grid nor the frame;
        /// FinishPage does that. The frame's margins of 64 on the left and 32 elsewhere match the
        /// 96 and 64 taken off in SetupDocument.
        /// </summary>
        protected void CreateNewPage()
        {
            // Initialze Page
            CurrentPrintPage = new FixedPage
            {
                Width = PageSize.Width,
                Height = PageSize.Height
            };

            MainPageGrid = new Grid
            {
                Margin = new Thickness(64, 32, 32, 32),
                Width = PrintableWidth,
                Height = PrintableHeight
            };

            CurrentPageGrid = new Grid();
            // Pages after the first get 24 units less content height, leaving room for the
            // headline row that FinishPage adds to them.
            if (PageIndex > 1)
            {
                CurrentPageGrid.Height = PrintableHeight - 48;
            }
            else
            {
                CurrentPageGrid.Height = PrintableHeight - 24;
            }
            CurrentPageGrid.Width = PrintableWidth;
        }

        /// <summary>
        /// Assembles the current page. On pages after the first it starts with a headline; then
        /// comes the content grid in a star row that takes the remaining height, and the footer
        /// last. The page is measured and arranged, wrapped in a PageContent and appended to the
        /// document, and PageIndex then moves to the next number.
        /// </summary>
        protected void FinishPage()
        {
            int rowIndex = 0;

            if (PageIndex > 1)
            {
                // A localized prefix plus the project name, cut with an ellipsis when it is too
                // wide for the page.
                var headline = string.Format("{0}: {1}".NlsNeutral(), global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Intercoder_Agreement_for_Project_Colon_, this.MainModel.Session.Project.Name);
                MainPageGrid.RowDefinitions.Add(NormalRow());
                var text = CreateTextBlock(headline, true, 11, new Thickness(16, 0, 16, 0));
                text.TextTrimming = TextTrimming.WordEllipsis;
                text.HorizontalAlignment = HorizontalAlignment.Center;
                Grid.SetRow(text, rowIndex);
                MainPageGrid.Children.Add(text);
                rowIndex++;
            }

            MainPageGrid.RowDefinitions.Add(StrechRow());
            Grid.SetRow(CurrentPageGrid, rowIndex);
            MainPageGrid.Children.Add(CurrentPageGrid);
            rowIndex++;

            MainPageGrid.RowDefinitions.Add(NormalRow());
            var footer = CreateFooter();
            Grid.SetRow(footer, rowIndex);
            MainPageGrid.Children.Add(footer);

            // MainPageGrid becomes the page's only child.
            CurrentPrintPage.Children.Add(MainPageGrid);

            CurrentPrintPage.Measure(PageSize);
            CurrentPrintPage.Arrange(new Rect(new Point(), PageSize));
            CurrentPrintPage.UpdateLayout();

            // PageContent takes its page through IAddChild; pages are appended in the order they
            // are finished.
            var pageContent = new PageContent();
            (pageContent as System.Windows.Markup.IAddChild).AddChild(CurrentPrintPage);

            CurrentPrintDocument.Pages.Add(pageContent);
            PageIndex++;
        }

        /// <summary>
        /// Header cells always go in row 0, as bold 11-point text that wraps within its column.
        /// </summary>
        private void AddTableHeaderCell(Grid grid, int column, UiString text, Thickness thickness, HorizontalAlignment allign)
        {
            var textBlock = CreateTextBlock(text, true, 11, new Thickness(12, 4, 12, 4));
            textBlock.VerticalAlignment = VerticalAlignment.Center;
            textBlock.TextWrapping = TextWrapping.WrapWithOverflow;
            textBlock.HorizontalAlignment = allign;
            AddTableCell(grid, 0, column, textBlock, thickness);
        }

        /// <summary>
        /// Places content at the given row and column. It wraps the content in a dim grey Border
        /// only when some side of thickness is positive; an all-zero thickness adds the content
        /// bare.
        /// </summary>
        private void AddTableCell(Grid grid, int row, int column, UIElement content, Thickness thickness)
        {
            if (IsEmptyThickness(thickness))
            {
                Grid.SetRow(content, row);
                Grid.SetColumn(content, column);
                grid.Children.Add(content);
            }
            else
            {
                var border = new Border
                {
                    BorderBrush = Brushes.DimGray,
                    BorderThickness = thickness,
                    Child = content,
                };
                Grid.SetRow(border, row);
                Grid.SetColumn(border, column);
                grid.Children.Add(border);
            }
        }

        protected RowDefinition NormalRow()
        {
            return new RowDefinition() { Height = GridLength.Auto };
        }

        /// <summary>
        /// Star sizing: the row takes the height left after auto and fixed rows. The weight 20
        /// matters only against other star rows in the same grid.
        /// </summary>
        protected RowDefinition StrechRow()
        {
            return new RowDefinition() { Height = new GridLength(20, GridUnitType.Star) };
        }

        protected RowDefinition NormalRow(int height)
        {
            return new RowDefinition() { Height = new GridLength(height) };
        }

        protected ColumnDefinition NormalColumn()
        {
            return new ColumnDefinition() { Width = GridLength.Auto };
        }

        protected ColumnDefinition NormalColumn(int width)
        {
            return new ColumnDefinition() { Width = new GridLength(width) };
        }

        protected ColumnDefinition StretchColumn()
        {
            // Star-sized like StrechRow: the column takes the width left after the other columns.
            return new ColumnDefinition() { Width = new GridLength(20, GridUnitType.Star) };
        }

        /// <summary>
        /// Main labels are bold 12-point headings; other labels are 11-point entries for the header
        /// list. top and left become the label's top and left margins.
        /// </summary>
        private LabelControl CreateDocumentLabel(DocumentBase document, bool isMainLabel, int top = 0, int left = 0)
        {
            var label = new LabelControl(document)
            {
                Foreground = Brushes.Black
            };

            if (isMainLabel)
            {
                label.FontWeight = System.Windows.FontWeights.Bold;
                label.FontSize = 12;
            }
            else
            {
                label.FontSize = 11;
            }

            label.Margin = new Thickness(left, top, 0, 0);

            return label;
        }

        /// <summary>
        /// textHeight is used as the font size.
        /// </summary>
        private TextBlock CreateTextBlock(string text, bool bold, int textHeight, Thickness margin)
        {
            var textBlock = new TextBlock
            {
                Text = text,
                Foreground = Brushes.Black,
                FontSize = textHeight,
                Margin = margin
            };

            if (bold)
            {
                textBlock.FontWeight = FontWeights.Bold;
            }
            return textBlock;
        }

        /// <summary>
        /// Maps the model's calculation method to its localized display name, with an empty string
        /// for any other value.
        /// </summary>
        private string GetMethodTerm()
        {
            string methodTerm = string.Empty;

            switch (MainModel.CalculationMethod)
            {
                case CalculationMethod.PercentAgreement:
                    methodTerm = UiStrings.Global__Percent_Agreement.UiString();
                    break;
                case CalculationMethod.Holsti:
                    methodTerm = UiStrings.Global__Holsti_Index.UiString();
                    break;
                case CalculationMethod.KrippendorffAlpha:
                    methodTerm = UiStrings.ICRPrinter__Krippendorff.UiString();
                    break;
                default:
                    methodTerm = string.Empty;
                    break;
            }

            return methodTerm;
        }

        /// <summary>
        /// Builds a throwaway copy of the header on a scratch page of the real page size and lays
        /// it out. It returns the height rounded to whole units; nothing built here reaches the
        /// printed document.
        /// </summary>
        private int MeasureHeaderData()
        {
            var page = new FixedPage { Width = PageSize.Width, Height = PageSize.Height };
            var headerGrid = new Grid
            {
                Width = PrintableWidth - 30
            };
            this.AddHeaderData(headerGrid);

            page.Children.Add(headerGrid);

            page.Measure(PageSize);
            page.Arrange(new Rect(new Point(), PageSize));
            page.UpdateLayout();

            return (int)Math.Round(headerGrid.ActualHeight);
        }

        /// <summary>
        /// Returns the rounded laid-out height of control in a grid 30 units narrower than the
        /// printable width. The control stays a child of that grid afterwards, so callers build a
        /// new control to place on the page.
        /// </summary>
        private int MeasureSemanticDomain(SemanticDomainControl control)
        {
            var page = new FixedPage { Width = PageSize.Width, Height = PageSize.Height };
            var grid = new Grid
            {
                Width = this.PrintableWidth - 30
            };
            grid.RowDefinitions.Add(this.NormalRow());

            Grid.SetRow(control, 0);
            grid.Children.Add(control);
            page.Children.Add(grid);

            page.Measure(PageSize);
            page.Arrange(new Rect(new Point(), PageSize));
            page.UpdateLayout();

            return (int)Math.Round(grid.ActualHeight);
        }

        /// <summary>
        /// Unlike the other measuring methods, it sets the width on the given grid itself and
        /// attaches that grid to the scratch page. That is why callers measure one copy and place
        /// another.
        /// </summary>
        private int MeasureHeight(Grid grid)
        {
            var page = new FixedPage { Width = PageSize.Width, Height = PageSize.Height };
            grid.Width = this.PrintableWidth - 30;

            page.Children.Add(grid);

            page.Measure(PageSize);
            page.Arrange(new Rect(new Point(), PageSize));
            page.UpdateLayout();

            return (int)Math.Round(grid.ActualHeight);
        }

        /// <summary>
        /// A run drawn below the baseline at the given font size, used for the subscript in
        /// Krippendorff's alpha labels.
        /// </summary>
        private Run SubscriptRun(string text, int fontSize)
        {
            return new Run(text)
            {
                FontSize = fontSize,
                BaselineAlignment = BaselineAlignment.Subscript
            };
        }

        /// <summary>
        /// Returns a blank 11-point block, aligned top and right, that the term builders fill in.
        /// forTimeline picks the margin for the coder-codings layout (true) or for the agreement
        /// table cells (false).
        /// </summary>
        private TextBlock EmptyCoefficientTextblock(bool forTimeline)
        {
            var descriptionBlock = new TextBlock
            {
                FontSize = 11,
                Foreground = Brushes.Black,
            };

            if (forTimeline)
            {
                descriptionBlock.Margin = new Thickness(0, 8, 16, 4);
            }
            else
            {
                descriptionBlock.Margin = new Thickness(12, 4, 12, 4);
            }
            descriptionBlock.VerticalAlignment = VerticalAlignment.Top;
            descriptionBlock.HorizontalAlignment = HorizontalAlignment.Right;
            descriptionBlock.Text = string.Empty;
            return descriptionBlock;
        }

        /// <summary>
        /// A NaN coefficient, or a method outside the three cases, leaves the block empty, so the
        /// slot exists but shows nothing. Holsti and percent agreement fill a localized format
        /// string; with forTimeline set, percent agreement uses a shorter label. Krippendorff's
        /// alpha is built from runs: an optional name, a subscript tag, the alpha sign, then the
        /// value in F3 format, so 0.8126 shows as 0.813 with the current culture's decimal
        /// separator.
        /// </summary>
        private TextBlock CreateRelevanveTerm(CalculationMethod method, double value, bool forTimeline = false)
        {
            var descriptionBlock = EmptyCoefficientTextblock(forTimeline);
            if (double.IsNaN(value))
            {
                return descriptionBlock;
            }

            switch (method)
            {
                case CalculationMethod.Holsti:
                    descriptionBlock.Text = string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Holsti_Colon__0_Colon_P1_, value);
                    break;
                case CalculationMethod.PercentAgreement:
                    if (forTimeline)
                    {
                        descriptionBlock.Text = string.Format(UiStrings.Global__Agreement〳Colon〵_〳0〳Colon〵P1〵, value);
                    }
                    else
                    {
                        descriptionBlock.Text = string.Format(UiStrings.Global__Percent_Agreement〳Colon〵_〳0〳Colon〵P1〵, value);
                    }
                    break;
                case CalculationMethod.KrippendorffAlpha:
                    if (forTimeline)
                    {
                        descriptionBlock.Inlines.Add(new Run("Krippendorff ".NlsNeutral()));
                    }
                    descriptionBlock.Inlines.Add(SubscriptRun("|cu".NlsNeutral(), 9));
                    descriptionBlock.Inlines.Add(new Run("α: ".NlsNeutral()));
                    descriptionBlock.Inlines.Add(new Run(value.ToString("F3".NlsNeutral())));

                    break;
            }

            return descriptionBlock;
        }

        /// <summary>
        /// Same as CreateRelevanveTerm except for the subscript text of the Krippendorff's alpha
        /// label.
        /// </summary>
        private TextBlock CreateAllSemanticDomainTerm(CalculationMethod method, double value, bool forTimeline = false)
        {
            var descriptionBlock = EmptyCoefficientTextblock(forTimeline);
            if (double.IsNaN(value))
            {
                return descriptionBlock;
            }

            switch (method)
            {
                case CalculationMethod.Holsti:
                    descriptionBlock.Text = string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Holsti_Colon__0_Colon_P1_, value);
                    break;
                case CalculationMethod.PercentAgreement:
                    if (forTimeline)
                    {
                        descriptionBlock.Text = string.Format(UiStrings.Global__Agreement〳Colon〵_〳0〳Colon〵P1〵, value);
                    }
                    else
                    {
                        descriptionBlock.Text = string.Format(UiStrings.Global__Percent_Agreement〳Colon〵_〳0〳Colon〵P1〵, value);
                    }
                    break;
                case CalculationMethod.KrippendorffAlpha:
                    if (forTimeline)
                    {
                        descriptionBlock.Inlines.Add(new Run("Krippendorff ".NlsNeutral()));
                    }
                    descriptionBlock.Inlines.Add(SubscriptRun("Su".NlsNeutral(), 9));
                    descriptionBlock.Inlines.Add(new Run("α: ".NlsNeutral()));
                    descriptionBlock.Inlines.Add(new Run(value.ToString("F3".NlsNeutral())));

                    break;
            }

            return descriptionBlock;
        }

        /// <summary>
        /// Same as CreateRelevanveTerm except for the subscript text of the Krippendorff's alpha
        /// label.
        /// </summary>
        private TextBlock CreateIdentificationTerm(CalculationMethod method, double value, bool forTimeline = false)
        {
            var descriptionBlock = EmptyCoefficientTextblock(forTimeline);
            if (double.IsNaN(value))
            {
                return descriptionBlock;
            }

            switch (method)
            {
                case CalculationMethod.Holsti:
                    descriptionBlock.Text = string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Holsti_Colon__0_Colon_P1_, value);
                    break;
                case CalculationMethod.PercentAgreement:
                    if (forTimeline)
                    {
                        descriptionBlock.Text = string.Format(UiStrings.Global__Agreement〳Colon〵_〳0〳Colon〵P1〵, value);
                    }
                    else
                    {
                        descriptionBlock.Text = string.Format(UiStrings.Global__Percent_Agreement〳Colon〵_〳0〳Colon〵P1〵, value);
                    }
                    break;
                case CalculationMethod.KrippendorffAlpha:
                    if (forTimeline)
                    {
                        descriptionBlock.Inlines.Add(new Run("Krippendorff ".NlsNeutral()));
                    }
                    descriptionBlock.Inlines.Add(SubscriptRun("(s)u".NlsNeutral(), 9));
                    descriptionBlock.Inlines.Add(new Run("α: ".NlsNeutral()));
                    descriptionBlock.Inlines.Add(new Run(value.ToString("F3".NlsNeutral())));

                    break;
            }

            return descriptionBlock;
        }

        /// <summary>
        /// Same as CreateRelevanveTerm except for the subscript text of the Krippendorff's alpha
        /// label.
        /// </summary>
        private TextBlock CreateCodingTerm(CalculationMethod method, double value, bool forTimeline = false)
        {
            var descriptionBlock = EmptyCoefficientTextblock(forTimeline);
            if (double.IsNaN(value))
            {
                return descriptionBlock;
            }

            switch (method)
            {
                case CalculationMethod.Holsti:
                    descriptionBlock.Text = string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Holsti_Colon__0_Colon_P1_, value);
                    break;
                case CalculationMethod.PercentAgreement:
                    if (forTimeline)
                    {
                        descriptionBlock.Text = string.Format(UiStrings.Global__Agreement〳Colon〵_〳0〳Colon〵P1〵, value);
                    }
                    else
                    {
                        descriptionBlock.Text = string.Format(UiStrings.Global__Percent_Agreement〳Colon〵_〳0〳Colon〵P1〵, value);
                    }
                    break;
                case CalculationMethod.KrippendorffAlpha:
                    if (forTimeline)
                    {
                        descriptionBlock.Inlines.Add(new Run("Krippendorff ".NlsNeutral()));
                    }
                    descriptionBlock.Inlines.Add(SubscriptRun("csu".NlsNeutral(), 9));
                    descriptionBlock.Inlines.Add(new Run("α: ".NlsNeutral()));
                    descriptionBlock.Inlines.Add(new Run(value.ToString("F3".NlsNeutral())));

                    break;
            }

            return descriptionBlock;
        }

        /// <summary>
        /// True when no side is positive. Negative sides count as empty, so such a cell is added
        /// without a Border.
        /// </summary>
        private bool IsEmptyThickness(Thickness thickness)
        {
            if (thickness.Left > 0)
            {
                return false;
            }

            if (thickness.Top > 0)
            {
                return false;
            }

            if (thickness.Bottom > 0)
            {
                return false;
            }

            if (thickness.Right > 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// True if the totals document, when present, or any document is expanded. PrintResult uses
        /// it to add a separator and a smaller heading margin after the totals table.
        /// </summary>
        private bool AnyDocumentExpanded()
        {
            if (this.MainModel.TotalsDocument != null)
            {
                if (this.MainModel.TotalsDocument.IsExpanded)
                {
                    return true;
                }
            }

            foreach (var d in this.MainModel.Documents)
            {
                if (d.IsExpanded)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The footer's content sits in the bottom auto row, under a star row. The logo is on the
        /// left, the page number is centred in the stretching middle column, and the print date is
        /// on the right. The page number is PageIndex at the time FinishPage runs, which is the
        /// number of the page being finished.
        /// </summary>
        private Grid CreateFooter()
        {
            var grid = new Grid()
            {
                Margin = new Thickness(0, 0, 16, 0)
            };

            // Add rows
            grid.RowDefinitions.Add(StrechRow());
            grid.RowDefinitions.Add(NormalRow());

            // Add columns
            grid.ColumnDefinitions.Add(NormalColumn());
            grid.ColumnDefinitions.Add(StretchColumn());
            grid.ColumnDefinitions.Add(NormalColumn());

            // Add content
            var logo = new LabelControl(string.Empty, Logo);
            // A zero thickness adds the footer cells without borders.
            AddTableCell(grid, 1, 0, logo, new Thickness(0, 0, 0, 0));

            var page = CreateTextBlock(PageIndex.ToString(), false, 11, new Thickness(0, 0, 0, 0));
            page.VerticalAlignment = VerticalAlignment.Center;
            page.HorizontalAlignment = HorizontalAlignment.Center;
            AddTableCell(grid, 1, 1, page, new Thickness(0, 0, 0, 0));

            page = CreateTextBlock(PrintTime, false, 11, new Thickness(0, 0, 0, 0));
            page.VerticalAlignment = VerticalAlignment.Center;
            AddTableCell(grid, 1, 2, page, new Thickness(0, 0, 0, 0));

            return grid;
        }
    }
}
