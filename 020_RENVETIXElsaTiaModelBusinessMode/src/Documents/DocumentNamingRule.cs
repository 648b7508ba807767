/*
 * Builds a case-insensitive uniqueness rule for document names from a delegate that yields the
 * competing documents; the factory limits them to one project folder, minus an optional excluded
 * document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents;

public class DocumentNamingRule : UniqueNamingRule
{
    public DocumentNamingRule(Func<IEnumerable<Document>> getExistingDocumentsFunction)
        : base(getExistingDocumentsFunction, isCaseSensitive: false)
    { }

    public static DocumentNamingRule WithFolderScope(Project project, Guid folderId, Document excludeFromNameScope = null)
    {
        // The lambda reads project.Documents each time it is called, so it sees the documents
        // present then; excluding the document being renamed stops its own current name from
        // counting as taken.
        return new DocumentNamingRule(() => project.Documents.Where(d => d.FolderId == folderId && d != excludeFromNameScope));
    }
}
