/*
 * Helpers for layout sizes, double ranges and lists indexed by position. The Size helpers clamp
 * per dimension and never mix width with height. The list helpers SetAt and GetAt accept an index
 * past the end and pad the gap with default values before placing the item.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace RENVETIX.ElsaTia.UI.Framework.Internal;

internal static class Extensions
{
    public static Size AsPositive(this Size size)
    {
        return new Size(Math.Max(size.Width, 0.0), Math.Max(size.Height, 0.0));
    }

    /// <summary>
    /// Takes the margin away from the size and clamps at zero: 100x50 with a margin of 10 on every
    /// side gives 80x30, and with a margin of 60 on every side gives 0x0.
    /// </summary>
    public static Size IncludeMargins(this Size size, Thickness margin)
    {
        double width = size.Width - margin.Left - margin.Right;
        double height = size.Height - margin.Top - margin.Bottom;
        return new Size(Math.Max(width, 0.0), Math.Max(height, 0.0));
    }

    public static Size Max(this Size size, double width, double height)
    {
        return new Size(Math.Max(size.Width, width), Math.Max(size.Height, height));
    }

    public static Size Max(this Size size, Size value)
    {
        return new Size(Math.Max(size.Width, value.Width), Math.Max(size.Height, value.Height));
    }

    public static Size Max(this Size size, double value)
    {
        return new Size(Math.Max(size.Width, value), Math.Max(size.Height, value));
    }

    public static Size Min(this Size size, double width, double height)
    {
        return new Size(Math.Min(size.Width, width), Math.Min(size.Height, height));
    }

    public static Size Min(this Size size, Size value)
    {
        return new Size(Math.Min(size.Width, value.Width), Math.Min(size.Height, value.Height));
    }

    public static Size Min(this Size size, double value)
    {
        return new Size(Math.Min(size.Width, value), Math.Min(size.Height, value));
    }

    public static bool Overlaps(this RENVETIX.ElsaTia.Common.DoubleRange self, RENVETIX.ElsaTia.Common.DoubleRange range)
    {
        // Both ranges are tested from each side, so a range lying wholly inside the other is still
        // reported as overlapping.
        return self.Start.IsExactlyBetween(range.Start, range.End) || self.End.IsExactlyBetween(range.Start, range.End) || range.Start.IsExactlyBetween(self.Start, self.End) || range.End.IsExactlyBetween(self.Start, self.End);
    }

    public static bool OverlapsNotTooStrict(this RENVETIX.ElsaTia.Common.DoubleRange self, RENVETIX.ElsaTia.Common.DoubleRange range)
    {
        // Raising self's start by 0.1 means that touching or barely touching at self's start edge
        // does not count as an overlap.
        double liftedStart = self.Start + 0.1;
        return liftedStart.IsExactlyBetween(range.Start, range.End) || self.End.IsExactlyBetween(range.Start, range.End) || range.Start.IsExactlyBetween(liftedStart, self.End) || range.End.IsExactlyBetween(liftedStart, self.End);
    }

    /// <summary>
    /// Checks that a span is at least 0.1 long: start 1.0 with end 1.05 is false, with end 1.1 it
    /// is true.
    /// </summary>
    public static bool OverlapsNotTooStrict(this double start, double end) => start + 0.1 <= end;

    public static void SetAt<TItem>(this List<TItem> self, TItem item, int index)
    {
        if (index == self.Count)
            self.Add(item);
        else if (index < self.Count)
        {
            self[index] = item;
        }
        else
        {
            // Example: a list of count 2 and index 5 gets defaults at 2, 3 and 4, then the item at
            // 5.
            while (self.Count < index)
                self.Add(default (TItem));
            self.Add(item);
        }
    }

    /// <summary>
    /// Returns the item at index and calls factory only for an empty slot, whether that slot is
    /// null, at the end or past the end.
    /// </summary>
    public static TItem GetAt<TItem>(
        this List<TItem> self,
        int index,
        Func<int, TItem> factory)
        where TItem : class
    {
        if (index == self.Count)
        {
            TItem obj = factory(index);
            self.Add(obj);
            return obj;
        }
        if (index < self.Count)
        {
            TItem at1 = self[index];
            if ((object) at1 != null)
                return at1;
            at1 = factory(index);
            self[index] = at1;
            return at1;
        }
        // Padding slots stay null and are filled only when they are asked for later.
        while (self.Count < index)
            self.Add(default (TItem));
        TItem at2 = factory(index);
        self.Add(at2);
        return at2;
    }
}
