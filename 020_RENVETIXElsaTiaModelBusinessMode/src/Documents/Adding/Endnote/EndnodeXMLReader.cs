/*
 * Loads an exported XML file or an in-memory stream and turns each child of the root's records
 * element into an EndnoteRecordDescription. The constructor chosen decides the source. ReadExport
 * opens the file or wraps the stream, and ReadRecords walks the children in document order.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Http.Headers;

using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Endnote
{
    public class EndnodeXMLReader
    {
        // data members
        string Path;

        // data members
        MemoryStream XMLData;

        public EndnodeXMLReader(string pathname)
        {
            Path = pathname;
        }

        public EndnodeXMLReader(MemoryStream xml)
        {
            XMLData = xml;
        }

        public List<EndnoteRecordDescription> ReadExport()
        {
            List<EndnoteRecordDescription> records = new List<EndnoteRecordDescription>();

            // A non-empty path takes precedence over the stream. With neither a path nor a stream,
            // the method returns an empty list.
            if (string.IsNullOrEmpty(Path))
            {
                if (XMLData != null)
                {
                    var reader = new RENVETIXXmlReader(XMLData, false);

                    records = ReadRecords(reader);
                }
            }
            else
            {
                // The file is opened for reading only, and other programs may keep it open
                // meanwhile.
                using (var f = new FileStream(Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // All records are built inside the using block, so the file is closed only
                    // after the list is complete.
                    var reader = new RENVETIXXmlReader(f, false);

                    records = ReadRecords(reader);
                }
            }

            return records;

        }

        private List<EndnoteRecordDescription> ReadRecords(RENVETIXXmlReader reader)
        {
            List<EndnoteRecordDescription> records = new List<EndnoteRecordDescription>();

            // nameof(records) evaluates to the string "records", so renaming the local variable
            // would change which element is looked up.
            var recordRoot = reader.RootElement.GetChildNamed(nameof(records));

            recordRoot.WithAllChildElementsDo(child =>
            {
                records.Add(new EndnoteRecordDescription(child));
            });

            return records;
        }
    }
}
