/*
 * Ranks attributes so that identifying ones come first and the rest follow by name. It also holds
 * helpers that XmlElementComparer uses to read attributes and compare numeric strings.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace RENVETIX.ElsaTia.BusinessFramework.ImportExport
{
    public class XmlAttributeComparer : IComparer<XAttribute>
    {
        public int Compare(XAttribute x, XAttribute y)
        {
            if (x == null && y == null)
            {
                return 0;
            }
            else if (x == null && y != null)
            {
                // A null attribute sorts after a non-null one, the reverse of the element
                // comparers.
                return 1;
            }
            else if (x != null && y == null)
            {
                return -1;
            }

            var xName = x.Name.ToString();
            var yName = y.Name.ToString();

            // Priority list: the first name in it that either attribute has decides, so attributes
            // name, id and number end up as number, id, name.
            var special = new[] { "number", "id", "guid", "source_guid", "target_guid", "md5" };

            foreach (var specialName in special)
            {
                if (xName == specialName && yName == specialName)
                {
                    return string.CompareOrdinal(x.Value, y.Value);
                }
                else if (xName == specialName && yName != specialName)
                {
                    return -1;
                }
                else if (xName != specialName && yName == specialName)
                {
                    return 1;
                }
            }

            // Name.ToString() writes a namespaced name as {namespace}local, and '{' sorts after
            // every ASCII letter and digit, so namespaced attributes such as xmlns:xsi come after
            // plain ones.
            return string.CompareOrdinal(xName, yName);
        }


        internal static bool ContainsAttributeWithName(IEnumerable<XAttribute> xAttributes, string name)
        {
            foreach (var xAttribute in xAttributes)
            {
                if (xAttribute.Name.ToString() == name)
                {
                    return true;
                }
            }
            return false;
        }


        internal static XAttribute GetAttributeWithName(IEnumerable<XAttribute> xAttributes, string name)
        {
            foreach (var xAttribute in xAttributes)
            {
                if (xAttribute.Name.ToString() == name)
                {
                    return xAttribute;
                }
            }
            // When no attribute has that name, a new number attribute with value 0 is returned;
            // the callers here check ContainsAttributeWithName first.
            return new XAttribute("number", 0);
        }

        internal static XAttribute GetSubelementAttributeWithName(XElement element, string subelementName, string attributeName)
        {
            // Only the first child with that local name is examined; null comes back when there is
            // no such child or it lacks the attribute.
            var firstElement = element.Elements().FirstOrDefault(e => e.Name.LocalName == subelementName);
            var xAttributes = firstElement?.Attributes();
            if (xAttributes == null || !ContainsAttributeWithName(xAttributes, attributeName))
            {
                return null;
            }
            return GetAttributeWithName(xAttributes, attributeName);
        }

        /// <summary>
        /// Compare number string values represented as strings
        /// </summary>
        /// <param name="numberXString"></param>
        /// <param name="numberYString"></param>
        /// <returns></returns>
        internal static int CompareNumbers(string numberXString, string numberYString)
        {
            // Values are parsed as int, so 9 sorts before 10, where an ordinal compare would put
            // 10 first. Values that are not integers or do not fit an int, such as 1.5, count as
            // unparsed. Unparsed values sort after parsed ones, and two unparsed values compare
            // equal.
            var numberXParsed = int.TryParse(numberXString, out var numberX);
            var numberYParsed = int.TryParse(numberYString, out var numberY);

            if (!numberXParsed && !numberYParsed)
            {
                return 0;
            }
            else if (numberXParsed && !numberYParsed)
            {
                return -1;
            }
            else if (numberYParsed && !numberXParsed)
            {
                return 1;
            }

            return numberX.CompareTo(numberY);
        }
    }
}
