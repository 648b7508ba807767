/*
 * Wraps a print queue together with the ticket that holds the chosen print settings, a display
 * name, and helpers for paper size, orientation and resolution. The constructor takes the queue's
 * user ticket, or its default ticket when there is none, and derives the server and display names
 * from the queue's full name. UpdatePrintTicket merges changes into that ticket and commits them
 * to the queue; the getters read the cached PrintTicket. Disposing the printer disposes the queue.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Printing;
using System.Windows.Xps;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;

namespace RENVETIX.ElsaTia.UI.Documents.Printing;
public class Printer : IDisposable
{
    /// <summary>
    /// Replacing the queue does not refresh PrintTicket, FullName or Name, which were read from the
    /// queue given to the constructor.
    /// </summary>
    public PrintQueue PrintQueue { get; set; }
    public PrintTicket PrintTicket { get; private set; }
    /// <summary>
    /// Horizontal resolution of the ticket, or 96 when the ticket gives none.
    /// </summary>
    public int DotsPerInch => PrintTicket.PageResolution?.X ?? 96;
    public string Name { get; private set; }
    public string FullName { get; }
    public string ServerName { get; private set; }

    private bool DisposedValue;

    internal Printer(PrintQueue printQueue)
    {
        Contract.RequiresNotNull(printQueue, nameof(printQueue));

        PrintQueue = printQueue;
        PrintTicket = PrintQueue.UserPrintTicket;
        if (PrintTicket == null)
        {
            PrintTicket = PrintQueue.DefaultPrintTicket;
        }

        FullName = PrintQueue.FullName;

        ExtractServerName();
        SetNiceName();
    }

    private void ExtractServerName()
    {
        // A network name such as \\server\printer splits into two empty entries, then the server,
        // then the printer, so the first non-blank entry is the server. A name with no backslash
        // leaves ServerName null. A name with no non-blank entry falls back to FullName.
        var possibleMachineNames = FullName.Split('\\');
        if (possibleMachineNames.Length > 1)
        {
            ServerName = possibleMachineNames.FirstOrDefault(s => !string.IsNullOrWhiteSpace(s)) ?? FullName;
        }
    }

    private void SetNiceName()
    {
        // In those cases the display name is the full name; otherwise it is the queue name with
        // the server in parentheses, as in printer (server).
        if (ServerName == null || ServerName == FullName)
        {
            Name = FullName;
            return;
        }

        Name = PrintQueue.Name + " (" + ServerName + ")";
    }

    public void UpdatePrintTicket(PrintTicket deltaTicket)
    {
        try
        {
            // Merges against the queue's current user ticket, or the cached PrintTicket when the queue has none.
            System.Printing.ValidationResult result = PrintQueue.MergeAndValidatePrintTicket(PrintQueue.UserPrintTicket ?? PrintTicket, deltaTicket);
            // The validated ticket replaces the cached one and becomes the queue's user ticket,
            // and Commit writes it to the queue.
            PrintTicket = result.ValidatedPrintTicket;
            PrintQueue.UserPrintTicket = PrintTicket;
            PrintQueue.Commit();
        }
        catch (Exception e)
        {
            // Just catch exception, but don't throw,
            // This method seems to throw in certain situations even if it shouldn't
        }
    }

    public SizeInDocumentUnits GetPaperSizeInDocumentUnits()
    {
        PageMediaSize pageMediaSize = PrintTicket.PageMediaSize;
        // The ticket gives media size in 1/96-inch units, which are passed on as Unit.Pixel
        // without conversion; a missing dimension becomes 0.
        return new SizeInDocumentUnits(pageMediaSize.Width.GetValueOrDefault(), pageMediaSize.Height.GetValueOrDefault(), Unit.Pixel);
    }

    public IReadOnlyCollection<PageOrientation> GetSupportedPageOrientations()
    {
        var isServerUnknown = PrintQueue.IsServerUnknown;
        // Portrait and landscape remain the result if the capabilities query throws. A successful
        // query replaces them with whatever the driver reports, which may be an empty list.
        List<PageOrientation> orientations = [PageOrientation.Portrait, PageOrientation.Landscape];
        try
        {
            orientations = [.. PrintQueue.GetPrintCapabilities().PageOrientationCapability];
        }
        catch (Exception e)
        {
        }

        return orientations;
    }

    public PageMediaSize GetPageMediaSize()
    {
        return PrintTicket.PageMediaSize;
    }

    public PageMediaSizeName? GetPageMediaSizeName()
    {
        return GetPageMediaSize().PageMediaSizeName;
    }

    public PageOrientation GetPageOrientation()
    {
        // A ticket with no orientation counts as portrait.
        return PrintTicket.PageOrientation ?? PageOrientation.Portrait;
    }

    public bool IsOrientationLandscape => GetPageOrientation() == PageOrientation.Landscape;

    public XpsDocumentWriter CreateXpsDocumentWriter(
        string jobDescription,
        ref PrintDocumentImageableArea documentImageableArea,
        ref PageRangeSelection pageRangeSelection,
        ref PageRange pageRange
        )
    {
        // This static queue call shows a print dialog and returns the chosen imageable area and
        // page range through the ref arguments. The writer targets the printer chosen in the
        // dialog, not necessarily this object's queue.
        return PrintQueue.CreateXpsDocumentWriter(jobDescription, ref documentImageableArea, ref pageRangeSelection, ref pageRange);
    }

    public XpsDocumentWriter CreateXpsDocumentWriter()
    {
        // Creates a writer for this object's queue without showing a dialog.
        return PrintQueue.CreateXpsDocumentWriter(PrintQueue);
    }

    protected virtual void Dispose(bool disposing)
    {
        // Only the first call has any effect; later Dispose calls do nothing.
        if (!DisposedValue)
        {
            if (disposing)
            {
                PrintQueue?.Dispose();
            }

            DisposedValue = true;
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    public override string ToString() => "Printer(" + Name + ")";
}
