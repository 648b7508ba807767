/*
 * Display row for one text segment, holding its text and taking Length from that text's character
 * count.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Development
{
    public class TextSegmentItem
    {
        public string Text { get; }

        public int Index { get; }

        public int Length => Text.Length;

        public TextSegmentItem(Model.Services.Text.TextSegment segment) => Text = segment.Text;
    }
}
