/*
 * Base for a mapped range inside one RichEdit run, described by the run, a start offset within it
 * and a length that subclasses supply. Offsets are run-relative, and absolute document positions
 * are derived by adding the run's Start. It declares the visitor, join, deletion and undo hooks
 * that subclasses implement. Reparent lets a range move to another run and offset without changing
 * its length.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.RichEditMappings
{
    using Common;
    using RENVETIX.ElsaTia.Common.Text;
    using RENVETIX.ElsaTia.Common.Text.Analytics;

    internal abstract class MappingBase
    {
        #region [PROP] ---------------------------------------------

        public RichEditRun RichEditRun { get; private set; }

        public int RichEditRunStartOffset { get; private set; }

        /// <summary>
        /// The end offset is inclusive: start 4 with length 3 ends at 6, and a zero length gives an
        /// end one below the start.
        /// </summary>
        public int RichEditRunEndOffset => RichEditRunStartOffset + RichEditLength - 1;

        #endregion
        #region [CTOR] ---------------------------------------------

        protected MappingBase(RichEditRun run, int richEditRunStartOffset)
        {
            RichEditRun = run;
            RichEditRunStartOffset = richEditRunStartOffset;
        }

        #endregion
        #region [MTHD] ---------------------------------------------

        public abstract void Accept(MappingVisitor visitor);
        public abstract bool JoinWith(MappingBase followingMapping);
        public abstract DeletedRunMapping CreateDeletedRunMapping(RichEditRun insertionPointRun,
            int insertionPointRichEditRunStartOffset, int historyNotificationId);

        public abstract MappingUndoCommand CreateUndoCommand();

        #endregion
        #region [IMPL] ---------------------------------------------

        public override string ToString()
        {             
            // Shows the absolute document range first, then the run-relative range after Δ and the
            // length after λ.
            return string.Format("{2}..{3} Δ{0}..{1} λ{4}".NlsNeutral(), RichEditRunStartOffset, RichEditRunEndOffset,
                RichEditRun.Start + RichEditRunStartOffset, RichEditRun.Start + RichEditRunEndOffset,
                RichEditLength);
        }
        
        public bool Accept(RichEditVisitor visitor)
        {
            RENVETIX.ElsaTia.Common.Contract.RequiresNotNull(visitor, nameof(visitor));
            return visitor.Visit(this);
        }
        
        public abstract int RichEditLength { get; }

        /// <summary>
        /// Returns 0 if the specified RichEdit position is contained within the mapped range; -1 if the specified
        /// position comes after the mapped range and +1 if the specified position comes before the mapped range.
        /// </summary>
        public int CompareToRichEditDocumentPosition(int position)
        {
            // Example: run start 100, offset 4 and length 3 cover document positions 104..106;
            // position 103 gives 1, 107 gives -1 and 105 gives 0.
            var startOffsetInDocument = RichEditRun.Start + RichEditRunStartOffset;

            if (startOffsetInDocument > position)
                return 1;

            if (startOffsetInDocument + RichEditLength <= position)
                return -1;
			if (RichEditLength == 0) return -1;
            return 0;
        }

        public void Reparent(RichEditRun newRun, int newRichEditRunOffset)
        {
            RichEditRun = newRun;
            RichEditRunStartOffset = newRichEditRunOffset;
        }

        #endregion
    }

}
