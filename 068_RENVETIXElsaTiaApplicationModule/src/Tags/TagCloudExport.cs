using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media.Imaging;
using RENVETIX.ElsaTia.Common.Cloud;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.WordCloud.Control;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Tags
{
    /// <summary>
    /// A code in the code cloud: its name, weighted by its grounding.
    /// </summary>
    public class TagCloudItem : CloudItem
    {
        /// <summary>
        /// The code's row in the codes manager.
        /// </summary>
        public TagsManagerTagViewModel ViewModel { get; }

        public TagCloudItem(TagsManagerTagViewModel viewModel, string text, int weight)
            : base(text, weight)
        {
            ViewModel = viewModel;
        }
    }

    /// <summary>
    /// Lays the codes out as a cloud, as the cloud view of the codes manager shows them, and writes
    /// the cloud as a PNG image. Both steps run on the UI thread.
    /// </summary>
    public class TagCloudExport
    {
        private const double CloudWidth = 1200;
        private const double CloudHeight = 900;

        private readonly CloudViewControl Cloud;

        public TagCloudExport(IEnumerable<TagCloudItem> items)
        {
            Cloud = new CloudViewControl
            {
                Scale = new DpiScale(1, 1),
                WeightedItems = items.ToList()
            };
        }

        /// <summary>
        /// Places the words in a cloud of 1200 x 900.
        /// </summary>
        public void ComputeLayout()
        {
            Cloud.Measure(new Size(CloudWidth, CloudHeight));
            Cloud.Arrange(new Rect(0, 0, CloudWidth, CloudHeight));
            Cloud.WordCloudLoaded();
        }

        /// <summary>
        /// Writes the laid-out cloud to the file; a failure goes to the caller's work unit.
        /// </summary>
        public void Export(string fileName, IBasicUiService uiService)
        {
            var bitmap = Cloud.CreateBitmap();
            using (var stream = new FileStream(fileName, FileMode.Create))
            {
                var encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(bitmap));
                encoder.Save(stream);
            }
        }
    }
}
