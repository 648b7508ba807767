using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Printing;
using System.Windows.Input;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Documents.Printing.Layout;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.UI.Documents.Printing.ViewModel
{
  /// <summary>
  /// View model of the print preview: the printers, the page orientation, the margin ratio and the
  /// pages to print. Layout changes are applied to the <see cref="DocumentBuilder"/>.
  /// </summary>
  public class PrintPreviewViewModel : ViewModel
  {
    private PrinterViewModel _SelectedPrinter;
    private IReadOnlyList<PageOrientation> _Orientations = [];
    private double _MarginRatio = PageLayoutSettings.DefaultMarginRatio;
    private bool _IsPrintUserPagesSelected;
    private string _UserPageSelection = string.Empty;

    public PrintPreviewViewModel(DocumentPrintService printService, PrintDocumentBuilder documentBuilder, int dotsPerInch)
    {
      Contract.RequiresNotNull(printService, nameof(printService));
      Contract.RequiresNotNull(documentBuilder, nameof(documentBuilder));

      PrintService = printService;
      DocumentBuilder = documentBuilder;
      DotsPerInch = dotsPerInch;
      if (documentBuilder.PageLayoutSettings != null)
      {
        _MarginRatio = documentBuilder.PageLayoutSettings.MarginRatio;
      }
      MarginRatios = new[] { 0.25, 0.5, 0.75 }.Union(new[] { _MarginRatio }).OrderBy(each => each).ToList();
    }

    public DocumentPrintService PrintService { get; }

    /// <summary>
    /// Gets the builder of the previewed pages.
    /// </summary>
    public PrintDocumentBuilder DocumentBuilder { get; }

    /// <summary>
    /// Gets the resolution the preview is laid out with.
    /// </summary>
    public int DotsPerInch { get; }

    /// <summary>
    /// Gets the installed printers.
    /// </summary>
    public ObservableCollection<PrinterViewModel> Printers { get; } = new ObservableCollection<PrinterViewModel>();

    /// <summary>
    /// Gets or sets the printer the preview is laid out for.
    /// </summary>
    public PrinterViewModel SelectedPrinter
    {
      get { return _SelectedPrinter; }
      set
      {
        if (ReferenceEquals(_SelectedPrinter, value)) return;
        _SelectedPrinter = value;
        OnPropertyChanged();

        Orientations = value?.Printer.GetSupportedPageOrientations().ToList() ?? (IReadOnlyList<PageOrientation>)[];
        OnPropertyChanged(nameof(SelectedOrientation));
        UpdatePageLayout();
      }
    }

    /// <summary>
    /// Gets the orientations the selected printer supports.
    /// </summary>
    public IReadOnlyList<PageOrientation> Orientations
    {
      get { return _Orientations; }
      private set
      {
        _Orientations = value;
        OnPropertyChanged();
      }
    }

    /// <summary>
    /// Gets or sets the page orientation of the selected printer.
    /// </summary>
    public PageOrientation SelectedOrientation
    {
      get { return SelectedPrinter?.Orientation ?? PageOrientation.Portrait; }
      set
      {
        if (SelectedPrinter == null || SelectedPrinter.Orientation == value) return;
        SelectedPrinter.Orientation = value;
        UpdatePageLayout();
        OnPropertyChanged();
      }
    }

    /// <summary>
    /// Gets the margin ratios to choose from.
    /// </summary>
    public IReadOnlyList<double> MarginRatios { get; }

    /// <summary>
    /// Gets or sets the part of the page width that the margin takes.
    /// </summary>
    public double MarginRatio
    {
      get { return _MarginRatio; }
      set
      {
        if (_MarginRatio == value) return;
        _MarginRatio = value;
        UpdatePageLayout();
        OnPropertyChanged();
      }
    }

    /// <summary>
    /// Gets or sets whether all pages are printed.
    /// </summary>
    public bool IsPrintAllPagesSelected
    {
      get { return !_IsPrintUserPagesSelected; }
      set { IsPrintUserPagesSelected = !value; }
    }

    /// <summary>
    /// Gets or sets whether the pages in <see cref="UserPageSelection"/> are printed.
    /// </summary>
    public bool IsPrintUserPagesSelected
    {
      get { return _IsPrintUserPagesSelected; }
      set
      {
        if (_IsPrintUserPagesSelected == value) return;
        _IsPrintUserPagesSelected = value;
        UpdatePageRange();
        OnPropertyChanged(nameof(IsPrintAllPagesSelected));
        OnPropertyChanged();
      }
    }

    /// <summary>
    /// Gets or sets the pages to print as the user typed them: a page ("3") or a range ("3-5").
    /// </summary>
    public string UserPageSelection
    {
      get { return _UserPageSelection; }
      set
      {
        _UserPageSelection = value ?? string.Empty;
        UpdatePageRange();
        OnPropertyChanged();
      }
    }

    /// <summary>
    /// Gets the first page to print (1-based).
    /// </summary>
    public int StartPageNumber { get; private set; } = 1;

    /// <summary>
    /// Gets the last page to print (1-based).
    /// </summary>
    public int EndPageNumber { get; private set; } = 1;

    /// <summary>
    /// Gets the command that prints; the preview dialog binds it.
    /// </summary>
    public ICommand PrintCommand => ApplicationCommands.Print;

    /// <summary>
    /// Whether at least one printer is installed.
    /// </summary>
    public bool CheckForAtleastOnePrinter()
    {
      var printerService = PrintService.CurrentPrinterService;
      if (printerService == null) return false;
      if (!printerService.AllPrinters.Any())
      {
        printerService.UpdatePrinters();
      }
      return printerService.AllPrinters.Any();
    }

    /// <summary>
    /// Reads the installed printers again and selects the current printer (else the first one).
    /// </summary>
    public void UpdatePrinters()
    {
      var printerService = PrintService.CurrentPrinterService;
      if (printerService == null) return;
      printerService.UpdatePrinters();

      Printers.Clear();
      foreach (var printer in printerService.AllPrinters)
      {
        Printers.Add(new PrinterViewModel(printer));
      }

      SelectedPrinter = Printers.FirstOrDefault(each => ReferenceEquals(each.Printer, printerService.CurrentPrinter))
        ?? Printers.FirstOrDefault(each => each.Name == printerService.CurrentPrinter?.Name)
        ?? Printers.FirstOrDefault();
    }

    /// <summary>
    /// Lays the pages out for the selected printer's paper, the orientation and the margin ratio.
    /// </summary>
    public void UpdatePageLayout()
    {
      var printer = SelectedPrinter?.Printer;
      if (printer == null) return;

      DocumentBuilder.UpdatePageLayout(
        printer.GetPageMediaSizeName() ?? PageMediaSizeName.ISOA4,
        printer.GetPaperSizeInDocumentUnits(),
        printer.GetPageOrientation(),
        MarginRatio,
        DotsPerInch);
      DocumentBuilder.PreparePreview();
      UpdatePageRange();
    }

    /// <summary>
    /// Limits the preview to the chosen pages; all pages when the selection is off or cannot be read.
    /// </summary>
    private void UpdatePageRange()
    {
      var pageCount = Math.Max(DocumentBuilder.PageCount, 1);
      var start = 1;
      var end = pageCount;

      if (IsPrintUserPagesSelected && TryParsePageRange(UserPageSelection, out var first, out var last))
      {
        start = Math.Clamp(Math.Min(first, last), 1, pageCount);
        end = Math.Clamp(Math.Max(first, last), 1, pageCount);
      }

      StartPageNumber = start;
      EndPageNumber = end;
      DocumentBuilder.UpdatePageRange(start, end);
    }

    /// <summary>
    /// Reads "3" as page 3 and "3-5" as pages 3 to 5.
    /// </summary>
    private static bool TryParsePageRange(string text, out int first, out int last)
    {
      first = last = 0;
      if (string.IsNullOrWhiteSpace(text)) return false;

      var parts = text.Split('-');
      if (parts.Length == 1)
      {
        if (!int.TryParse(parts[0].Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture, out first)) return false;
        last = first;
        return true;
      }

      return parts.Length == 2
        && int.TryParse(parts[0].Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture, out first)
        && int.TryParse(parts[1].Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture, out last);
    }
  }
}
