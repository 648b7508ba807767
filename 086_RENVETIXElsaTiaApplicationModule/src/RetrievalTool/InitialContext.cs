/*
 * Bundles the document, document group, tag, tag group and folder lists into one object that can
 * be passed around as a unit. The constructor keeps the list references it is given, so changes
 * made to those lists elsewhere show through these properties.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
{
    public class InitialContext
    {
        public List<Document> Documents { get; private set; }
        public List<DocumentGroup> DocumentGroups { get; private set; }
        public List<Tag> Tags { get; private set; }
        public List<TagGroup> TagGroups { get; private set; }
        public List<Folder> Folders { get; private set; }

        /// <summary>
        /// No null checks are done, so any of the five properties can be null if the caller passes
        /// null.
        /// </summary>
        public InitialContext(List<Document> documents, List<DocumentGroup> documentGroups, List<Tag> tags, List<TagGroup> tagGroups, List<Folder> folders)
        {
            Documents = documents;
            DocumentGroups = documentGroups;
            Tags = tags;
            TagGroups = tagGroups;
            Folders = folders;
        }
    }
}
