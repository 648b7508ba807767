/*
 * Comparable mapping linking a run id and text length to a RichEditDocument. It can compare itself
 * with a text position or convert one to a nullable position plus direction.
 */
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.RichEditMappings
{
    internal interface IRunMapping : IComparable<IRunMapping>
    {
        int RunId { get; }
        int ATextLength { get; }

        RichEditDocument Document { get; }

        int CompareToTextPosition(TextPosition position);
        int? GetRichEditDocumentPosition(TextPosition textPosition, out Direction direction);
    }
}
