/*
 * Quotation entity with a "quote_"-prefixed GUID ID, spanning from an offset in a start element to
 * an offset in an end element.
 */
using System;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
	public class RENVETIXQuotation : RENVETIXEntity
	{
		public int StartElementIndex;
		public int StartIndex;
		public int EndElementIndex;
		public int EndIndex;

		public RENVETIXQuotation()
		{
			ID = "quote_" + Guid.NewGuid().ToString().ToUpper();
		}

		public RENVETIXQuotation(int startID, int start, int endID, int end) : this()
		{
			this.StartElementIndex = startID;
			this.StartIndex = start;
			this.EndElementIndex = endID;
			this.EndIndex = end;
		}
	}
}
