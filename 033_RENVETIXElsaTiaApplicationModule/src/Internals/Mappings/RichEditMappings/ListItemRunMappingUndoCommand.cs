/*
 * Stores a run id, an atext length and a RichEdit length so that undo can rebuild a list-item
 * mapping. RecreateMapping places a new ListItemRunMapping on the given run and start offset,
 * using the stored run id and atext length.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.RichEditMappings
{
    internal class ListItemRunMappingUndoCommand : RunMappingUndoCommand
    {
        #region [PROPS] ---------------------------------------------
        public int RichEditLength { get; }
        #endregion
        #region [CTOR]   ---------------------------------------------
        public ListItemRunMappingUndoCommand(int runId, int atextLength, int richEditLength)
            : base(runId, atextLength)
        {
            RichEditLength = richEditLength;
        }
        #endregion
        #region [MTHD] ---------------------------------------------

        public override MappingBase RecreateMapping(RichEditRun newRun, int richEditRunStartOffset, int richEditLength)
        {
            var mapping = new ListItemRunMapping(newRun, richEditRunStartOffset, RunId, ATextLength);
            return mapping;
        }
        #endregion
    }
}
