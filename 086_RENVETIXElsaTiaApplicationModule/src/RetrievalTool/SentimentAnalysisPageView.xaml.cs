/*
 * Code-behind for the sentiment analysis page; it only builds the XAML-defined content.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for SentimentAnalysisPageView.xaml
    /// </summary>
    public partial class SentimentAnalysisPageView : UserControl
    {
        public SentimentAnalysisPageView()
        {
            this.InitializeComponent();
        }
    }
}
