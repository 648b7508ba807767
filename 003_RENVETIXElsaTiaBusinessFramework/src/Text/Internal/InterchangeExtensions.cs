/*
 * Converts interchange-model quotations, codes and document groups into their portable
 * counterparts field by field. Quotation ranges go through ToPortableTextRange, and optional
 * values are copied only when present.
 */
using static RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Interchange.Types;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;
using System.Collections.Generic;
using Code = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Interchange.Types.Code;
using DocumentGroup = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Interchange.Types.DocumentGroup;
using Quotation = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Interchange.Types.Quotation;


namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Internal;

public static class InterchangeExtensions
{
    public static Quotation ToPortableQuotation(this BusinessFramework.Text.Interchange.Quotation quotation)
    {
        return new Quotation
               {
                   TextContent = quotation.TextContent,
                   TextRange   = quotation.TextRange.ToPortableTextRange()
               };

    }

    public static Code ToPortableCode(this BusinessFramework.Text.Interchange.Code code)
    {
        Code portableCode = new Code { Name = code.Name };

        // A null Comment is not assigned, so the portable Comment keeps whatever default the
        // portable type gives it.
        if (code.Comment is not null)
        {
            portableCode.Comment = code.Comment;
        }

        return portableCode;
    }

    /// <summary>
    /// When caseIds is supplied, its values are appended to the group's CaseIds in the order given;
    /// when it is null, CaseIds is left as the new object created it.
    /// </summary>
    public static DocumentGroup ToPortableDocumentGroup(this BusinessFramework.Text.Interchange.DocumentGroup documentGroup, IEnumerable<int>? caseIds = null)
    {
        DocumentGroup  portableDocumentGroup = new DocumentGroup {Name = documentGroup.Name};

        // Same null handling for Comment as in ToPortableCode.
        if (documentGroup.Comment is not null)
        {
            portableDocumentGroup.Comment = documentGroup.Comment;
        }

        if (caseIds is not null)
        {
            portableDocumentGroup.CaseIds.AddRange(caseIds);
        }

        return portableDocumentGroup;
    }
}
