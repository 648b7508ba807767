/*
 * Keeps the list of installed printers and the printer currently chosen, and shows the native
 * print dialog for a page count. UpdatePrinters rebuilds the list from the installed printer
 * names, carries the current print ticket over to the matching new entry and disposes the old
 * entries. RequestPrinter needs that list to exist, presets the dialog from the current printer
 * and, when the user confirms, makes the dialog's queue the current printer. InternalExecute is
 * empty; the work lies in the public methods of the instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Printing;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI.Documents.Printing;

namespace RENVETIX.ElsaTia.UI.Services;

public class PrinterService : ServiceBase<PrinterService.Parameters>
{
    /// <summary>
    /// Null until UpdatePrinters first runs; replaced as a whole on every update, with the old
    /// entries disposed.
    /// </summary>
    private List<Printer> InternalPrinters;

    public static ServiceResult<PrinterService> Execute(ApplicationSession appSession, Parameters parameters)
    {
        return appSession.ExecuteService<PrinterService, Parameters>(parameters);
    }

    public class Parameters
    {
    }

    /// <summary>
    /// Carries the dialog outcome: whether printing was confirmed, and the queue, ticket and page
    /// range to print with.
    /// </summary>
    public class PrinterRequestResult
    {
        public bool IsPrintRequested { get; }
        public PageRange PageRange { get; }
        public PageRangeSelection PageRangeSelection { get; }
        public PrintQueue PrintQueue { get; }
        public PrintTicket PrintTicket { get; }

        public PrinterRequestResult(bool doPrint, PrintQueue printQueue, PrintTicket ticket, PageRangeSelection selection, PageRange range)
        {
            IsPrintRequested = doPrint;
            PrintQueue = printQueue;
            PrintTicket = ticket;
            PageRangeSelection = selection;
            PageRange = range;
        }

        /// <summary>
        /// Builds a result without a confirmed print, taking the ticket from the queue's user print
        /// ticket.
        /// </summary>
        public PrinterRequestResult(PrintQueue printQueue, PageRangeSelection selection, PageRange range)
        {
            IsPrintRequested = false;
            PrintQueue = printQueue;
            PrintTicket = printQueue.UserPrintTicket;
            PageRangeSelection = selection;
            PageRange = range;
        }
    }

    /// <summary>
    /// Settable from outside, but UpdatePrinters always replaces it and RequestPrinter replaces it
    /// on a confirmed print.
    /// </summary>
    public Printer CurrentPrinter { get; set; }
    public ApplicationUiSession ApplicationUiSession { get; }
    public IReadOnlyList<Printer> AllPrinters => InternalPrinters;

    public PrinterService(ApplicationUiSession applicationUiSession)
    {
        ApplicationUiSession = applicationUiSession;
    }

    protected override void CheckParameters(Parameters parameters) { }

    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
        return ServiceMerit.Normal;
    }

    protected override void InternalExecute(Parameters parameters) { }

    /// <summary>
    /// Returns null when the dialog cannot be shown, after reporting an error; otherwise returns a
    /// result whose IsPrintRequested is false when the user cancels.
    /// </summary>
    public PrinterRequestResult RequestPrinter(int pageCount, PageRangeSelection typeOfRangeSelection, PageRange range, IUiService uiService)
    {
        PrintDialog dialog = new PrintDialog()
        {
            PageRangeSelection = typeOfRangeSelection,
            PageRange = range,
            SelectedPagesEnabled = false,
            UserPageRangeEnabled = true,
            CurrentPageEnabled = false,
            MinPage = 1,
            MaxPage = (uint)Math.Max(pageCount, 1)
        };
        // Presets the dialog with the current printer's ticket, its page orientation and its
        // queue, so the dialog opens on the last choice.
        if (CurrentPrinter != null)
        {
            dialog.PrintTicket = CurrentPrinter.PrintTicket;
            dialog.PrintTicket.PageOrientation = CurrentPrinter.GetPageOrientation();
            dialog.PrintQueue = CurrentPrinter.PrintQueue;
        }

        bool? printResult = null;

        try
        {
            printResult = uiService.ShowNativeDialog(_ => dialog.ShowDialog(), false);
        }
        catch (Exception)
        {
            uiService.Error(UiStrings.PrinterService_Parameters_PrinterRequestResult__Printer_not_available.UiString(), UiStrings.PrinterService_Parameters_PrinterRequestResult__Print_error.UiString());
            return null;
        }

        // A null dialog result counts as no print.
        PrinterRequestResult requestResult = new PrinterRequestResult(printResult ?? false, dialog.PrintQueue, dialog.PrintTicket, dialog.PageRangeSelection, dialog.PageRange);

        // consider the new print ticket the current print ticket
        if (requestResult.IsPrintRequested)
        {
            Printer printer = CurrentPrinter;
            Printer printDialogPrinter = InternalPrinters.FirstOrDefault(each => each.PrintQueue.Name == requestResult.PrintQueue.Name);

            try
            {
                CurrentPrinter = CreatePrinter(requestResult.PrintQueue);
                CurrentPrinter.UpdatePrintTicket(requestResult.PrintTicket);

                // CreatePrinter returns an existing entry with this name when there is one. In
                // that case the entry that became CurrentPrinter stays listed.
                if (printDialogPrinter != null && printDialogPrinter != CurrentPrinter)
                {
                    InternalPrinters.Remove(printDialogPrinter);
                }
            }
            catch (Exception)
            {
                // On failure, the previous printer and its ticket are restored. Without a previous
                // printer, no print is requested.
                CurrentPrinter = printer;
                requestResult = CurrentPrinter != null
                    ? new PrinterRequestResult(printResult ?? false, CurrentPrinter.PrintQueue, CurrentPrinter.PrintTicket, dialog.PageRangeSelection, dialog.PageRange)
                    : new PrinterRequestResult(false, dialog.PrintQueue, dialog.PrintTicket, dialog.PageRangeSelection, dialog.PageRange);
            }
        }

        return requestResult;
    }

    public void UpdatePrinters()
    {
        LocalPrintServer localPrintServer = new LocalPrintServer();
        PrintQueue defaultPrintQueue = null;

        List<Printer> printers = new List<Printer>();

        // Entries of the form \\server\queue are opened on that server, others on the local print
        // server. A printer whose server or queue cannot be opened is left out of the list.
        foreach (string printerString in PrinterSettings.InstalledPrinters)
        {
            PrintServer printServer = localPrintServer;
            string serverName = GetServerName(printerString);

            if (serverName != null)
            {
                try
                {
                    printServer = new PrintServer((@"\\" + serverName).NlsNeutral());
                }
                catch (Exception)
                {
                    continue;
                }
            }

            try
            {
                Printer printer = new Printer(new PrintQueue(printServer, printerString));
                printers.Add(printer);
            }
            catch (Exception) { }
        }

        Printer firstPrinter = printers.FirstOrDefault();

        try
        {
            defaultPrintQueue = localPrintServer.DefaultPrintQueue;
        }
        catch (Exception) { }

        if (printers.Any())
        {
            if (CurrentPrinter != null)
            {
                // try to stay independent of print provider
                firstPrinter = printers.FirstOrDefault(printer => printer.Name == CurrentPrinter.Name);

                // If the current printer is no longer installed, firstPrinter becomes null here
                // and the default queue is tried next.
                if (firstPrinter != null)
                {
                    firstPrinter.UpdatePrintTicket(CurrentPrinter.PrintTicket);
                }
            }

            // The default queue is matched by name, falling back to the first listed printer. It
            // receives the previous current printer's ticket when there is one, otherwise a new
            // landscape ticket.
            if (firstPrinter == null && defaultPrintQueue != null)
            {
                firstPrinter = printers.FirstOrDefault(printer => printer.Name == defaultPrintQueue.Name) ?? printers.First();

                if (firstPrinter != null)
                {
                    if (CurrentPrinter != null)
                    {
                        firstPrinter.UpdatePrintTicket(CurrentPrinter.PrintTicket);
                    }
                    else
                    {
                        PrintTicket ticket = new PrintTicket() { PageOrientation = PageOrientation.Landscape };
                        firstPrinter.UpdatePrintTicket(ticket);
                    }
                }
            }
        }

        // on deletion printers are disposed so beware not to hold them
        DisposeAllPrinters();
        // Tickets were copied from CurrentPrinter above, before the old list, which may hold it,
        // is disposed.
        InternalPrinters = printers;

        // try to keep current printer
        CurrentPrinter = firstPrinter ?? printers.FirstOrDefault();
    }

    /// <summary>
    /// Returns the first non-blank part of a name that contains a backslash, else null. For
    /// \\srv\lab the split gives "", "", "srv" and "lab", so the result is srv; a plain name such
    /// as Lab gives null.
    /// </summary>
    private string GetServerName(string name)
    {
        string server = null;
        string[] components = name.Split('\\');

        if (components.Length > 1)
        {
            server = components.FirstOrDefault(s => !string.IsNullOrWhiteSpace(s));
        }

        return server;
    }

    /// <summary>
    /// Returns the listed printer whose queue has the same name, or creates one for the queue and
    /// appends it to the list, so a second call with the same name reuses that entry.
    /// </summary>
    private Printer CreatePrinter(PrintQueue printQueue)
    {
        Printer printer = InternalPrinters.FirstOrDefault(p => p.PrintQueue.Name == printQueue.Name);

        if (printer == null)
        {
            printer = new Printer(printQueue);
            InternalPrinters.Add(printer);
        }

        return printer;
    }

    /// <summary>
    /// Does nothing before the first update; afterwards it disposes every printer in the current
    /// list but leaves the list in place for the caller to replace.
    /// </summary>
    private void DisposeAllPrinters()
    {
        if (InternalPrinters == null)
        {
            return;
        }

        foreach (Printer printer in InternalPrinters)
        {
            printer.Dispose();
        }
    }
}
