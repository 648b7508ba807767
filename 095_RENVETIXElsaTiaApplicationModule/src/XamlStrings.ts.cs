/*
 * Exposes a fixed set of localized text entries as static, read-only string properties. Each
 * getter passes a string literal identical to its own name, together with the current value of
 * resourceCulture, to ResourceManager.GetString, and returns the result unchanged. No property
 * stores what it gets back, so every read repeats the lookup and reflects whatever resourceCulture
 * holds at that moment. The properties share only those two members. They don't depend on each
 * other, so they can be read in any order.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class XamlStrings_ts {
        
        /// <summary>
        /// Static and get-only: each access resolves the text afresh through
        /// ResourceManager.GetString rather than reading a field. The key literal spells the
        /// property name exactly. Renaming the property leaves the literal, and so the lookup,
        /// untouched. Editing the literal instead points the getter at a different resource entry.
        /// </summary>
        public static string CompleteCellControl__UserControl__Border_ToolTip__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("CompleteCellControl__UserControl__Border_ToolTip__Grid__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The literal is the only link between this property and its resource entry. The compiler
        /// treats it as an ordinary string and can't check that an entry with this name exists. A
        /// mismatch therefore shows only at run time, when this getter's lookup finds nothing under
        /// that name.
        /// </summary>
        public static string CreateFreeCodesDialog__NormalDialog__Grid__DockPanel__CreateButton {
            get {
                return ResourceManager.GetString("CreateFreeCodesDialog__NormalDialog__Grid__DockPanel__CreateButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key shares its first four segments with the previous property and differs only in
        /// the last one. The lookup matches the whole key, not a prefix, so the two properties read
        /// unrelated entries.
        /// </summary>
        public static string CreateFreeCodesDialog__NormalDialog__Grid__DockPanel__Description {
            get {
                return ResourceManager.GetString("CreateFreeCodesDialog__NormalDialog__Grid__DockPanel__Description", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key joins its segments with single underscores, while its neighbours use double
        /// ones, and it has an extra Grid segment. "CreateFreeCodesDialog_NormalDialog_…" and
        /// "CreateFreeCodesDialog__NormalDialog__…" are different strings to the lookup.
        /// Normalising the separators in the literal without renaming the stored entry would send
        /// the getter to a name that has no entry.
        /// </summary>
        public static string CreateFreeCodesDialog_NormalDialog_Grid_Grid_DockPanel_TextBlock2 {
            get {
                return ResourceManager.GetString("CreateFreeCodesDialog_NormalDialog_Grid_Grid_DockPanel_TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        /// resourceCulture is read at each call, not captured once. If it changes between two reads
        /// of this property, the two reads can return text for two different cultures.
        /// </summary>
        public static string CreateRelationTypeDialog__EmbeddedDialog__Grid__CreateButton {
            get {
                return ResourceManager.GetString("CreateRelationTypeDialog__EmbeddedDialog__Grid__CreateButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// Compare with the next property. Their keys differ both in separators ("__" against "_")
        /// and in an extra Grid segment, so they are two separate entries. Neither can stand in for
        /// the other when one of them is renamed.
        /// </summary>
        public static string CreateRelationTypeDialog__EmbeddedDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("CreateRelationTypeDialog__EmbeddedDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// Single-underscore form with a doubled Grid segment. The literal must keep exactly this
        /// spelling for the getter to reach its entry.
        /// </summary>
        public static string CreateRelationTypeDialog_EmbeddedDialog_Grid_Grid_TextBlock {
            get {
                return ResourceManager.GetString("CreateRelationTypeDialog_EmbeddedDialog_Grid_Grid_TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns the stored text as is. Any placeholder substitution or trimming is
        /// left to the caller, because nothing here changes the string.
        /// </summary>
        public static string CreateWordListDialog__NormalDialog__Grid__CreateButton {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__CreateButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// This property and the next differ only by the trailing "2". The digit is part of the key
        /// text, not an index, so RadioButton2 can't be derived from RadioButton by any computation
        /// here. Each has its own literal.
        /// </summary>
        public static string CreateWordListDialog__NormalDialog__Grid__RadioButton {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__RadioButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second of the pair. Removing either property leaves the other's lookup unaffected,
        /// because neither refers to the other.
        /// </summary>
        public static string CreateWordListDialog__NormalDialog__Grid__RadioButton2 {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__RadioButton2", resourceCulture);
            }
        }
        
        /// <summary>
        /// TextBlock through TextBlock7 below form a run of seven separate properties, each with
        /// its own literal and its own lookup. Adding another text needs both a new property of
        /// this shape and a resource entry whose name matches the new literal character for
        /// character.
        /// </summary>
        public static string CreateWordListDialog__NormalDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string CreateWordListDialog__NormalDialog__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like its siblings, this getter has no cache. Binding to it from markup triggers a lookup
        /// whenever the binding reads the value.
        /// </summary>
        public static string CreateWordListDialog__NormalDialog__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock3", resourceCulture);
            }
        }
        
        public static string CreateWordListDialog__NormalDialog__Grid__TextBlock4 {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock4", resourceCulture);
            }
        }
        
        public static string CreateWordListDialog__NormalDialog__Grid__TextBlock5 {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock5", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reading TextBlock6 doesn't load or prepare TextBlock7 or any other entry in this code.
        /// Each property's cost is its own single GetString call.
        /// </summary>
        public static string CreateWordListDialog__NormalDialog__Grid__TextBlock6 {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock6", resourceCulture);
            }
        }
        
        public static string CreateWordListDialog__NormalDialog__Grid__TextBlock7 {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock7", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key uses double underscores. The following CreditControl key uses single ones and
        /// adds the suffix 2. They are two independent entries despite the shared start.
        /// </summary>
        public static string CreditControl__EmbeddedDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("CreditControl__EmbeddedDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// Single-underscore key. The spelling must match the stored entry exactly, since the call
        /// passes only this literal and the culture.
        /// </summary>
        public static string CreditControl_EmbeddedDialog_Grid_TextBlock2 {
            get {
                return ResourceManager.GetString("CreditControl_EmbeddedDialog_Grid_TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        /// This property and the next share the "DeleteProjectDialog__TheDialog__Grid__DockPanel__"
        /// start and read separate entries through it, one ending in DeleteButton and the other in
        /// TextBlock.
        /// </summary>
        public static string DeleteProjectDialog__TheDialog__Grid__DockPanel__DeleteButton {
            get {
                return ResourceManager.GetString("DeleteProjectDialog__TheDialog__Grid__DockPanel__DeleteButton", resourceCulture);
            }
        }
        
        public static string DeleteProjectDialog__TheDialog__Grid__DockPanel__TextBlock {
            get {
                return ResourceManager.GetString("DeleteProjectDialog__TheDialog__Grid__DockPanel__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// The middle segment here is EmbeddedDialog, not TheDialog as in the two keys above, and
        /// the separators are single. Lookup doesn't relate keys by shared words, so this entry
        /// stands apart from both.
        /// </summary>
        public static string DeleteProjectDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock2 {
            get {
                return ResourceManager.GetString("DeleteProjectDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The unnumbered key "DisableIcrModeDialog__AtlasDialog" is also the exact prefix of the
        /// next two keys and of the numbered ones that follow. Because lookup compares the whole
        /// key, that overlap has no effect: each property reaches only its own entry.
        /// </summary>
        public static string DisableIcrModeDialog__AtlasDialog {
            get {
                return ResourceManager.GetString("DisableIcrModeDialog__AtlasDialog", resourceCulture);
            }
        }
        
        public static string DisableIcrModeDialog__AtlasDialog__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("DisableIcrModeDialog__AtlasDialog__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string DisableIcrModeDialog__AtlasDialog__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("DisableIcrModeDialog__AtlasDialog__StackPanel__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The numeric suffix "2" makes this a separate entry from the unnumbered one above. The
        /// two stay distinct even if the stored texts happen to be equal.
        /// </summary>
        public static string DisableIcrModeDialog__AtlasDialog2 {
            get {
                return ResourceManager.GetString("DisableIcrModeDialog__AtlasDialog2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Third of the AtlasDialog keys. As with the others, its number comes only from the
        /// literal and isn't computed.
        /// </summary>
        public static string DisableIcrModeDialog__AtlasDialog3 {
            get {
                return ResourceManager.GetString("DisableIcrModeDialog__AtlasDialog3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Both DocumentGroupErrorDialog properties read their entries independently. Changing
        /// resourceCulture affects them both at their next read, because each passes the current
        /// value.
        /// </summary>
        public static string DocumentGroupErrorDialog__NormalDialog__Grid__Button__Content {
            get {
                return ResourceManager.GetString("DocumentGroupErrorDialog__NormalDialog__Grid__Button__Content", resourceCulture);
            }
        }
        
        public static string DocumentGroupErrorDialog__NormalDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("DocumentGroupErrorDialog__NormalDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// The bare key here and the longer keys built on it below, such as DetailsViewColumns and
        /// DetailsViewColumns_ColumnDefinition2, are all separate entries. A longer key doesn't
        /// inherit text from a shorter one in this code.
        /// </summary>
        public static string DocumentGroupList_GenericListView {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView", resourceCulture);
            }
        }
        
        public static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ColumnDefinition, ColumnDefinition2 and ColumnDefinition3 keys each end in a fixed
        /// literal. Reordering these properties in the file changes nothing, because lookup depends
        /// on the key text, not on declaration order.
        /// </summary>
        public static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        public static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        public static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        /// <summary>
        /// DetailsViewColumns2 and DetailsViewColumns3 are siblings of the bare DetailsViewColumns
        /// key, not of the ColumnDefinition keys above. The suffix attaches to whichever segment it
        /// immediately follows in the literal.
        /// </summary>
        public static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        public static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns3 {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns3", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key differs from the DetailsViewColumns keys in its fourth segment,
        /// SingleColumnViewColumn, so it reads a different entry even though it also ends in
        /// ColumnDefinition.
        /// </summary>
        public static string DocumentGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DocumentGroupModelList keys follow the same pattern as the DocumentGroupList ones.
        /// The different first segment makes every one of them a distinct entry from its look-alike
        /// above.
        /// </summary>
        public static string DocumentGroupModelList_CheckableListView {
            get {
                return ResourceManager.GetString("DocumentGroupModelList_CheckableListView", resourceCulture);
            }
        }
        
        public static string DocumentGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("DocumentGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        public static string DocumentGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        public static string DocumentGroupModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentGroupModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        /// MenuItem through MenuItem4 are four independent lookups. Callers that place them in a
        /// menu get whatever each entry holds for the current resourceCulture, with no ordering
        /// enforced here.
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem4", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter in this class, this one can be read without an instance, since it is
        /// static and uses only the class-level ResourceManager and resourceCulture members.
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_RibbonContextualTabGroup__DocumentGroupsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonContextualTabGroup__DocumentGroupsManager_ContextualGroup", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GroupManager_RibbonTabs__DocumentGroups__Explore {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTabs__DocumentGroups__Explore", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GroupManager_RibbonTabs__DocumentGroups__Report {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTabs__DocumentGroups__Report", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CreateNormalGroup and CreateSmartGroup keys below sit under the same RibbonTemplates
        /// segment. Each still resolves by its full literal alone.
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key differs from the previous one only by its trailing "2", so the two read
        /// separate entries.
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key repeats "GroupManager" as part of its last segment. The text has to stay exactly
        /// as written, because the lookup uses the whole literal, repetition included.
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GroupManager_RibbonTemplates__FocusGroupAutoCoding__GroupManager_FocusGroupAuto_Coding {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__FocusGroupAutoCoding__GroupManager_FocusGroupAuto_Coding", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter only supplies text. It doesn't call or configure anything else, so changing
        /// this entry's stored value changes only what this property returns.
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GroupManager_RibbonTemplates__OpenManager__Button {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__OpenManager__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and its siblings end in Array, Array2, Array3, Array6 and Array7. Each property
        /// names its key outright, so the numbering only has to match the stored names. It doesn't
        /// have to run in sequence.
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array2", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Array6 is looked up under its literal like any other key. Nothing derives it from Array3
        /// or from a counter.
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array6", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array7 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array7", resourceCulture);
            }
        }
        
        /// <summary>
        /// The RibbonTab key and the RibbonTab_RibbonGroup keys below are separate entries. The
        /// longer ones extend the shorter literal but don't fall back to it.
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        /// <summary>
        /// RibbonGroup5 follows RibbonGroup2 among these properties. As elsewhere, the suffix is
        /// fixed text, and the lookup needs an entry with exactly this name.
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup5", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitButton {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// StatusBarItem and StatusBarItem2 to StatusBarItem5 are five independent entries.
        /// StatusBarItem_StackPanel and StatusBarItem_StackPanel2 extend the first key with another
        /// segment and are separate from all five.
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reading several of these status bar properties in a row performs one GetString call
        /// each. If resourceCulture changes partway through the sequence, the earlier and later
        /// texts can come from different cultures.
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }
        
        /// <summary>
        /// These shorter keys, ending in GroupManager5 and GroupManager6, use a single underscore
        /// between the first two segments. That spelling is part of what the lookup matches.
        /// </summary>
        public static string DocumentGroupsManager_GroupManager5 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager5", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager_GroupManager6 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager6", resourceCulture);
            }
        }
        
        /// <summary>
        /// The first segment here is DocumentGroupsManagerRibbonTemplates, written as one word,
        /// unlike the DocumentGroupsManager__… keys above. The two families don't overlap.
        /// </summary>
        public static string DocumentGroupsManagerRibbonTemplates__DocumentRibbonTemplatesBase__EditSmartDocumentGroup__Button {
            get {
                return ResourceManager.GetString("DocumentGroupsManagerRibbonTemplates__DocumentRibbonTemplatesBase__EditSmartDocumentGroup__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DocumentList keys mirror the DocumentGroupList ones but start with a different first
        /// segment. Editing one family's literals has no effect on the other's lookups.
        /// </summary>
        public static string DocumentList_GenericListView {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView", resourceCulture);
            }
        }
        
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key adds DataTemplate_Grid2 beyond ColumnDefinition. It is a distinct entry from
        /// the plain ColumnDefinition key and from the SingleColumnViewColumn DataTemplate_Grid key
        /// further down.
        /// </summary>
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition_DataTemplate_Grid2 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition_DataTemplate_Grid2", resourceCulture);
            }
        }
        
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
            }
        }
        
        /// <summary>
        /// ColumnDefinition through ColumnDefinition7 each need their own stored entry under the
        /// exact numbered name. The getter passes only the literal and the culture.
        /// </summary>
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5", resourceCulture);
            }
        }
        
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6", resourceCulture);
            }
        }
        
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition7 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition7", resourceCulture);
            }
        }
        
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns3 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns3", resourceCulture);
            }
        }
        
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns4 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns4", resourceCulture);
            }
        }
        
        public static string DocumentList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key extends the one in the previous property with DataTemplate_Grid. The two are
        /// looked up separately, and neither result is built from the other.
        /// </summary>
        public static string DocumentList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition_DataTemplate_Grid {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition_DataTemplate_Grid", resourceCulture);
            }
        }
        
        /// <summary>
        /// The next property's key is this one plus "_ToolTip__ScreenTip". The shared start doesn't
        /// link them, because lookup compares the complete key.
        /// </summary>
        public static string DocumentManagerRibbonTemplates__RibbonTemplateCollection__ImportTranscript__Button {
            get {
                return ResourceManager.GetString("DocumentManagerRibbonTemplates__RibbonTemplateCollection__ImportTranscript__Button", resourceCulture);
            }
        }
        
        public static string DocumentManagerRibbonTemplates__RibbonTemplateCollection__ImportTranscript__Button_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("DocumentManagerRibbonTemplates__RibbonTemplateCollection__ImportTranscript__Button_ToolTip__ScreenTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DocumentModelList keys repeat the CheckableListView pattern used by
        /// DocumentGroupModelList. The first segment keeps the two sets of entries apart.
        /// </summary>
        public static string DocumentModelList_CheckableListView {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView", resourceCulture);
            }
        }
        
        public static string DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        public static string DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        public static string DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition_DataTemplate_Grid {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition_DataTemplate_Grid", resourceCulture);
            }
        }
        
        public static string DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        public static string DocumentModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        public static string DocumentModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition_DataTemplate_Grid {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition_DataTemplate_Grid", resourceCulture);
            }
        }
        
        /// <summary>
        /// The suffixes in this run are 3, 4, 6, 7, 8 and 9, and each property refers to exactly
        /// one of them. The lookups work regardless of which numbers appear, provided the stored
        /// entries carry the same names.
        /// </summary>
        public static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        public static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem4", resourceCulture);
            }
        }
        
        public static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem6 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem6", resourceCulture);
            }
        }
        
        public static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem7 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem7", resourceCulture);
            }
        }
        
        public static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem8 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem8", resourceCulture);
            }
        }
        
        public static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem9 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem9", resourceCulture);
            }
        }
        
        /// <summary>
        /// The GroupsList keys and the ItemsList keys that follow differ in their second segment,
        /// so they address separate entries even where the menu item numbers coincide.
        /// </summary>
        public static string DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem4", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem5 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem5", resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter, like the rest, rebuilds nothing and keeps no state of its own. The only
        /// inputs to its result are its literal key and the value of resourceCulture at call time.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonContextualTabGroup__DocumentsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonContextualTabGroup__DocumentsManager_ContextualGroup", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTabs__Documents__Analyze {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTabs__Documents__Analyze", resourceCulture);
            }
        }
        
        /// <summary>
        /// This property and the final Search2 property differ only by the suffix "2", and each
        /// performs its own lookup. Adding a further key after them means declaring another
        /// property of the same form with a matching resource entry.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTabs__Search {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTabs__Search", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTabs__Search2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTabs__Search2", resourceCulture);
            }
        }
    }
}
