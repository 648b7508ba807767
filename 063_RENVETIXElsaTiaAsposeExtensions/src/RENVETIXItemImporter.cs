/*
 * Abstract base for light-cells importers that keep items of type T in ItemList and write them to
 * an XML file.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.IO;

namespace RENVETIX.ElsaTia.AsposeExtensions;

public abstract class RENVETIXItemImporter<T> : RENVETIXLightCellsImporter
{
    public List<T> ItemList;
    protected string? OutDirectory;
    protected T? CurrentItem;
    protected abstract void WriteToXML(string filename);

    protected RENVETIXItemImporter(IConverterCallback callback) : base(callback) =>
        ItemList = [];

    public void WriteToXML()
    {
        var outFileName = Guid.NewGuid().ToString().ToUpper();
        // OutDirectory must be set first, else InvalidOperationException; each call writes a new
        // upper-case GUID name plus .xml, and the path then goes to the callback via URL and
        // Status(0).
        var outFile = Path.Combine(OutDirectory ?? throw new InvalidOperationException(), outFileName + ".xml");
        WriteToXML(outFile);

        if (CallbackReceiver != null)
        {
            CallbackReceiver.URL(outFile);
            CallbackReceiver.Status(0);
        }
    }
}
