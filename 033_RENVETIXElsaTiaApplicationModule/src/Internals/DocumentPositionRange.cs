/*
 * Immutable pair of document positions with a direction for each end, plus a length and a debug
 * string.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;


namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals
{
    internal class DocumentPositionRange
    {
        public int Start { get; }
        public int End { get; }
        public DocumentModel.Direction StartDirection { get; }
        public DocumentModel.Direction EndDirection { get; }



        /// <summary>
        /// Not clamped: an End below Start gives a negative length.
        /// </summary>
        public int Length => End - Start;



        public DocumentPositionRange(int start, int end, DocumentModel.Direction startDirection,
            DocumentModel.Direction endDirection)
        {
            Start = start;
            End = end;
            StartDirection = startDirection;
            EndDirection = endDirection;
        }



        public string ToPrintString()
        {
            // For Start 5 and End 12 this yields "5..12 L:7".
            return string.Format("{0}..{1} L:{2}".NlsNeutral(), Start, End, Length);
        }
    }
}
