using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Groups;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.UI.Services;
using DataFormat = RENVETIX.ElsaTia.ApplicationModules.Common.Managers.DataFormat;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.TagGroups
{
  /// <summary>
  /// Interaction logic for TagGroupsManager.xaml
  /// </summary>
  public partial class TagGroupsManager : GroupManager, IRemembersLastWindowPosition, IItemWithHelp
  {
    /// <summary>
    /// The cached defaults (column layout recently used to export to Excel)
    /// </summary>
    private static readonly UserProjectSetting<string[]> CachedDefaults =
      new UserProjectSetting<string[]>(
        new StringArraySettingDefinition(new Guid("{6C74C1BD-E49C-48D0-B9C6-6CF11E1EF6C5}".NlsNeutral())));

    /// <summary>
    /// The group list details view settings
    /// </summary>
    public static readonly ProjectSetting<SimpleValueDictionary> GroupListDetailsViewSettings =
    new UserProjectSetting<SimpleValueDictionary>(
      new SimpleValueDictionarySettingDefinition(new Guid("{9F2BCE80-6527-43E4-9FD5-1A1A7872EAD2}".NlsNeutral())));

    /// <summary>
    /// The items in group list details view settings
    /// </summary>
    public static readonly ProjectSetting<SimpleValueDictionary> ItemsInGroupListDetailsViewSettings =
      new UserProjectSetting<SimpleValueDictionary>(
        new SimpleValueDictionarySettingDefinition(new Guid("{9128871A-D4D0-42A9-ADAC-A22D364ED01C}".NlsNeutral())));

    /// <summary>
    /// The items not in group list details view settings
    /// </summary>
    public static readonly ProjectSetting<SimpleValueDictionary> ItemsNotInGroupListDetailsViewSettings =
      new UserProjectSetting<SimpleValueDictionary>(
        new SimpleValueDictionarySettingDefinition(new Guid("{1C2D7443-1CA0-480C-A6FF-3B00416D1E51}".NlsNeutral())));

    /// <summary>
    /// The last window position
    /// </summary>
    private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition =
      new UserProjectSetting<SimpleValueDictionary>(
        new SimpleValueDictionarySettingDefinition(new Guid("{AB5592A2-9C24-4807-BB79-FAE6008D1D1F}".NlsNeutral())));

    /// <summary>
    /// Initializes a new instance of the <see cref="TagGroupsManager" /> class.
    /// </summary>
    public TagGroupsManager()
    {
      // The ribbon extensions and commands are set up after InitializeComponent, once the XAML
      // elements they refer to exist.
      InitializeComponent();
      ExtendRibbons();

      CreateCommands();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="TagGroupsManager" /> class.
    /// </summary>
    /// <param name="session">The session.</param>
    public TagGroupsManager(ProjectUiSession session)
      : base(session)
    {
      InitializeComponent();

      ExtendRibbons();

      CreateCommands();
    }

    /// <summary>
    /// Sets the no content text.
    /// </summary>
    protected override void SetNoContentText()
    {
      NoContentText = UiStrings.TagGroupsManager__Select_a_code_group_to_show_its_comment.UiString();
    }

    /// <summary>
    /// Creates the commands.
    /// </summary>
    private void CreateCommands()
    {
      // Each of these commands re-evaluates its CanExecute whenever SelectedItem changes.
      ChooseInListColorCommand = this.CreatePropertyObserverCommand(
        ChooseInListColor_CanExecute,
        ChooseInListColor_Execute,
        subject => subject.SelectedItem
      );

      ChooseNotInListColorCommand = this.CreatePropertyObserverCommand(
        ChooseNotInListColor_CanExecute,
        ChooseNotInListColor_Execute,
        subject => subject.SelectedItem
      );

      OpenRetrievalToolCommand = this.CreatePropertyObserverCommand(
        OpenRetrievalToolCommand_CanExecute,
        OpenRetrievalToolCommand_Execute,
        subject => subject.SelectedItem
      );

    }

    /// <summary>
    /// Gets the individual groups path expression.
    /// </summary>
    /// <value>
    /// The individual groups path expression.
    /// </value>
    protected override System.Linq.Expressions.Expression<Func<GroupManager, object>> AllGroupsPathExpression
    {
      get { return source => source.Session.Project.TagGroups; }
    }

    /// <summary>
    /// Gets the individual items path expression.
    /// </summary>
    /// <value>
    /// The individual items path expression.
    /// </value>
    protected override System.Linq.Expressions.Expression<Func<GroupManager, object>> AllItemsPathExpression
    {
      get { return source => source.Session.Project.Tags; }
    }

    /// <summary>
    /// Determines whether the specified value is group.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns>
    ///   <c>true</c> if the specified value is group; otherwise, <c>false</c>.
    /// </returns>
    protected override bool IsGroup(Entity value)
    {
      return value is TagGroup;
    }

    /// <summary>
    /// Creates the group.
    /// </summary>
    protected override void CreateGroup()
    {
      var parameters = new NewGroupService<TagGroup, Tag>.Parameters<Tag>(UiService);
      NewGroupService<TagGroup, Tag>.Execute(Session, parameters);
      return;
    }

    /// <summary>
    /// Creates the smart group.
    /// </summary>
    /// <param name="useSelected">if set to <c>true</c> [use selected].</param>
    protected override void CreateSmartGroup(bool useSelected)
    {
      var selected = new List<TagGroup>();
      // When useSelected is set but the current item is not a TagGroup, the list holds a single
      // null entry.
      if (useSelected) { selected.Add(SelectedItem as TagGroup); }

      var parameters = new NewGroupService<TagGroup, TagGroup>.Parameters<TagGroup>(selected, UiService);
      NewSmartGroupService<TagGroup>.Execute(Session, parameters);
      return;
    }

    /// <summary>
    /// Gets the snapshot smart group dialog client.
    /// </summary>
    /// <returns></returns>
    protected override SnapshotSmartGroupDialogClient GetSnapshotSmartGroupDialogClient()
    {
      var group = SelectedItem as TagGroup;
      // When no code group is selected this returns null, and no snapshot dialog client is
      // created.
      return group == null ? null : new SnapshotSmartTagGroupDialogClient(Session, group);
    }

    /// <summary>
    /// Gets the add items to group execute work information.
    /// </summary>
    /// <returns></returns>
    protected override ExecuteWorkInfo GetAddItemsToGroupExecuteWorkInfo()
    {
      var tagGroup = SelectedItem as TagGroup;
      // A null result means there is nothing to do. This happens when no group is selected or no
      // codes are selected in the not-in-group list.
      if (tagGroup == null) { return null; }

      var tagsToAdd = ItemsNotInGroup.SelectedItems.OfType<Tag>().ToArray();
      if (tagsToAdd.Length == 0) { return null; }

      var addGroupAction = new AddTagsToTagGroupAction(Session, tagGroup)
      {
        Items = tagsToAdd
      };

      // The undo, progress and success texts use the singular wording only for exactly one code.
      var undo = addGroupAction.Items.Count == 1 ? UiStrings.Global__Add_Code_to_Code_Group.UiString() : UiStrings.TagGroupsManager__Add_Codes_to_Code_Group.UiString();
      var progress = addGroupAction.Items.Count == 1 ? UiStrings.TagGroupsManager__Adding_Code_to_Code_Group.UiString() : UiStrings.TagGroupsManager__Adding_Codes_to_Code_Group.UiString();
      var success = addGroupAction.Items.Count == 1 ? UiStrings.TagGroupsManager__Code_Added_to_Code_Group.UiString() : UiStrings.TagGroupsManager__Codes_Added_to_Code_Group.UiString();

      return ExecuteWorkInfo.Create(addGroupAction, undo, progress, success);
    }

    /// <summary>
    /// Gets the remove items from group execute work information.
    /// </summary>
    /// <returns></returns>
    protected override ExecuteWorkInfo GetRemoveItemsFromGroupExecuteWorkInfo()
    {
      var tagGroup = SelectedItem as TagGroup; 
      if (tagGroup == null) { return null; }

      // Only codes selected in the in-group list are removed. A null result, as with adding, means
      // there is nothing to do.
      var tagsToRemove = ItemsInGroup.SelectedItems.OfType<Tag>().ToArray();
      if (tagsToRemove.Length == 0) { return null; }

      var removeGroupAction = new RemoveTagsFromTagGroupAction(Session, tagGroup)
      {
        Items = tagsToRemove
      };

      var undo = removeGroupAction.Items.Count == 1 ? UiStrings.Global__Remove_Code_from_Code_Group.UiString() : UiStrings.Global__Remove_Codes_from_Code_Group.UiString();
      var progress = removeGroupAction.Items.Count == 1 ? UiStrings.Global__Removing_Code_from_Code_Group.UiString() : UiStrings.Global__Removing_Codes_from_Code_Group.UiString();
      var success = removeGroupAction.Items.Count == 1 ? UiStrings.Global__Code_Removed_from_Code_Group.UiString() : UiStrings.Global__Codes_Removed_from_Code_Group.UiString();

      return ExecuteWorkInfo.Create(removeGroupAction, undo, progress, success);
    }

    ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting
    {
      get { return LastWindowPosition; }
    }

    /// <summary>
    /// Gets the ribbon extensions.
    /// </summary>
    /// <returns></returns>
    protected override ManagerRibbonExtensionResult GetRibbonExtensions()
    {
      return TagGroupsManagerRibbonExtensionService.Execute(Session, this);
    }


    /// <summary>
    /// Opens the manager.
    /// </summary>
    protected override void OpenManager_Execute()
    {
      OpenTagsManagerService.Execute(Session);
    }

    /// <summary>
    /// Handles the CanExecute event of the ExcelExport command.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="CanExecuteEventArgs" /> instance containing the event data.</param>
    protected override void ExcelExport_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
    {
      // The export needs at least one code group in the project, whether or not any is selected.
      e.CanExecute = Session.Project.TagGroups.Any();
    }

    /// <summary>
    /// Handles the Execute event of the ExcelExport command.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="ExecuteEventArgs" /> instance containing the event data.</param>
    protected override void ExcelExport_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
    {
      var groups = new List<Entity>();
      var groupItems = new List<Entity>();

      foreach (TagGroup group in Session.Project.TagGroups) { groups.Add(group); }

      // Only selected items that are TagGroup can be exported here. The foreach cast throws for
      // any other item type in GroupItems.
      if (GroupItems.SelectedItems.Count > 0)
      {
        foreach (TagGroup groupItem in GroupItems.SelectedItems) { groupItems.Add(groupItem); }
      }

      // These neutral column keys are the default column layout. They must match the keys used in
      // GetExelExportDefinitions, such as "Code" and "Count". Once a layout has been saved, the
      // last one used replaces them.
      var defaults = new[] { "Name".NlsNeutral(), "Code".NlsNeutral(), "Comment".NlsNeutral(), "Author".NlsNeutral() };
      if (Session.HasSetting(CachedDefaults))
      {
        defaults = Session.GetSetting(CachedDefaults);
      }

      defaults = ExcelExport(
        groups,
        groupItems,
        defaults,
        UiStrings.Global__Code_Group_Manager.UiString(),
        UiStrings.TagGroupsManager__Code_Groups_Excel_Export.UiString()
      );

      // A null result means the export did not return a layout. The previously saved layout is
      // then left unchanged.
      if (defaults != null) { Session.SetSetting(CachedDefaults, defaults); }
    }

    /// <summary>
    /// Gets the exel export definitions.
    /// </summary>
    /// <returns></returns>
    protected override List<ExcelExportColumnDefinition> GetExelExportDefinitions()
    {
      var definitions = new List<ExcelExportColumnDefinition>
      {
        GetNameDefinition(UiStrings.Global__Document_Group.UiString())
      };

      // The count and the list are both taken from the group's query elements, so for smart groups
      // they reflect the evaluated members.
      Func<Entity, object> getValue = e => GetTags(e).Count();
      var definition = new ExcelExportColumnDefinition(
        "Count".NlsNeutral(),
        UiStrings.Global__Codes.UiString(),
        getValue,
        DataFormat.Integer,
        10,
        HorizontalOrientation.Right
      );
      definitions.Add(definition);

      getValue = e => CreateGroupString(GetTags(e));
      definition = new ExcelExportColumnDefinition(
        "Code".NlsNeutral(),
        UiStrings.Global__Code.UiString(),
        getValue,
        DataFormat.String,
        40,
        HorizontalOrientation.Left
      );
      definitions.Add(definition);

      definitions.Add(GetCommentDefinition());
      definitions.AddRange(GetCommonDefinitions());

      return definitions;
    }

    /// <summary>
    /// Gets the excel export meta data.
    /// </summary>
    /// <returns></returns>
    protected override ExcelExportMetaData GetExcelExportMetaData()
    {
      var metaData = new ExcelExportMetaData
      {
        Project = Session.Project,
        Title = UiStrings.TagGroupsManager__Code_Group_Report.UiString(),
        Creator = Session.CurrentUser,
        CreationDate = DateTime.Now
      };

      return metaData;
    }

    private IEnumerable<Tag> GetTags(Entity entity)
    {
      var group = entity as TagGroup;
      // Entities that are not TagGroups export as having no codes. They give a count of 0 and an
      // empty code cell.
      if (group == null) { return new List<Tag>(); }

      IQueryContext<Tag> progressive = group;
      return progressive == null ? new List<Tag>() : progressive.AllQueryElements.OrderBy(e => e.Name);
    }

    private string CreateGroupString(IEnumerable<Tag> tags)
    {
      var result = string.Empty;

      using (var stringWriter = new StringWriter())
      {
        foreach (var tag in tags.OrderBy(t => t.Name))
        {
          stringWriter.WriteLine(tag.Name);
        }
        result = stringWriter.ToString();
      }

      // Each code name sits on its own line in one cell. Trim removes the final line break that
      // WriteLine leaves, and an empty group gives "".
      return result.Trim();
    }

    /// <summary>
    /// Handles the Execute event of the DuplicateGroupCommand.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="ExecuteEventArgs"/> instance containing the event data.</param>
    protected override void DuplicateGroupCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
    {
      var group = SelectedItem as TagGroup;
      if (group == null) { return; }

      UiService.ExecuteWork(
           false,
           UiStrings.Global__Duplicate_Code_Group.UiString(),
           UiStrings.Global__Duplicate_Code_Group.UiString(),
           UiString.Empty,
           UiStrings.TagGroupsManager__Code_Group_Duplicated.UiString(),
           UiString.Empty,
           UiString.Empty,
           (AsyncWorkUnit workUnit) =>
           {
             // The action is created inside the work unit, so the duplication runs under the UI
             // work/undo handling. The group was captured when the command ran.
             var duplicateGroupAction = new DuplicateTagGroupAction(Session)
             {
               OriginalGroup = group
             };

             duplicateGroupAction.Execute(workUnit);
             return WorkUnit.WorkOutcome.Success;
           }
      );
    }

    /// <summary>
    /// An ObservableCollection of MenuItems for the InList color selection context menu.
    /// </summary>
    public ObservableCollection<MenuItem> InListColorMenuItems
    {
      get
      {
        var entities = GetSelectedEntities(ListLocation.InList).OfType<Tag>().ToList();
        return CreatemenuItems(entities, ChooseInListColorCommand);
      }
    }

    /// <summary>
    /// An ObservableCollection of MenuItems for the NotInList color selection context menu.
    /// </summary>
    public ObservableCollection<MenuItem> NotInListColorMenuItems
    {
      get
      {
        var entities = GetSelectedEntities(ListLocation.NotInList).OfType<Tag>().ToList();
        return CreatemenuItems(entities, ChooseNotInListColorCommand);
      }
    }

    /// <summary>
    /// Builds the color context menu. The first entry is always "No Color", and the project's color
    /// definitions follow it in ColorSortNumber order. When the "ColorMenuItemStyle" resource is
    /// missing, the result is empty and the menu has no entries.
    /// </summary>
    private ObservableCollection<MenuItem> CreatemenuItems(List<Tag> tags, ICommand command)
    {
      var menuItems = new ObservableCollection<MenuItem>();

      var style = TryFindResource("ColorMenuItemStyle".NlsNeutral()) as Style;
      if (style == null) { return menuItems; }

      object colorValue;
      Color noColorStrokeColor;

      colorValue = TryFindResource("ContextMenu.NoColorStrokeColor".NlsNeutral());

      // This light gray is the default stroke for the "No Color" entry. A theme resource of type
      // Color overrides it. When the resource is absent or holds some other type, the dark and
      // high-contrast themes pick their own value, and every other theme keeps the default.
      noColorStrokeColor = Color.FromRgb(0xad, 0xad, 0xad);
      if (colorValue == null)
      {
        if (ColorThemeManager.Current.ColorTheme == ColorThemeOption.DarkTheme)
          noColorStrokeColor = Color.FromRgb(0x68, 0x68, 0x68);
        else if (ColorThemeManager.Current.ColorTheme == ColorThemeOption.HighContrastTheme)
          noColorStrokeColor = SystemColors.WindowFrameColor;
      }
      else if (colorValue is Color) noColorStrokeColor = (Color)colorValue;
      else
      {
        if (ColorThemeManager.Current.ColorTheme == ColorThemeOption.DarkTheme)
          noColorStrokeColor = Color.FromRgb(0x68, 0x68, 0x68);
        else if (ColorThemeManager.Current.ColorTheme == ColorThemeOption.HighContrastTheme)
          noColorStrokeColor = SystemColors.WindowFrameColor;
      }

      var itemNoColor = new MenuItem();

      // A null parameter reaches ChooseInListColor_Execute and ChooseNotInListColor_Execute. Both
      // of those pass a null parameter on as the color, so picking this entry clears the color.
      itemNoColor.CommandParameter = null;
      itemNoColor.Command = command;
      itemNoColor.Header = UiStrings.Global__No_Color.UiString();
      itemNoColor.Background = Brushes.Transparent;
      itemNoColor.Foreground = new SolidColorBrush(noColorStrokeColor);
      itemNoColor.Style = style;
      menuItems.Add(itemNoColor);

      GetSelectedEntities(ListLocation.InList);
      // The check marks reflect what the selection already has. With mixed tags, "No Color" and
      // several color entries can all be checked at the same time.
      itemNoColor.IsChecked = tags.Any(t => t.ColorDefinition == null);

      // This set holds every distinct non-null color in the selection. It decides which color
      // entries show a check mark and has no other effect on the menu.
      var doNotUse = new HashSet<ColorDefinition>(tags.Select(t => t.ColorDefinition).ExceptNulls());

      foreach (var colorDefinition in Session.Project.ColorDefinitions.OrderBy(c => c.ForgroundColorValue.ColorSortNumber))
      {
        var itemColor = new MenuItem();

        itemColor.CommandParameter = colorDefinition;
        itemColor.Command = command;

        var color = colorDefinition.ForgroundColorValue;
        // A color definition with an empty name is labelled by its color value as six hex digits.
        if(string.IsNullOrEmpty(colorDefinition.Name)) itemColor.Header = color.ToString("X6".NlsNeutral());
        else itemColor.Header = colorDefinition.Name;
        // The background and foreground use the same brush, so the entry shows as a solid swatch.
        // The header text can only be read if the style changes the foreground.
        var brushColor = Color.FromRgb(color.Red, color.Green, color.Blue);
        itemColor.Background = new SolidColorBrush(brushColor);
        itemColor.Foreground = new SolidColorBrush(brushColor);

        itemColor.Style = style;

        itemColor.IsChecked = doNotUse.Contains(colorDefinition);

        menuItems.Add(itemColor);
      }

      return menuItems;
    }

    /// <summary>
    /// Gets or sets the ChooseInListColor command for the InList context menu.
    /// </summary>
    /// <value>The ChooseInListColor command.</value>
    public PropertyObserverCommand ChooseInListColorCommand
    {
      get { return (PropertyObserverCommand)GetValue(ChooseInListColorCommandProperty); }
      set { SetValue(ChooseInListColorCommandProperty, value); }
    }

    /// <summary>
    /// Called when ChooseInListColorCommand is required to determine if it can be executed.
    /// </summary>
    /// <param name="sender">The ChooseInListColorCommand instance.</param>
    /// <param name="e">The e.</param>
    private void ChooseInListColor_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
    {
      var tags =  GetSelectedEntities(ListLocation.InList).OfType<Tag>().ToList();
      e.CanExecute = tags.Any();
    }

    /// <summary>
    /// The DependencyProperty that directly backs ChooseInListColorCommand.
    /// </summary>
    public static readonly DependencyProperty ChooseInListColorCommandProperty =
      DependencyProperty.Register(
        "ChooseInListColorCommand",
        typeof(PropertyObserverCommand),
        typeof(TagGroupsManager),
        new PropertyMetadata(null)
      );

    /// <summary>
    /// Execution handler for ChooseInListColorCommand.
    /// </summary>
    /// <param name="sender">The ChooseInListColorCommand instance.</param>
    /// <param name="e">The e.</param>
    private void ChooseInListColor_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
    {
      if (e.Parameter != null && !(e.Parameter is ColorDefinition)) { return; }
      var color = e.Parameter as ColorDefinition;
      var tags = GetSelectedEntities(ListLocation.InList).OfType<Tag>().ToList();
      if (tags.Any()) { ChangeColor(color, tags); }
    }

    /// <summary>
    /// Gets or sets the ChooseNotInListColor command for the NotInList context menu.
    /// </summary>
    /// <value>The ChooseNotInListColor command.</value>
    public PropertyObserverCommand ChooseNotInListColorCommand
    {
      get { return (PropertyObserverCommand)GetValue(ChooseNotInListColorCommandProperty); }
      set { SetValue(ChooseNotInListColorCommandProperty, value); }
    }

    /// <summary>
    /// Called when ChooseNotInListColorCommand is required to determine if it can be executed.
    /// </summary>
    /// <param name="sender">The ChooseNotInListColorCommand instance.</param>
    /// <param name="e">The e.</param>
    private void ChooseNotInListColor_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
    {
      var tags = GetSelectedEntities(ListLocation.NotInList).OfType<Tag>().ToList();
      e.CanExecute = tags.Any();
    }

    /// <summary>
    /// The DependencyProperty that directly backs ChooseNotInListColorCommand.
    /// </summary>
    public static readonly DependencyProperty ChooseNotInListColorCommandProperty =
      DependencyProperty.Register(
        "ChooseNotInListColorCommand",
        typeof(PropertyObserverCommand),
        typeof(TagGroupsManager),
        new PropertyMetadata(null)
      );

    /// <summary>
    /// Execution handler for ChooseNotInListColorCommand.
    /// </summary>
    /// <param name="sender">The ChooseNotInListColorCommand instance.</param>
    /// <param name="e">The e.</param>
    private void ChooseNotInListColor_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
    {
      if (e.Parameter != null && !(e.Parameter is ColorDefinition)) { return; }
      var color = e.Parameter as ColorDefinition;
      var tags = GetSelectedEntities(ListLocation.NotInList).OfType<Tag>().ToList();
      if (tags.Any()) { ChangeColor(color, tags); }
    }

    private void ChangeColor(ColorDefinition color, List<Tag> tags)
    {
      var action = new ChangeTagsColorAction(Session, color, tags);

      // An invalid action is dropped without any message to the user.
      if (!action.IsValid()) { return; }
      // The work is skipped when every tag already has the chosen color. That way a no-op change
      // never produces an undo step or a progress run.
      if (tags.Where(t => t.ColorDefinition != color).ToList().Any())
      {
        UiService.ExecuteWork(
          false,
          UiStrings.Global__Code_Color_Change.UiString(),
          wu =>
          {
            action.Execute(wu);
            return WorkUnit.WorkOutcome.Success;
          }
        );
      }
    }

    string IItemWithHelp.GetHelpTopic()
    {
      return HelpIdHelper.CodeGroupManagerId;
    }

    protected override string FeatureTelemetryKey => "Feature.Manager.CodeGroups";

    protected override string DurationTelemetryKey => "Duration.Manager.CodeGroups";

    /// <summary>
    /// Gets or sets the command invoked to execute the OpenRetrievalTool command.
    /// </summary>
    /// <value>The OpenRetrievalTool command.</value>
    public PropertyObserverCommand OpenRetrievalToolCommand
    {
      get { return (PropertyObserverCommand)GetValue(OpenRetrievalToolCommandProperty); }
      set { SetValue(OpenRetrievalToolCommandProperty, value); }
    }

    /// <summary>
    /// Called when OpenRetrievalToolCommand is required to determine if it can be executed.
    /// </summary>
    /// <param name="sender">The OpenRetrievalToolCommand instance.</param>
    /// <param name="e">The e.</param>
    private void OpenRetrievalToolCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
    {
      // CanExecute must never throw from a UI query. Any exception while reading the selection
      // leaves the command disabled.
      var result = false;
      try
      {
        // Two parameter shapes are accepted. One is an object[] of length 2 whose second item is a
        // ListLocation. The other is a bare RetrievalCategory, which always means the group list.
        // Any other parameter leaves the command disabled.
        var parameters = e.Parameter as object[];
        if (parameters != null)
        {
          if (parameters.Length == 2)
          {
            if (parameters[1] is ListLocation location)
            {
              if (location == ListLocation.Group)
              {
                var groups = GetSelectedEntities(location)?.OfType<TagGroup>().ToList();
                // The command is enabled only if at least one selected group or code remains after
                // filtering by text quotations, not merely when something is selected.
                result = CommonCommands.DetermineTagGroupsWithTextQuotations(groups, false)?.Any() ?? false;
              }
              else
              {
                var tags = GetSelectedEntities(location)?.OfType<Tag>().ToList();
                result = CommonCommands.DetermineTagsWithTextQuotations(tags, false)?.Any() ?? false;
              }
            }
          }
        }
        else if (e.Parameter is RetrievalCategory)
        {
          var groups = GetSelectedEntities(ListLocation.Group)?.OfType<TagGroup>().ToList();
          result = CommonCommands.DetermineTagGroupsWithTextQuotations(groups, false)?.Any() ?? false;
        }
      }
      catch (Exception)
      {
      }

      e.CanExecute = result;
    }

    /// <summary>
    /// Execution handler for OpenRetrievalToolCommand.
    /// </summary>
    /// <param name="sender">The OpenRetrievalToolCommand instance.</param>
    /// <param name="e">The e.</param>
    private void OpenRetrievalToolCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
    {
      List<Tag> selectedTags = null;
      List<TagGroup> selectedTagGroups = null;
      // QueryBox is used when the parameter array carries no RetrievalCategory. In that case
      // nothing is selected, though, so the tool does not open.
      RetrievalCategory category = RetrievalCategory.QueryBox;

      if (e.Parameter is object[] parameters)
      {
        if (parameters.Length == 2)
        {
          // The array form expects [RetrievalCategory, ListLocation]. If either item has the wrong
          // type, nothing is selected and the tool stays closed.
          if (parameters[0] is RetrievalCategory requestedCategory)
          {
            if (parameters[1] is ListLocation location)
            {
              category = requestedCategory;
              // Both tags and groups are read from the same location. For a code list the group
              // result ends up empty, and for the group list the tag result does, so only one of
              // the two normally carries items.
              selectedTags = GetSelectedEntities(location) is {} o ? o.OfType<Tag>().ToList() : default;

              selectedTags = CommonCommands.DetermineTagsWithTextQuotations(selectedTags, false);

              selectedTagGroups = GetSelectedEntities(location) is {} p ? p.OfType<TagGroup>().ToList() : default;
              selectedTagGroups = CommonCommands.DetermineTagGroupsWithTextQuotations(selectedTagGroups, false);
            }
          }
        }
      }
      else
      {
        if (e.Parameter is RetrievalCategory requestedCategory)
        {
          category = requestedCategory;
          selectedTagGroups = GetSelectedEntities(ListLocation.Group) is {} r ? r.OfType<TagGroup>().ToList() : default;
          selectedTagGroups = CommonCommands.DetermineTagGroupsWithTextQuotations(selectedTagGroups, false);
        }
      }

      // The retrieval tool needs a region to open in. Without an active region in the main window,
      // the command does nothing.
      var activeRegion = Session.MainWindow.PrimaryContent.ActiveRegion;
      if (activeRegion != null)
      {
        // && binds tighter than ||, so the tool opens when either list is non-empty. The null
        // coalescing below passes empty lists rather than null to the service.
        if (selectedTags != null && selectedTags.Any() || selectedTagGroups != null && selectedTagGroups.Any())
        {
          RetrievalToolService.Execute(
            Session,
            selectedTags ?? new List<Tag>(),
            selectedTagGroups ?? new List<TagGroup>(),
            activeRegion,
            category,
            UiService
          );
        }
      }
    }

    /// <summary>
    /// The DependencyProperty that directly backs OpenRetrievalToolCommand.
    /// </summary>
    public static readonly DependencyProperty OpenRetrievalToolCommandProperty =
      DependencyProperty.Register(
        "OpenRetrievalToolCommand",
        typeof(PropertyObserverCommand),
        typeof(TagGroupsManager),
        new PropertyMetadata(null)
      );
  }
}
