/*
 * Holds one row of a document group table: the document's name, the matching document when one is
 * known, and the group cells read for that row in the order they were added. The row's group names
 * are the union of the names that its entries yield.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ElraVan.DocumentGroupTransfer
{
    public class DocumentGroupTableDocumentEntry
    {
        public Document? Document { get; set; }
        public string DocumentName { get; }
        private readonly List<DocumentGroupTableGroupEntry> _GroupEntries = new();
        public IEnumerable<DocumentGroupTableGroupEntry> GroupEntries => _GroupEntries;

        public DocumentGroupTableDocumentEntry() : this(string.Empty) { }
        public DocumentGroupTableDocumentEntry(string documentName)
        {
            DocumentName = documentName;
        }
        public DocumentGroupTableDocumentEntry(Document document) : this(document?.Name)
        {
            Document = document;
        }

        public void AddGroupEntry(DocumentGroupTableGroupEntry groupEntry)
        {
            _GroupEntries.Add(groupEntry);
        }

        public IEnumerable<string> GetResultingGroupNames()
        {
            // A set, so a group named by two entries appears only once; the result has no
            // guaranteed order.
            var names = new HashSet<string>();
            foreach (var ge in _GroupEntries)
                names.AddRange(ge.GetResultingGroupNames());
            return names;
        }
    }
}
