namespace RENVETIX.ElsaTia.ApplicationModules.Analysis;

using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;


public static class IcrDocumentFilter
{
    /// <summary>
    /// A document is supported only when it has a medium and is not a survey document; null is
    /// unsupported.
    /// </summary>
    public static bool IsSupported(Document document)
    {
        if (document is null)
        {
            return false;
        }
        if (document.Medium is null)
        {
            return false;
        }
        return !document.IsSurveyDocument;
    }

    /// <summary>
    /// Deferred filter; evaluation happens when the result is enumerated.
    /// </summary>
    public static IEnumerable<Document> WhereSupported(this IEnumerable<Document> documents)
    {
        Contract.RequiresNotNull(documents, nameof(documents));

        return documents.Where(IsSupported);
    }
}
