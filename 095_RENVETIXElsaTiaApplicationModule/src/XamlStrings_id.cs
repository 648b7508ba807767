/*
 * Supplies display text as static, read-only string properties, each of which passes one fixed key
 * and the shared resourceCulture to the shared ResourceManager member of this partial class.
 * Nothing is stored here: every read calls GetString again, so the text returned always reflects
 * the value resourceCulture holds at that moment. Each key is a literal copy of its property's
 * name, so a property and its resource entry must be renamed together. The lookup walks from the
 * requested culture toward the neutral resources and returns the first entry it finds. It returns
 * null when no culture in that chain has the key.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_id {
        
        /// <summary>
        /// The trailing 10 is part of the literal key, not an index. GetString compares the whole
        /// name, so this property and its neighbours Grid11 to Grid16 and Grid8 reach separate
        /// entries. They share nothing beyond the resource manager and the culture they pass.
        /// </summary>
        public static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid10 {
            get {
                // When resourceCulture is null, ResourceManager uses the calling thread's current
                // UI culture. Otherwise it searches the given culture, then its parent cultures,
                // then the neutral resources. For a requested fr-CA, it tries fr-CA, then fr, then
                // neutral, and returns the first entry found.
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid10", resourceCulture);
            }
        }
        
        public static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid11 {
            get {
                // Repeated reads stay cheap even though nothing is cached here. ResourceManager
                // keeps the resource sets it has already loaded for each culture, so later calls
                // search those sets instead of loading the assembly's resources again.
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid11", resourceCulture);
            }
        }
        
        public static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid12 {
            get {
                // Matching is case-sensitive unless IgnoreCase is set on the manager. An entry
                // spelled with different letter case would not be found, and this getter would
                // return null.
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid12", resourceCulture);
            }
        }
        
        public static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid13 {
            get {
                // GetString can fail in two ways. It returns null when the resources exist but
                // none in the culture chain contains this key. It throws
                // MissingManifestResourceException when no usable resource set, not even the
                // neutral one, can be found.
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid13", resourceCulture);
            }
        }
        
        public static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid14 {
            get {
                // An entry may hold an empty string. GetString returns that empty string, not
                // null, so a caller can tell a deliberately blank text apart from a missing key by
                // testing for null.
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid14", resourceCulture);
            }
        }
        
        public static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid15 {
            get {
                // ResourceManager's lookup methods may be called from several threads at once.
                // These static getters therefore add no locking of their own and hold no state
                // that concurrent reads could disturb.
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid15", resourceCulture);
            }
        }
        
        public static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid16 {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid16", resourceCulture);
            }
        }
        
        /// <summary>
        /// Grid8 comes after Grid16 because the members are ordered by character: the digit 8 sorts
        /// after 1, whatever the length of the number. The order of properties has no effect on
        /// which entry a lookup returns.
        /// </summary>
        public static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid8 {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid8", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key has no numeric suffix. It differs from the Grid-numbered keys above only in its
        /// last segment, and GetString treats the two as unrelated names with separate values in
        /// each culture.
        /// </summary>
        public static string ProjectInfoControl_UserControl_ScrollViewer_Grid_TextBlock {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// Segments in this key are joined by doubled underscores, unlike some single-underscore
        /// keys nearby. The resource entry must use exactly this spelling, because the lookup does
        /// not normalize underscores.
        /// </summary>
        public static string ProjectLibraryCleanupConfirmationDialog__AtlasDialog__ListView_View__GridViewColumn {
            get {
                // The + "" joins two constant strings, which C# folds into a single constant. The
                // key passed is therefore exactly the property name, with no trailing character
                // added.
                return ResourceManager.GetString("ProjectLibraryCleanupConfirmationDialog__AtlasDialog__ListView_View__GridViewColumn" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The plain AtlasDialog key and the numbered AtlasDialog2 and AtlasDialog3 keys are
        /// independent. GetString never maps a plain name to a numbered one or back, so each needs
        /// its own entry in every culture that translates it.
        /// </summary>
        public static string ProjectLibraryCleanupConfirmationDialog_AtlasDialog {
            get {
                return ResourceManager.GetString("ProjectLibraryCleanupConfirmationDialog_AtlasDialog", resourceCulture);
            }
        }
        
        /// <summary>
        /// ListView appears twice in a row in this key, and the stored entry must repeat it too. A
        /// resource entry holding the segment only once would not match, and this getter would
        /// return null.
        /// </summary>
        public static string ProjectLibraryCleanupConfirmationDialog_AtlasDialog_ListView_ListView_View_GridView {
            get {
                return ResourceManager.GetString("ProjectLibraryCleanupConfirmationDialog_AtlasDialog_ListView_ListView_View_GridView" +
                        "", resourceCulture);
            }
        }
        
        public static string ProjectLibraryCleanupConfirmationDialog_AtlasDialog2 {
            get {
                return ResourceManager.GetString("ProjectLibraryCleanupConfirmationDialog_AtlasDialog2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Changing the text of AtlasDialog3 in a resource file leaves AtlasDialog and AtlasDialog2
        /// untouched, since each numbered key is looked up and translated separately.
        /// </summary>
        public static string ProjectLibraryCleanupConfirmationDialog_AtlasDialog3 {
            get {
                return ResourceManager.GetString("ProjectLibraryCleanupConfirmationDialog_AtlasDialog3", resourceCulture);
            }
        }
        
        /// <summary>
        /// The StartDialog and ConfirmationDialog keys share the AtlasDialog suffixes but differ in
        /// prefix. Same-numbered properties of the two groups therefore resolve to different keys
        /// and may carry different text.
        /// </summary>
        public static string ProjectLibraryCleanupStartDialog_AtlasDialog {
            get {
                return ResourceManager.GetString("ProjectLibraryCleanupStartDialog_AtlasDialog", resourceCulture);
            }
        }
        
        public static string ProjectLibraryCleanupStartDialog_AtlasDialog2 {
            get {
                return ResourceManager.GetString("ProjectLibraryCleanupStartDialog_AtlasDialog2", resourceCulture);
            }
        }
        
        public static string ProjectLibraryCleanupStartDialog_AtlasDialog3 {
            get {
                return ResourceManager.GetString("ProjectLibraryCleanupStartDialog_AtlasDialog3", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the Grid__TextBlock key below differ only in the StackPanel segment. Each
        /// is matched as a whole string, so they never fall back to one another.
        /// </summary>
        public static string ProjectTooltipControl__UserControl__Border__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// TextBlock10 and TextBlock11 sit before TextBlock2 because character ordering compares
        /// the digit 1 with 2 before it looks at length. Lookups are unaffected by where the
        /// properties appear.
        /// </summary>
        public static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock10 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock10", resourceCulture);
            }
        }
        
        public static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock11 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock11", resourceCulture);
            }
        }
        
        /// <summary>
        /// The numbered TextBlock keys follow an unnumbered first key. No code here builds a key
        /// from a number, so a caller must name each property directly to get its text.
        /// </summary>
        public static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock2", resourceCulture);
            }
        }
        
        public static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock3", resourceCulture);
            }
        }
        
        public static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock4 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock4", resourceCulture);
            }
        }
        
        public static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock5 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock5", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each numbered TextBlock property is a separate resource entry. A culture that translates
        /// only some of them returns the neutral text for the rest, so texts read together can come
        /// from different cultures.
        /// </summary>
        public static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock6 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock6", resourceCulture);
            }
        }
        
        public static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock7 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock7", resourceCulture);
            }
        }
        
        public static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock8 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock8", resourceCulture);
            }
        }
        
        public static string ProjectTooltipControl__UserControl__Border__Grid__TextBlock9 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__UserControl__Border__Grid__TextBlock9", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key uses single underscores and an extra Grid segment, so it differs from the
        /// double-underscore ProjectTooltipControl keys above even where the final TextBlock
        /// segment is the same.
        /// </summary>
        public static string ProjectTooltipControl_UserControl_Border_Grid_Grid_TextBlock {
            get {
                return ResourceManager.GetString("ProjectTooltipControl_UserControl_Border_Grid_Grid_TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 2 continues the single-underscore series begun by the previous property. It is
        /// unrelated to the TextBlock2 entry in the double-underscore series, despite the similar
        /// ending.
        /// </summary>
        public static string ProjectTooltipControl_UserControl_Border_Grid_Grid_TextBlock2 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl_UserControl_Border_Grid_Grid_TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Button and CheckBox keys share a prefix but are separate entries. Removing one from
        /// a culture's resources makes that getter fall back to a parent culture without changing
        /// the other.
        /// </summary>
        public static string ProjectUnarchivedDialog_EmbeddedDialog_Grid_Border_Grid_Button {
            get {
                return ResourceManager.GetString("ProjectUnarchivedDialog_EmbeddedDialog_Grid_Border_Grid_Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// GetString throws InvalidOperationException if the entry stored under this key is not a
        /// string, rather than converting it. The entry must therefore be saved as text.
        /// </summary>
        public static string ProjectUnarchivedDialog_EmbeddedDialog_Grid_Border_Grid_CheckBox {
            get {
                return ResourceManager.GetString("ProjectUnarchivedDialog_EmbeddedDialog_Grid_Border_Grid_CheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        /// The QueryEditors and QueryTool prefixes have no link as far as lookup is concerned. Only
        /// the exact key text decides which entry is read, so two names that look alike in their
        /// parts still resolve independently.
        /// </summary>
        public static string QueryEditors__MainRibbon__RibbonTabItem__RibbonGroupBox_Tools {
            get {
                return ResourceManager.GetString("QueryEditors__MainRibbon__RibbonTabItem__RibbonGroupBox_Tools", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is a shorter relative of the one above and lacks its MainRibbon and Tools
        /// segments. It names a different entry, and a value stored for one is never returned for
        /// the other.
        /// </summary>
        public static string QueryEditors__RibbonTabItem__RibbonGroupBox {
            get {
                return ResourceManager.GetString("QueryEditors__RibbonTabItem__RibbonGroupBox", resourceCulture);
            }
        }
        
        /// <summary>
        /// Because this getter reads through GetString each time, changing resourceCulture at
        /// runtime makes the next read return the other culture's text. Text already read by a
        /// caller is not refreshed.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl__Main_Grid__Border__TextBlock__Run {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__Main_Grid__Border__TextBlock__Run", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key literal is broken across two lines in the middle of a word. The + joins the two
        /// constants into one string, so the key sent to GetString contains no space or break at
        /// the split point.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl__Main_Grid__Query_Grid__Editor_Grid__HeaderGrid__QueryTerm__Bold__Run {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__Main_Grid__Query_Grid__Editor_Grid__HeaderGrid__Quer" +
                        "yTerm__Bold__Run", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like the QueryTerm key above, this literal is split mid-word. When editing it, keep both
        /// halves so that together they still spell the property name exactly, or the lookup will
        /// miss.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl__Main_Grid__Query_Grid__Editor_Grid__HeaderGrid__ScopeTerm__Bold__Run {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__Main_Grid__Query_Grid__Editor_Grid__HeaderGrid__Scop" +
                        "eTerm__Bold__Run", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter here, this returns null when no culture in the chain holds the key. A
        /// caller that formats or measures the returned text has to allow for null.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl__Main_Grid__Query_Grid__Editor_Grid__HeaderGrid__ScopeTerm__Description_Fallback {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__Main_Grid__Query_Grid__Editor_Grid__HeaderGrid__Scop" +
                        "eTerm__Description_Fallback", resourceCulture);
            }
        }
        
        /// <summary>
        /// RibbonTab and the RibbonTab__RibbonGroup keys below begin with the same text, but
        /// GetString does no prefix matching. Reading the tab's text never returns a group's text,
        /// or the other way round.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTabs__RibbonTab {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTabs__RibbonTab", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTabs__RibbonTab__RibbonGroup {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTabs__RibbonTab__Ribbon" +
                        "Group", resourceCulture);
            }
        }
        
        /// <summary>
        /// RibbonGroup2 through RibbonGroup6 follow an unnumbered RibbonGroup. Each getter reads
        /// only its own key, so renumbering one property requires the matching resource entry to be
        /// renamed in every culture.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTabs__RibbonTab__RibbonGroup2 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTabs__RibbonTab__Ribbon" +
                        "Group2", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTabs__RibbonTab__RibbonGroup3 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTabs__RibbonTab__Ribbon" +
                        "Group3", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTabs__RibbonTab__RibbonGroup4 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTabs__RibbonTab__Ribbon" +
                        "Group4", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTabs__RibbonTab__RibbonGroup5 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTabs__RibbonTab__Ribbon" +
                        "Group5", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTabs__RibbonTab__RibbonGroup6 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTabs__RibbonTab__Ribbon" +
                        "Group6", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each of this key and DropDownButton5 is looked up alone. The digit belongs to the stored
        /// name and is not derived from any count, so neither getter's result depends on the other
        /// entry.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTemplates__ControlTemplate__DropDownButton {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTemplates__ControlTempl" +
                        "ate__DropDownButton", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTemplates__ControlTemplate__DropDownButton5 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__QueryEditorUserControl_RibbonTemplates__ControlTempl" +
                        "ate__DropDownButton5", resourceCulture);
            }
        }
        
        /// <summary>
        /// The StatusBarItem keys and their StackPanel variants share a long common start. The
        /// split literal is joined into one constant, and the key must match the resource name in
        /// full.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl__QueryEditorUserControl_StatusBar__StatusBar__StatusBarItem {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__QueryEditorUserControl_StatusBar__StatusBar__StatusBa" +
                        "rItem", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl__QueryEditorUserControl_StatusBar__StatusBar__StatusBarItem__StackPanel {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__QueryEditorUserControl_StatusBar__StatusBar__StatusBa" +
                        "rItem__StackPanel", resourceCulture);
            }
        }
        
        /// <summary>
        /// This StackPanel2 entry and the StackPanel entry above are distinct keys. A missing
        /// StackPanel2 translation yields the neutral text or null, never the StackPanel value.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl__QueryEditorUserControl_StatusBar__StatusBar__StatusBarItem__StackPanel2 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__QueryEditorUserControl_StatusBar__StatusBar__StatusBa" +
                        "rItem__StackPanel2", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl__QueryEditorUserControl_StatusBar__StatusBar__StatusBarItem2 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__QueryEditorUserControl_StatusBar__StatusBar__StatusBa" +
                        "rItem2", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl__QueryEditorUserControl_StatusBar__StatusBar__StatusBarItem3 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__QueryEditorUserControl_StatusBar__StatusBar__StatusBa" +
                        "rItem3", resourceCulture);
            }
        }
        
        /// <summary>
        /// StatusBarItem2, 3 and 4 are plain separate entries. Because the getters are static, they
        /// can be read without any instance of this class.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl__QueryEditorUserControl_StatusBar__StatusBar__StatusBarItem4 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl__QueryEditorUserControl_StatusBar__StatusBar__StatusBa" +
                        "rItem4", resourceCulture);
            }
        }
        
        /// <summary>
        /// QueryTool appears twice in this key. A rename tool that changes the property name leaves
        /// the string literal untouched, and editing the literal leaves the name unchanged, so both
        /// must be edited by hand together.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl_RibbonContextualTabGroup__QueryTool_QueryTool {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonContextualTabGroup__QueryTool_QueryTool", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTabs__QueryTool__RibbonGroup {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTabs__QueryTool__RibbonGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ScopeTool keys below extend this one with further segments. Each is still resolved
        /// as its own whole name with its own value per culture.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl_RibbonTabs__ScopeTool {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTabs__ScopeTool", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTabs__ScopeTool__RibbonGroup {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTabs__ScopeTool__RibbonGroup", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTabs__ScopeTool__RibbonGroup2 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTabs__ScopeTool__RibbonGroup2", resourceCulture);
            }
        }
        
        /// <summary>
        /// ScopeTool__RibbonGroup3 follows the same numbering as the other ScopeTool groups. The
        /// suffix is matched as text, so the entry must exist under exactly this name.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl_RibbonTabs__ScopeTool__RibbonGroup3 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTabs__ScopeTool__RibbonGroup3", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__AddDocumentArgumentTemplate__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__AddDocumentArgumentTemplate__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key differs from the AddDocumentArgumentTemplate key above only by the word Group.
        /// A typo that drops it would silently read the other button's text, not fail.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__AddDocumentGroupArgumentTemplate__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__AddDocumentGroupArgumentTemplate__Bu" +
                        "tton", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__AddTerm__DropDownButton {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__AddTerm__DropDownButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// MenuItem and MenuItem2 under AddTerm are looked up independently of the AddTerm
        /// DropDownButton key. Translating the menu items does not require the button's entry to
        /// exist.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__AddTerm__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__AddTerm__DropDownButton__MenuItem", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__AddTerm__DropDownButton__MenuItem2 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__AddTerm__DropDownButton__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ScreenTip and ScreenTip2 keys are separate resource names. Each returns its own
        /// text, or null when no culture in the chain contains that exact key.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__AddTerm__DropDownButton_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__AddTerm__DropDownButton_ToolTip__Scr" +
                        "eenTip", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__AddTerm__DropDownButton_ToolTip__ScreenTip2 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__AddTerm__DropDownButton_ToolTip__Scr" +
                        "eenTip2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ChangeTemplate MenuItem keys mirror the ScopeChangeTemplate keys further down but do
        /// not share entries. Editing one set of translations leaves the other set as it was.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ChangeTemplate__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ChangeTemplate__DropDownButton__Men" +
                        "uItem", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ChangeTemplate__DropDownButton__MenuItem2 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ChangeTemplate__DropDownButton__Men" +
                        "uItem2", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ChangeTemplate__DropDownButton__MenuItem3 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ChangeTemplate__DropDownButton__Men" +
                        "uItem3", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__Complement__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__Complement__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each operation button (Complement, Cooccur, Encloses, Follows, Intersection,
        /// OverlappedBy, Overlaps, Precedes) has its own key. None reuses another's entry, even
        /// where a culture might give several the same wording.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__Cooccur__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__Cooccur__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__DeleteTemplate__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__DeleteTemplate__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__DownTemplate__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__DownTemplate__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__Encloses__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__Encloses__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// FitToContent and ScopeFitToContent further down are separate keys. A translation added
        /// for one is not seen when the other is read.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__FitToContent__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__FitToContent__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__Follows__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__Follows__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__Intersection__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__Intersection__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Report key and the longer Report__QueryToolOutput keys below share a prefix but are
        /// matched in full. Each needs its own entry per culture.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__List__QueryToolOutput_Report {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__List__QueryToolOutput_Report", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__List__QueryToolOutput_Report__QueryToolOutput_FullContent {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__List__QueryToolOutput_Report__QueryToo" +
                        "lOutput_FullContent", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__List__QueryToolOutput_Report__QueryToolOutput_FullContentIncludeComments {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__List__QueryToolOutput_Report__QueryToo" +
                        "lOutput_FullContentIncludeComments", resourceCulture);
            }
        }
        
        /// <summary>
        /// The _MI ending is part of the key as it stands. It must appear in the resource name
        /// exactly as written here, or this getter returns null.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__List__QueryToolOutput_Report__QueryToolOutput_List_MI {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__List__QueryToolOutput_Report__QueryToo" +
                        "lOutput_List_MI", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__List__QueryToolOutput_Report__QueryToolOutput_ListWithComments {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__List__QueryToolOutput_Report__QueryToo" +
                        "lOutput_ListWithComments", resourceCulture);
            }
        }
        
        /// <summary>
        /// This Report_MI key and the Report__QueryToolOutput_List_MI key above both end in _MI but
        /// differ earlier in the string, so they resolve to separate entries.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__List__QueryToolOutput_Report_MI {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__List__QueryToolOutput_Report_MI", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__NewDocumentGroupTemplate__Button__Header {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__NewDocumentGroupTemplate__Button__He" +
                        "ader", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ScreenTip_Text and ScreenTip_Title keys for the same button are stored and looked up
        /// separately. A culture may translate one without the other, and the untranslated one
        /// falls back alone.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__NewDocumentGroupTemplate__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__NewDocumentGroupTemplate__Button__To" +
                        "olTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__NewDocumentGroupTemplate__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__NewDocumentGroupTemplate__Button__To" +
                        "olTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__OverlappedBy__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__OverlappedBy__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__Overlaps__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__Overlaps__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__Precedes__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__Precedes__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// Refresh, Rotate and SaveTemplate each read a separate entry. Their Scope-prefixed
        /// counterparts below do not fall back to these keys when missing.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__Refresh__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__Refresh__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__Rotate__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__Rotate__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__SaveTemplate__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__SaveTemplate__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeChangeTemplate__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeChangeTemplate__DropDownButton__" +
                        "MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ScopeChangeTemplate MenuItem2 key is split into two literals before the final
        /// segment. Joined, it equals the property name exactly.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeChangeTemplate__DropDownButton__MenuItem2 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeChangeTemplate__DropDownButton__" +
                        "MenuItem2", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeChangeTemplate__DropDownButton__MenuItem3 {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeChangeTemplate__DropDownButton__" +
                        "MenuItem3", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeComplement__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeComplement__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeDeleteTemplate__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeDeleteTemplate__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeFitToContent__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeFitToContent__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeIntersection__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeIntersection__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ScopeList output keys parallel the List output keys above but use ScopeList in place
        /// of List. They are entirely separate entries that happen to follow the same naming
        /// pattern.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeList__QueryToolOutput_Report {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeList__QueryToolOutput_Report", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeList__QueryToolOutput_Report__QueryToolOutput_FullContent {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeList__QueryToolOutput_Report__Qu" +
                        "eryToolOutput_FullContent", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeList__QueryToolOutput_Report__QueryToolOutput_FullContentIncludeComments {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeList__QueryToolOutput_Report__Qu" +
                        "eryToolOutput_FullContentIncludeComments", resourceCulture);
            }
        }
        
        /// <summary>
        /// Here the List output key has no _MI ending, unlike its List counterpart above. Because
        /// of this difference the keys are not symmetrical, and each must be spelled as written
        /// here.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeList__QueryToolOutput_Report__QueryToolOutput_List {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeList__QueryToolOutput_Report__Qu" +
                        "eryToolOutput_List", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeList__QueryToolOutput_Report__QueryToolOutput_ListWithComments {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeList__QueryToolOutput_Report__Qu" +
                        "eryToolOutput_ListWithComments", resourceCulture);
            }
        }
        
        /// <summary>
        /// The appended empty literal is folded into the constant, so the key ends with _MI and
        /// nothing after it.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeList__QueryToolOutput_Report_MI {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeList__QueryToolOutput_Report_MI" +
                        "", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeRefresh__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeRefresh__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeRotate__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeRotate__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// ScopeSymmetricalDifference has no non-Scope counterpart among these properties. Like the
        /// others, it resolves only through its own exact key.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeSymmetricalDifference__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeSymmetricalDifference__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// This last getter follows the same pattern as all the others: a fresh GetString call with
        /// resourceCulture and no stored result. It returns null when the key is absent from every
        /// culture in the chain.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeTemplate__ToggleButton {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeTemplate__ToggleButton", resourceCulture);
            }
        }
    }
}
