/*
 * Orders elements by the position of their local name in a given list; the normalizer uses it for
 * the children of storedHU.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace RENVETIX.ElsaTia.BusinessFramework.ImportExport
{
    public class RootElementsComparer : IComparer<XElement>
    {
        private readonly string[] OrderedElementNames;

        public RootElementsComparer(string[] orderedElementNames)
        {
            OrderedElementNames = orderedElementNames;
        }

        public int Compare(XElement x, XElement y)
        {
            if (x == null && y == null)
            {
                return 0;
            }
            else if (x == null && y != null)
            {
                return -1;
            }
            else if (x != null && y == null)
            {
                return 1;
            }

            // A name not in the list gets index -1, so it sorts before every listed name and ties
            // with other unlisted names, which then keep document order under a stable sort; a
            // null element sorts first.
            var indexOfX = Array.IndexOf(OrderedElementNames, x.Name.LocalName);
            var indexOfY = Array.IndexOf(OrderedElementNames, y.Name.LocalName);

            if (indexOfX == indexOfY)
            {
                return 0;
            }

            return indexOfX < indexOfY
                ? -1
                : 1;
        }

    }
}
