using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.ViewModels;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Binding = System.Windows.Data.Binding;
using Debug = System.Diagnostics.Debug;
using ListSetting = RENVETIX.ElsaTia.Model.Settings.ProjectSetting<RENVETIX.ElsaTia.Model.Settings.SimpleValueDictionary>;
using UiStrings = RENVETIX.ElsaTia.I18N.UiStrings;


namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Browsers
{
  /// <summary>
  /// The base entity browser for entities which are stored in the ItemsListBrowserSource binding.
  /// </summary>
  public abstract class EntityBrowser : Browser<Entity>
  {
    /// <summary>
    /// Binding path of the items collection that BindList moves from the old list view to the new
    /// one.
    /// </summary>
    protected abstract string ItemsPath { get; }

    /// <summary>
    /// Initializes a new instance of the <see cref="EntityBrowser" /> class.
    /// </summary>
    public EntityBrowser() { }

    /// <summary>
    /// Initializes a new instance of the <see cref="EntityBrowser" /> class.
    /// </summary>
    /// <param name="session">Currently active session.</param>
    public EntityBrowser(ProjectUiSession session)
      : base(session) { }
    #region Overrides

    /// <summary>
    /// Gets the selected entity.
    /// </summary>
    /// <returns>The first selected entity or <c>null</c>.</returns>
    protected override Entity GetSelectedEntity()
    {
      // Returns null when the selection is empty or the selected item is not an Entity.
      return this.SelectedItem as Entity;
    }

    /// <summary>
    /// Gets all selected entities.
    /// </summary>
    /// <returns>A list of the selected entities.</returns>
    protected override IReadOnlyCollection<Entity> GetSelectedEntities()
    {
      // A null selection yields an empty list; items that are not entities are dropped, so the
      // count can be below the selection count.
      return (this.SelectedItems ?? Array.Empty<object>()).OfType<Entity>().ToList().AsReadOnly();
    }


    /// <summary>
    /// <see cref="Browser.BindList" />
    /// </summary>
    protected override void BindList(GenericListView oldList, GenericListView newList)
    {
      // Moves the items source binding from the old list to the new one so only one list is bound
      // to the collection at a time.
      this.RebindUniqueCollectionSource(this.ItemsPath, oldList, newList);
    }
    #endregion Overrides
  }
}
