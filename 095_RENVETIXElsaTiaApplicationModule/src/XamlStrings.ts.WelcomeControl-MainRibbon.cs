/*
 * Supplies user-interface strings through read-only static properties, each of which looks up one
 * resource by a key spelled exactly like its own property name. Every getter calls
 * XamlStrings_ts.ResourceManager.GetString with that key and XamlStrings_ts.resourceCulture. That
 * manager and that culture field are the only state these members share. Nothing is cached, so
 * each read does a fresh lookup and reflects whatever resourceCulture holds at that moment. The
 * properties do not depend on one another and need no call order; the only way to break one is to
 * let its key literal and its property name drift apart.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_ts {

        /// <summary>
        /// The key is the property name itself, ending in TextBlock4; it shares its long prefix
        /// with the next three getters, and only the trailing digit selects a different entry.
        /// </summary>
        public static string Internals_WelcomeControl_TheWelcomeControl__UserControl_Resources__ProjectListItemTemplate__StackPanel_ContextMenu__MenuItem_Header__TextBlock4 {
            get {
                // The two literals join into one constant: "...Resources__Projec" plus
                // "tListItemTemplate__..." yields "...Resources__ProjectListItemTemplate__...",
                // which matches the property name exactly, so the break mid-word has no effect on
                // the lookup.
                return XamlStrings_ts.ResourceManager.GetString("Internals_WelcomeControl_TheWelcomeControl__UserControl_Resources__Projec" +
                        "tListItemTemplate__StackPanel_ContextMenu__MenuItem_Header__TextBlock4", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Same lookup path as TextBlock4, but the digit 5 is part of the key, so renaming the
        /// property without editing the literal would leave the two out of step.
        /// </summary>
        public static string Internals_WelcomeControl_TheWelcomeControl__UserControl_Resources__ProjectListItemTemplate__StackPanel_ContextMenu__MenuItem_Header__TextBlock5 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("Internals_WelcomeControl_TheWelcomeControl__UserControl_Resources__Projec" +
                        "tListItemTemplate__StackPanel_ContextMenu__MenuItem_Header__TextBlock5", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// No field stores the result, so two reads separated by a change to resourceCulture can
        /// return two different strings for this TextBlock6 key.
        /// </summary>
        public static string Internals_WelcomeControl_TheWelcomeControl__UserControl_Resources__ProjectListItemTemplate__StackPanel_ContextMenu__MenuItem_Header__TextBlock6 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("Internals_WelcomeControl_TheWelcomeControl__UserControl_Resources__Projec" +
                        "tListItemTemplate__StackPanel_ContextMenu__MenuItem_Header__TextBlock6", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Last of the TextBlock4 to TextBlock7 run; each numbered suffix is its own key, and
        /// nothing in the code relates one entry to another.
        /// </summary>
        public static string Internals_WelcomeControl_TheWelcomeControl__UserControl_Resources__ProjectListItemTemplate__StackPanel_ContextMenu__MenuItem_Header__TextBlock7 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("Internals_WelcomeControl_TheWelcomeControl__UserControl_Resources__Projec" +
                        "tListItemTemplate__StackPanel_ContextMenu__MenuItem_Header__TextBlock7", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is short enough for one literal, so no concatenation is needed; it still equals
        /// the property name character for character.
        /// </summary>
        public static string LibraryLocationControl_UserControl_Grid_Button {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LibraryLocationControl_UserControl_Grid_Button", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Static, so callers read it through the class without an instance, and the culture
        /// applied is the shared XamlStrings_ts.resourceCulture rather than anything passed by the
        /// caller.
        /// </summary>
        public static string LibraryLocationControl_UserControl_Grid_TextBlock {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LibraryLocationControl_UserControl_Grid_TextBlock", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Differs from the TextBlock key above only by the trailing 2, which is part of the
        /// resource name and selects a separate entry.
        /// </summary>
        public static string LibraryLocationControl_UserControl_Grid_TextBlock2 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LibraryLocationControl_UserControl_Grid_TextBlock2", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Segments here are joined by double underscores, unlike the single underscores of the
        /// LibraryLocationControl keys; both styles must be copied exactly, because the key is
        /// matched as a whole string.
        /// </summary>
        public static string LibraryLocationWizard__EmbeddedDialog__Grid__Border__Grid__Button__Grid__TextBlock {
            get {
                // "...Button__Grid__T" plus "extBlock" rebuilds "...Button__Grid__TextBlock", the
                // full property name.
                return XamlStrings_ts.ResourceManager.GetString("LibraryLocationWizard__EmbeddedDialog__Grid__Border__Grid__Button__Grid__T" +
                        "extBlock", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Adds the suffix 2 to the key above; the two share the Button__Grid path in their names,
        /// but the lookup compares whole keys only.
        /// </summary>
        public static string LibraryLocationWizard__EmbeddedDialog__Grid__Border__Grid__Button__Grid__TextBlock2 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LibraryLocationWizard__EmbeddedDialog__Grid__Border__Grid__Button__Grid__T" +
                        "extBlock2", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Leaves out the inner Grid segment that the two keys above carry, so it names a distinct
        /// entry despite the common prefix.
        /// </summary>
        public static string LibraryLocationWizard__EmbeddedDialog__Grid__Border__Grid__Button__TextBlock {
            get {
                // "...Button__TextBlo" and "ck" join back into the property name; where the split
                // falls changes nothing.
                return XamlStrings_ts.ResourceManager.GetString("LibraryLocationWizard__EmbeddedDialog__Grid__Border__Grid__Button__TextBlo" +
                        "ck", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Paired with the TextBlock key above only by spelling; editing the text of one entry
        /// leaves the other untouched.
        /// </summary>
        public static string LibraryLocationWizard__EmbeddedDialog__Grid__Border__Grid__Button__TextBlock2 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LibraryLocationWizard__EmbeddedDialog__Grid__Border__Grid__Button__TextBlo" +
                        "ck2", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// The shortest LibraryLocationWizard key, passed as a single literal because it fits on
        /// one line.
        /// </summary>
        public static string LibraryLocationWizard__EmbeddedDialog__Grid__TextBlock {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LibraryLocationWizard__EmbeddedDialog__Grid__TextBlock", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Entries are ordered with digits compared one character at a time, so ColumnDefinition11
        /// comes before ColumnDefinition9; the order of properties has no effect on any lookup.
        /// </summary>
        public static string LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition11 {
            get {
                // "...ColumnDefinitio" plus "n11" rebuilds the full key; among these column
                // getters only the final digits differ.
                return XamlStrings_ts.ResourceManager.GetString("LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinitio" +
                        "n11", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// A separate entry from ColumnDefinition11 even though just the last digit changes.
        /// </summary>
        public static string LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition12 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinitio" +
                        "n12", XamlStrings_ts.resourceCulture);
            }
        }

        /// <summary>
        /// The 14 suffix is plain text inside the key; the getter does no arithmetic or formatting
        /// with it.
        /// </summary>
        public static string LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition14 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinitio" +
                        "n14", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Same shape as its neighbours; adding another column key means adding another property of
        /// this form whose literal matches its name.
        /// </summary>
        public static string LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition15 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinitio" +
                        "n15", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns whatever the manager yields for the ColumnDefinition16 key under
        /// resourceCulture, with no default or fallback applied in this getter.
        /// </summary>
        public static string LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition16 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinitio" +
                        "n16", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Placed after ColumnDefinition16 because '9' follows '1' when the keys are compared
        /// character by character.
        /// </summary>
        public static string LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition9 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinitio" +
                        "n9", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// This key has no ColumnDefinition segment, so it stands as its own entry beside the
        /// column keys.
        /// </summary>
        public static string LinkList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkList_GenericListView_GenericListView_DetailsViewColumns2", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// The only key here with the SingleColumnViewColumn segment; its suffix 2 is kept exactly
        /// as it stands in the resource name.
        /// </summary>
        public static string LinkList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition2 {
            get {
                // "...ColumnDefin" plus "ition2" gives
                // "...SingleColumnViewColumn_ColumnDefinition2".
                return XamlStrings_ts.ResourceManager.GetString("LinkList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefin" +
                        "ition2", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// A short two-part key with a numeric suffix, looked up through one literal.
        /// </summary>
        public static string LinkList_GenericListView2 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkList_GenericListView2", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Uses double underscores between segments; changing them to single ones would name a
        /// different key from the one this property reads today.
        /// </summary>
        public static string LinkManager__Manager_ItemsList__LinkList_CustomContextMenuItems__Array__MenuItem {
            get {
                // "...Array__Me" plus "nuItem" forms "...Array__MenuItem", identical to the
                // property name.
                return XamlStrings_ts.ResourceManager.GetString("LinkManager__Manager_ItemsList__LinkList_CustomContextMenuItems__Array__Me" +
                        "nuItem", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// MenuItem2 is a separate key from the MenuItem entry above, not an index into it.
        /// </summary>
        public static string LinkManager__Manager_ItemsList__LinkList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkManager__Manager_ItemsList__LinkList_CustomContextMenuItems__Array__Me" +
                        "nuItem2", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// The one RibbonContextualTabGroup key in this set; like the others it passes
        /// resourceCulture on every read.
        /// </summary>
        public static string LinkManager__Manager_RibbonContextualTabGroup__LinksManager_ContextualGroup {
            get {
                // "...ContextualGrou" plus "p" shows the break can fall even before the last
                // character; the joined key is still complete.
                return XamlStrings_ts.ResourceManager.GetString("LinkManager__Manager_RibbonContextualTabGroup__LinksManager_ContextualGrou" +
                        "p", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Key built from the RibbonTabs, Links and Explore segments; short enough for a single
        /// literal.
        /// </summary>
        public static string LinkManager__Manager_RibbonTabs__Links__Explore {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkManager__Manager_RibbonTabs__Links__Explore", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Shares the RibbonTabs__Links prefix with the Explore key above but is looked up on its
        /// own.
        /// </summary>
        public static string LinkManager__Manager_RibbonTabs__Links__Report {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkManager__Manager_RibbonTabs__Links__Report", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// One of two ScreenTip keys under ShowGroupList; this one has no suffix.
        /// </summary>
        public static string LinkManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_ToolTip__ScreenTip {
            get {
                // "...RibbonItem_To" plus "olTip__ScreenTip" rebuilds the key, so a search for the
                // full word ToolTip will not find this literal.
                return XamlStrings_ts.ResourceManager.GetString("LinkManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_To" +
                        "olTip__ScreenTip", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// ScreenTip2 is its own entry; the numbering does not tie it to the key above in code.
        /// </summary>
        public static string LinkManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_ToolTip__ScreenTip2 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_To" +
                        "olTip__ScreenTip2", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Key ending in ToggleButton under RibbonTemplates; read fresh each time, like every
        /// getter here.
        /// </summary>
        public static string LinkManager__Manager_RibbonTemplates__CodeCode__ToggleButton {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkManager__Manager_RibbonTemplates__CodeCode__ToggleButton", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Single literal key ending in FlipLink__Button.
        /// </summary>
        public static string LinkManager__Manager_RibbonTemplates__FlipLink__Button {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkManager__Manager_RibbonTemplates__FlipLink__Button", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Another ToggleButton key, distinguished from the CodeCode one only by its middle
        /// segment.
        /// </summary>
        public static string LinkManager__Manager_RibbonTemplates__HyperLink__ToggleButton {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkManager__Manager_RibbonTemplates__HyperLink__ToggleButton", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Ends in OpenNetworkView__Button; the lookup depends on the whole string, not on that
        /// suffix alone.
        /// </summary>
        public static string LinkManager__Manager_RibbonTemplates__OpenNetworkView__Button {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkManager__Manager_RibbonTemplates__OpenNetworkView__Button", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts a second key family spelled LinkManager_Manager_Manager with single underscores,
        /// which differs from the LinkManager__Manager keys above; the two separators cannot be
        /// swapped.
        /// </summary>
        public static string LinkManager_Manager_Manager_ItemsList_LinkList_LinkList_CustomContextMenuItems_Array {
            get {
                // "...CustomContextMenuIt" plus "ems_Array" forms the full key.
                return XamlStrings_ts.ResourceManager.GetString("LinkManager_Manager_Manager_ItemsList_LinkList_LinkList_CustomContextMenuIt" +
                        "ems_Array", XamlStrings_ts.resourceCulture);
            }
        }

        /// <summary>
        /// Extends the Array key with _MenuItem; each is fetched separately, so one can change
        /// without affecting the other.
        /// </summary>
        public static string LinkManager_Manager_Manager_ItemsList_LinkList_LinkList_CustomContextMenuItems_Array_MenuItem {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkManager_Manager_Manager_ItemsList_LinkList_LinkList_CustomContextMenuIt" +
                        "ems_Array_MenuItem", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Array2 is listed after Array_MenuItem because '_' sorts before '2' in this ordering; the
        /// order has no runtime meaning.
        /// </summary>
        public static string LinkManager_Manager_Manager_ItemsList_LinkList_LinkList_CustomContextMenuItems_Array2 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkManager_Manager_Manager_ItemsList_LinkList_LinkList_CustomContextMenuIt" +
                        "ems_Array2", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Base RibbonTab key; the RibbonGroup keys that follow extend this prefix but are
        /// independent entries.
        /// </summary>
        public static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Unnumbered RibbonGroup key; it stays distinct from the numbered ones below.
        /// </summary>
        public static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// RibbonGroup10 sits before RibbonGroup2 because the comparison looks at '1' before the
        /// rest of the number.
        /// </summary>
        public static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup10 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup10", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// RibbonGroup11 entry; like its siblings it has no fallback if the lookup returns nothing
        /// useful.
        /// </summary>
        public static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup11 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup11", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// RibbonGroup2 key, matched as the complete string ending in 2.
        /// </summary>
        public static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// RibbonGroup3; the numeric suffix is only text, so reordering properties would not change
        /// any result.
        /// </summary>
        public static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// RibbonGroup5 entry, read under the current resourceCulture.
        /// </summary>
        public static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// RibbonGroup7, same single-literal shape as the keys around it.
        /// </summary>
        public static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// RibbonGroup8; renaming requires changing both the property name and the literal
        /// together.
        /// </summary>
        public static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup8 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup8", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// RibbonGroup9, last of the numbered RibbonGroup getters.
        /// </summary>
        public static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup9 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup9", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// RibbonTab2 is a sibling of RibbonTab above, not part of the RibbonGroup run.
        /// </summary>
        public static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab2 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab2", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// First of six StatusBarItem getters; each suffix from none through 6 names its own entry.
        /// </summary>
        public static string LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// StatusBarItem2, separate from the unsuffixed key above.
        /// </summary>
        public static string LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// StatusBarItem3; no getter here combines or formats status-bar strings together.
        /// </summary>
        public static string LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// StatusBarItem4, looked up with the shared culture field like every other member.
        /// </summary>
        public static string LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// StatusBarItem5; adding a seventh would need a new property whose name matches its new
        /// key.
        /// </summary>
        public static string LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// StatusBarItem6, last of the status-bar run.
        /// </summary>
        public static string LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6", XamlStrings_ts.resourceCulture);
            }
        }

        /// <summary>
        /// Key spelled MainRibbon__Import__ExportGroup, without a TheRibbon segment, which is a
        /// different family from the MainRibbon__TheRibbon__Import keys further down.
        /// </summary>
        public static string MainRibbon__Import__ExportGroup__ExportStatisticalDataButton__Header {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__Import__ExportGroup__ExportStatisticalDataButton__Header", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Text half of a ScreenTip pair; the Title key below is fetched separately, so callers
        /// needing both read two properties.
        /// </summary>
        public static string MainRibbon__Import__ExportGroup__ExportStatisticalDataButton__ToolTip__ScreenTip_Text {
            get {
                // "...ToolTip__Scre" plus "enTip_Text" rebuilds the key.
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__Import__ExportGroup__ExportStatisticalDataButton__ToolTip__Scre" +
                        "enTip_Text", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Title half of the pair; shares every segment with the Text key except the last.
        /// </summary>
        public static string MainRibbon__Import__ExportGroup__ExportStatisticalDataButton__ToolTip__ScreenTip_Title {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__Import__ExportGroup__ExportStatisticalDataButton__ToolTip__Scre" +
                        "enTip_Title", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Header key for the same Import__ExportGroup path, without the button segment.
        /// </summary>
        public static string MainRibbon__Import__ExportGroup__Header {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__Import__ExportGroup__Header", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Key ends in FallbackValue; this getter still applies no fallback of its own and returns
        /// the lookup result directly.
        /// </summary>
        public static string MainRibbon__QuickAccessMenuItem__Quick_Redo__FallbackValue {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__QuickAccessMenuItem__Quick_Redo__FallbackValue", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Undo counterpart of the Redo key above, differing only in that word.
        /// </summary>
        public static string MainRibbon__QuickAccessMenuItem__Quick_Undo__FallbackValue {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__QuickAccessMenuItem__Quick_Undo__FallbackValue", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Key of a Button under RibbonGroupBox; the SplitButton keys below extend the same prefix.
        /// </summary>
        public static string MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox__Button {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox__Button", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Unsuffixed SplitButton key; SplitButton2 and SplitButton3 come after the MenuItem keys
        /// in this ordering.
        /// </summary>
        public static string MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox__SplitButton {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox__SplitButton", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Adds a MenuItem segment after SplitButton, making it a distinct, longer key.
        /// </summary>
        public static string MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox__SplitButton__MenuItem {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox__SplitButton__MenuItem", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// MenuItem2 under the same SplitButton path.
        /// </summary>
        public static string MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox__SplitButton__MenuItem2 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox__SplitButton__MenuItem2", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// SplitButton2; sorted after the SplitButton__MenuItem keys because '_' precedes '2' here.
        /// </summary>
        public static string MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox__SplitButton2 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox__SplitButton2", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// SplitButton3, another independent entry.
        /// </summary>
        public static string MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox__SplitButton3 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox__SplitButton3", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// RibbonGroupBox2 key, shorter than the button keys above and looked up with one literal.
        /// </summary>
        public static string MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox2 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox2", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Key under the TheRibbon__Analyze__CrossTab path; the TheRibbon segment is part of the
        /// resource name.
        /// </summary>
        public static string MainRibbon__TheRibbon__Analyze__CrossTab__CodesDocumentsTable {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Analyze__CrossTab__CodesDocumentsTable", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Long key under Home__Managers; split across two literals below.
        /// </summary>
        public static string MainRibbon__TheRibbon__Home__Managers__OpenDocumentsManager__OpenDocumentGroupsManagerMI {
            get {
                // "...OpenDocumentGr" plus "oupsManagerMI" gives the full key ending in
                // OpenDocumentGroupsManagerMI.
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenDocumentsManager__OpenDocumentGr" +
                        "oupsManagerMI", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Ends in the suffix 2 right after MI; the suffix is part of the key text.
        /// </summary>
        public static string MainRibbon__TheRibbon__Home__Managers__OpenLinksManager__OpenRelationTypeEditorMI2 {
            get {
                // "...OpenRelationTypeEdi" plus "torMI2" rebuilds the property name.
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenLinksManager__OpenRelationTypeEdi" +
                        "torMI2", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Memos counterpart of the Documents manager key above.
        /// </summary>
        public static string MainRibbon__TheRibbon__Home__Managers__OpenMemosManager__OpenMemoGroupsManagerMI {
            get {
                // "...OpenMemoGroupsMana" plus "gerMI" forms the complete key.
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenMemosManager__OpenMemoGroupsMana" +
                        "gerMI", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// The longest Managers key in this set; still a plain string lookup.
        /// </summary>
        public static string MainRibbon__TheRibbon__Home__Managers__OpenNetworkViewsManager__OpenNetworkViewGroupsManagerMI {
            get {
                // "...OpenNetwork" plus "ViewGroupsManagerMI" rebuilds
                // "...OpenNetworkViewGroupsManagerMI".
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenNetworkViewsManager__OpenNetwork" +
                        "ViewGroupsManagerMI", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// First of three MenuItem keys under OpenObjectExplorerManager.
        /// </summary>
        public static string MainRibbon__TheRibbon__Home__Managers__OpenObjectExplorerManager__MenuItem {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenObjectExplorerManager__MenuItem", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// MenuItem2 of the same path, an independent entry.
        /// </summary>
        public static string MainRibbon__TheRibbon__Home__Managers__OpenObjectExplorerManager__MenuItem2 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenObjectExplorerManager__MenuItem2", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// MenuItem3, last of that run.
        /// </summary>
        public static string MainRibbon__TheRibbon__Home__Managers__OpenObjectExplorerManager__MenuItem3 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenObjectExplorerManager__MenuItem3", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Short Managers key without a trailing MenuItem segment; fits one literal.
        /// </summary>
        public static string MainRibbon__TheRibbon__Home__Managers__OpenQuotationManager {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenQuotationManager", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Tags counterpart of the Documents and Memos group-manager keys.
        /// </summary>
        public static string MainRibbon__TheRibbon__Home__Managers__OpenTagsManager__OpenTagGroupsManagerMI {
            get {
                // "...OpenTagGroupsManager" plus "MI" joins to the full key.
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenTagsManager__OpenTagGroupsManager" +
                        "MI", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Button key under Home__Navigators; the NavCodes and NavDocuments keys share this prefix.
        /// </summary>
        public static string MainRibbon__TheRibbon__Home__Navigators__Button {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Button", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Key ending in NavCodes.
        /// </summary>
        public static string MainRibbon__TheRibbon__Home__Navigators__NavCodes {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__NavCodes", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Key ending in NavDocuments, separate from NavCodes.
        /// </summary>
        public static string MainRibbon__TheRibbon__Home__Navigators__NavDocuments {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__NavDocuments", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// First of two GroupSeparatorMenuItem keys under Navigate.
        /// </summary>
        public static string MainRibbon__TheRibbon__Home__Navigators__Navigate__GroupSeparatorMenuItem {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__GroupSeparatorMenuItem", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// GroupSeparatorMenuItem2, its own entry.
        /// </summary>
        public static string MainRibbon__TheRibbon__Home__Navigators__Navigate__GroupSeparatorMenuItem2 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__GroupSeparatorMenuItem2", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Unsuffixed Navigate MenuItem key; the numbered ones below run from 2 through 8.
        /// </summary>
        public static string MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// MenuItem2 under Navigate.
        /// </summary>
        public static string MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem2 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem2", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// MenuItem3, looked up afresh on each read.
        /// </summary>
        public static string MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem3 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem3", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// MenuItem4; the number carries no meaning in this code beyond being part of the key.
        /// </summary>
        public static string MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem4 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem4", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// MenuItem5 entry.
        /// </summary>
        public static string MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem5 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem5", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// MenuItem6 entry.
        /// </summary>
        public static string MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem6 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem6", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// MenuItem7 entry.
        /// </summary>
        public static string MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem7 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem7", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// MenuItem8, the last Navigate menu key here.
        /// </summary>
        public static string MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem8 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem8", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// First of five AddDocuments MenuItem keys under Home__New.
        /// </summary>
        public static string MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// AddDocuments MenuItem2.
        /// </summary>
        public static string MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem2 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem2", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// AddDocuments MenuItem3.
        /// </summary>
        public static string MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem3 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem3", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// AddDocuments MenuItem4.
        /// </summary>
        public static string MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem4 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem4", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// AddDocuments MenuItem5, end of that run.
        /// </summary>
        public static string MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem5 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem5", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Group key for TheRibbon__Import__ExportGroup with no trailing element segment.
        /// </summary>
        public static string MainRibbon__TheRibbon__Import__ExportGroup {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Header key for the Button inside that group; its ScreenTip Text and Title keys follow.
        /// </summary>
        public static string MainRibbon__TheRibbon__Import__ExportGroup__Button__Header {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__Button__Header", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// ScreenTip Text key for the same Button.
        /// </summary>
        public static string MainRibbon__TheRibbon__Import__ExportGroup__Button__ToolTip__ScreenTip_Text {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__Button__ToolTip__ScreenTip_Text" +
                        "", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Title key paired with the Text key above.
        /// </summary>
        public static string MainRibbon__TheRibbon__Import__ExportGroup__Button__ToolTip__ScreenTip_Title {
            get {
                // "...ScreenTip_Tit" plus "le" forms the complete key.
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__Button__ToolTip__ScreenTip_Tit" +
                        "le", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// DropDownButton key in the Import__ExportGroup path; its menu items and tooltips extend
        /// this prefix.
        /// </summary>
        public static string MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// First MenuItem under that DropDownButton.
        /// </summary>
        public static string MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__MenuItem {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__MenuItem", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// MenuItem2; the ToolTip keys that follow hang off this item, not off MenuItem.
        /// </summary>
        public static string MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__MenuItem2 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__MenuItem2", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// ToolTip_Text key attached to MenuItem2 in its name.
        /// </summary>
        public static string MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__MenuItem2__ToolTip_Text {
            get {
                // "...MenuItem2__Tool" plus "Tip_Text" rebuilds the key.
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__MenuItem2__Tool" +
                        "Tip_Text", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// ToolTip_Title counterpart of the key above.
        /// </summary>
        public static string MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__MenuItem2__ToolTip_Title {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__MenuItem2__Tool" +
                        "Tip_Title", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// ToolTip_Text key for the DropDownButton itself, without a MenuItem segment.
        /// </summary>
        public static string MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__ToolTip_Text {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__ToolTip_Text", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Matching ToolTip_Title for the DropDownButton.
        /// </summary>
        public static string MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__ToolTip_Title {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__ToolTip_Title", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// ImportGroup keys start here; ImportGroup is one segment, unlike Import__ExportGroup, so
        /// the two families do not overlap.
        /// </summary>
        public static string MainRibbon__TheRibbon__ImportGroup__Button__Header {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__Button__Header", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// ScreenTip Text for the ImportGroup Button.
        /// </summary>
        public static string MainRibbon__TheRibbon__ImportGroup__Button__ToolTip__ScreenTip_Text {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__Button__ToolTip__ScreenTip_Text", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// ScreenTip Title for the same Button.
        /// </summary>
        public static string MainRibbon__TheRibbon__ImportGroup__Button__ToolTip__ScreenTip_Title {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__Button__ToolTip__ScreenTip_Title", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// DropDownButton key within ImportGroup.
        /// </summary>
        public static string MainRibbon__TheRibbon__ImportGroup__DropDownButton {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__DropDownButton", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// First MenuItem of the ImportGroup DropDownButton.
        /// </summary>
        public static string MainRibbon__TheRibbon__ImportGroup__DropDownButton__MenuItem {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__DropDownButton__MenuItem", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// MenuItem2 of that DropDownButton.
        /// </summary>
        public static string MainRibbon__TheRibbon__ImportGroup__DropDownButton__MenuItem2 {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__DropDownButton__MenuItem2", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// ToolTip_Text key named under MenuItem2; fits one literal despite its length.
        /// </summary>
        public static string MainRibbon__TheRibbon__ImportGroup__DropDownButton__MenuItem2__ToolTip_Text {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__DropDownButton__MenuItem2__ToolTip_Text", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// ToolTip_Title key named under MenuItem2.
        /// </summary>
        public static string MainRibbon__TheRibbon__ImportGroup__DropDownButton__MenuItem2__ToolTip_Title {
            get {
                // "...ToolTip_Titl" plus "e" completes the key.
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__DropDownButton__MenuItem2__ToolTip_Titl" +
                        "e", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// ToolTip_Text for the ImportGroup DropDownButton itself.
        /// </summary>
        public static string MainRibbon__TheRibbon__ImportGroup__DropDownButton__ToolTip_Text {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__DropDownButton__ToolTip_Text", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// ToolTip_Title for the same DropDownButton.
        /// </summary>
        public static string MainRibbon__TheRibbon__ImportGroup__DropDownButton__ToolTip_Title {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__DropDownButton__ToolTip_Title", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Key under Ribbon_QuickAccessItems, mixing single and double underscores; both must be
        /// kept exactly.
        /// </summary>
        public static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton {
            get {
                // "...Quick_Manag" plus "erButton" rebuilds the full key.
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_Manag" +
                        "erButton", XamlStrings_ts.resourceCulture);
            }
        }
        
        /// <summary>
        /// Extends the Quick_ManagerButton key with a MenuItem segment; it is still fetched as a
        /// separate entry.
        /// </summary>
        public static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton__MenuItem {
            get {
                return XamlStrings_ts.ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_Manag" +
                        "erButton__MenuItem", XamlStrings_ts.resourceCulture);
            }
        }
    }
}
