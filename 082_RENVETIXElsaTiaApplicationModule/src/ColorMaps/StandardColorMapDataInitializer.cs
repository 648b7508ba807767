/*
 * Base source of color-map tables: the constructor calls the overridable GetColorValues once and
 * keeps that list, then exposes it and its count. The base version yields an empty list. Overrides
 * run from this constructor, before any derived constructor body.
 */
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ColorMaps;

internal class StandardColorMapDataInitializer
{
    private List<ColorMapValue> Colors = new List<ColorMapValue>(256);

    public StandardColorMapDataInitializer()
    {
        Inititalize();
    }

    private void Inititalize()
    {
        Colors = GetColorValues();
    }

    protected virtual List<ColorMapValue> GetColorValues()
    {
        return new List<ColorMapValue>();
    }

    public int NumberOfValues => Colors.Count();
    public List<ColorMapValue> ColorMapList => Colors;
}
