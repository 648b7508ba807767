/*
 * Quotation entity with a "quote_" GUID id and a text range. The range is made of start and end
 * element ids in the generated HTML plus character offsets inside those elements, as CreateCode
 * fills them.
 */
using System;


namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public class RENVETIXQuotation : RENVETIXEntity
    {
        public int StartElementIndex, StartIndex, EndElementIndex, EndIndex;
        public RENVETIXQuotation()
            : base()
        {
            ID = "quote_" + Guid.NewGuid().ToString().ToUpper();
        }

        public RENVETIXQuotation(int startId, int start, int endId, int end)
            : this()
        {
            StartElementIndex = startId;
            StartIndex = start;
            EndElementIndex = endId;
            EndIndex = end;
        }
    }
}
