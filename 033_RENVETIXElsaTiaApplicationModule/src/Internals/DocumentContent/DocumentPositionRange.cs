/*
 * Holds an immutable pair of integer document positions, with a direction for each end. Length is
 * End minus Start and is not checked, so an end before the start gives a negative length. ToString
 * reuses ToPrintString; for example, Start 10 and End 25 print as "10..25 L:15".
 */
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent
{
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.Common.Text.DocumentModel;

    internal class DocumentPositionRange
    {
        public int Start { get; }

        public int End { get; }

        public Direction StartDirection { get; }

        public Direction EndDirection { get; }

        public int Length { get { return this.End - this.Start; } }

        public DocumentPositionRange( int start, int end, Direction startDirection, Direction endDirection )
        {
            this.Start          = start;
            this.End            = end;
            this.StartDirection = startDirection;
            this.EndDirection   = endDirection;
        }

        public string ToPrintString( )
        {
            return string.Format( "{0}..{1} L:{2}".NlsNeutral( ), this.Start, this.End, this.Length );
        }

        public override string ToString( )
        {
            return this.ToPrintString( );
        }
    }
}
