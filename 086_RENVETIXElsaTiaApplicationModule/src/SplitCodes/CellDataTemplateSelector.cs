/*
 * Picks the cell template for one column of the split-codes grid. Column 0 shows the quotation's
 * original tag, and any other column shows the new tag whose Index equals ColumnIndex.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.SplitCodes
{
  public class CellDataTemplateSelector : DataTemplateSelector
  {
    #region Properties

    public int ColumnIndex { get; set; }
    public DataTemplate TagDataTemplate { get; set; }

    #endregion

    #region Public Methods

    public override DataTemplate SelectTemplate(object item, DependencyObject container)
    {
      var contentPresenter = container as ContentPresenter;
      if (contentPresenter.Content is QuotationViewModel)
      {

        QuotationViewModel quotationModel = item as QuotationViewModel;
        CodingViewModel codingModel = null;
        if(ColumnIndex == 0)
        {
          // old tag
          codingModel = quotationModel.OriginalTag;
        }
        else
        {
          // tag for new tags
          codingModel = quotationModel.NewTags.FirstOrDefault(c => c.Index == ColumnIndex);
        }

        // When no new tag carries this column's index, the presenter keeps its quotation content.
        // Otherwise the coding model replaces Content and DataContext so TagDataTemplate binds to
        // that cell. The same template is returned in both cases.
        if(codingModel != null)
        {
          contentPresenter.Content = codingModel;
          contentPresenter.DataContext = codingModel;
          contentPresenter.HorizontalAlignment = HorizontalAlignment.Center; // set the same alignment as if a normal CheckBox is used in the column
        }
      }

      return TagDataTemplate;
    }

    #endregion
  }
}
