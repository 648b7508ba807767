/*
 * Reads a shortened survey XML file. It streams the file and writes the root element and its
 * children into an in-memory string, copying at most maxParticipants Participant elements. It then
 * parses that string with SurveyXmlSerializer. Root children before Participants are copied in
 * full, and anything after Participants is dropped. When the root is not SurveyDataTable, only its
 * start tag and attributes are kept.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Preview
{
    internal static class SurveyPreviewTableReader
    {
        internal const int MaxPreviewParticipants = 64;
        private const string RootElement = "SurveyDataTable";
        private const string ParticipantsElement = "Participants";
        private const string ParticipantElement = "Participant";

        internal static SurveyTable ReadTopParticipants(string filePath, int maxParticipants)
        {
            ArgumentNullException.ThrowIfNull(filePath);

            // Zero or negative limits are rejected before the file is opened.
            if (maxParticipants <= 0)
                throw new ArgumentOutOfRangeException(nameof(maxParticipants), maxParticipants, "At least one participant must be read.");

            string document = CopyLeadingParticipants(filePath, maxParticipants);

            using XmlReader reader = XmlReader.Create(new StringReader(document));
            return SurveyXmlSerializer.ReadSurveyTable(reader);
        }

        private static string CopyLeadingParticipants(string filePath, int maxParticipants)
        {
            StringBuilder builder = new StringBuilder();
            XmlReaderSettings readerSettings = new XmlReaderSettings { CloseInput = true };
            XmlWriterSettings writerSettings = new XmlWriterSettings { OmitXmlDeclaration = true };

            using (XmlReader reader = XmlReader.Create(filePath, readerSettings))
            using (XmlWriter writer = XmlWriter.Create(builder, writerSettings))
            {
                if (reader.MoveToContent() != XmlNodeType.Element)
                    return string.Empty;

                writer.WriteStartElement(reader.Name);
                writer.WriteAttributes(reader, true);

                // A self-closing root has no children, and reading into it would move past the
                // root.
                if (reader.Name == RootElement && !reader.IsEmptyElement)
                    CopyRootChildren(reader, writer, maxParticipants);

                writer.WriteEndElement();
            }

            return builder.ToString();
        }

        private static void CopyRootChildren(XmlReader reader, XmlWriter writer, int maxParticipants)
        {
            // This moves off the root's start tag onto its first child node.
            reader.Read();

            // The loop stops at the root's end tag. Non-element nodes such as whitespace or
            // comments are skipped without being copied.
            while (!reader.EOF && reader.NodeType != XmlNodeType.EndElement)
            {
                if (reader.NodeType != XmlNodeType.Element)
                {
                    reader.Read();
                    continue;
                }

                if (reader.Name == ParticipantsElement)
                {
                    CopyParticipants(reader, writer, maxParticipants);
                    // Returning here leaves the reader inside the file, so any siblings after
                    // Participants are never copied. The writer still closes the root afterwards.
                    return;
                }

                // WriteNode copies the whole subtree and advances the reader past it, so this
                // branch needs no Read.
                writer.WriteNode(reader, true);
            }
        }

        private static void CopyParticipants(XmlReader reader, XmlWriter writer, int maxParticipants)
        {
            writer.WriteStartElement(reader.Name);
            writer.WriteAttributes(reader, true);

            if (!reader.IsEmptyElement)
            {
                int copied = 0;
                reader.Read();

                // For example, with a limit of 64 and 500 participants in the file, the first 64
                // are copied and the loop ends. The end tag is still written without reading the
                // rest.
                while (!reader.EOF && reader.NodeType != XmlNodeType.EndElement && copied < maxParticipants)
                {
                    // Elements inside Participants other than Participant are skipped, not copied.
                    if (reader.NodeType != XmlNodeType.Element || reader.Name != ParticipantElement)
                    {
                        reader.Read();
                        continue;
                    }

                    writer.WriteNode(reader, true);
                    copied++;
                }
            }

            writer.WriteEndElement();
        }
    }
}
