/*
 * One parsed header column: its CellType role, its title and its optional comment text.
 */
using System;


namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public class RENVETIXHeaderCell
    {
        public CellType Type;
        public string Comment;
        public string Title;
        public RENVETIXHeaderCell()
        {
        }
    }
}
