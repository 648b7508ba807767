/*
 * Adds to Mapping the run id and atext length shared by mappings that point into an atext run, and
 * exposes them through IRunMapping. Comparisons with other mappings and with text positions go
 * through the shared Extensions helpers. Subclasses translate text positions back into RichEdit
 * positions. The diagnostic view reports absolute RichEdit start and end by adding the run's Start
 * to the run-relative offsets, and it marks these mappings as not deleted.
 */
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.RichEditMappings
{
    using RENVETIX.ElsaTia.Common.Text;
    using RENVETIX.ElsaTia.Common.Text.DocumentModel;

    internal abstract class RunMapping : Mapping, IRunMapping, IRunMappingDiagnostic
    {
        #region [DECL] ---------------------------------------------

        public int RunId { get; }
        public int ATextLength { get; set; }

        #endregion
        #region [CTOR] ---------------------------------------------

        protected RunMapping(RichEditRun run, int richEditRunStartOffset, int richEditLength, int runId, int atextLength)
            : base(run, richEditRunStartOffset, richEditLength)
        {
            RunId = runId;
            ATextLength = atextLength;
        }

        #endregion
        #region [IMPL] ---------------------------------------------

        public int CompareTo(IRunMapping other) => Extensions.CompareToImplementation(this, other);
        public int CompareToTextPosition(TextPosition position) => Extensions.CompareToTextPositionImplementation(this, position);



        #endregion
        #region [MTHD] ---------------------------------------------

        public abstract int? GetRichEditDocumentPosition(TextPosition textPosition, out Direction direction);
        

        #endregion

        #region IRunMappingDiagnostic
        int IRunMappingDiagnostic.RichEditStart => RichEditRun.Start + RichEditRunStartOffset;
        int IRunMappingDiagnostic.RichEditEnd => RichEditRun.Start + RichEditRunEndOffset;
        bool IRunMappingDiagnostic.IsDeleted => false;

        /// <summary>
        /// The document is reached through the run's paragraph.
        /// </summary>
        RichEditDocument IRunMapping.Document => RichEditRun.Paragraph.Document;
        #endregion
    }
}
