/*
 * Builds a WPF tooltip for a word cloud that shows a title, a localized token count and a list of
 * at most ten detail rows. SetDetails turns a word-to-count map into rows, sorts them and binds
 * them to the list, which it hides when the map is empty.
 */
using System.Windows.Controls;
using RENVETIX.ElsaTia.I18N;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.UI.Controls.WordCloud.Control
{
    public partial class CloudViewControlToolTip : UserControl
    {
        public CloudViewControlToolTip()
        {
            InitializeComponent();
        }

        public int WordCount
        {
            // The count is inserted into a localized resource format string rather than being
            // shown as a bare number.
            set => Count.Content = string.Format(UiStrings.CloudViewControlToolTip__〳0〵_Tokens, value);
        }

        public string Title
        {
            set => CloudTitle.Content = value.ToString();
        }

        public List<CloudViewControlToolTipItem> Details { get; private set; }

        public void SetDetails(Dictionary<string, int> toolTipData)
        {
            var details = new List<CloudViewControlToolTipItem>();
            foreach (var detail in toolTipData)
            {
                details.Add(new CloudViewControlToolTipItem(detail.Key, detail.Value));
            }
            // Sorting is by count descending, with ties broken alphabetically by title; for
            // example, {"a":2,"b":5,"c":2} becomes b(5), a(2), c(2).
            details = details.OrderByDescending(i => i.Count).ThenBy(i => i.Title).ToList();
            // Only the first ten sorted rows reach the list, so lower-count words are dropped from
            // the display.
            ToolTipDetails.ItemsSource = details.Take(10);
            // Visibility depends on the input map rather than the trimmed list; the result is the
            // same because a non-empty map always yields at least one row.
            if (toolTipData.Any())
            {
                ToolTipDetails.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                ToolTipDetails.Visibility = System.Windows.Visibility.Collapsed;
            }
        }
    }
}
