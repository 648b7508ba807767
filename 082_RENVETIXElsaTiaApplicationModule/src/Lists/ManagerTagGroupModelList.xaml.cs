namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
  using System.Linq;
  using System.Windows;
  using System.Windows.Controls;

  using RENVETIX.ElsaTia.ApplicationModules.Common.DragAndDrop;
  using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
  using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
  using RENVETIX.ElsaTia.Common;
  using RENVETIX.ElsaTia.Model;
  using RENVETIX.ElsaTia.Model.CoreModel;
  using RENVETIX.ElsaTia.Model.CoreModel.Folders;
  using RENVETIX.ElsaTia.Model.CoreModel.Groups;
  using RENVETIX.ElsaTia.UI;
  using RENVETIX.ElsaTia.UI.Controls.Lists;
  using RENVETIX.ElsaTia.UI.DragAndDrop;
  using RENVETIX.ElsaTia.UI.Services;
  using RENVETIX.ElsaTia.UI.Services.DragDrop;

  /// <summary>
  ///   Interaction logic for ManagerTagGroupModelList.xaml
  /// </summary>
  public partial class ManagerTagGroupModelList
  {
    /// <summary>Initializes a new instance of the <see cref="ManagerTagGroupModelList"/> class.</summary>
    public ManagerTagGroupModelList()
    {
      this.InitializeComponent();
    }

    /// <inheritdoc />
    public override System.Type ItemType => typeof(TagGroupViewModel);

    /// <inheritdoc />
    protected override System.Predicate<object> GetSimpleSearchFilter(string text) => obj =>
    {
      // Only tag group view models with a non-null group name can match; all other rows are
      // filtered out.
      var vm = obj as TagGroupViewModel;
      return (vm != null) && (vm.Group != null) && (vm.Group.Name != null) && (vm.Group.Name.IndexOf(text, System.StringComparison.CurrentCultureIgnoreCase) != -1);
    };

    /// <inheritdoc />
    protected override void DefaultItemActionAsync(object item, bool wasMouseInitiated)
    {
      // Other item types are ignored, so the default action only opens a reader for tag groups.
      if (!(item is TagGroupViewModel viewModel))
      {
        return;
      }

      // The reader opens floating for the group, inside the project UI session rather than this
      // list's session.
      this.ExecuteActionWithProjectUiSession(projectSession => OpenQuotationReaderService.Execute(projectSession, new OpenQuotationReaderService.Parameters()
      {
        Entity = viewModel.Group,
        Floating = true,
        UiService = this.UiService
      }));
    }

    #region Drag and Drop

    /// <inheritdoc />
    protected override DragDropEffects? OnQueryDrop(DragEventArgs e, IDropClient dropClient)
    {
      // Drops on a folder row go to the folder drop logic, so they never reach the per-item tag
      // group handling in the base class.
      if (dropClient is ListViewItem { Content: FolderViewModel folderViewModel })
      {
        return this.QueryPerformDropOnFolder(e, folderViewModel.Folder, true);
      }

      return base.OnQueryDrop(e, dropClient);
    }

    /// <inheritdoc />
    protected override DragDropEffects OnPerformDrop(DragEventArgs e, IDropClient dropClient)
    {
      if (dropClient is ListViewItem { Content: FolderViewModel folderViewModel })
      {
        // A null result, which means no session or no folder, is returned as DragDropEffects.None.
        return this.QueryPerformDropOnFolder(e, folderViewModel.Folder, false).GetValueOrDefault();
      }

      return base.OnPerformDrop(e, dropClient);
    }

    /// <summary>Processes the drop onto a folder and returns the intended effect.</summary>
    /// <param name="e">The <see cref="DragEventArgs" /> instance containing the event data.</param>
    /// <param name="targetFolder">The target folder.</param>
    /// <param name="queryOnly">If set to <c>true</c>, then a query is being performed. Otherwise, the operation is actually performed.</param>
    /// <returns>
    ///   The intended drop effect that should be registered. Can also be <c>null</c>,
    ///   which means that no drop effect is to be expected;
    ///   this occurs if there is no session or no target folder.
    /// </returns>
    private DragDropEffects? QueryPerformDropOnFolder(DragEventArgs e, Folder targetFolder, bool queryOnly)
    {
      // Without a session or a target folder there is nothing to drop into, so null tells the
      // caller that no effect applies.
      if ((this.Session == null) || (targetFolder == null))
      {
        return null;
      }

      var parameters = new DragDropServiceParameters<Entity>(this.UiService, targetFolder, e, queryOnly, this);

      return DefaultDropHelper.Execute(this.Session, parameters);
    }

    /// <inheritdoc />
    protected override DragDropEffects? DefaultOnQueryDrop(DragEventArgs e, int itemIndex, object item)
    {
      var group = (item as TagGroupViewModel)?.Group;
      // The tag group service runs first, and its result is passed on so the group service can
      // decide the final effect; the item, and so the group, may be null.
      var result = TagGroupDragDropService.Execute(this.Session, new DragDropService<TagGroup>.Parameters(this.UiService, group, e, true, this)).Result;
      return NewGroupService<TagGroup, Tag>.QueryDrop(e, group, this.Session, result);
    }

    /// <inheritdoc />
    protected override DragDropEffects DefaultOnPerformDrop(DragEventArgs e, int itemIndex, object item)
    {
      var group = (item as TagGroupViewModel)?.Group;
      var result = TagGroupDragDropService.Execute(this.Session, new DragDropService<TagGroup>.Parameters(this.UiService, group, e, false, this)).Result;
      // The perform path mirrors the query path with queryOnly set to false, and also passes the
      // UI service, which the group service uses when it performs the drop.
      return NewGroupService<TagGroup, Tag>.PerformDrop(e, group, this.Session, this.UiService, result);
    }

    /// <inheritdoc />
    protected override DataObject GetDragDataObject(System.Collections.Generic.IEnumerable<object> selection, DataObject dataObject, DragDropData data)
    {
      // The groups are added next to their view models so that targets expecting either form can
      // read the drag data.
      return base.GetDragDataObject(selection.Concat(selection.OfType<TagGroupViewModel>().Select(vm => vm.Group)), dataObject, data);
    }

    #endregion
  }
}
