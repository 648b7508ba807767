/*
 * Diagnostic views of mapped content: the text for a run id, and a rich edit document's
 * paragraphs, run mappings and a diagnostic string.
 */
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.RichEditMappings;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings
{
    internal interface IMappedContentDiagnostics
    {
        IRichEditDocumentDiagnostics RichEditDocument { get; }

        string GetTextForRunId(int runId);
    }

    internal interface IRichEditDocumentDiagnostics
    {
        List<RichEditParagraph> Paragraphs { get; }
        List<IRunMapping> RunMappings { get; }

        string DiagnosticString { get; }
    }
}
