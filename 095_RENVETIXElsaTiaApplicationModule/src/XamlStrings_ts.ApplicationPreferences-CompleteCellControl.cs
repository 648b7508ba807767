/*
 * Maps a fixed set of string keys to localized text through static read-only properties. Each
 * getter passes a literal key, spelled exactly like its own name, to ResourceManager.GetString
 * together with the class-level resourceCulture value, and returns the result unchanged. No
 * property stores or checks what it gets back, so every read is a fresh lookup made with whatever
 * resourceCulture holds at that moment. Callers see any change to that value on their next read.
 * The properties share no state beyond those two class members and need no call order: any of them
 * can be read first, by any caller, without an instance.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N
{
  public partial class XamlStrings_ts
  {
    /// <summary>
    /// This is an expression-bodied getter with no backing field, so the GetString call runs on
    /// every read. A caller that reads the property twice makes two lookups. A caller that needs
    /// the same text before and after a change to resourceCulture must keep its own copy of the
    /// first result.
    /// </summary>
    public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DescriptionPreference2 =>
      ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DescriptionPreference2", resourceCulture);

    /// <summary>
    /// The key is a string literal and is not derived from the property name, so the two are tied
    /// only by spelling. Renaming the property leaves the lookup as it was. Editing the literal
    /// alone makes the property ask for a different entry while its name stays the same.
    /// </summary>
    public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DescriptionPreference3 =>
      ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DescriptionPreference3", resourceCulture);

    /// <summary>
    /// This unnumbered name opens the DropDownPreference run and is its own key, separate from
    /// every numbered one. Nothing in the class turns a number into a key, so each numbered entry
    /// needs its own property, and a caller cannot select one by index.
    /// </summary>
    public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference =>
      ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference", resourceCulture);

    /// <summary>
    /// The numbered entries follow the character order of their suffixes, not numeric order. After
    /// the unnumbered key come suffixes 10 through 19, because the digit "1" sorts before "2" when
    /// suffixes are compared as text.
    /// </summary>
    public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference10 =>
      ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference10", resourceCulture);

    public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference11 =>
      ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference11", resourceCulture);

    public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference12 =>
      ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference12", resourceCulture);

    public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference13 =>
      ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference13", resourceCulture);

    public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference14 =>
      ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference14", resourceCulture);

    public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference15 =>
      ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference15", resourceCulture);

    public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference16 =>
      ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference16", resourceCulture);

    public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference17 =>
      ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference17", resourceCulture);

    public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference18 =>
      ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference18", resourceCulture);

    public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference19 =>
      ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference19", resourceCulture);

    /// <summary>
    /// Suffix 2 lands after 19 and before 20 for the same reason. Comparing "2" with "20" as text,
    /// the shorter string is a prefix of the longer one and so sorts first. A new
    /// DropDownPreference29 would fit this arrangement after 28 and before 3.
    /// </summary>
    public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference2 =>
      ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference2", resourceCulture);

    /// <summary>
    /// Suffixes 20 through 28 follow in a block of nine properties, each identical in shape to the
    /// others. Only the key literal differs, so copying one of them for a new entry means changing
    /// both the name and the quoted key.
    /// </summary>
    public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference20 =>
      ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference20", resourceCulture);

    public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference21 =>
      ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference21", resourceCulture);

    public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference22 =>
      ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference22", resourceCulture);

    public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference23 =>
      ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference23", resourceCulture);

    public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference24 =>
      ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference24", resourceCulture);

    public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference25 =>
      ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference25", resourceCulture);

    public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference26 =>
      ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference26", resourceCulture);

    public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference27 =>
      ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference27", resourceCulture);

    public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference28 =>
      ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference28", resourceCulture);

    /// <summary>
    /// Suffix 3 follows 28 because its first digit, "3", sorts after every suffix that starts with
    /// "2". From here the run continues with 4 through 9, one property each.
    /// </summary>
    public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference3 =>
      ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference3", resourceCulture);

    public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference4 =>
      ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference4", resourceCulture);

    public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference5 =>
      ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference5", resourceCulture);

    public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference6 =>
      ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference6", resourceCulture);

    public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference7 =>
      ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference7", resourceCulture);

    public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference8 =>
      ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference8", resourceCulture);

    /// <summary>
    /// This closes the DropDownPreference run, which holds 28 properties: the unnumbered one plus
    /// suffixes 2 through 28. Where a property sits in the class has no effect on its lookup, so
    /// the ordering only helps a reader find an entry.
    /// </summary>
    public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference9 =>
      ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference9", resourceCulture);

    /// <summary>
    /// This key has two segments, while the entries before it go two levels deeper. Each property
    /// passes its key to GetString as one flat string, and no lookup here builds on another. The
    /// depth in a name therefore creates no parent-child link between entries; removing this key
    /// does not affect the deeper ones.
    /// </summary>
    public static string ApplicationPreferences__GlobalProjectPreferences2 =>
      ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences2", resourceCulture);

    /// <summary>
    /// The WelcomeWindow key and the two CheckBoxPreference keys below it share a prefix but are
    /// looked up independently. If the shorter key has no matching entry, the longer ones still
    /// resolve or fail on their own.
    /// </summary>
    public static string ApplicationPreferences__WelcomeWindow =>
      ResourceManager.GetString("ApplicationPreferences__WelcomeWindow", resourceCulture);

    public static string ApplicationPreferences__WelcomeWindow__CheckBoxPreference =>
      ResourceManager.GetString("ApplicationPreferences__WelcomeWindow__CheckBoxPreference", resourceCulture);

    public static string ApplicationPreferences__WelcomeWindow__CheckBoxPreference2 =>
      ResourceManager.GetString("ApplicationPreferences__WelcomeWindow__CheckBoxPreference2", resourceCulture);

    /// <summary>
    /// From here on, keys use single underscores between segments instead of double ones. Both
    /// styles are plain characters in the literal, so a key copied with the wrong number of
    /// underscores asks for a different entry even though it reads almost the same.
    /// </summary>
    public static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory =>
      ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory", resourceCulture);

    public static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup =>
      ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup", resourceCulture);

    public static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup_ButtonPreference =>
      ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup_ButtonPreference", resourceCulture);

    /// <summary>
    /// The LargeButtonPreference keys here carry suffixes 3, 4 and 5. The suffix is only text
    /// inside the key: no range check applies, and the three properties relate to each other by
    /// spelling alone.
    /// </summary>
    public static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup_LargeButtonPreference3 =>
      ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup_LargeButtonPreference3", resourceCulture);

    public static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup_LargeButtonPreference4 =>
      ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup_LargeButtonPreference4", resourceCulture);

    public static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup_LargeButtonPreference5 =>
      ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup_LargeButtonPreference5", resourceCulture);

    /// <summary>
    /// These PreferenceGroup keys end in 2 through 5, the group key above has no suffix, and each
    /// one is fetched separately. A caller that shows several groups makes one GetString call per
    /// property it reads.
    /// </summary>
    public static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup2 =>
      ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup2", resourceCulture);

    public static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup3 =>
      ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup3", resourceCulture);

    public static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup4 =>
      ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup4", resourceCulture);

    public static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup5 =>
      ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup5", resourceCulture);

    public static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory2 =>
      ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory2", resourceCulture);

    public static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory3 =>
      ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory3", resourceCulture);

    /// <summary>
    /// As with every suffix here, the 5 is fixed in the literal and no code computes it. It cannot
    /// drift out of step with a counter elsewhere and changes only when this key is edited.
    /// </summary>
    public static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory5 =>
      ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory5", resourceCulture);

    /// <summary>
    /// The getter applies no formatting, trimming or fallback to the returned text. Any
    /// placeholders the text may contain are left for the caller to fill, and the exact characters
    /// stored for this key reach it as they are.
    /// </summary>
    public static string AudioDocumentViewer__MultimediaDocumentViewer_Content__Grid__TextBlock_Text__MultiBinding =>
      ResourceManager.GetString("AudioDocumentViewer__MultimediaDocumentViewer_Content__Grid__TextBlock_Text__MultiBinding", resourceCulture);

    public static string AudioDocumentViewer_MultimediaDocumentViewer_MultimediaDocumentViewer_Content_Grid =>
      ResourceManager.GetString("AudioDocumentViewer_MultimediaDocumentViewer_MultimediaDocumentViewer_Content_Grid", resourceCulture);

    /// <summary>
    /// The two ActionButton keys differ only by a trailing 2, so they name separate entries.
    /// Swapping which property a caller reads swaps the text shown, with no error raised.
    /// </summary>
    public static string BackupControl__UserControl__Grid__ActionButton =>
      ResourceManager.GetString("BackupControl__UserControl__Grid__ActionButton", resourceCulture);

    public static string BackupControl__UserControl__Grid__ActionButton2 =>
      ResourceManager.GetString("BackupControl__UserControl__Grid__ActionButton2", resourceCulture);

    public static string BackupControl__UserControl__Grid__BackupNameTB =>
      ResourceManager.GetString("BackupControl__UserControl__Grid__BackupNameTB", resourceCulture);

    public static string BackupControl__UserControl__Grid__TextBlock =>
      ResourceManager.GetString("BackupControl__UserControl__Grid__TextBlock", resourceCulture);

    public static string BackupControl__UserControl__Grid__TextBlock2 =>
      ResourceManager.GetString("BackupControl__UserControl__Grid__TextBlock2", resourceCulture);

    public static string BackupControl__UserControl__Grid__TextBlock3 =>
      ResourceManager.GetString("BackupControl__UserControl__Grid__TextBlock3", resourceCulture);

    /// <summary>
    /// This key and BackupControl__UserControl__Grid__TextBlock above differ only in how many
    /// underscores separate their segments, yet they are separate keys. Each property can return a
    /// different text, and changing one entry leaves the other as it was.
    /// </summary>
    public static string BackupControl_UserControl_Grid_TextBlock =>
      ResourceManager.GetString("BackupControl_UserControl_Grid_TextBlock", resourceCulture);

    /// <summary>
    /// There is no null check between GetString and the return. Whatever GetString yields for a key
    /// it cannot resolve reaches the caller unchanged, so code that concatenates or measures the
    /// text should allow for that result.
    /// </summary>
    public static string ChooseCodingControl__UserControl__Grid__ListView_View__GridViewColumn =>
      ResourceManager.GetString("ChooseCodingControl__UserControl__Grid__ListView_View__GridViewColumn", resourceCulture);

    public static string ChooseCodingControl__UserControl__Grid__ListView_View__GridViewColumn2 =>
      ResourceManager.GetString("ChooseCodingControl__UserControl__Grid__ListView_View__GridViewColumn2", resourceCulture);

    public static string ChooseCodingControl__UserControl__Grid__StackPanel__Button =>
      ResourceManager.GetString("ChooseCodingControl__UserControl__Grid__StackPanel__Button", resourceCulture);

    public static string ChooseCodingControl__UserControl__Grid__StackPanel__Button2 =>
      ResourceManager.GetString("ChooseCodingControl__UserControl__Grid__StackPanel__Button2", resourceCulture);

    public static string ChooseCodingControl__UserControl__Grid__TextBlock =>
      ResourceManager.GetString("ChooseCodingControl__UserControl__Grid__TextBlock", resourceCulture);

    /// <summary>
    /// The column and row keys differ only in their middle segments (ColumnCodeList and
    /// TagsInColumnList versus RowCodeList and TagsInRowList). Each must keep its full path,
    /// because shortening either to its last segment would make it a different key.
    /// </summary>
    public static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__CodeLists__ColumnCodeList__TagsInColumnList =>
      ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__CodeLists__ColumnCodeList__TagsInColumnList", resourceCulture);

    public static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__CodeLists__RowCodeList__TagsInRowList =>
      ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__CodeLists__RowCodeList__TagsInRowList", resourceCulture);

    public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonContextualTabGroup__CodeCooccurrenceTable_ContextualGroup =>
      ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonContextualTabGroup__CodeCooccurrenceTable_ContextualGroup", resourceCulture);

    public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTabs__CodeCooccurrenceTable__Data =>
      ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTabs__CodeCooccurrenceTable__Data", resourceCulture);

    public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__AutoSizeColumns__CheckBox =>
      ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__AutoSizeColumns__CheckBox", resourceCulture);

    public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ClusterQuotations__CheckBox =>
      ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ClusterQuotations__CheckBox", resourceCulture);

    public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnSize__Spinner =>
      ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnSize__Spinner", resourceCulture);

    /// <summary>
    /// The CompressTable header, screen-tip text and screen-tip title are three separate keys. Code
    /// that reads all three makes three lookups, and each lookup uses the resourceCulture value
    /// current at that read.
    /// </summary>
    public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__Header =>
      ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__Header", resourceCulture);

    public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__ToolTip__ScreenTip_Text =>
      ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__ToolTip__ScreenTip_Text", resourceCulture);

    public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__ToolTip__ScreenTip_Title =>
      ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__ToolTip__ScreenTip_Title", resourceCulture);

    public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__Export__Button =>
      ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__Export__Button", resourceCulture);

    public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox__Header =>
      ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox__Header", resourceCulture);

    /// <summary>
    /// Here the double underscore comes before Text ("CheckBox_ToolTip__ScreenTip__Text"), while
    /// the CompressTable keys write "Button__ToolTip__ScreenTip_Text". The two patterns are not
    /// interchangeable: a new key modelled on one of them must copy its exact spelling to match its
    /// entry.
    /// </summary>
    public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox_ToolTip__ScreenTip__Text =>
      ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox_ToolTip__ScreenTip__Text", resourceCulture);

    public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox_ToolTip__ScreenTip__Title =>
      ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox_ToolTip__ScreenTip__Title", resourceCulture);

    public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__FreezeRowHeaders__CheckBox =>
      ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__FreezeRowHeaders__CheckBox", resourceCulture);

    public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__Refresh__Button =>
      ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__Refresh__Button", resourceCulture);

    public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__RotateTable__CheckBox =>
      ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__RotateTable__CheckBox", resourceCulture);

    public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton =>
      ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton", resourceCulture);

    /// <summary>
    /// The SelectColor drop-down has four text keys: this MenuItem and three StackPanel__MenuItem
    /// keys with no suffix, 2 and 3. Inserting the StackPanel segment changes the whole key, so the
    /// two unsuffixed MenuItem keys are distinct.
    /// </summary>
    public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__MenuItem =>
      ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__MenuItem", resourceCulture);

    public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__StackPanel__MenuItem =>
      ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__StackPanel__MenuItem", resourceCulture);

    public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__StackPanel__MenuItem2 =>
      ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__StackPanel__MenuItem2", resourceCulture);

    public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__StackPanel__MenuItem3 =>
      ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__StackPanel__MenuItem3", resourceCulture);

    public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ShowCoefficient__CheckBox =>
      ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ShowCoefficient__CheckBox", resourceCulture);

    /// <summary>
    /// This key ends in ShowCountCheck without a trailing control-type segment, unlike its
    /// neighbours. The lookup does not depend on any naming pattern, only on this exact literal.
    /// </summary>
    public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ShowCountCheck =>
      ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ShowCountCheck", resourceCulture);

    /// <summary>
    /// This key and the three keys that follow share a long PrimaryContentUserControl prefix. Each
    /// is still resolved as one complete string, so editing the shared part means editing every
    /// literal that contains it.
    /// </summary>
    public static string CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_Resources_DataTemplate_Grid_Border_Border_ToolTip_ToolTip_StackPanel =>
      ResourceManager.GetString("CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_Resources_DataTemplate_Grid_Border_Border_ToolTip_ToolTip_StackPanel", resourceCulture);

    public static string CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab =>
      ResourceManager.GetString("CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab", resourceCulture);

    public static string CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup =>
      ResourceManager.GetString("CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);

    public static string CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup2 =>
      ResourceManager.GetString("CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);

    public static string CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup3 =>
      ResourceManager.GetString("CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup3", resourceCulture);

    public static string CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate_ToggleButton =>
      ResourceManager.GetString("CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate_ToggleButton", resourceCulture);

    /// <summary>
    /// The two StatusBarItem keys are independent lookups. Reading one never triggers the other,
    /// and each may resolve to a different text or to nothing.
    /// </summary>
    public static string CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem =>
      ResourceManager.GetString("CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem", resourceCulture);

    public static string CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem2 =>
      ResourceManager.GetString("CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem2", resourceCulture);

    /// <summary>
    /// Every CodeListExportDialog key in this class carries a trailing 2. The names without it
    /// would be different keys, so a caller must use these exact properties to get these entries.
    /// </summary>
    public static string CodeListExportDialog__EmbeddedDialog__Grid__Description2 =>
      ResourceManager.GetString("CodeListExportDialog__EmbeddedDialog__Grid__Description2", resourceCulture);

    public static string CodeListExportDialog__EmbeddedDialog__Grid__ExcelCheckBox__TextBlock2 =>
      ResourceManager.GetString("CodeListExportDialog__EmbeddedDialog__Grid__ExcelCheckBox__TextBlock2", resourceCulture);

    public static string CodeListExportDialog__EmbeddedDialog__Grid__ExportButton2 =>
      ResourceManager.GetString("CodeListExportDialog__EmbeddedDialog__Grid__ExportButton2", resourceCulture);

    public static string CodeListExportDialog__EmbeddedDialog__Grid__HeaderCheckBox__TextBlock2 =>
      ResourceManager.GetString("CodeListExportDialog__EmbeddedDialog__Grid__HeaderCheckBox__TextBlock2", resourceCulture);

    public static string CodeListExportDialog__EmbeddedDialog__Grid__Title2 =>
      ResourceManager.GetString("CodeListExportDialog__EmbeddedDialog__Grid__Title2", resourceCulture);

    public static string CoderControl__UserControl__Grid__StackPanel__TextBlock =>
      ResourceManager.GetString("CoderControl__UserControl__Grid__StackPanel__TextBlock", resourceCulture);

    /// <summary>
    /// The CodesBrowser menu keys are numbered 3, 4 and 6 through 9. Because the number is only
    /// part of the literal, the properties are independent of each other, and adding a key with
    /// another number needs a new property written the same way.
    /// </summary>
    public static string CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem3 =>
      ResourceManager.GetString("CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);

    public static string CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem4 =>
      ResourceManager.GetString("CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem4", resourceCulture);

    public static string CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem6 =>
      ResourceManager.GetString("CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem6", resourceCulture);

    public static string CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem7 =>
      ResourceManager.GetString("CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem7", resourceCulture);

    public static string CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem8 =>
      ResourceManager.GetString("CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem8", resourceCulture);

    public static string CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem9 =>
      ResourceManager.GetString("CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem9", resourceCulture);

    /// <summary>
    /// This last property, like all the others, only reads ResourceManager and resourceCulture and
    /// never assigns them. Reading any property therefore leaves the results of every other
    /// property unaffected.
    /// </summary>
    public static string CompleteCellControl__UserControl__Border_ToolTip__Grid__TextBlock =>
      ResourceManager.GetString("CompleteCellControl__UserControl__Border_ToolTip__Grid__TextBlock", resourceCulture);
  }
}
