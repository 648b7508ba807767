/*
 * Adds read-only rich edit lengths, start and end positions, run start and end offsets, and a
 * deleted flag to a run mapping.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.RichEditMappings
{
    internal interface IRunMappingDiagnostic : IRunMapping
    {
        // Diagnostic properties
        // -----------------------------
        int RichEditLength { get; }
        int RichEditStart { get; }
        int RichEditEnd { get; }
        int RichEditRunStartOffset { get; }
        int RichEditRunEndOffset { get; }

        bool IsDeleted { get; }
    }
}
