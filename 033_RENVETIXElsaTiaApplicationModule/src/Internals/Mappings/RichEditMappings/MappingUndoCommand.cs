/*
 * Abstract undo record that can rebuild a mapping on a given run, at a given start offset, within
 * a given available length.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.RichEditMappings
{
    internal abstract class MappingUndoCommand
    {
        public abstract MappingBase RecreateMapping(RichEditRun newRun, int richEditRunStartOffset, int richEditLength);
    }
}
