/*
 * Marks a stretch of a RichEdit run that corresponds to no atext run, such as the gaps that
 * CreateMappings fills between mapped entries. It keeps only a length. A split yields another
 * unmapped tail at offset 0 of the new run, and joining works only with a following unmapped
 * mapping. GetTextPosition falls through to the base override, which returns null.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.RichEditMappings
{
    using Common;
    using RENVETIX.ElsaTia.Common.Text;
    internal sealed class UnmappedMapping : Mapping
    {
        #region [CTOR] ---------------------------------------------

        public UnmappedMapping(RichEditRun run, int richEditRunStartOffset, 
            int richEditLength)
            : base(run, richEditRunStartOffset, richEditLength)
        {
        }

        #endregion
        #region [IMPL] ---------------------------------------------

        public override string ToString()
        {
            return base.ToString() + " = Unmapped".NlsNeutral();
        }

        protected override Mapping Split(RichEditRun newRun, int richEditRunSplitOffset, int newRichEditLength,
            int remainingRichEditLength)
        {
            return new UnmappedMapping(newRun, 0, remainingRichEditLength);
        }

        protected override bool JoinWithOverride(Mapping followingMapping)
        {
            return followingMapping is UnmappedMapping;
        }

        public override DeletedRunMapping CreateDeletedRunMapping(RichEditRun insertionPointRun,
            int insertionPointRichEditRunStartOffset, int historyId)
        {
            // Unmapped text leaves no deleted-run record, so null is returned instead.
            return null;
        }

        public override MappingUndoCommand CreateUndoCommand()
        {
            return new UnmappedMappingUndoCommand(RichEditLength);
        }

        public override void Accept(MappingVisitor visitor)
        {
            RENVETIX.ElsaTia.Common.Contract.RequiresNotNull(visitor, nameof(visitor));
            visitor.Visit(this);
        }

        #endregion
    }
}
