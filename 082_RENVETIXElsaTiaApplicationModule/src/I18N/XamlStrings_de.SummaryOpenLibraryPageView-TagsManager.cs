/*
 * Exposes read-only static string properties, each returning one text entry looked up through the
 * class's ResourceManager with the class's resourceCulture. Every getter passes its own property
 * name, spelled exactly, as the lookup key, so the property name and the resource entry name form
 * one contract that must be kept in step. Nothing is stored in these properties; each read
 * performs a new lookup, so the result follows whatever resourceCulture holds at that moment. The
 * members share no state beyond those two class members and can be read in any order.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class XamlStrings_de {
        
        /// <summary>
        /// Returns the entry keyed by this exact name. The key literal is a separate string from
        /// the identifier, so renaming the property alone leaves the old key in place, while
        /// editing only the literal makes the getter look up an entry under a different name.
        /// </summary>
        internal static string SummaryOpenLibraryPageView__BaseSummaryPageView__Grid__TextBlock2 {
            get {
                // The lookup runs on every read and nothing is kept in a field. A caller that
                // saves the returned string keeps that text even if resourceCulture later changes;
                // reading the property again gives the value for the current culture.
                return ResourceManager.GetString("SummaryOpenLibraryPageView__BaseSummaryPageView__Grid__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Because the property is static, callers need no instance. Because it is internal, only
        /// code in the same assembly can read it.
        /// </summary>
        internal static string SwitchUserDialog__EmbeddedDialog__Grid__CreateButton__TextBlock {
            get {
                return ResourceManager.GetString("SwitchUserDialog__EmbeddedDialog__Grid__CreateButton__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the next one differ only in a trailing "2". They are two independent
        /// entries, and neither lookup ever returns the other's text.
        /// </summary>
        internal static string SwitchUserDialog__EmbeddedDialog__Grid__DockPanel__TextBlock {
            get {
                return ResourceManager.GetString("SwitchUserDialog__EmbeddedDialog__Grid__DockPanel__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// The trailing "2" is part of the key string itself, not an index. Writing "TextBlock3"
        /// here would look up a third, separate entry.
        /// </summary>
        internal static string SwitchUserDialog__EmbeddedDialog__Grid__DockPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("SwitchUserDialog__EmbeddedDialog__Grid__DockPanel__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is matched character for character, including every double underscore.
        /// Collapsing "__" to "_" gives a different key, and the lookup would then target another
        /// entry.
        /// </summary>
        internal static string SwitchUserDialog__EmbeddedDialog__Grid__StackPanel__TextBlock__Run {
            get {
                return ResourceManager.GetString("SwitchUserDialog__EmbeddedDialog__Grid__StackPanel__TextBlock__Run", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key has no suffix and is shorter than the column keys below that share its prefix.
        /// Each of those is a separate entry; none is built from this one.
        /// </summary>
        internal static string TagGroupList_GenericListView {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and TagGroupList_GenericListView_GenericListView_DetailsViewColumns2 further
        /// down are separate lookups. Only the final digit tells them apart.
        /// </summary>
        internal static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        /// <summary>
        /// The keys ColumnDefinition, ColumnDefinition2, ColumnDefinition3 and ColumnDefinition4
        /// under this prefix make four getters and four lookups. The first has no digit, so the
        /// next one shown carries the suffix 2.
        /// </summary>
        internal static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same pattern as the getter above. The only difference is the literal's trailing "2",
        /// which selects a separate entry.
        /// </summary>
        internal static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Third of the four column-definition keys under the TagGroupList DetailsViewColumns
        /// prefix. Its text comes only from the entry named with the suffix 3.
        /// </summary>
        internal static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Fourth and last of the TagGroupList DetailsViewColumns column-definition keys in this
        /// class. Adding a fifth would need both a new getter and a matching resource entry.
        /// </summary>
        internal static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
            }
        }
        
        /// <summary>
        /// The digit comes after "DetailsViewColumns" rather than after a column segment. That
        /// makes this a sibling of the DetailsViewColumns key, not one of the ColumnDefinition
        /// keys.
        /// </summary>
        internal static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key has "SingleColumnViewColumn" where the ones above have "DetailsViewColumns".
        /// Despite the shared prefix, it is an unrelated entry.
        /// </summary>
        internal static string TagGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the next two share the
        /// "TagGroupManager__RibbonTemplates__Duplicate_Group__Button_" prefix and end in
        /// DisableReason, Text and Title. Each of the three is its own lookup, so reading all three
        /// calls ResourceManager.GetString three times.
        /// </summary>
        internal static string TagGroupManager__RibbonTemplates__Duplicate_Group__Button_DisableReason {
            get {
                return ResourceManager.GetString("TagGroupManager__RibbonTemplates__Duplicate_Group__Button_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// The middle key of the three Duplicate_Group button keys. It is fetched independently of
        /// its DisableReason and Title siblings.
        /// </summary>
        internal static string TagGroupManager__RibbonTemplates__Duplicate_Group__Button_Text {
            get {
                return ResourceManager.GetString("TagGroupManager__RibbonTemplates__Duplicate_Group__Button_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The last of the three Duplicate_Group button keys. Note that this prefix is
        /// "TagGroupManager", without the "s" used by the TagGroupsManager keys below, so the two
        /// sets never overlap.
        /// </summary>
        internal static string TagGroupManager__RibbonTemplates__Duplicate_Group__Button_Title {
            get {
                return ResourceManager.GetString("TagGroupManager__RibbonTemplates__Duplicate_Group__Button_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like TagGroupList_GenericListView above, this key with no suffix heads a family of
        /// longer keys. Its result does not depend on those longer entries.
        /// </summary>
        internal static string TagGroupModelList_CheckableListView {
            get {
                return ResourceManager.GetString("TagGroupModelList_CheckableListView", resourceCulture);
            }
        }
        
        /// <summary>
        /// Under this CheckableListView prefix the class has one DetailsViewColumns key, one
        /// DetailsViewColumns ColumnDefinition key and one SingleColumnViewColumn ColumnDefinition
        /// key, for three lookups in all.
        /// </summary>
        internal static string TagGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("TagGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        /// <summary>
        /// Has no numbered siblings in this class, unlike the four TagGroupList column keys. Only
        /// this exact literal reaches its entry.
        /// </summary>
        internal static string TagGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        /// Differs from the previous key only in the "SingleColumnViewColumn" segment. Both are
        /// read as separate entries.
        /// </summary>
        internal static string TagGroupModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagGroupModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key uses double-underscore separators, and a nearly identical family further down
        /// uses single underscores ("TagGroupsManager_GroupManager_GroupManager_..."). The lookup
        /// compares the full literal, so the two families never resolve to each other's entries.
        /// </summary>
        internal static string TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// The second of the three double-underscore MenuItem keys. It is chosen only by the
        /// trailing "2".
        /// </summary>
        internal static string TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The third of the three double-underscore MenuItem keys. Only the trailing "3" selects
        /// its entry.
        /// </summary>
        internal static string TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ends in "TagGroupsManager_ContextualGroup", so the literal contains the word
        /// TagGroupsManager twice. Both occurrences must stay in the key exactly as written.
        /// </summary>
        internal static string TagGroupsManager__GroupManager_RibbonContextualTabGroup__TagGroupsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonContextualTabGroup__TagGroupsManager_ContextualGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the next differ only in their last segment, Explore versus Report. Each
        /// maps to its own entry.
        /// </summary>
        internal static string TagGroupsManager__GroupManager_RibbonTabs__TagGroups__Explore {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTabs__TagGroups__Explore", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second of the two RibbonTabs__TagGroups keys. It has no link to the Explore entry above.
        /// </summary>
        internal static string TagGroupsManager__GroupManager_RibbonTabs__TagGroups__Report {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTabs__TagGroups__Report", resourceCulture);
            }
        }
        
        /// <summary>
        /// The first of the double-underscore RibbonTemplates keys for TagGroupsManager. Each
        /// following key in this group ends with a different segment and is read on its own.
        /// </summary>
        internal static string TagGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the next differ only by a trailing "2", the same suffix rule used
        /// throughout this class.
        /// </summary>
        internal static string TagGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads the entry carrying the "2" suffix. Dropping the digit would return the previous
        /// getter's text.
        /// </summary>
        internal static string TagGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key contains both "DuplicateGroup" and "GroupManager_Duplicate_Group". The
        /// differences in underscores and spelling are all part of the key string.
        /// </summary>
        internal static string TagGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group", resourceCulture);
            }
        }
        
        /// <summary>
        /// The last double-underscore RibbonTemplates key under TagGroupsManager. Its literal must
        /// match the resource entry name exactly.
        /// </summary>
        internal static string TagGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport", resourceCulture);
            }
        }
        
        /// <summary>
        /// A short key with no separators after the first underscore.
        /// TagGroupsManager_GroupManager2 further down is a separate entry, picked only by its
        /// trailing "2".
        /// </summary>
        internal static string TagGroupsManager_GroupManager {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager", resourceCulture);
            }
        }
        
        /// <summary>
        /// The single-underscore "Array" keys come in the suffixes none, 2, 3, 5 and 6, giving five
        /// getters. Each suffix selects its own entry.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array", resourceCulture);
            }
        }
        
        /// <summary>
        /// Chooses the "Array2" entry. Apart from the digit, the literal matches the getter above.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Chooses the "Array3" entry. The same suffix rule applies.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array3", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key ends in "Array5". Because lookups are by exact string, this getter reads only
        /// the entry with that suffix.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array5 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array5", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key ends in "Array6". It is the last of the five single-underscore Array keys.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array6", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four RibbonTab-related keys start here: RibbonTab, then RibbonTab_RibbonGroup with
        /// suffixes none, 2 and 3. The one without a group segment is separate from the three group
        /// keys.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        /// <summary>
        /// The first RibbonGroup key. The next two add "2" and "3" and are fetched on their own.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads the entry carrying the "2" suffix among the RibbonGroup keys.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads the entry carrying the "3" suffix among the RibbonGroup keys.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup3", resourceCulture);
            }
        }
        
        /// <summary>
        /// The only ControlTemplate_SplitButton key in this class. Its text comes from its own
        /// entry alone.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitButton {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// The StatusBarItem keys are StatusBarItem, StatusBarItem_StackPanel,
        /// StatusBarItem_StackPanel2, then StatusBarItem2 to StatusBarItem5. That is seven lookups,
        /// each with a distinct full literal.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// Adds "_StackPanel" to the previous key. It is a separate entry, not a part of the
        /// StatusBarItem entry.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The "2" suffix follows "StackPanel" here. That places the digit differently from
        /// StatusBarItem2 below, so the two keys are distinct.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel2 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The digit follows "StatusBarItem" directly. It is unrelated to the StackPanel2 key
        /// above.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Selects the StatusBarItem3 entry by its exact literal.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Selects the StatusBarItem4 entry by its exact literal.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }
        
        /// <summary>
        /// Selects the StatusBarItem5 entry, the highest-numbered StatusBarItem key in this class.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }
        
        /// <summary>
        /// Differs from TagGroupsManager_GroupManager only by the trailing "2". Each returns its
        /// own entry.
        /// </summary>
        internal static string TagGroupsManager_GroupManager2 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Heads the TagList keys. The prefix is shorter than TagGroupList, so the two families
        /// share no keys.
        /// </summary>
        internal static string TagList_GenericListView {
            get {
                return ResourceManager.GetString("TagList_GenericListView", resourceCulture);
            }
        }
        
        /// <summary>
        /// Under this TagList DetailsViewColumns prefix, the ColumnDefinition keys that follow use
        /// the suffixes none and 1 through 6. That makes seven separate entries.
        /// </summary>
        internal static string TagList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        /// <summary>
        /// The unsuffixed key. The next getter uses "1", not "2", so this family's numbering starts
        /// differently from the TagGroupList column keys above.
        /// </summary>
        internal static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ends in "ColumnDefinition1". Writing "ColumnDefinition" without the digit would reach
        /// the previous getter's entry.
        /// </summary>
        internal static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition1 {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ends in "ColumnDefinition2". Each digit names a separate entry.
        /// </summary>
        internal static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ends in "ColumnDefinition3". The entry is chosen by the exact literal.
        /// </summary>
        internal static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ends in "ColumnDefinition4". Like every getter here, it makes its own independent
        /// lookup.
        /// </summary>
        internal static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ends in "ColumnDefinition5". The entry is chosen by the exact literal.
        /// </summary>
        internal static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5 {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ends in "ColumnDefinition6", the last of the seven TagList DetailsViewColumns column
        /// keys.
        /// </summary>
        internal static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6 {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6", resourceCulture);
            }
        }
        
        /// <summary>
        /// The SingleColumnViewColumn counterpart for TagList. It is separate from all seven
        /// DetailsViewColumns keys.
        /// </summary>
        internal static string TagList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        /// Heads three TagModelList keys. Unlike TagGroupModelList, there is no DetailsViewColumns
        /// key without a ColumnDefinition segment.
        /// </summary>
        internal static string TagModelList_CheckableListView {
            get {
                return ResourceManager.GetString("TagModelList_CheckableListView", resourceCulture);
            }
        }
        
        /// <summary>
        /// The TagModelList DetailsViewColumns ColumnDefinition keys come as none and 2. This is
        /// the first of them.
        /// </summary>
        internal static string TagModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        /// The "2" entry of the TagModelList DetailsViewColumns column keys.
        /// </summary>
        internal static string TagModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("TagModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Completes the three TagModelList keys with the SingleColumnViewColumn entry.
        /// </summary>
        internal static string TagModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        /// The TagsManager GroupsList MenuItem keys use suffixes none through 4, which makes four
        /// getters. Each has an independent lookup on its full literal.
        /// </summary>
        internal static string TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// Selects the MenuItem2 entry under Manager_GroupsList.
        /// </summary>
        internal static string TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Selects the MenuItem3 entry under Manager_GroupsList.
        /// </summary>
        internal static string TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Selects the MenuItem4 entry, the last GroupsList menu key.
        /// </summary>
        internal static string TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem4", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ItemsList MenuItem keys use suffixes none through 6, which makes six getters. They
        /// are separate from the GroupsList keys above, even where the suffixes match.
        /// </summary>
        internal static string TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// Selects MenuItem2 under Manager_ItemsList, which is a different entry from MenuItem2
        /// under Manager_GroupsList.
        /// </summary>
        internal static string TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Selects MenuItem3 under Manager_ItemsList.
        /// </summary>
        internal static string TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Selects MenuItem4 under Manager_ItemsList.
        /// </summary>
        internal static string TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem4", resourceCulture);
            }
        }
        
        /// <summary>
        /// Selects MenuItem5 under Manager_ItemsList.
        /// </summary>
        internal static string TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem5 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem5", resourceCulture);
            }
        }
        
        /// <summary>
        /// Selects MenuItem6, the last ItemsList menu key.
        /// </summary>
        internal static string TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem6 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem6", resourceCulture);
            }
        }
        
        /// <summary>
        /// As with the TagGroupsManager contextual key above, the manager name appears twice in the
        /// literal. Both occurrences must match.
        /// </summary>
        internal static string TagsManager__Manager_RibbonContextualTabGroup__TagsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonContextualTabGroup__TagsManager_ContextualGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The RibbonTabs keys for TagsManager are Codes__Analyze, Search, Search2, Tools,
        /// Tools__Analyze and Tools2. That is six distinct literals.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTabs__Codes__Analyze {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTabs__Codes__Analyze", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the next differ only by the trailing "2".
        /// </summary>
        internal static string TagsManager__Manager_RibbonTabs__Search {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTabs__Search", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads the "Search2" entry. It is unaffected by the "Search" entry above.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTabs__Search2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTabs__Search2", resourceCulture);
            }
        }
        
        /// <summary>
        /// "Tools", "Tools__Analyze" and "Tools2" are three separate keys. A longer key never
        /// returns a shorter key's text.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTabs__Tools {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTabs__Tools", resourceCulture);
            }
        }
        
        /// <summary>
        /// Shares the "__Analyze" ending with the Codes__Analyze key, but the different middle
        /// segment makes it a separate entry.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTabs__Tools__Analyze {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTabs__Tools__Analyze", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads the "Tools2" entry by its exact literal.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTabs__Tools2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTabs__Tools2", resourceCulture);
            }
        }
        
        /// <summary>
        /// This button key and the three ToolTip keys below it (DisableReason, Text, Title) make
        /// four lookups in all.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// The first of the three ToolTip keys for AnalyzeRedundantCodings, read independently of
        /// the button key.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button__ToolTip_DisableReason {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button__ToolTip_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Text entry of the AnalyzeRedundantCodings ToolTip.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button__ToolTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Title entry of the AnalyzeRedundantCodings ToolTip, the last of that group of four.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button__ToolTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// This literal ends in "Button2" and has no unsuffixed ClearGlobalCodeFilter key in this
        /// class. The digit is still required for the lookup.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ClearGlobalCodeFilter__Button2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ClearGlobalCodeFilter__Button2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads the CodeTree button entry. Each RibbonTemplates key from here on is looked up
        /// independently.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__CodeTree__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__CodeTree__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads the CreateFreeCode button entry by its exact literal.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__CreateFreeCode__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__CreateFreeCode__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads the CreateSmartCodeSnapshot button entry by its exact literal.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__CreateSmartCodeSnapshot__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__CreateSmartCodeSnapshot__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads the CreateSmartGroupFromSelectedGroups button entry. Its longer name shares no key
        /// with the TagGroupsManager CreateSmartGroup keys above.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__CreateSmartGroupFromSelectedGroups__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__CreateSmartGroupFromSelectedGroups__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads the DeleteCodes button entry by its exact literal.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__DeleteCodes__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__DeleteCodes__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads the DuplicateCode button entry. It is separate from the TagGroupManager
        /// Duplicate_Group keys above.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__DuplicateCode__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__DuplicateCode__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExportCodes has six keys: the drop-down button, MenuItem, MenuItem2 with ToolTip_Text
        /// and ToolTip_Title, and the button's own ToolTip_Text and ToolTip_Title. Each is its own
        /// lookup.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// The unsuffixed ExportCodes menu item. It is separate from MenuItem2.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ExportCodes MenuItem2 entry. Its ToolTip keys below extend this literal but are
        /// separate entries.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ToolTip Text attached to MenuItem2, not to the drop-down button. The button's
        /// ToolTip_Text key comes below.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2__ToolTip_Text {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2__ToolTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ToolTip Title attached to ExportCodes MenuItem2.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2__ToolTip_Title {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2__ToolTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The drop-down button's own ToolTip Text. It has no MenuItem segment, which sets it apart
        /// from the MenuItem2 variant above.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__ToolTip_Text {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__ToolTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The drop-down button's own ToolTip Title, the last of the six ExportCodes keys.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__ToolTip_Title {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__ToolTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// ImportCodes repeats the six-key layout of ExportCodes. Only the "ImportCodes" segment
        /// differs, so the two sets never share entries.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// The unsuffixed ImportCodes menu item.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ImportCodes MenuItem2 entry.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ToolTip Text attached to ImportCodes MenuItem2.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2__ToolTip_Text {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2__ToolTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ToolTip Title attached to ImportCodes MenuItem2.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2__ToolTip_Title {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2__ToolTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ImportCodes drop-down button's own ToolTip Text.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__ToolTip_Text {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__ToolTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ImportCodes drop-down button's own ToolTip Title, the last ImportCodes key.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__ToolTip_Title {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__ToolTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The literal ends in "List_Of_Codes2", and no unsuffixed ListOfCodes key appears in this
        /// class. The full string, digit included, is needed.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ListOfCodes__TagManager_List_Of_Codes2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ListOfCodes__TagManager_List_Of_Codes2", resourceCulture);
            }
        }
        
        /// <summary>
        /// "MergeCodes" and "MergeCodings" in the next getter differ by only a few letters. They
        /// are separate entries, so a mistyped key would silently pick the wrong one.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__MergeCodes__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__MergeCodes__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads the MergeCodings button entry, separate from MergeCodes above.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__MergeCodings__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__MergeCodings__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads the OpenGroupManager button entry by its exact literal.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__OpenGroupManager__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__OpenGroupManager__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads the OpenNetworkView button entry by its exact literal.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__OpenNetworkView__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__OpenNetworkView__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like the ClearGlobalCodeFilter key, this one ends in "Button2". The digit is part of the
        /// literal passed to GetString.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__SetGlobalCodeFilter__Button2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__SetGlobalCodeFilter__Button2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Contains a lowercase segment, "buttonLineColor". Resource keys are compared as written,
        /// so the casing must be kept.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__SetLineColor__buttonLineColor__MenuItem {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__SetLineColor__buttonLineColor__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads the SplitCode button entry by its exact literal.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__SplitCode__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__SplitCode__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// Distinct from the TagGroupsManager ExcelExport key above. The two share only the
        /// "ExcelExport" ending.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__TagManager_ExcelExport {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__TagManager_ExcelExport", resourceCulture);
            }
        }
        
        /// <summary>
        /// The last getter in the class, with the same lookup as every other property. Its key
        /// contains "DocumentManager" even though it sits under the TagsManager prefix, and it must
        /// be kept exactly as written.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__WordCloud__DocumentManager_Word_Counter {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__WordCloud__DocumentManager_Word_Counter", resourceCulture);
            }
        }
    }
}
