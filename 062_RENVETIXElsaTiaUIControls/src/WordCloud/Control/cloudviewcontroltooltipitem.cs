/*
 * Holds one tooltip detail row, pairing a word title with its count; both values can only be set
 * from inside the class.
 */
namespace RENVETIX.ElsaTia.UI.Controls.WordCloud.Control
{
    public class CloudViewControlToolTipItem
    {
        public string Title { get; private set; }
        public int Count { get; private set; }

        public CloudViewControlToolTipItem(string title, int count)
        {
            Title = title;
            Count = count;
        }
    }
}
