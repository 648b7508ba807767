/*
 * Maps a position from 0 to 1 to a color and text-inversion entry taken from a table chosen by the
 * current color theme. The table is chosen only once, in the constructor, so an existing map does
 * not follow later theme changes. Every lookup goes through the same index calculation.
 */
using System.Windows.Media;

using RENVETIX.ElsaTia.UI;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ColorMaps;

public class StandardColorMap : IColorMap
{
    private          int                   NumberOfColorMapValues;
    private          List<ColorMapValue> Colors = new List<ColorMapValue>(256);

    public StandardColorMap()
    {
        Inititalize();
    }

    private void Inititalize()
    {
        StandardColorMapDataInitializer dataInitializer;

        // Dark, high-contrast white, other high-contrast, and every remaining theme each get their
        // own initializer; only the high-contrast branch reads HighContrastMode.
        if (ColorThemeManager.Current.ColorTheme == ColorThemeOption.Dark)
        {
            dataInitializer = new DarkColorMapDataInitializer();
        }
        else if (ColorThemeManager.Current.ColorTheme == ColorThemeOption.HighContrast)
        {
            if (ColorThemeManager.Current.HighContrastMode == HighContrastOption.White)
            {
                dataInitializer = new HCWhiteColorMapDataInitializer();
            }
            else
            {
                dataInitializer = new HCDarkColorMapDataInitializer();
            }
        }
        else
        {
            dataInitializer = new RegularColorMapDataInitializer();
        }

        // The count and the list come from the same initializer, so the index range matches the
        // list that lookups read.
        NumberOfColorMapValues = dataInitializer.NumberOfValues;
        Colors = dataInitializer.ColorMapList;
    }

    #region IColorMap Implementation

    public Color GetColor(float location)
    {
        return Colors[GetIndexRegardingRange(location)].Color;
    }

    public bool GetTextInverted(float location)
    {
        return Colors[GetIndexRegardingRange(location)].TextInverted;
    }

    public ColorMapValue GetColorMapValue(float location)
    {
        return Colors[GetIndexRegardingRange(location)];
    }

    /// <summary>
    /// Positions above 1 clamp to the last entry and positions at or below 0 to the first;
    /// otherwise the position is scaled over the last index and rounded, so with 256 entries 0.5
    /// gives 255 × 0.5 = 127.5, which Math.Round takes to the even 128.
    /// </summary>
    private int GetIndexRegardingRange(float location)
    {
        if (location > 1.0f)
        {
            return NumberOfColorMapValues - 1;
        }

        if (location <= 0)
        {
            return 0;
        }

        return Convert.ToInt32(Math.Round(Convert.ToDouble(NumberOfColorMapValues - 1) * location));
    }
    #endregion
}
