/*
 * Keeps a short list of crash report ids, each with the time it was added. The list is loaded from
 * the registry when constructed and written back as a whole after every addition. Entries are
 * stored as comma-separated time|guid pieces, and pieces that do not parse are dropped on load.
 * Once the list reaches MaxEntries, the oldest entries are removed first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.Diagnostics;

public class CrashReportHistory
{

    /// <summary>
    /// This limit can be changed at run time; zero or below turns trimming off, and a lowered value
    /// takes effect at the next AddEntry.
    /// </summary>
    public static int MaxEntries = 5;

    public object AmountOfEntries => Entries.Count;

    private List<CrashReportHistoryEntry> Entries = [];

    public CrashReportHistory()
    {
        string? registryEntry = RegistryHelper.ReadCrashReportHistoryEntry();
        InitializeWithRegistryValue(registryEntry);
    }

    public void AddEntry(Guid id)
    {
        var newEntry = new CrashReportHistoryEntry(id);

        // Removes from the front until one slot is free; with MaxEntries 3 and five loaded
        // entries, the three oldest go and the new one makes three.
        if(MaxEntries > 0 && Entries.Count >= MaxEntries)
        {
            while(Entries.Count >= MaxEntries)
            {
                Entries.RemoveAt(0);
            }
        }
        Entries.Add(newEntry);
        StoreInRegistry();
    }

    private void StoreInRegistry()
    {
        // Entries are written in the compact "time|guid" form, each followed by ',', since reading
        // splits on ',' and parses every piece in that form.
        string registryEntry = Entries.Aggregate(string.Empty, (s, h) => s + h.Time.ToBinary() + "|" + h.Id + ",");
        RegistryHelper.WriteCrashReportHistoryEntry(registryEntry);
    }

    private void InitializeWithRegistryValue(string? registryEntry)
    {
        if (registryEntry == null || string.IsNullOrEmpty(registryEntry))
        {
            return;
        }
        foreach (var entry in registryEntry.Split(new [] {',' }, StringSplitOptions.RemoveEmptyEntries))
        {
            var realEntry = CrashReportHistoryEntry.ParseCompactString(entry);
            if (realEntry != null)
            {
                Entries.Add(realEntry);
            }
        }
    }
}

public class CrashReportHistoryEntry
{
    public readonly Guid Id;
    /// <summary>
    /// Set to local time when the entry is constructed; the private constructor overwrites it with
    /// the stored time.
    /// </summary>
    public readonly DateTime Time = DateTime.Now;

    public CrashReportHistoryEntry(Guid id)
    {
        Id = id;
    }

    private CrashReportHistoryEntry(DateTime time, Guid id)
    {
        Time = time;
        Id = id;
    }

    internal static CrashReportHistoryEntry? ParseCompactString(string? textualCompactEntry)
    {
        if(textualCompactEntry == null || string.IsNullOrEmpty(textualCompactEntry))
        {
            return null;
        }
        string[] entryParts = textualCompactEntry.Split(new [] {'|'}, StringSplitOptions.RemoveEmptyEntries);
        if (entryParts.Length < 2)
        {
            return null;
        }
        // The number is a DateTime.ToBinary value, which keeps the date's kind along with its
        // ticks.
        if (!long.TryParse(entryParts[0].Trim(), out long timeAsLong))
        {
            return null;
        }
        if (!Guid.TryParse(entryParts[1].Trim(), out Guid id))
        {
            return null;
        }
        return new CrashReportHistoryEntry(DateTime.FromBinary(timeAsLong), id);
    }


}
