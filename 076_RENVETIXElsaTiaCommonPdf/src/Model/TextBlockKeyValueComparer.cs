/*
 * Orders index-rectangle pairs by their integer key alone, ignoring geometry, so sorting a block's
 * characters returns them to the order of their numbering.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common.Geometry;
using System.Windows;
using Rect = RENVETIX.ElsaTia.Common.Geometry.Rect;

namespace RENVETIX.ElsaTia.Common.Pdf.Model
{
    public class TextBlockKeyValueComparer : System.Collections.Generic.IComparer<KeyValuePair<int, Rect>>
    { 

        int System.Collections.Generic.IComparer<KeyValuePair<int, Rect>>.Compare(KeyValuePair<int, Rect> x, KeyValuePair<int, Rect> y)
        {
            return x.Key.CompareTo(y.Key); ;
        }
    }
}
