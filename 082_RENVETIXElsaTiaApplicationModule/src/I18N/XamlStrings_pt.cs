/*
 * Exposes a fixed set of localized text entries as static read-only string properties, and each
 * one forwards to ResourceManager.GetString with a constant key and the shared resourceCulture
 * value. In each getter the key spells out the same text as the property's own name, so callers
 * use a compile-time checked name instead of a raw key string. No value is stored here: every read
 * runs a new lookup, so the result follows the value resourceCulture holds at that moment and
 * whatever the resource data contains for that key. The properties do not depend on each other,
 * and none has to be read before another.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class XamlStrings_pt {
        
        /// <summary>
        /// Returns the entry stored under the key that matches this property's name, looked up
        /// through ResourceManager for the culture held in resourceCulture. The property caches
        /// nothing, so two reads can return different text if resourceCulture changes between them.
        /// </summary>
        internal static string DocumentGroupErrorDialog__NormalDialog__Grid__Button__Content {
            get {
                // ResourceManager.GetString searches the resources for the given culture first,
                // then its parent cultures, and finally the neutral resources. If resourceCulture
                // is null, the current UI culture is used. If no level has the key, the call
                // returns null rather than throwing, so any binding that shows this text has to
                // accept null.
                return ResourceManager.GetString("DocumentGroupErrorDialog__NormalDialog__Grid__Button__Content", resourceCulture);
            }
        }
        
        /// <summary>
        /// The lookup compares the whole key, not a prefix. The longer keys below that begin with
        /// this same text are separate entries, and reading this property never returns their
        /// values.
        /// </summary>
        internal static string DocumentGroupList_GenericListView {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same shape as the getters around it: a static, internal, read-only property, so code
        /// anywhere in the assembly can read it without an instance, and nothing outside the
        /// assembly can see it.
        /// </summary>
        internal static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        internal static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                // The compiler joins the two literals on this line and the next into one constant,
                // so the key passed at run time reads exactly like the property name. Splitting a
                // literal across lines changes nothing about which entry is fetched.
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition" +
                        "", resourceCulture);
            }
        }
        
        internal static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                // Here the split only moves the trailing digit: "…ColumnDefinition" + "2" becomes
                // "…ColumnDefinition2" at compile time. This lookup and the one above therefore
                // reach different entries, even though the text before the digit is identical.
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition" +
                        "2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                // Folds to the key ending in ColumnDefinition3. The compiler checks the property
                // name but not the key text, so a typo in either fragment compiles fine. The
                // lookup would then miss, and GetString would return null.
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition" +
                        "3", resourceCulture);
            }
        }
        
        /// <summary>
        /// DetailsViewColumns2 and DetailsViewColumns3 sit beside the unsuffixed DetailsViewColumns
        /// key, and each suffix is its own resource entry. If a suffix is renumbered here, the
        /// matching entry in the resource data needs the same new key, or this getter returns null.
        /// </summary>
        internal static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns3 {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns3", resourceCulture);
            }
        }
        
        /// <summary>
        /// The break falls inside a word, "…ColumnDefinit" + "ion". After folding, the key is
        /// "…SingleColumnViewColumn_ColumnDefinition", and the lookup sees one unbroken key.
        /// </summary>
        internal static string DocumentGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinit" +
                        "ion", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the group of keys beginning with DocumentGroupModelList_CheckableListView. Like
        /// every getter here, it holds no state and looks the key up again on each read.
        /// </summary>
        internal static string DocumentGroupModelList_CheckableListView {
            get {
                return ResourceManager.GetString("DocumentGroupModelList_CheckableListView", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key repeats the segment CheckableListView twice, exactly as the property name does.
        /// Keeping the repetition is required, because the lookup matches the full key text
        /// character for character.
        /// </summary>
        internal static string DocumentGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("DocumentGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition {
            get {
                // This line and the next fold into "…DetailsViewColumns_ColumnDefinition". The
                // lookup makes no distinction between a key built from fragments and one written
                // as a single literal.
                return ResourceManager.GetString("DocumentGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDef" +
                        "inition", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                // The split "…SingleColumnViewColumn_Colu" + "mnDefinition" folds into one key
                // identical to the property name. Reading this property costs one resource lookup
                // each time, since no result is stored.
                return ResourceManager.GetString("DocumentGroupModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_Colu" +
                        "mnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four DocumentGroupsManager__GroupManager_GroupItems keys ending in MenuItem,
        /// MenuItem2, MenuItem3 and MenuItem4 are four independent entries. Each getter fetches
        /// only its own suffix.
        /// </summary>
        internal static string DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                // The fragments "…CustomContextMenuItem" + "s__Array__MenuItem" fold into a key
                // containing double underscores, exactly as in the property name. Collapsing them
                // to single underscores would point the lookup at a different key.
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItem" +
                        "s__Array__MenuItem", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItem" +
                        "s__Array__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Folds to the key ending in MenuItem3. As with the neighbouring getters, a missing entry
        /// for the current culture falls back through the parent cultures before null is returned.
        /// </summary>
        internal static string DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItem" +
                        "s__Array__MenuItem3", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItem" +
                        "s__Array__MenuItem4", resourceCulture);
            }
        }
        
        /// <summary>
        /// This line and the next fold into
        /// "…RibbonContextualTabGroup__DocumentGroupsManager_ContextualGroup". The result reflects
        /// resourceCulture at the time of the read, not at the time the class was first used.
        /// </summary>
        internal static string DocumentGroupsManager__GroupManager_RibbonContextualTabGroup__DocumentGroupsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonContextualTabGroup__DocumentGroupsManager_Con" +
                        "textualGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Explore and Report keys below differ only in their last segment. Each getter passes
        /// its own full key, so the two entries never share a value through the lookup.
        /// </summary>
        internal static string DocumentGroupsManager__GroupManager_RibbonTabs__DocumentGroups__Explore {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTabs__DocumentGroups__Explore", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_RibbonTabs__DocumentGroups__Report {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTabs__DocumentGroups__Report", resourceCulture);
            }
        }
        
        /// <summary>
        /// The split "…GroupManager_Auto_Codi" + "ng" folds into the full key, which ends in
        /// _Auto_Coding just like the property name.
        /// </summary>
        internal static string DocumentGroupsManager__GroupManager_RibbonTemplates__AutoCoding__GroupManager_Auto_Coding {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__AutoCoding__GroupManager_Auto_Codi" +
                        "ng", resourceCulture);
            }
        }
        
        /// <summary>
        /// A single-literal key. Single-literal and split keys behave the same way at run time,
        /// because both are compile-time constants.
        /// </summary>
        internal static string DocumentGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// The SplitButton keys MenuItem and MenuItem2 are fetched separately. The "…Menu" + "Item"
        /// split on the next line folds back into the unsuffixed key.
        /// </summary>
        internal static string DocumentGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__Menu" +
                        "Item", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__Menu" +
                        "Item2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The fragments "…GroupManager_Dupli" + "cate_Group" join into a key ending in
        /// _Duplicate_Group. That text has to stay identical to the entry name in the resource data
        /// for the lookup to hit.
        /// </summary>
        internal static string DocumentGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Dupli" +
                        "cate_Group", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key "…FocusGroupAutoCoding__GroupManager" + "_FocusGroupAuto_Coding" folds into one
        /// string. The leading underscore of the second fragment provides the single underscore
        /// between GroupManager and FocusGroupAuto_Coding.
        /// </summary>
        internal static string DocumentGroupsManager__GroupManager_RibbonTemplates__FocusGroupAutoCoding__GroupManager_FocusGroupAuto_Coding {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__FocusGroupAutoCoding__GroupManager" +
                        "_FocusGroupAuto_Coding", resourceCulture);
            }
        }
        
        /// <summary>
        /// Another unsplit key under DocumentGroupsManager__GroupManager_RibbonTemplates. Each read
        /// calls GetString again with the same constant.
        /// </summary>
        internal static string DocumentGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_RibbonTemplates__OpenManager__Button {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__OpenManager__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// These keys use single underscores and repeat GroupManager and DocumentGroupList, so they
        /// are a different set from the double-underscore DocumentGroupsManager__GroupManager keys
        /// above, even where the wording overlaps.
        /// </summary>
        internal static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGr" +
                        "oupList_CustomContextMenuItems_Array", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array2 {
            get {
                // The fragments fold into the key ending in CustomContextMenuItems_Array2. The
                // Array3, Array4, Array6 and Array7 getters that follow each pass their own
                // suffix.
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGr" +
                        "oupList_CustomContextMenuItems_Array2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGr" +
                        "oupList_CustomContextMenuItems_Array3", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array4 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGr" +
                        "oupList_CustomContextMenuItems_Array4", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key ends in Array6. Its value comes only from the entry with that exact suffix,
        /// whichever other Array entries exist.
        /// </summary>
        internal static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGr" +
                        "oupList_CustomContextMenuItems_Array6", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array7 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGr" +
                        "oupList_CustomContextMenuItems_Array7", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the RibbonTabs_RibbonTab keys. The RibbonGroup, RibbonGroup2 and RibbonGroup5
        /// getters below extend this text, but each reads a separate entry.
        /// </summary>
        internal static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key ends in RibbonGroup2, and the lookup goes through ResourceManager with
        /// resourceCulture, the same way as every other getter in the class.
        /// </summary>
        internal static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup5", resourceCulture);
            }
        }
        
        /// <summary>
        /// The split "…ControlTemplate_SplitB" + "utton" folds into one key ending in _SplitButton.
        /// No run-time concatenation happens, because both parts are literals.
        /// </summary>
        internal static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitButton {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitB" +
                        "utton", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the StatusBar_StatusBarItem keys. The StackPanel variants and the numbered
        /// StatusBarItem2 to StatusBarItem5 keys are all separate entries.
        /// </summary>
        internal static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_Stack" +
                        "Panel", resourceCulture);
            }
        }
        
        /// <summary>
        /// "…StatusBarItem_Stack" + "Panel2" folds into the key ending in StackPanel2. That entry
        /// is distinct from the StackPanel key fetched by the getter just above.
        /// </summary>
        internal static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_Stack" +
                        "Panel2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }
        
        /// <summary>
        /// The GroupManager5 and GroupManager6 keys are short and unsplit. A missing entry at every
        /// culture level gives null, which a caller may show as empty text.
        /// </summary>
        internal static string DocumentGroupsManager_GroupManager5 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager5", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager6 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager6", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the keys beginning with DocumentList_GenericListView. They are distinct from the
        /// DocumentGroupList_GenericListView keys earlier, because the lookup compares the whole
        /// string.
        /// </summary>
        internal static string DocumentList_GenericListView {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                // The fragments fold into a key ending in ColumnDefinition. That key is separate
                // from ColumnDefinition2 through ColumnDefinition7 and from the DataTemplate_Grid2
                // variant that follows.
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The split "…ColumnDefinition_DataTe" + "mplate_Grid2" produces the key ending in
        /// DataTemplate_Grid2. The compiler checks only the property name, so a mismatch between
        /// this key and the resource data appears only as null at run time.
        /// </summary>
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition_DataTemplate_Grid2 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition_DataTe" +
                        "mplate_Grid2", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The numbered ColumnDefinition3 to ColumnDefinition7 keys are each looked up
        /// independently with resourceCulture, with no shared state between them.
        /// </summary>
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition7 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition7", resourceCulture);
            }
        }
        
        /// <summary>
        /// DetailsViewColumns2, DetailsViewColumns3 and DetailsViewColumns4 repeat the pattern seen
        /// for document groups. Each suffix is its own entry, and each read calls GetString again.
        /// </summary>
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns3 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns3", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns4 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns4", resourceCulture);
            }
        }
        
        /// <summary>
        /// "…SingleColumnViewColumn_ColumnDefinition" + "" folds into one constant equal to the
        /// property name, so the lookup behaves as if the key were written on one line.
        /// </summary>
        internal static string DocumentList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition" +
                        "", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition_DataTemplate_Grid {
            get {
                // The split "…ColumnDefinition_Da" + "taTemplate_Grid" folds into the key ending
                // in DataTemplate_Grid. Both fragments must keep their exact spelling for the
                // lookup to find the entry.
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition_Da" +
                        "taTemplate_Grid", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the DocumentModelList_CheckableListView keys. They mirror the
        /// DocumentGroupModelList keys in shape but are different strings, so they resolve to
        /// different entries.
        /// </summary>
        internal static string DocumentModelList_CheckableListView {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView", resourceCulture);
            }
        }
        
        internal static string DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        internal static string DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinitio" +
                        "n", resourceCulture);
            }
        }
        
        /// <summary>
        /// "…ColumnDefinitio" + "n_DataTemplate_Grid" joins into the full key. The value returned
        /// depends on resourceCulture and its fallback chain at the moment of the read.
        /// </summary>
        internal static string DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition_DataTemplate_Grid {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinitio" +
                        "n_DataTemplate_Grid", resourceCulture);
            }
        }
        
        internal static string DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinitio" +
                        "n2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The SingleColumnViewColumn key and its DataTemplate_Grid variant below are fetched
        /// separately, each with its own fully spelled constant.
        /// </summary>
        internal static string DocumentModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefin" +
                        "ition", resourceCulture);
            }
        }
        
        internal static string DocumentModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition_DataTemplate_Grid {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefin" +
                        "ition_DataTemplate_Grid", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the DocumentsBrowser__Browser_ItemsList keys, split as "…MenuIt" + "em3". After
        /// folding, the key matches the property name exactly.
        /// </summary>
        internal static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuIt" +
                        "em3", resourceCulture);
            }
        }
        
        internal static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuIt" +
                        "em4", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key ends in MenuItem6. The getters for MenuItem7 through MenuItem9 that follow use
        /// the same pattern, each with its own suffix.
        /// </summary>
        internal static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem6 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuIt" +
                        "em6", resourceCulture);
            }
        }
        
        internal static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem7 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuIt" +
                        "em7", resourceCulture);
            }
        }
        
        internal static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem8 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuIt" +
                        "em8", resourceCulture);
            }
        }
        
        internal static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem9 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuIt" +
                        "em9", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the DocumentsManager__Manager_GroupsList keys. The fragment "…Array__" +
        /// "MenuItem" keeps the double underscore before MenuItem, which is part of the key text.
        /// </summary>
        internal static string DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__" +
                        "MenuItem", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__" +
                        "MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        /// "…MenuIte" + "m" folds into the key ending in MenuItem. The MenuItem3, MenuItem4 and
        /// MenuItem5 getters below each look up their own entry.
        /// </summary>
        internal static string DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuIte" +
                        "m", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuIte" +
                        "m3", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuIte" +
                        "m4", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem5 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuIte" +
                        "m5", resourceCulture);
            }
        }
        
        /// <summary>
        /// The lookup reads the ribbon contextual group entry for DocumentsManager. Because the key
        /// is a constant, every read asks for the same entry, and only resourceCulture changes the
        /// outcome.
        /// </summary>
        internal static string DocumentsManager__Manager_RibbonContextualTabGroup__DocumentsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonContextualTabGroup__DocumentsManager_ContextualGroup", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTabs__Documents__Analyze {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTabs__Documents__Analyze", resourceCulture);
            }
        }
        
        /// <summary>
        /// Search and Search2 are two distinct entries. The trailing digit is part of the key, so
        /// each getter can return different text.
        /// </summary>
        internal static string DocumentsManager__Manager_RibbonTabs__Search {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTabs__Search", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTabs__Search2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTabs__Search2", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTabs__Tools {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTabs__Tools", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key extends the Tools key above with __ImportExport, yet it is read independently
        /// and does not inherit the shorter key's value.
        /// </summary>
        internal static string DocumentsManager__Manager_RibbonTabs__Tools__ImportExport {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTabs__Tools__ImportExport", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the AddFileDocuments SplitButton keys, which run from MenuItem to MenuItem6. Each
        /// getter passes one of them verbatim.
        /// </summary>
        internal static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem2", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem3 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem3", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem4 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem4", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem5 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem5", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem6 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem6", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two AutoCoding keys differ in their last segment, DocumentManager_Auto_Coding versus
        /// MenuItem. Each getter reads only its own entry.
        /// </summary>
        internal static string DocumentsManager__Manager_RibbonTemplates__AutoCoding__DocumentManager_Auto_Coding {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AutoCoding__DocumentManager_Auto_Coding", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__AutoCoding__MenuItem {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AutoCoding__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key ends in Button2, and that full text is what GetString receives. An entry named
        /// without the digit would not match.
        /// </summary>
        internal static string DocumentsManager__Manager_RibbonTemplates__ClearGlobalDocFilter__Button2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__ClearGlobalDocFilter__Button2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CreateNewDocuments SplitButton keys MenuItem and MenuItem2 are looked up separately,
        /// each with resourceCulture.
        /// </summary>
        internal static string DocumentsManager__Manager_RibbonTemplates__CreateNewDocuments__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__CreateNewDocuments__SplitButton__MenuItem", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__CreateNewDocuments__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__CreateNewDocuments__SplitButton__MenuItem2", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__DeleteCodings__Button {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DeleteCodings__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// The BrowseGeoLocation key is unsplit and passed verbatim. A null return means no level
        /// of the culture fallback chain holds this key.
        /// </summary>
        internal static string DocumentsManager__Manager_RibbonTemplates__DocumentManager_BrowseGeoLocation {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DocumentManager_BrowseGeoLocation", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__DocumentManager_DocumentContentExport {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DocumentManager_DocumentContentExport", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__DocumentManager_DocumentContentExport2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DocumentManager_DocumentContentExport2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key ends in ExcelExport2. This text is unrelated to the GroupManager_ExcelExport key
        /// earlier, because keys are compared in full.
        /// </summary>
        internal static string DocumentsManager__Manager_RibbonTemplates__DocumentManager_ExcelExport2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DocumentManager_ExcelExport2", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__DocumentManager_RepairLinkedSource {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DocumentManager_RepairLinkedSource", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__DuplicateDocuments__Button {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DuplicateDocuments__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// "…DocumentManager_List_Of_Doc" + "uments2" folds into the key ending in
        /// List_Of_Documents2. Both fragments are needed for the lookup to hit.
        /// </summary>
        internal static string DocumentsManager__Manager_RibbonTemplates__ListOfDocuments__DocumentManager_List_Of_Documents2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__ListOfDocuments__DocumentManager_List_Of_Doc" +
                        "uments2", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__OpenGroupManager__Button {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__OpenGroupManager__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like all getters here, it returns the looked-up string directly, with no formatting and
        /// no substitution of arguments.
        /// </summary>
        internal static string DocumentsManager__Manager_RibbonTemplates__OpenNetworkView__Button {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__OpenNetworkView__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// The last getter splits its key as "…DocumentManager_Renumber_" + "Documents". After
        /// folding at compile time, the key again reads exactly like the property name.
        /// </summary>
        internal static string DocumentsManager__Manager_RibbonTemplates__RenumberDocuments__DocumentManager_Renumber_Documents {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__RenumberDocuments__DocumentManager_Renumber_" +
                        "Documents", resourceCulture);
            }
        }
    }
}
