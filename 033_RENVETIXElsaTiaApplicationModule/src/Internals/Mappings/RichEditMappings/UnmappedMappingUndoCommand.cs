/*
 * Undo record for an unmapped range that keeps only its RichEdit length.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.RichEditMappings
{
    using System;
    using RENVETIX.ElsaTia.Common.Text;

    internal class UnmappedMappingUndoCommand : MappingUndoCommand
    {
        #region [PROP] ---------------------------------------------

        public int RichEditLength { get; }

        #endregion
        #region [CTOR] ---------------------------------------------

        public UnmappedMappingUndoCommand(int richEditLength)
        {
            RichEditLength = richEditLength;
        }

        #endregion
        #region [MTHD] ---------------------------------------------

        public override MappingBase RecreateMapping(RichEditRun newRun, 
            int richEditRunStartOffset, int richEditLength)
        {
            var length = RichEditLength;
            // The stored length is clamped to the length available at the new location; for
            // example, 7 stored with 4 available gives a mapping of length 4, and with 9 available
            // it stays 7.
            length = length.AtMost(richEditLength);
            var mapping = new UnmappedMapping(newRun, richEditRunStartOffset, length);
            return mapping;
        }

        #endregion
    }
}
