/*
 * Plain holder for a header cell's type, comment and title.
 */
using System;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
	public class RENVETIXHeaderCell
	{
		public CellType Type;
		public string Comment;
		public string Title;
	}
}
