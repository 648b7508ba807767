/*
 * A list view whose items are RelationCategoryViewModel objects.
 */
using System;

using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.RelationTypes;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.RelationTypes
{
  /// <summary>
  /// Interaction logic for RelationCategoryList.xaml
  /// </summary>
  public partial class RelationCategoryList : GenericListView
  {
    public RelationCategoryList()
    {
      InitializeComponent();
    }


    /// <summary>
    /// Tells the generic base list which type its items have.
    /// </summary>
    public override Type ItemType
    {
      get
      {
        return typeof(RelationCategoryViewModel);
      }
    }
  }
}
