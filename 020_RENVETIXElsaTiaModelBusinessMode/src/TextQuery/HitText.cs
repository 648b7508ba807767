/*
 * Holds one search hit split into the text before it, the matched text, and the text after it.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.TextQuery
{
    public class HitText
    {
        public string Head { get; set; }
        public string Hit { get; set; }
        public string Tail { get; set; }
        
        public HitText(string head, string hit, string tail)
        {
            Head = head;
            Hit = hit;
            Tail = tail;
        }
    }
}
