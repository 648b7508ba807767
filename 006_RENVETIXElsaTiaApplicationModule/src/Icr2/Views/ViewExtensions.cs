/*
 * Snaps a coordinate to a half-pixel point; NaN and infinity pass through unchanged, and 3.2 gives
 * 3.5.
 */
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.Views;

internal static class ViewExtensions
{
    public static double OnPixelRound(this double value)
    {
        if (double.IsNaN(value) || double.IsInfinity(value))
        {
            return value;
        }

        return Math.Round(value - 0.5) + 0.5;
    }
}
