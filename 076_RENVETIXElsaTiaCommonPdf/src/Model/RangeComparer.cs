/*
 * Orders Range values by Start alone: the larger Start sorts after, the smaller before, and equal
 * Starts give 0, so the rest of a Range plays no part in the order.
 */
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.Pdf.Model
{
    class RangeComparer : IComparer<Range>
    {
        int IComparer<Range>.Compare(Range x, Range y)
        {
            if (x.Start > y.Start)
            {
                return 1;
            }

            if (x.Start < y.Start)
            {
                return -1;
            }

            if (y.Start > y.Start)
            {
                return 1;
            }

            if (y.Start < y.Start)
            {
                return -1;
            }

            return 0;
        }
    }
}
