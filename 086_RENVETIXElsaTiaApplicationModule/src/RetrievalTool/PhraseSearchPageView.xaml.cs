/*
 * Code-behind for the phrase search page that hands its Loaded event to the PhraseSearchViewModel
 * held in DataContext.
 */
using RENVETIX.ElsaTia.UI.Controls;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
{
  public partial class PhraseSearchPageView : UserControl
  {
    public PhraseSearchPageView()
    {
      InitializeComponent();
    }

    private void PhraseSearchView_Loaded(object sender, RoutedEventArgs e)
    {
      // If DataContext is not a PhraseSearchViewModel, loading does nothing.
      PhraseSearchViewModel model = this.DataContext as PhraseSearchViewModel;
      model?.PhraseSearchView_Loaded();
    }
  }
}
