/*
 * Tracks which project documents have their multimedia content left out of a bundle, and which
 * documents are allowed to be. A document qualifies only when the bundle info supports exclusion,
 * and only if it is a multimedia document, or a transcript, whose medium has a current content
 * handle. ExcludeDocuments adds to the selection without duplicates until ClearExcludedDocuments
 * resets it.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ProjectTransfer.BundleManagement
{

    public class ExcludedContentHandler
    {
        public ProjectBundleInfo Info { get; }

        public IEnumerable<Document> ExcludedDocuments { get; private set; } = System.Array.Empty<Document>();

        public ExcludedContentHandler(ProjectBundleInfo info)
        {
            Info = info;
        }
        public IReadOnlyCollection<Document> GetExcludableDocuments(Project project)
        {
            if (!Info.SupportsMultimediaContentToBeExcluded)
            {
                return System.Array.Empty<Document>();
            }

            var result = new List<Document>();
            foreach (var document in project.Documents)
            {
                if (MayDocumentContentBeExcluded(document))
                {
                    result.Add(document);
                }
            }

            return result;
        }

        public void ClearExcludedDocuments()
        {
            ExcludedDocuments = System.Array.Empty<Document>();
        }

        public void ExcludeDocuments(IEnumerable<Document> documentsToBeExcluded)
        {
            // Appends to the existing selection; Distinct uses the documents' default equality, so
            // excluding the same document twice keeps one copy.
            ExcludedDocuments = ExcludedDocuments.Concat(documentsToBeExcluded).Distinct().ToArray();
        }

        public bool MayDocumentContentBeExcluded(Document document)
        {
            if (!Info.SupportsMultimediaContentToBeExcluded)
            {
                return false;
            }

            if (document.IsMultimediaDocument)
            {
                return document.Medium?.CurrentContentHandle != null;
            }

            if (document.IsTranscript)
            {
                // For a transcript, the handle of its linked multimedia medium decides, not
                // anything on the transcript itself.
                return document.TranscriptExtension.MultimediaMedium?.CurrentContentHandle != null;
            }

            return false;
        }

        public bool IsDocumentContentExcluded(Document document)
        {
            return ExcludedDocuments.Contains(document);
        }

        public static ExcludedContentHandler ForRENVETIXProjectBundle(ProjectBundleInfo info = null)
        {
            // Without info, the RENVETIX bundle specification is used.
            return new ExcludedContentHandler(info ?? new ProjectBundleInfo(new RENVETIXProjectBundleSpecification()));
        }
    }
} // namespace BundleManagement
