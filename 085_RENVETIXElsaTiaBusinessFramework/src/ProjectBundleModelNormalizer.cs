/*
 * Produces a canonical form of a project bundle XML document by reordering its elements and
 * attributes, then writes it to a stream. NormalizeXml parses the text and orders the children of
 * a storedHU root by a fixed name list, picked from the root's version attribute. It then walks
 * every element below the root, sorting child elements with XmlElementComparer and attributes with
 * XmlAttributeComparer. The direct children of any other root element keep their order, though
 * everything beneath them is still sorted. All sorting changes the parsed XDocument in place, and
 * the document is saved once, after every level is done.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace RENVETIX.ElsaTia.BusinessFramework.ImportExport
{
    public class ProjectBundleModelNormalizer
    {

        public static void NormalizeXml(Stream xmlStream, Stream outStream)
        {
            // Rewinds first, so the stream must be seekable; the whole content is read as text
            // before parsing.
            xmlStream.Position = 0;
            NormalizeXml(new StreamReader(xmlStream).ReadToEnd(), outStream);
        }

        public static void NormalizeXml(string xml, Stream outStream)
        {
            var xmlAttributeComparer = new XmlAttributeComparer();            
            var xmlElementComparer = new XmlElementComparer();
            var specialComparers = new Dictionary<string, RootElementsComparer>();

            try
            {
                // Parse without load options drops whitespace-only text between elements, and Save
                // indents again, so layout differences in the input do not survive.
                var doc = XDocument.Parse(xml);
                var root = doc.Root;
                if (root == null)
                {
                    return;
                }

                // Special case for the root element of project bundle
                if (root.Name.LocalName == "storedHU")
                {
                    var version = root.Attribute("version");
                    // Bundles below 23.2.100 put relations and links before groups; from 23.2.100
                    // on, groups come first, so 22.2.100 gets the first list. A missing version
                    // attribute counts as 0.0.0, while a value Version cannot parse throws into
                    // the catch below.
                    var rootElementOrder = new Version(version?.Value ?? "0.0.0") < new Version("23.2.100")
                        ? new []
                                   {
                                       "users", "hermUnit", "coAuthors", "colors", "contents", "media", "mediaLinks", "documents",
                                       "synchroSequences", "tags", "memos", "networkViews", "relations", "links", "groups","queryTerms",
                                   }
                        : new []
                                   {
                                       "users", "hermUnit", "coAuthors", "colors", "contents", "media", "mediaLinks", "documents",
                                       "synchroSequences", "tags", "memos", "networkViews", "groups", "relations", "links","queryTerms",
                                   };
                    OrderElements(root, new RootElementsComparer(rootElementOrder), specialComparers);
                }

                OrderAttributes(root, xmlAttributeComparer);

                // Each direct child of the root has its own children sorted by XmlElementComparer,
                // and the walk then continues downward.
                foreach (var child in root.Elements())
                {
                    OrderAttributes(child, xmlAttributeComparer);
                    OrderElementsAndAttributesRecursively(child, xmlAttributeComparer, xmlElementComparer, specialComparers);
                }

                // Save is reached only after every step succeeded; a parse or version error is
                // caught and the output stream receives no document.
                doc.Save(outStream);
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Depth-first: an element's children are sorted before each of them is visited, and the
        /// same comparers are passed to every level.
        /// </summary>
        private static void OrderElementsAndAttributesRecursively(XElement element, IComparer<XAttribute> attributeComparer, IComparer<XElement> elementComparer, Dictionary<string, RootElementsComparer> specialElementComparers)
        {
            OrderElements(element, elementComparer, specialElementComparers);
            OrderAttributes(element, attributeComparer);

            foreach (var childElement in element.Elements())
            {
                OrderElementsAndAttributesRecursively(childElement, attributeComparer, elementComparer,specialElementComparers);
            }
        }

        private static void OrderElements(XElement element, IComparer<XElement> comparer, Dictionary<string, RootElementsComparer> specialElementComparers)
        {
            // An entry keyed by the element's local name replaces the comparer for that element's
            // children only; deeper levels start again from the comparer passed in.
            if (specialElementComparers.TryGetValue(element.Name.LocalName, out var specialComparer))
            {
                comparer = specialComparer;
            }

            // An element without child elements, such as one holding only a text value, is left as is.
            if (!element.HasElements)
            {
                return;
            }

            // OrderBy is stable, so elements the comparer calls equal keep their document order.
            // ReplaceNodes keeps only elements, so text, comments and processing instructions
            // directly under an element that has child elements are lost.
            var orderedElements = element.Elements().OrderBy(e => e, comparer);

            element.ReplaceNodes(orderedElements);
        }


        private static void OrderAttributes(XElement element, IComparer<XAttribute> comparer)
        {
            // A stable sort, so attributes the comparer ranks equal keep their order.
            var orderedAttributes = element.Attributes().OrderBy(a => a, comparer);

            element.ReplaceAttributes(orderedAttributes);
        }


    }
}
