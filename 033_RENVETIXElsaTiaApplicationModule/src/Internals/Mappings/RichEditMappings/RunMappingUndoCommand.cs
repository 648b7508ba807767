/*
 * Base undo record for run mappings that keeps the run id and atext length that a rebuilt mapping
 * needs.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.RichEditMappings
{
    using Common;

    internal abstract class RunMappingUndoCommand : MappingUndoCommand
    {
        public int RunId { get; }

        public int ATextLength { get; }


        protected RunMappingUndoCommand(int runId, int atextLength)
        {
            RunId = runId;
            ATextLength = atextLength;
        }
    }
}
