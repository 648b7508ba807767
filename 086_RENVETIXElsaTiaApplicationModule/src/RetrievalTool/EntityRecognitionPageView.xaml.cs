/*
 * Code-behind for the entity recognition page; it only loads the page's XAML.
 */
using RENVETIX.ElsaTia.Common;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
{
  public partial class EntityRecognitionPageView : UserControl
  {
    public EntityRecognitionPageView()
    {
      InitializeComponent();
    }
  }
}
