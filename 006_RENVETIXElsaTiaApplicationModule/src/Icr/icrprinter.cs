/*
 * Lays out ICR results as a WPF FixedDocument for printing, one FixedPage at a time. SetupDocument
 * sizes the page from the print dialog, opens the first page and puts the title and coder rows on
 * it. The Add methods then append rows to CurrentPageGrid, advancing RowIndex (the grid row) and
 * Top (the estimated height used). PageBreak closes the current page through FinishPage and opens
 * a blank one, optionally repeating the document and domain labels. Helpers build row and column
 * definitions, the list of documents to print, statistics text and coefficient text blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;
using System.Xml;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Calculations;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using static RENVETIX.ElsaTia.I18N.UiStrings;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr
{
    public abstract class ICRPrinter
    {
        protected readonly Thickness CodesGridMargin = new(16, 0, 0, 0);
        protected readonly Thickness CodingsUserIconMargin = new(0, 4, 0, 0);
        protected readonly Thickness CodingsViewMargin = new(4, 0, 4, 0);
        protected Main MainModel;
        protected string MethodTerm;
        protected CalculationMethod CalculationMethod;
        protected FixedDocument CurrentPrintDocument;
        protected FixedPage CurrentPrintPage;
        protected Grid CurrentPageGrid;
        protected int RowIndex;
        /// <summary>
        /// Running estimate of the vertical space used on the current page: each label adds
        /// LabelHeight, each coefficient row adds 48, and a page break resets it to 0.
        /// </summary>
        protected int Top;
        protected Size PageSize;
        protected int PrintableHeight;
        protected int PrintableWidth;
        protected int CodingBlockHeight;
        protected const int LabelHeight = 24;
        protected const int CodingsHeight = 21;
        protected const int MainIntent = 32;
        protected int CodeIndex;
        protected readonly bool ShowDocumentDetails;

        public ICRPrinter(Main model, string term, CalculationMethod method)
        {
            MainModel = model;
            CalculationMethod = method;
            MethodTerm = term;
            // True when there are zero or one documents, or when the model asks for details;
            // DetermineDocuments uses it to choose between per-document output and the totals
            // document alone.
            ShowDocumentDetails = MainModel.Documents.Count < 2 || MainModel.ShowDocumentDetails;
        }

        public virtual void PrintResult()
        {
            
        }

        protected void SetupDocument(PrintDialog dialog)
        {
            // Order matters: PageSize and PrintableWidth must be set before CreateNewPage and
            // MeasureFirstPage, because both read them.
            PageSize = new Size(dialog.PrintableAreaWidth, dialog.PrintableAreaHeight);
            // Subtracts the grid margins set in CreateNewPage (64 left + 32 right, 32 top + 32
            // bottom); for example, an 816 x 1056 printable area gives a 720 x 992 usable area.
            PrintableWidth = (int)Math.Round(PageSize.Width) - 96;
            PrintableHeight = (int)Math.Round(PageSize.Height) - 64;
            CurrentPrintDocument = new FixedDocument();
            CurrentPrintDocument.DocumentPaginator.PageSize = PageSize;
            CreateNewPage();
            // Top starts at the measured height of the title and coder rows, because only the
            // first page carries them.
            Top = MeasureFirstPage();
            AddHeaderAndCoders(CurrentPageGrid);
            // Rows 0 and 1 hold the title and the coders, so content starts at row 2.
            RowIndex = 2;
        }

        protected void AddHeaderAndCoders(Grid mainGrid)
        {
            var title = new TitleControl(MainModel.Session.Project.Name, MethodTerm);
            mainGrid.RowDefinitions.Add(NormalRow());
            Grid.SetRow(title, 0);
            mainGrid.Children.Add(title);
            var coders = new CoderControl(MainModel.Coders);
            Grid.SetRow(coders, 1);
            mainGrid.RowDefinitions.Add(NormalRow());
            mainGrid.Children.Add(coders);
        }

        /// <summary>
        /// Appends a bold document label in an auto-height row; Top advances by the fixed
        /// LabelHeight, not by the label's measured height.
        /// </summary>
        protected void AddDocument(DocumentWithContinuum document)
        {
            CurrentPageGrid.RowDefinitions.Add(NormalRow());
            var documentL = new LabelControl(document)
            {
                Foreground = Brushes.Black,
                FontWeight = FontWeights.Bold
            };
            Grid.SetRow(documentL, RowIndex);
            CurrentPageGrid.Children.Add(documentL);
            RowIndex++;
            Top += LabelHeight;
        }

        /// <summary>
        /// Same as AddDocument but not bold; it is virtual, so a derived printer can lay domains
        /// out differently.
        /// </summary>
        protected virtual void AddSemanticDomain(SemanticDomain domain)
        {
            CurrentPageGrid.RowDefinitions.Add(NormalRow());
            var domainL = new LabelControl(domain)
            {
                Foreground = Brushes.Black
            };
            Grid.SetRow(domainL, RowIndex);
            CurrentPageGrid.Children.Add(domainL);
            RowIndex++;
            Top += LabelHeight;
        }

        internal void AddCoefficient(IItemWithCoefficient domain)
        {
            // A fixed 48-pixel row, matching the 48 added to Top below, so the estimate is exact
            // for coefficient rows.
            CurrentPageGrid.RowDefinitions.Add(NormalRow(48));
            var grid = new Grid();
            var control = CreateCoefficientTerm(domain);
            grid.Children.Add(control);
            Grid.SetRow(grid, RowIndex);
            CurrentPageGrid.Children.Add(grid);
            RowIndex++;
            Top += 48;
        }

        protected void PageBreak(DocumentWithContinuum document, SemanticDomain domain, bool printDocument = false, bool printDomain = false)
        {
            // The old page is completed and added to the document before CurrentPageGrid is
            // replaced; continuation pages get no title or coder rows.
            FinishPage();
            CreateNewPage();
            RowIndex = 0;
            Top = 0;
            // These flags let a break inside a document or domain repeat its label at the top of
            // the new page.
            if (printDocument)
            {
                CurrentPageGrid.RowDefinitions.Add(NormalRow());
                var documentL = new LabelControl(document)
                {
                    Foreground = Brushes.Black,
                    FontWeight = FontWeights.Bold
                };
                Grid.SetRow(documentL, RowIndex);
                CurrentPageGrid.Children.Add(documentL);
                RowIndex++;
                Top += LabelHeight;
            }
            if (printDomain)
            {
                CurrentPageGrid.RowDefinitions.Add(NormalRow());
                var domainL = new LabelControl(domain)
                {
                    Foreground = Brushes.Black
                };
                Grid.SetRow(domainL, RowIndex);
                CurrentPageGrid.Children.Add(domainL);
                RowIndex++;
                Top += LabelHeight;
            }
        }

        protected void CreateNewPage()
        {
            CurrentPrintPage = new FixedPage();
            CurrentPrintPage.Width = PageSize.Width;
            CurrentPrintPage.Height = PageSize.Height;
            CurrentPageGrid = new Grid();
            // These margins are the 96 and 64 pixels subtracted in SetupDocument, so the grid
            // width set next equals the usable width.
            CurrentPageGrid.Margin = new Thickness(64, 32, 32, 32);
            CurrentPageGrid.Width = PrintableWidth;
        }

        protected void FinishPage()
        {
            // Only here is the grid attached to its page and the page added to
            // CurrentPrintDocument; a page that is never finished does not appear in the document.
            CurrentPrintPage.Children.Add(CurrentPageGrid);
            // Measure, Arrange and UpdateLayout at the full page size lay out the content before
            // the page is handed to the document.
            CurrentPrintPage.Measure(PageSize);
            CurrentPrintPage.Arrange(new Rect(new Point(), PageSize));
            CurrentPrintPage.UpdateLayout();
            var pageContent = new PageContent();
            ((IAddChild)pageContent).AddChild(CurrentPrintPage);
            CurrentPrintDocument.Pages.Add(pageContent);
        }

        protected RowDefinition NormalRow()
        {
            return new RowDefinition
            {
                Height = GridLength.Auto
            };
        }

        protected RowDefinition NormalRow(int height)
        {
            return new RowDefinition
            {
                Height = new GridLength(height)
            };
        }

        protected ColumnDefinition NormalColumn()
        {
            return new ColumnDefinition
            {
                Width = GridLength.Auto
            };
        }

        protected ColumnDefinition NormalColumn(int width)
        {
            return new ColumnDefinition
            {
                Width = new GridLength(width)
            };
        }

        /// <summary>
        /// Star width with weight 20; only its ratio to other star columns affects the layout.
        /// </summary>
        protected ColumnDefinition StretchColumn()
        {
            return new ColumnDefinition
            {
                Width = new GridLength(20, GridUnitType.Star)
            };
        }

        protected int MeasureFirstPage()
        {
            // A throwaway page holding the same title and coder controls as AddHeaderAndCoders,
            // laid out only to read their rendered height.
            var measurePage = new FixedPage
            {
                Width = PageSize.Width,
                Height = PageSize.Height
            };
            var measureGrid = new Grid
            {
                Width = PrintableWidth - 30
            };
            var title = new TitleControl(MainModel.Session.Project.Name, MethodTerm);
            measureGrid.RowDefinitions.Add(NormalRow());
            Grid.SetRow(title, 0);
            measureGrid.Children.Add(title);
            var coders = new CoderControl(MainModel.Coders);
            Grid.SetRow(coders, 1);
            measureGrid.RowDefinitions.Add(NormalRow());
            measureGrid.Children.Add(coders);
            measurePage.Children.Add(measureGrid);
            measurePage.Measure(PageSize);
            measurePage.Arrange(new Rect(new Point(), PageSize));
            measurePage.UpdateLayout();
            return (int)Math.Round(measureGrid.ActualHeight);
        }

        protected List<DocumentWithContinuum> DetermineDocuments()
        {
            var documents = new List<DocumentWithContinuum>();
            // With three documents and details on, the list is the totals document followed by the
            // three; with one document it is just that document; with details off it is only the
            // totals document; with no documents it is empty.
            if (ShowDocumentDetails)
            {
                if (MainModel.Documents.Count > 1) documents.Add(MainModel.TotalsDocument);
                foreach (var document in MainModel.Documents) documents.Add(document);
            }
            else
            {
                documents.Add(MainModel.TotalsDocument);
            }
            return documents;
        }

        protected string CreateCodingsStatisticsText(Codings codings)
        {
            // Shows the apply count, the coded unit count and the continuum's total unit count as
            // grouped integers, then the coverage as a percentage with one decimal in the current
            // culture; for example, 12, 30, 400 and 0.075 give 12 x • 30 / 400 with 7.5% in
            // parentheses.
            return string.Format("{0:N0} x • {1:N0} / {2:N0} ({3:P1})".NlsNeutral(),
                codings.ApplyCount, codings.UnitCount, codings.Code.SemanticDomain.Document.Continuum.UnitCount,
                codings.DocumentCoverage);
        }

        internal TextBlock CreateCoefficientTerm(IItemWithCoefficient item)
        {
            item.RequiresNotNull(nameof(item));
            Inline definition = null;
            // The XamlWriter/XamlReader round trip makes a separate copy of the inline, because a
            // WPF element can have only one parent and the new TextBlock must not take the
            // original as its child.
            if (item.CoefficientText != null)
                try
                {
                    definition = (Inline)XamlReader.Load(XmlReader.Create(new StringReader(XamlWriter.Save(item.CoefficientText))));
                }
                catch (Exception)
                {
                    definition = null;
                }
            if (definition == null)
            {
                Run run = new(Global__Not_calculated.UiString())
                {
                    FontStyle = FontStyles.Italic,
                    FontWeight = FontWeights.Bold
                };
                definition = run;
            }
            var text = new TextBlock();
            text.Inlines.Add(definition);
            text.FontSize = 11;
            text.FontFamily = new System.Windows.Media.FontFamily("Segoe UI".NlsNeutral());
            text.Foreground = Brushes.Black;
            text.HorizontalAlignment = HorizontalAlignment.Right;
            text.Margin = new Thickness(0, 8, 0, 0);
            return text;
        }

        /// <summary>
        /// Measures every codings statistics text with unlimited space to get its natural width and
        /// returns the widest, rounded to whole pixels, or 0 when there are no codings. Only
        /// MainModel.Documents is walked, not the totals document, and one TextBlock is reused for
        /// every measurement.
        /// </summary>
        protected virtual int CalculateMaxCodingsStatisticsSize()
        {
            var maxWidth = 0;
            var measureBlock = new TextBlock();
            foreach (var document in MainModel.Documents)
                foreach (var domain in document.SemanticDomains)
                    foreach (var code in domain.Codes)
                        foreach (var codings in code.Codings)
                        {
                            var codingsText = CreateCodingsStatisticsText(codings);
                            measureBlock.Text = codingsText;
                            measureBlock.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                            var curWidth = (int)Math.Round(measureBlock.DesiredSize.Width);
                            maxWidth = Math.Max(maxWidth, curWidth);
                        }
            return maxWidth;
        }
    }
}
