/*
 * Ranks sibling elements for the normalizer, first by local name and then, among elements with the
 * same name, by a value that identifies them. A few element kinds have their own key. All others
 * use the first attribute from a fixed list that either element has. Elements that end up equal
 * return 0, so the stable sort keeps their document order.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace RENVETIX.ElsaTia.BusinessFramework.ImportExport
{
    public class XmlElementComparer : IComparer<XElement>
    {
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

            var xName = x.Name.LocalName;
            var yName = y.Name.LocalName;

            if (xName != yName)
            {
                // An ordinal compare on the local name, so the namespace has no effect on order
                // and uppercase names come before lowercase ones.
                return string.CompareOrdinal(xName, yName);
            }

            var xAttributes = x.Attributes();
            var yAttributes = y.Attributes();

            // medium elements compare by content only when both have it; otherwise they fall
            // through to the general keys.
            if (xName == "medium" &&
                XmlAttributeComparer.ContainsAttributeWithName(xAttributes, "content") &&
                XmlAttributeComparer.ContainsAttributeWithName(yAttributes, "content"))
            {
                var xContent = XmlAttributeComparer.GetAttributeWithName(xAttributes, "content").Value;
                var yContent = XmlAttributeComparer.GetAttributeWithName(yAttributes, "content").Value;
                return string.CompareOrdinal(xContent, yContent);
            }

            if (xName == "synchroPoint" &&
                XmlAttributeComparer.ContainsAttributeWithName(xAttributes, "multimediaStart") &&
                XmlAttributeComparer.ContainsAttributeWithName(yAttributes, "multimediaStart"))
            {
                var xMultimediaStartString = XmlAttributeComparer.GetAttributeWithName(xAttributes, "multimediaStart").Value;
                var yMultimediaStartString = XmlAttributeComparer.GetAttributeWithName(yAttributes, "multimediaStart").Value;

                // synchroPoint start times compare as integers, so 900 comes before 1200.
                return XmlAttributeComparer.CompareNumbers(xMultimediaStartString, yMultimediaStartString);
            }

            if (xName == "synchronization")
            {
                // A synchronization element is keyed on the start attribute of its first
                // multimediaPos child; if either side lacks it, the general keys below decide.
                var xStart = XmlAttributeComparer.GetSubelementAttributeWithName(x, "multimediaPos", "start")?.Value;
                var yStart = XmlAttributeComparer.GetSubelementAttributeWithName(y, "multimediaPos", "start")?.Value;

                if (xStart != null && yStart != null)
                {
                    return XmlAttributeComparer.CompareNumbers(xStart, yStart);
                }
            }

            var attributeNamesToCompare = new[]
                                          {
                                              ("number", SortKind.Number),
                                              ("id", SortKind.String),
                                              ("guid", SortKind.String),
                                              ("source_guid", SortKind.String),
                                              ("target_guid", SortKind.String),
                                              ("md5", SortKind.String),
                                          };

            // The first key that either element has decides. If both have it, their values are
            // compared; if only one has it, that element comes first. An element with number="9"
            // precedes one with number="10", while ids compare ordinally, so id10 precedes id9.
            foreach (var (name, sortKind) in attributeNamesToCompare)
            {
                if (XmlAttributeComparer.ContainsAttributeWithName(xAttributes, name) &&
                    XmlAttributeComparer.ContainsAttributeWithName(yAttributes, name))
                {
                    var xValue = XmlAttributeComparer.GetAttributeWithName(xAttributes, name).Value;
                    var yValue = XmlAttributeComparer.GetAttributeWithName(yAttributes, name).Value;

                    if (sortKind == SortKind.String)
                    {
                        return string.CompareOrdinal(xValue, yValue);
                    }
                    return XmlAttributeComparer.CompareNumbers(xValue, yValue);
                }
                else if (XmlAttributeComparer.ContainsAttributeWithName(xAttributes, name) &&
                         !XmlAttributeComparer.ContainsAttributeWithName(yAttributes, name))
                {
                    return -1;
                }
                else if (!XmlAttributeComparer.ContainsAttributeWithName(xAttributes, name) &&
                         XmlAttributeComparer.ContainsAttributeWithName(yAttributes, name))
                {
                    return 1;
                }

            }

            // The names are equal at this point, so this returns 0.
            return string.CompareOrdinal(xName, yName);
        }
    }

    /// <summary>
    /// Chooses how an attribute value is compared: Number goes through CompareNumbers, String
    /// through an ordinal compare.
    /// </summary>
    internal enum SortKind
    {
        Number,
        String,
    }
}
