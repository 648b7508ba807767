using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.TranscriptNavigation
{
    public partial class TranscriptNavigator
    {
        /// <summary>
        /// The project's transcripts of the given multimedia document: the documents whose
        /// transcript extension names the document's medium. Read anew on each call.
        /// </summary>
        /// <param name="document">The multimedia document.</param>
        public IEnumerable<Document> FindTranscripts(Document document)
        {
            var medium = document?.Medium;
            if (medium == null || ProjectSession?.Project == null)
            {
                return Enumerable.Empty<Document>();
            }

            return ProjectSession.Project.Documents
                .Where(each => each != document && each.TranscriptExtension?.MultimediaMedium == medium)
                .ToList();
        }
    }
}
