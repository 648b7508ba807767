/*
 * A checkable list of EntityRecognitionResultViewModel items whose simple search matches text
 * anywhere in an item's MatchText, and whose default item action does nothing.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;
using System;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
{
  public partial class EntityRecognitionModelList : CheckableListView
  {
    public EntityRecognitionModelList()
    {
      InitializeComponent();
    }

    public override Type ItemType => typeof(EntityRecognitionResultViewModel);
    protected override Predicate<object> GetSimpleSearchFilter(string text)
    {
      return obj =>
      {
        EntityRecognitionResultViewModel model = obj as EntityRecognitionResultViewModel;
        // Items of any other type never match; the comparison ignores case under the current
        // culture, so "ber" matches "Berlin".
        return (null != model) && -1 != model.MatchText.IndexOf(text, StringComparison.CurrentCultureIgnoreCase);
      };
    }

    /// <summary>
    /// Activating an item, by mouse or keyboard, triggers no action.
    /// </summary>
    protected override void DefaultItemActionAsync(object item, bool wasMouseInitiated) { }
  }
}
