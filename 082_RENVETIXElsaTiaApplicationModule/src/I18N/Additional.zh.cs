/*
 * Exposes a set of UI text strings as static, read-only properties on the part of the partial
 * class XamlStrings_zh shown here. Every getter passes a fixed key string, spelled exactly like
 * its property name, together with the class's resourceCulture value to ResourceManager.GetString,
 * and returns that result directly. The lookup therefore runs on every read, and nothing is stored
 * in this part of the class. The two shared members, ResourceManager and resourceCulture, belong
 * to the class as a whole; these properties only read them and never change them. Callers reach a
 * string by property name, while the resource data is reached by the key literal, so the two names
 * must be kept in step by hand.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N
{
    // ReSharper disable once InconsistentNaming, UnusedMember.Global, CheckNamespace, UnusedType.Global, UnusedMember.Local, ClassNeverInstantiated.Global
    internal partial class XamlStrings_zh
    {
        /// <summary>
        /// This is a getter-only static property, so no instance is needed and callers cannot
        /// assign to it. Reading it performs a fresh lookup rather than returning a stored copy. As
        /// a result, a change to resourceCulture or to the underlying resource set is visible on
        /// the next read.
        /// </summary>
        internal static string SummaryOpenLibraryPageView__BaseSummaryPageView__Grid__TextBlock2
        {
            // The key is a plain string literal, not nameof(...), so renaming the property leaves
            // this literal untouched. The literal must keep matching the entry name in the
            // resource data, or the lookup no longer returns the intended text.
            get => ResourceManager.GetString("SummaryOpenLibraryPageView__BaseSummaryPageView__Grid__TextBlock2", resourceCulture);
        }

        /// <summary>
        /// Worked trace: reading this property calls
        /// GetString("SwitchUserDialog__EmbeddedDialog__Grid__CreateButton__TextBlock",
        /// resourceCulture) and returns whatever that call yields, with no trimming, formatting or
        /// default substituted here.
        /// </summary>
        internal static string SwitchUserDialog__EmbeddedDialog__Grid__CreateButton__TextBlock
        {
            // Passing resourceCulture explicitly ties this lookup to the one culture value shared
            // by the whole class, instead of choosing a culture per property.
            get => ResourceManager.GetString("SwitchUserDialog__EmbeddedDialog__Grid__CreateButton__TextBlock", resourceCulture);
        }

        /// <summary>
        /// This key and the one below differ only by a trailing 2. That digit is part of the key
        /// string, so the two properties reach independent entries and may hold different text.
        /// </summary>
        internal static string SwitchUserDialog__EmbeddedDialog__Grid__DockPanel__TextBlock
        {
            get => ResourceManager.GetString("SwitchUserDialog__EmbeddedDialog__Grid__DockPanel__TextBlock", resourceCulture);
        }

        /// <summary>
        /// The suffix 2 does not mean a second version of the property above. It is simply a
        /// separate key, and changing one entry never affects the other.
        /// </summary>
        internal static string SwitchUserDialog__EmbeddedDialog__Grid__DockPanel__TextBlock2
        {
            get => ResourceManager.GetString("SwitchUserDialog__EmbeddedDialog__Grid__DockPanel__TextBlock2", resourceCulture);
        }

        /// <summary>
        /// This is the deepest key in the SwitchUserDialog group, and the nesting exists only
        /// inside the key text. The getter treats it as an opaque string, like any other key.
        /// </summary>
        internal static string SwitchUserDialog__EmbeddedDialog__Grid__StackPanel__TextBlock__Run
        {
            get => ResourceManager.GetString("SwitchUserDialog__EmbeddedDialog__Grid__StackPanel__TextBlock__Run", resourceCulture);
        }

        /// <summary>
        /// From this point on, some keys use single underscores between segments instead of double
        /// ones. The separator is part of the literal, so it must be copied exactly when a key is
        /// added or renamed.
        /// </summary>
        internal static string TagGroupList_GenericListView
        {
            get => ResourceManager.GetString("TagGroupList_GenericListView", resourceCulture);
        }

        /// <summary>
        /// This key starts with the same text as the property above but is a separate entry. Lookup
        /// matches the whole key, so a shared prefix gives no inheritance or fallback between them.
        /// </summary>
        internal static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns
        {
            get => ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
        }

        /// <summary>
        /// This is the first of a numbered ColumnDefinition family (no suffix, then 2, 3 and 4).
        /// Nothing in this class builds keys from an index, so each number needs its own
        /// hand-written property.
        /// </summary>
        internal static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition
        {
            get => ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
        }

        /// <summary>
        /// The suffix 2 marks another column key under the same DetailsViewColumns prefix. Its text
        /// comes from its own resource entry, not from the unnumbered ColumnDefinition.
        /// </summary>
        internal static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2
        {
            get => ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
        }

        /// <summary>
        /// This is the third key in the numbered column family. As with its siblings, the key
        /// literal and property name must match for the pattern to hold.
        /// </summary>
        internal static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3
        {
            get => ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
        }

        /// <summary>
        /// This is the last numbered column key in the TagGroupList family here. Adding a fifth
        /// column string means adding both a resource entry and a property with the new literal.
        /// </summary>
        internal static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4
        {
            get => ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
        }

        /// <summary>
        /// DetailsViewColumns2 sits beside DetailsViewColumns rather than under it. The 2 is
        /// appended to the shared prefix, and the two lookups share nothing at run time.
        /// </summary>
        internal static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns2
        {
            get => ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
        }

        /// <summary>
        /// The SingleColumnViewColumn key is separate from the DetailsViewColumns keys above, so
        /// the two column layouts draw their text from different entries.
        /// </summary>
        internal static string TagGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition
        {
            get => ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
        }

        /// <summary>
        /// This starts a trio of keys (DisableReason, Text, Title) under one button prefix. Each
        /// trio member is fetched on its own, so a missing entry for one does not stop the others
        /// from resolving.
        /// </summary>
        internal static string TagGroupManager__RibbonTemplates__Duplicate_Group__Button_DisableReason
        {
            get => ResourceManager.GetString("TagGroupManager__RibbonTemplates__Duplicate_Group__Button_DisableReason", resourceCulture);
        }

        /// <summary>
        /// This is the Text member of the trio. It is looked up with the same resourceCulture as
        /// its siblings, so all three come from the same culture at the moment they are read.
        /// </summary>
        internal static string TagGroupManager__RibbonTemplates__Duplicate_Group__Button_Text
        {
            get => ResourceManager.GetString("TagGroupManager__RibbonTemplates__Duplicate_Group__Button_Text", resourceCulture);
        }

        /// <summary>
        /// This is the Title member of the trio. The order in which the three properties are read
        /// does not matter, because no getter depends on another.
        /// </summary>
        internal static string TagGroupManager__RibbonTemplates__Duplicate_Group__Button_Title
        {
            get => ResourceManager.GetString("TagGroupManager__RibbonTemplates__Duplicate_Group__Button_Title", resourceCulture);
        }

        /// <summary>
        /// This begins the TagGroupModelList keys, which follow the same prefix-plus-segments shape
        /// as TagGroupList but are distinct strings with separate entries.
        /// </summary>
        internal static string TagGroupModelList_CheckableListView
        {
            get => ResourceManager.GetString("TagGroupModelList_CheckableListView", resourceCulture);
        }

        /// <summary>
        /// This DetailsViewColumns key belongs to the CheckableListView prefix. It is not shared
        /// with the GenericListView key of the same tail, because the full key differs.
        /// </summary>
        internal static string TagGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns
        {
            get => ResourceManager.GetString("TagGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns", resourceCulture);
        }

        /// <summary>
        /// There is only one unnumbered ColumnDefinition key in this CheckableListView group. Any
        /// further column key would need its own property and literal.
        /// </summary>
        internal static string TagGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition
        {
            get => ResourceManager.GetString("TagGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
        }

        /// <summary>
        /// The SingleColumnViewColumn variant for TagGroupModelList is looked up independently of
        /// the matching TagGroupList key above.
        /// </summary>
        internal static string TagGroupModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition
        {
            get => ResourceManager.GetString("TagGroupModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
        }

        /// <summary>
        /// This begins a MenuItem, MenuItem2, MenuItem3 family. The order of the properties in the
        /// class has no effect on which text is returned; only the key literal selects the entry.
        /// </summary>
        internal static string TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuItem
        {
            get => ResourceManager.GetString("TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
        }

        /// <summary>
        /// This is the second context-menu key in this family. Its text is independent of the
        /// unnumbered MenuItem entry.
        /// </summary>
        internal static string TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuItem2
        {
            get => ResourceManager.GetString("TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
        }

        /// <summary>
        /// This is the third context-menu key. Like the others, it returns the lookup result
        /// directly, with no check for a missing entry in this getter.
        /// </summary>
        internal static string TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuItem3
        {
            get => ResourceManager.GetString("TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
        }

        /// <summary>
        /// This is a single key for the RibbonContextualTabGroup of this prefix. Nothing else in
        /// this class reads or combines it.
        /// </summary>
        internal static string TagGroupsManager__GroupManager_RibbonContextualTabGroup__TagGroupsManager_ContextualGroup
        {
            get => ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonContextualTabGroup__TagGroupsManager_ContextualGroup", resourceCulture);
        }

        /// <summary>
        /// The tab keys Explore and Report below share the RibbonTabs__TagGroups prefix but are
        /// separate lookups.
        /// </summary>
        internal static string TagGroupsManager__GroupManager_RibbonTabs__TagGroups__Explore
        {
            get => ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTabs__TagGroups__Explore", resourceCulture);
        }

        /// <summary>
        /// This is the Report tab key. Like its sibling, it is fetched fresh on each read, so
        /// repeated reads cost one lookup each.
        /// </summary>
        internal static string TagGroupsManager__GroupManager_RibbonTabs__TagGroups__Report
        {
            get => ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTabs__TagGroups__Report", resourceCulture);
        }

        /// <summary>
        /// The ribbon template keys start here. Each names its template segment in full, so keys
        /// stay unique across the different buttons.
        /// </summary>
        internal static string TagGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button
        {
            get => ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button", resourceCulture);
        }

        /// <summary>
        /// This begins the SplitButton MenuItem pair for CreateSmartGroup. The unnumbered key and
        /// the 2 key reach two different entries.
        /// </summary>
        internal static string TagGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem
        {
            get => ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem", resourceCulture);
        }

        /// <summary>
        /// This is the second SplitButton menu key, fetched the same way as the first.
        /// </summary>
        internal static string TagGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2
        {
            get => ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2", resourceCulture);
        }

        /// <summary>
        /// The DuplicateGroup template key repeats a name-like segment after the double underscore.
        /// Lookup does not interpret segments, so the whole string must match the entry as written.
        /// </summary>
        internal static string TagGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group
        {
            get => ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group", resourceCulture);
        }

        /// <summary>
        /// This ExcelExport key sits directly under RibbonTemplates, with no control-type segment.
        /// The key text is taken as written.
        /// </summary>
        internal static string TagGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport
        {
            get => ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport", resourceCulture);
        }

        /// <summary>
        /// This group uses single-underscore keys beginning with TagGroupsManager_GroupManager. It
        /// is a different key space from the double-underscore TagGroupsManager__ keys above, even
        /// where the words overlap.
        /// </summary>
        internal static string TagGroupsManager_GroupManager
        {
            get => ResourceManager.GetString("TagGroupsManager_GroupManager", resourceCulture);
        }

        /// <summary>
        /// This begins the Array, Array2, Array3, Array5, Array6 family. No Array4 property appears
        /// in this class, and since keys are literal, nothing here derives keys from these numbers.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array
        {
            get => ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array", resourceCulture);
        }

        /// <summary>
        /// Array2 is looked up on its own. Adding or removing a sibling does not shift which entry
        /// this key reaches.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array2
        {
            get => ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array2", resourceCulture);
        }

        /// <summary>
        /// Array3 follows the same rule. The digits are part of the key text, not a position in a
        /// list.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array3
        {
            get => ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array3", resourceCulture);
        }

        /// <summary>
        /// Array5 is read directly by its full literal. Its text does not depend on whether an
        /// Array4 entry exists in the resource data.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array5
        {
            get => ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array5", resourceCulture);
        }

        /// <summary>
        /// Array6 is the last of this context-menu family.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array6
        {
            get => ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array6", resourceCulture);
        }

        /// <summary>
        /// This is the RibbonTab key. The RibbonGroup keys that follow extend the same prefix but
        /// remain independent entries.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab
        {
            get => ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab", resourceCulture);
        }

        /// <summary>
        /// This begins a RibbonGroup, RibbonGroup2, RibbonGroup3 family. Each group caption key is
        /// separate, so editing one caption touches only one entry.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup
        {
            get => ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
        }

        /// <summary>
        /// This is the second ribbon group key, with the same lookup path and culture as its
        /// siblings.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2
        {
            get => ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
        }

        /// <summary>
        /// This is the third ribbon group key.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup3
        {
            get => ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup3", resourceCulture);
        }

        /// <summary>
        /// This SplitButton key under ControlTemplate is distinct from the SplitButton MenuItem
        /// keys in the double-underscore group above.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitButton
        {
            get => ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitButton", resourceCulture);
        }

        /// <summary>
        /// This begins the status bar keys. StatusBarItem, its StackPanel children and
        /// StatusBarItem2 through 5 are all separate lookups.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem
        {
            get => ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
        }

        /// <summary>
        /// The StackPanel key nests under the first StatusBarItem only in its name. At run time it
        /// is an ordinary independent key.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel
        {
            get => ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel", resourceCulture);
        }

        /// <summary>
        /// StackPanel2 is a second key under the same StatusBarItem prefix.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel2
        {
            get => ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel2", resourceCulture);
        }

        /// <summary>
        /// StatusBarItem2 follows its parent's StackPanel keys in the class, but the class order
        /// has no meaning for the lookup.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2
        {
            get => ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
        }

        /// <summary>
        /// This is the third status bar item key.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3
        {
            get => ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
        }

        /// <summary>
        /// This is the fourth status bar item key.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4
        {
            get => ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
        }

        /// <summary>
        /// This is the fifth and last status bar item key in this group.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5
        {
            get => ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
        }

        /// <summary>
        /// GroupManager2 is a separate key from TagGroupsManager_GroupManager, not a continuation
        /// of it.
        /// </summary>
        internal static string TagGroupsManager_GroupManager2
        {
            get => ResourceManager.GetString("TagGroupsManager_GroupManager2", resourceCulture);
        }

        /// <summary>
        /// This begins the TagList keys, which mirror the TagGroupList shape but use their own
        /// literals and entries.
        /// </summary>
        internal static string TagList_GenericListView
        {
            get => ResourceManager.GetString("TagList_GenericListView", resourceCulture);
        }

        internal static string TagList_GenericListView_GenericListView_DetailsViewColumns
        {
            get => ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
        }

        /// <summary>
        /// This unnumbered ColumnDefinition key and the ColumnDefinition1 key below are two
        /// distinct entries. The unnumbered key does not stand in for 1.
        /// </summary>
        internal static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition
        {
            get => ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
        }

        /// <summary>
        /// ColumnDefinition1 appears only in this TagList family. The suffix is exact text, so it
        /// must not be confused with ColumnDefinition or ColumnDefinition2.
        /// </summary>
        internal static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition1
        {
            get => ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition1", resourceCulture);
        }

        /// <summary>
        /// The TagList column family continues through ColumnDefinition6. Each suffix is a separate
        /// key needing its own entry.
        /// </summary>
        internal static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2
        {
            get => ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
        }

        /// <summary>
        /// This is the fourth key in the TagList column family.
        /// </summary>
        internal static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3
        {
            get => ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
        }

        /// <summary>
        /// This is the fifth key in the TagList column family.
        /// </summary>
        internal static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4
        {
            get => ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
        }

        /// <summary>
        /// This is the sixth key in the TagList column family.
        /// </summary>
        internal static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5
        {
            get => ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5", resourceCulture);
        }

        /// <summary>
        /// ColumnDefinition6 is the last numbered column key for TagList in this class.
        /// </summary>
        internal static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6
        {
            get => ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6", resourceCulture);
        }

        /// <summary>
        /// This is the SingleColumnViewColumn key for TagList, separate from the multi-column keys
        /// above.
        /// </summary>
        internal static string TagList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition
        {
            get => ResourceManager.GetString("TagList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
        }

        /// <summary>
        /// This begins the TagModelList keys. Only ColumnDefinition and ColumnDefinition2 appear
        /// here, under DetailsViewColumns.
        /// </summary>
        internal static string TagModelList_CheckableListView
        {
            get => ResourceManager.GetString("TagModelList_CheckableListView", resourceCulture);
        }

        /// <summary>
        /// This is the first column key of the TagModelList details view.
        /// </summary>
        internal static string TagModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition
        {
            get => ResourceManager.GetString("TagModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
        }

        /// <summary>
        /// This is the second column key of the TagModelList details view.
        /// </summary>
        internal static string TagModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition2
        {
            get => ResourceManager.GetString("TagModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
        }

        /// <summary>
        /// This is the single-column key for TagModelList.
        /// </summary>
        internal static string TagModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition
        {
            get => ResourceManager.GetString("TagModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
        }

        /// <summary>
        /// TagsManager keys begin here. The GroupsList context-menu family runs from MenuItem to
        /// MenuItem4, with one lookup per key.
        /// </summary>
        internal static string TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem
        {
            get => ResourceManager.GetString("TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
        }

        /// <summary>
        /// This is the second GroupsList menu key.
        /// </summary>
        internal static string TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem2
        {
            get => ResourceManager.GetString("TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
        }

        /// <summary>
        /// This is the third GroupsList menu key.
        /// </summary>
        internal static string TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem3
        {
            get => ResourceManager.GetString("TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
        }

        /// <summary>
        /// This is the fourth GroupsList menu key.
        /// </summary>
        internal static string TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem4
        {
            get => ResourceManager.GetString("TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem4", resourceCulture);
        }

        /// <summary>
        /// The ItemsList context-menu family, MenuItem to MenuItem6, is a separate key space from
        /// the GroupsList family above, even though the tails match.
        /// </summary>
        internal static string TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem
        {
            get => ResourceManager.GetString("TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
        }

        /// <summary>
        /// This is the second ItemsList menu key.
        /// </summary>
        internal static string TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem2
        {
            get => ResourceManager.GetString("TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
        }

        /// <summary>
        /// This is the third ItemsList menu key.
        /// </summary>
        internal static string TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem3
        {
            get => ResourceManager.GetString("TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
        }

        /// <summary>
        /// This is the fourth ItemsList menu key.
        /// </summary>
        internal static string TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem4
        {
            get => ResourceManager.GetString("TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem4", resourceCulture);
        }

        /// <summary>
        /// This is the fifth ItemsList menu key.
        /// </summary>
        internal static string TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem5
        {
            get => ResourceManager.GetString("TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem5", resourceCulture);
        }

        /// <summary>
        /// This is the sixth ItemsList menu key.
        /// </summary>
        internal static string TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem6
        {
            get => ResourceManager.GetString("TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem6", resourceCulture);
        }

        /// <summary>
        /// This is the contextual tab group key for the TagsManager prefix.
        /// </summary>
        internal static string TagsManager__Manager_RibbonContextualTabGroup__TagsManager_ContextualGroup
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonContextualTabGroup__TagsManager_ContextualGroup", resourceCulture);
        }

        /// <summary>
        /// The RibbonTabs keys for this prefix follow. Tools and Tools__Analyze are separate
        /// entries, as are Search and Search2.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTabs__Codes__Analyze
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTabs__Codes__Analyze", resourceCulture);
        }

        /// <summary>
        /// This is the Search key. Its sibling Search2 may hold different text, because it is a
        /// different key.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTabs__Search
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTabs__Search", resourceCulture);
        }

        /// <summary>
        /// This is the Search2 key.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTabs__Search2
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTabs__Search2", resourceCulture);
        }

        /// <summary>
        /// This is the Tools key.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTabs__Tools
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTabs__Tools", resourceCulture);
        }

        /// <summary>
        /// Tools__Analyze extends the Tools key only in its name. It is a standalone entry.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTabs__Tools__Analyze
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTabs__Tools__Analyze", resourceCulture);
        }

        /// <summary>
        /// This is the Tools2 key.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTabs__Tools2
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTabs__Tools2", resourceCulture);
        }

        /// <summary>
        /// This is the button key for AnalyzeRedundantCodings. Its tooltip keys below add a
        /// ToolTip_ segment and are looked up separately.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button", resourceCulture);
        }

        /// <summary>
        /// This is the tooltip DisableReason key for the same button. Reading it does not read the
        /// button key.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button__ToolTip_DisableReason
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button__ToolTip_DisableReason", resourceCulture);
        }

        /// <summary>
        /// This is the tooltip Text key.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button__ToolTip_Text
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button__ToolTip_Text", resourceCulture);
        }

        /// <summary>
        /// This is the tooltip Title key.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button__ToolTip_Title
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button__ToolTip_Title", resourceCulture);
        }

        /// <summary>
        /// Only a key ending in Button2 exists for ClearGlobalCodeFilter in this class. Lookup uses
        /// the exact literal, suffix included.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ClearGlobalCodeFilter__Button2
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ClearGlobalCodeFilter__Button2", resourceCulture);
        }

        /// <summary>
        /// This is the button key for the CodeTree template.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__CodeTree__Button
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__CodeTree__Button", resourceCulture);
        }

        /// <summary>
        /// This is the button key for the CreateFreeCode template.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__CreateFreeCode__Button
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__CreateFreeCode__Button", resourceCulture);
        }

        /// <summary>
        /// This is the button key for the CreateSmartCodeSnapshot template.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__CreateSmartCodeSnapshot__Button
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__CreateSmartCodeSnapshot__Button", resourceCulture);
        }

        /// <summary>
        /// This is the button key for the CreateSmartGroupFromSelectedGroups template.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__CreateSmartGroupFromSelectedGroups__Button
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__CreateSmartGroupFromSelectedGroups__Button", resourceCulture);
        }

        /// <summary>
        /// This is the button key for the DeleteCodes template.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__DeleteCodes__Button
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__DeleteCodes__Button", resourceCulture);
        }

        /// <summary>
        /// This is the button key for the DuplicateCode template.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__DuplicateCode__Button
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__DuplicateCode__Button", resourceCulture);
        }

        /// <summary>
        /// This starts the ExportCodes keys. The dropdown, its menu items and their tooltips are
        /// each a separate key, with nesting shown only by repeated segments.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton", resourceCulture);
        }

        /// <summary>
        /// This is the first menu item key under the ExportCodes dropdown.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem", resourceCulture);
        }

        /// <summary>
        /// This is the second menu item key. It has tooltip keys of its own, below.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2", resourceCulture);
        }

        /// <summary>
        /// This is the tooltip Text key for the second menu item. Its prefix includes MenuItem2, so
        /// it does not apply to the first item.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2__ToolTip_Text
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2__ToolTip_Text", resourceCulture);
        }

        /// <summary>
        /// This is the tooltip Title key for the second menu item.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2__ToolTip_Title
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2__ToolTip_Title", resourceCulture);
        }

        /// <summary>
        /// This is the tooltip Text key for the dropdown itself, separate from the menu-item
        /// tooltips.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__ToolTip_Text
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__ToolTip_Text", resourceCulture);
        }

        /// <summary>
        /// This is the tooltip Title key for the dropdown.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__ToolTip_Title
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__ToolTip_Title", resourceCulture);
        }

        /// <summary>
        /// The ImportCodes keys follow the same layout as ExportCodes, but every literal differs in
        /// its template segment, so none of the text is shared.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton", resourceCulture);
        }

        /// <summary>
        /// This is the first menu item key under the ImportCodes dropdown.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem", resourceCulture);
        }

        /// <summary>
        /// This is the second menu item key under the ImportCodes dropdown.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2", resourceCulture);
        }

        /// <summary>
        /// This is the tooltip Text key for the second ImportCodes menu item.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2__ToolTip_Text
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2__ToolTip_Text", resourceCulture);
        }

        /// <summary>
        /// This is the tooltip Title key for the second ImportCodes menu item.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2__ToolTip_Title
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2__ToolTip_Title", resourceCulture);
        }

        /// <summary>
        /// This is the tooltip Text key for the ImportCodes dropdown.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__ToolTip_Text
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__ToolTip_Text", resourceCulture);
        }

        /// <summary>
        /// This is the tooltip Title key for the ImportCodes dropdown.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__ToolTip_Title
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__ToolTip_Title", resourceCulture);
        }

        /// <summary>
        /// This key ends in Codes2. The lookup uses that exact ending, so an entry without the 2
        /// would not match it.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ListOfCodes__TagManager_List_Of_Codes2
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ListOfCodes__TagManager_List_Of_Codes2", resourceCulture);
        }

        /// <summary>
        /// MergeCodes and MergeCodings below are two different keys whose names differ only by a
        /// few letters. Care is needed to keep each literal paired with its own entry.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__MergeCodes__Button
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__MergeCodes__Button", resourceCulture);
        }

        /// <summary>
        /// This is the MergeCodings button key.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__MergeCodings__Button
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__MergeCodings__Button", resourceCulture);
        }

        /// <summary>
        /// This is the button key for the OpenGroupManager template.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__OpenGroupManager__Button
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__OpenGroupManager__Button", resourceCulture);
        }

        /// <summary>
        /// This is the button key for the OpenNetworkView template.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__OpenNetworkView__Button
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__OpenNetworkView__Button", resourceCulture);
        }

        /// <summary>
        /// SetGlobalCodeFilter, like ClearGlobalCodeFilter above, is reached only through a key
        /// ending in Button2.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__SetGlobalCodeFilter__Button2
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__SetGlobalCodeFilter__Button2", resourceCulture);
        }

        /// <summary>
        /// The SetLineColor key includes a lower-case buttonLineColor segment. Lookup matches the
        /// literal, so that casing is part of the key as written.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__SetLineColor__buttonLineColor__MenuItem
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__SetLineColor__buttonLineColor__MenuItem", resourceCulture);
        }

        /// <summary>
        /// This is the button key for the SplitCode template.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__SplitCode__Button
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__SplitCode__Button", resourceCulture);
        }

        /// <summary>
        /// This ExcelExport key is separate from the TagGroupsManager ExcelExport key above,
        /// because the prefixes differ.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__TagManager_ExcelExport
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__TagManager_ExcelExport", resourceCulture);
        }

        /// <summary>
        /// This is the last property in the class. Its key combines a WordCloud template segment
        /// with a tail naming another manager. The lookup treats the whole string as one opaque key
        /// and does not check that its parts agree.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__WordCloud__DocumentManager_Word_Counter
        {
            get => ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__WordCloud__DocumentManager_Word_Counter", resourceCulture);
        }
    }
}
