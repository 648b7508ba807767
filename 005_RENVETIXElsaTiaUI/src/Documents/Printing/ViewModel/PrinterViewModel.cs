/*
 * Wraps a Printer for display and binding, exposing its name and a page orientation that writes
 * through to the printer's PrintTicket.
 */
using System.Printing;
using JetBrains.Annotations;

namespace RENVETIX.ElsaTia.UI.Documents.Printing.ViewModel
{
  public class PrinterViewModel : ViewModel
  {
    private PageOrientation _Orientation;

    [UsedImplicitly]
    public PrinterViewModel(PrintQueue queue)
    {
    }

    public PrinterViewModel(Printer printer)
    {
      Printer = printer;
      // Landscape is used when the ticket has no orientation. The assignment goes through the
      // setter, so a value that differs from the field's default is also written into the ticket.
      Orientation = Printer.PrintTicket.PageOrientation ?? PageOrientation.Landscape;
    }

    public PageOrientation Orientation
    {
      get { return _Orientation; }
      set
      {
        var changed = _Orientation != value;
        _Orientation = value;
        if (changed)
        {
          Printer.PrintTicket.PageOrientation = value;
          OnPropertyChanged();
        }
      }
    }

    public string Name => Printer.Name;

    public PrintQueue PrintQueue { get; }

    public Printer Printer { get; }

    public override string ToString()
    {
      return "PrinterViewModel(" + Name + ")";
    }
  }
}
