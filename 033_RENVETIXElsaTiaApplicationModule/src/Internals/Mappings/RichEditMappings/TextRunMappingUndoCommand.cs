/*
 * Undo record for a text mapping that rebuilds it with the stored run id and atext offset.
 * RecreateMapping clamps both the stored RichEdit length and the stored atext length to the length
 * available at the new location.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.RichEditMappings
{
    using System;
    using Common;

    internal class TextRunMappingUndoCommand : RunMappingUndoCommand
    {
        #region [PROP] ---------------------------------------------

        public int ATextOffset { get; }
        public int RichEditLength { get; }

        #endregion
        #region [CTOR] ---------------------------------------------

        public TextRunMappingUndoCommand(int runId, int atextOffset, int atextLength, int richEditLength)
            : base(runId, atextLength)
        {
            ATextOffset = atextOffset;
            RichEditLength = richEditLength;
        }

        #endregion
        #region [MTHD] ---------------------------------------------

        public override MappingBase RecreateMapping(RichEditRun newRun, 
            int richEditRunStartOffset, int richEditLength)
        {
            var length = RichEditLength;
            // Example: stored lengths of 8 and 8 with 5 available give a mapping of length 5 with
            // atext length 5; with 10 available, both stay 8.
            length = length.AtMost(richEditLength);
            var atextLength = ATextLength;
            atextLength = atextLength.AtMost(richEditLength);
            var mapping = new TextRunMapping(newRun, richEditRunStartOffset, length,
                RunId, atextLength, ATextOffset);
            return mapping;
        }
        
        #endregion
    }
}
