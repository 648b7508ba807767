/*
 * Exposes localized interface text as read-only static string properties, each one asking the
 * class's ResourceManager for the entry whose key is the quoted literal in its getter, under the
 * culture held in resourceCulture. Every key literal spells out exactly the name of the property
 * that reads it, so a property and its resource entry are paired by identical text. No getter
 * stores what it gets back, so each read repeats the lookup. All getters share the same
 * ResourceManager and resourceCulture, so a change to either one shifts every property here at
 * once. The properties do not depend on one another and can be read in any order.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class XamlStrings_ts {
        
        /// <summary>
        /// The lookup is driven by the string literal and not by the property name, so renaming
        /// only the property keeps returning the same entry, while editing only the literal makes
        /// the property read a different entry. Keep the two identical when adding or renaming a
        /// member.
        /// </summary>
        internal static string ImportMobileBundleDialog__EmbeddedDialog__Grid__DockPanel__ButtonImport {
            get {
                // The culture argument is read anew on each access, so a caller that reads this
                // property before and after resourceCulture changes can get two different texts
                // from the same property.
                return ResourceManager.GetString("ImportMobileBundleDialog__EmbeddedDialog__Grid__DockPanel__ButtonImport", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key uses single underscores between segments, while the one above uses double
        /// underscores. They are different strings and so different entries: rewriting one naming
        /// style into the other also requires renaming the matching resource entry, or the lookup
        /// will no longer find it.
        /// </summary>
        internal static string ImportMobileBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_Grid_TextBlock2 {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_Grid_TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The trailing digit belongs to the key text itself. TextBlock3 and TextBlock4 are two
        /// unrelated entries, and nothing here computes one from the other, so renumbering a
        /// property means renaming its entry to match.
        /// </summary>
        internal static string ImportMobileBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock3 {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock3", resourceCulture);
            }
        }
        
        internal static string ImportMobileBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock4 {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock4", resourceCulture);
            }
        }
        
        /// <summary>
        /// These four keys differ only in their final segment: TextBlock, then TextBlock2,
        /// TextBlock3 and TextBlock4. The key with no digit is its own entry and not an alias for
        /// any numbered one, so each of the four must exist as a separate resource.
        /// </summary>
        internal static string ImportQDAProjectDialog__TheDialog__EmbeddedDialog_Resources__ResourceDictionary__Text__DataTemplate__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__EmbeddedDialog_Resources__ResourceDictionary__Text__DataTemplate__Grid__TextBlock", resourceCulture);
            }
        }
        
        internal static string ImportQDAProjectDialog__TheDialog__EmbeddedDialog_Resources__ResourceDictionary__Text__DataTemplate__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__EmbeddedDialog_Resources__ResourceDictionary__Text__DataTemplate__Grid__TextBlock2", resourceCulture);
            }
        }
        
        internal static string ImportQDAProjectDialog__TheDialog__EmbeddedDialog_Resources__ResourceDictionary__Text__DataTemplate__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__EmbeddedDialog_Resources__ResourceDictionary__Text__DataTemplate__Grid__TextBlock3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Because the key is compared as a whole string, one extra or missing character anywhere
        /// along this long key makes it a different entry, even though the getter still compiles.
        /// </summary>
        internal static string ImportQDAProjectDialog__TheDialog__EmbeddedDialog_Resources__ResourceDictionary__Text__DataTemplate__Grid__TextBlock4 {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__EmbeddedDialog_Resources__ResourceDictionary__Text__DataTemplate__Grid__TextBlock4", resourceCulture);
            }
        }
        
        /// <summary>
        /// Since the value is fetched on every read and never kept, code that copies it into a
        /// field holds on to the text of the culture in effect at the moment of that read, even
        /// after resourceCulture changes.
        /// </summary>
        internal static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__Import_Button__Content {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__Import_Button__Content", resourceCulture);
            }
        }
        
        /// <summary>
        /// This pair, TextBlock and TextBlock2, has a parallel pair under
        /// ImportTransferBundleDialog further down. The two dialogs' keys differ in their leading
        /// segments, so each dialog's text is a separate entry and can be translated on its own.
        /// </summary>
        internal static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectBlockedInfo__TextBlock {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectBlockedInfo__TextBlock", resourceCulture);
            }
        }
        
        internal static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectBlockedInfo__TextBlock2 {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectBlockedInfo__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ArchiveProjectOption and DeleteProjectOption keys below share every segment up to
        /// that point. Keep the shared prefix exactly as it is written in each literal, because any
        /// spelling change to it alters both keys and not the property names.
        /// </summary>
        internal static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectMaintainanceGroup__Grid__ArchiveProjectOption__Content {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectMaintainanceGroup__Grid__ArchiveProjectOption__Content", resourceCulture);
            }
        }
        
        internal static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectMaintainanceGroup__Grid__DeleteProjectOption__Content {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectMaintainanceGroup__Grid__DeleteProjectOption__Content", resourceCulture);
            }
        }
        
        /// <summary>
        /// ToolTip and ToolTip2 are two separate entries. The suffix only keeps the two keys apart,
        /// and nothing ties the numbering to any position on screen.
        /// </summary>
        internal static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectMaintainanceGroup__Grid__Image__ToolTip {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectMaintainanceGroup__Grid__Image__ToolTip", resourceCulture);
            }
        }
        
        internal static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectMaintainanceGroup__Grid__Image__ToolTip2 {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectMaintainanceGroup__Grid__Image__ToolTip2", resourceCulture);
            }
        }
        
        internal static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectMaintainanceGroup__TextBlock {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectMaintainanceGroup__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ProjectNameRenameGroup entries are split into a ProjectNameGroup key and two
        /// ProjectRenameGroup keys, and each one is read by its own property.
        /// </summary>
        internal static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectNameRenameGroup__ProjectNameGroup__TextBlock {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectNameRenameGroup__ProjectNameGroup__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// Here the key is written as two literals joined with +. Both pieces are constants, so
        /// they make one constant key that spells the whole property name, ending in ToolTip.
        /// Splitting a literal this way changes nothing about which entry is read.
        /// </summary>
        internal static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectNameRenameGroup__ProjectRenameGroup__Image__ToolTip {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectNameRenameGroup__ProjectRenameGroup__Image__T" +
                        "oolTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Two joined literals again make up the complete key. Only their combined text matters to
        /// the lookup, so where the literal is split can change without any effect.
        /// </summary>
        internal static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectNameRenameGroup__ProjectRenameGroup__TextBlock {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectNameRenameGroup__ProjectRenameGroup__TextBlock" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// TextBlock and TextBlock2 under this DockPanel segment are separate from the TextBlock
        /// keys under the ProjectBlockedInfo segment above. The full path, not only the last
        /// segment, is what identifies each entry.
        /// </summary>
        internal static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__TextBlock {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        /// ImportTransferBundleDialog keys come in two styles: the double-underscore ones that
        /// contain TheImportDialog, here, and the single-underscore EmbeddedDialog ones further
        /// down. Each style names its own set of entries.
        /// </summary>
        internal static string ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ButtonImport {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ButtonImport", resourceCulture);
            }
        }
        
        internal static string ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectBlockedInfo__TextBlock {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectBlockedInfo__TextBlock", resourceCulture);
            }
        }
        
        internal static string ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectBlockedInfo__TextBlock2 {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectBlockedInfo__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is split into two literals, with the break inside ArchiveProjectOption. The
        /// joined constant is the full name, so it pairs with the property exactly as an unsplit
        /// literal would.
        /// </summary>
        internal static string ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectMaintainanceGroup__ArchiveProjectOption {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectMaintainanceGroup__ArchiveProjectO" +
                        "ption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key ends in DeleteProjectOption directly after ProjectMaintainanceGroup, with no
        /// Grid segment, unlike the matching QDA key above. The two dialogs' keys are therefore not
        /// interchangeable.
        /// </summary>
        internal static string ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectMaintainanceGroup__DeleteProjectOption {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectMaintainanceGroup__DeleteProjectOption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Although the key ends in Image, the getter still returns a string, namely the text
        /// stored under that key. Image and Image2 are separate entries.
        /// </summary>
        internal static string ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectMaintainanceGroup__Grid__Image {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectMaintainanceGroup__Grid__Image", resourceCulture);
            }
        }
        
        internal static string ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectMaintainanceGroup__Grid__Image2 {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectMaintainanceGroup__Grid__Image2", resourceCulture);
            }
        }
        
        internal static string ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectMaintainanceGroup__TextBlock {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectMaintainanceGroup__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// These single-underscore keys start with the same dialog prefix as the double-underscore
        /// ones above, but share no entries with them. Grid_Grid_DockPanel_TextBlock and TextBlock2
        /// are looked up independently.
        /// </summary>
        internal static string ImportTransferBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock", resourceCulture);
            }
        }
        
        internal static string ImportTransferBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock2 {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three LibraryLocationControl keys share the prefix
        /// LibraryLocationControl_UserControl_Grid_ and differ only in their last segment, Button,
        /// TextBlock and TextBlock2. Each is its own entry.
        /// </summary>
        internal static string LibraryLocationControl_UserControl_Grid_Button {
            get {
                return ResourceManager.GetString("LibraryLocationControl_UserControl_Grid_Button", resourceCulture);
            }
        }
        
        internal static string LibraryLocationControl_UserControl_Grid_TextBlock {
            get {
                return ResourceManager.GetString("LibraryLocationControl_UserControl_Grid_TextBlock", resourceCulture);
            }
        }
        
        internal static string LibraryLocationControl_UserControl_Grid_TextBlock2 {
            get {
                return ResourceManager.GetString("LibraryLocationControl_UserControl_Grid_TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The LibraryLocationWizard keys tell Button__Grid__TextBlock apart from
        /// Button__TextBlock, so two entries can end in the same TextBlock segment and still be
        /// different, depending on whether a Grid segment comes before it.
        /// </summary>
        internal static string LibraryLocationWizard__EmbeddedDialog__Grid__Border__Grid__Button__Grid__TextBlock {
            get {
                return ResourceManager.GetString("LibraryLocationWizard__EmbeddedDialog__Grid__Border__Grid__Button__Grid__TextBlock", resourceCulture);
            }
        }
        
        internal static string LibraryLocationWizard__EmbeddedDialog__Grid__Border__Grid__Button__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("LibraryLocationWizard__EmbeddedDialog__Grid__Border__Grid__Button__Grid__TextBlock2", resourceCulture);
            }
        }
        
        internal static string LibraryLocationWizard__EmbeddedDialog__Grid__Border__Grid__Button__TextBlock {
            get {
                return ResourceManager.GetString("LibraryLocationWizard__EmbeddedDialog__Grid__Border__Grid__Button__TextBlock", resourceCulture);
            }
        }
        
        internal static string LibraryLocationWizard__EmbeddedDialog__Grid__Border__Grid__Button__TextBlock2 {
            get {
                return ResourceManager.GetString("LibraryLocationWizard__EmbeddedDialog__Grid__Border__Grid__Button__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The shortest LibraryLocationWizard key stops at Grid__TextBlock. It is a separate entry
        /// from the longer keys above that begin with the same text, because a key is matched as a
        /// whole and never by its prefix.
        /// </summary>
        internal static string LibraryLocationWizard__EmbeddedDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("LibraryLocationWizard__EmbeddedDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// LicenseKeyDialog keys, too, come in double-underscore and single-underscore forms.
        /// OkButton and TextBlock use the first form, and the three keys below use the second.
        /// </summary>
        internal static string LicenseKeyDialog__EmbeddedDialog__Grid__OkButton {
            get {
                return ResourceManager.GetString("LicenseKeyDialog__EmbeddedDialog__Grid__OkButton", resourceCulture);
            }
        }
        
        internal static string LicenseKeyDialog__EmbeddedDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("LicenseKeyDialog__EmbeddedDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter gives back only the stored text for this Hyperlink key. Whatever the caller
        /// does with the text afterwards is decided where the property is read, not here.
        /// </summary>
        internal static string LicenseKeyDialog_EmbeddedDialog_Grid_Grid_Grid_TextBlock_Hyperlink {
            get {
                return ResourceManager.GetString("LicenseKeyDialog_EmbeddedDialog_Grid_Grid_Grid_TextBlock_Hyperlink", resourceCulture);
            }
        }
        
        internal static string LicenseKeyDialog_EmbeddedDialog_Grid_Grid_TextBlock {
            get {
                return ResourceManager.GetString("LicenseKeyDialog_EmbeddedDialog_Grid_Grid_TextBlock", resourceCulture);
            }
        }
        
        internal static string LicenseKeyDialog_EmbeddedDialog_Grid_Grid_TextBlock2 {
            get {
                return ResourceManager.GetString("LicenseKeyDialog_EmbeddedDialog_Grid_Grid_TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ColumnDefinition properties are declared in the order 10 to 16 and then 9.
        /// Declaration order has no effect, because each getter does one lookup of its own and none
        /// relies on another.
        /// </summary>
        internal static string LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition10 {
            get {
                return ResourceManager.GetString("LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition10", resourceCulture);
            }
        }
        
        internal static string LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition11 {
            get {
                return ResourceManager.GetString("LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition11", resourceCulture);
            }
        }
        
        internal static string LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition12 {
            get {
                return ResourceManager.GetString("LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition12", resourceCulture);
            }
        }
        
        internal static string LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition13 {
            get {
                return ResourceManager.GetString("LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition13", resourceCulture);
            }
        }
        
        internal static string LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition14 {
            get {
                return ResourceManager.GetString("LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition14", resourceCulture);
            }
        }
        
        internal static string LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition15 {
            get {
                return ResourceManager.GetString("LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition15", resourceCulture);
            }
        }
        
        internal static string LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition16 {
            get {
                return ResourceManager.GetString("LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition16", resourceCulture);
            }
        }
        
        internal static string LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition9 {
            get {
                return ResourceManager.GetString("LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition9", resourceCulture);
            }
        }
        
        /// <summary>
        /// DetailsViewColumns2 ends right after DetailsViewColumns, so it is a separate entry from
        /// every DetailsViewColumns_ColumnDefinition key above, even though they share that opening
        /// text.
        /// </summary>
        internal static string LinkList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("LinkList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        internal static string LinkList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("LinkList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition2", resourceCulture);
            }
        }
        
        /// <summary>
        /// LinkList_GenericListView2 is the shortest LinkList key. It is matched as a whole, and
        /// the longer LinkList keys that begin with the same words are not its children in any
        /// lookup sense.
        /// </summary>
        internal static string LinkList_GenericListView2 {
            get {
                return ResourceManager.GetString("LinkList_GenericListView2", resourceCulture);
            }
        }
        
        /// <summary>
        /// LinkManager context-menu entries exist in two key styles: double-underscore keys ending
        /// in Array__MenuItem, here, and single-underscore keys starting with
        /// LinkManager_Manager_Manager further down. Each style reads its own entries.
        /// </summary>
        internal static string LinkManager__Manager_ItemsList__LinkList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("LinkManager__Manager_ItemsList__LinkList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        internal static string LinkManager__Manager_ItemsList__LinkList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("LinkManager__Manager_ItemsList__LinkList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        internal static string LinkManager__Manager_RibbonContextualTabGroup__LinksManager_ContextualGroup {
            get {
                return ResourceManager.GetString("LinkManager__Manager_RibbonContextualTabGroup__LinksManager_ContextualGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Explore and Report are sibling keys under the same ribbon-tab prefix. Each getter
        /// returns only its own entry, with no fallback from one to the other.
        /// </summary>
        internal static string LinkManager__Manager_RibbonTabs__Links__Explore {
            get {
                return ResourceManager.GetString("LinkManager__Manager_RibbonTabs__Links__Explore", resourceCulture);
            }
        }
        
        internal static string LinkManager__Manager_RibbonTabs__Links__Report {
            get {
                return ResourceManager.GetString("LinkManager__Manager_RibbonTabs__Links__Report", resourceCulture);
            }
        }
        
        /// <summary>
        /// ScreenTip and ScreenTip2 share a path down to ShowGroupList and its tooltip, and the
        /// digit alone tells their entries apart.
        /// </summary>
        internal static string LinkManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("LinkManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_ToolTip__ScreenTip", resourceCulture);
            }
        }
        
        internal static string LinkManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_ToolTip__ScreenTip2 {
            get {
                return ResourceManager.GetString("LinkManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_ToolTip__ScreenTip2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four RibbonTemplates keys below end in a name and then the word ToggleButton or
        /// Button. That last word belongs to the key, so changing it breaks the pairing with the
        /// resource entry.
        /// </summary>
        internal static string LinkManager__Manager_RibbonTemplates__CodeCode__ToggleButton {
            get {
                return ResourceManager.GetString("LinkManager__Manager_RibbonTemplates__CodeCode__ToggleButton", resourceCulture);
            }
        }
        
        internal static string LinkManager__Manager_RibbonTemplates__FlipLink__Button {
            get {
                return ResourceManager.GetString("LinkManager__Manager_RibbonTemplates__FlipLink__Button", resourceCulture);
            }
        }
        
        internal static string LinkManager__Manager_RibbonTemplates__HyperLink__ToggleButton {
            get {
                return ResourceManager.GetString("LinkManager__Manager_RibbonTemplates__HyperLink__ToggleButton", resourceCulture);
            }
        }
        
        internal static string LinkManager__Manager_RibbonTemplates__OpenNetworkView__Button {
            get {
                return ResourceManager.GetString("LinkManager__Manager_RibbonTemplates__OpenNetworkView__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// Array, Array_MenuItem, Array2 and Array3 are four different keys. Array_MenuItem is not
        /// a sub-entry of Array, since a lookup matches the entire string.
        /// </summary>
        internal static string LinkManager_Manager_Manager_ItemsList_LinkList_LinkList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_ItemsList_LinkList_LinkList_CustomContextMenuItems_Array", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_ItemsList_LinkList_LinkList_CustomContextMenuItems_Array_MenuItem {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_ItemsList_LinkList_LinkList_CustomContextMenuItems_Array_MenuItem", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_ItemsList_LinkList_LinkList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_ItemsList_LinkList_LinkList_CustomContextMenuItems_Array2", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_ItemsList_LinkList_LinkList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_ItemsList_LinkList_LinkList_CustomContextMenuItems_Array3", resourceCulture);
            }
        }
        
        /// <summary>
        /// RibbonTab, RibbonTab2 and the RibbonTab_RibbonGroup keys each read one independent
        /// entry. The digits on RibbonGroup are plain key text, and nothing here counts or iterates
        /// over them.
        /// </summary>
        internal static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// RibbonGroup10 and RibbonGroup11 are declared before RibbonGroup2 because the members are
        /// ordered by text rather than by number. That ordering is cosmetic and does not affect any
        /// lookup.
        /// </summary>
        internal static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup10 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup10", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup11 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup11", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup8 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup8", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup9 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup9", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab2 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The six StatusBarItem properties read six separate entries. Each read is a fresh lookup,
        /// so if the class's culture changes between two reads, status texts read before and after
        /// it can come from different cultures.
        /// </summary>
        internal static string LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6", resourceCulture);
            }
        }
        
        /// <summary>
        /// LocationTableGroupList and LocationTablesList further down use the same tail pattern,
        /// GenericListView_GenericListView_DetailsViewColumns, but their first segments differ, so
        /// their entries are kept apart.
        /// </summary>
        internal static string LocationTableGroupList_GenericListView {
            get {
                return ResourceManager.GetString("LocationTableGroupList_GenericListView", resourceCulture);
            }
        }
        
        internal static string LocationTableGroupList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("LocationTableGroupList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        internal static string LocationTableGroupList_GenericListView_GenericListView_SingleColumnViewColumn {
            get {
                return ResourceManager.GetString("LocationTableGroupList_GenericListView_GenericListView_SingleColumnViewColumn", resourceCulture);
            }
        }

        /// <summary>
        /// The double-underscore LocationTableManager context-menu keys, MenuItem and MenuItem2,
        /// are separate from the single-underscore Array2 key below. Both naming styles have to be
        /// kept matching their own resource entries.
        /// </summary>
        internal static string LocationTableManager__Manager_ItemsList__LocationTablesList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("LocationTableManager__Manager_ItemsList__LocationTablesList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        internal static string LocationTableManager__Manager_ItemsList__LocationTablesList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("LocationTableManager__Manager_ItemsList__LocationTablesList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The segments ADocsManager_ContextualGroup and CreateADoc are used here as written in the
        /// key, and the lookup compares them exactly, including letter case as spelled.
        /// </summary>
        internal static string LocationTableManager__Manager_RibbonContextualTabGroup__ADocsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("LocationTableManager__Manager_RibbonContextualTabGroup__ADocsManager_ContextualGroup", resourceCulture);
            }
        }
        
        internal static string LocationTableManager__Manager_RibbonTemplates__CreateADoc__Button {
            get {
                return ResourceManager.GetString("LocationTableManager__Manager_RibbonTemplates__CreateADoc__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is split mid-word into two literals. Their constant joining restores the full
        /// property name, ending in CustomContextMenuItems_Array2, before the lookup is made.
        /// </summary>
        internal static string LocationTableManager_Manager_Manager_ItemsList_LocationTablesList_LocationTablesList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("LocationTableManager_Manager_Manager_ItemsList_LocationTablesList_LocationTablesList_CustomContextMenuIte" +
                        "ms_Array2", resourceCulture);
            }
        }
        
        /// <summary>
        /// RibbonTab and the RibbonGroup keys below read independent entries. Numbering starts at 2
        /// for the groups, and the digit is still only key text.
        /// </summary>
        internal static string LocationTableManager_Manager_Manager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("LocationTableManager_Manager_Manager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        internal static string LocationTableManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("LocationTableManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        internal static string LocationTableManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("LocationTableManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3", resourceCulture);
            }
        }
        
        internal static string LocationTableManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup4 {
            get {
                return ResourceManager.GetString("LocationTableManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup4", resourceCulture);
            }
        }
        
        /// <summary>
        /// StatusBarItem, StatusBarItem2 and StatusBarItem3 are read one lookup per access, like
        /// every other property in the class.
        /// </summary>
        internal static string LocationTableManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("LocationTableManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        internal static string LocationTableManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("LocationTableManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        internal static string LocationTableManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("LocationTableManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }

        /// <summary>
        /// MultiMediaHeader and TextHeader share the path down to GridView and differ only in their
        /// final segment. Each is its own entry.
        /// </summary>
        internal static string LocationTablePreview__UserControl__Grid__RowViewModels__ListView_View__GridView__MultiMediaHeader {
            get {
                return ResourceManager.GetString("LocationTablePreview__UserControl__Grid__RowViewModels__ListView_View__GridView__MultiMediaHeader", resourceCulture);
            }
        }
        
        internal static string LocationTablePreview__UserControl__Grid__RowViewModels__ListView_View__GridView__TextHeader {
            get {
                return ResourceManager.GetString("LocationTablePreview__UserControl__Grid__RowViewModels__ListView_View__GridView__TextHeader", resourceCulture);
            }
        }
        
        /// <summary>
        /// This single-underscore LocationTablePreview key is separate from the double-underscore
        /// header keys above, even though both name a GridView.
        /// </summary>
        internal static string LocationTablePreview_UserControl_Grid_ListView_ListView_View_GridView {
            get {
                return ResourceManager.GetString("LocationTablePreview_UserControl_Grid_ListView_ListView_View_GridView", resourceCulture);
            }
        }
        
        internal static string LocationTablesList_GenericListView {
            get {
                return ResourceManager.GetString("LocationTablesList_GenericListView", resourceCulture);
            }
        }
        
        internal static string LocationTablesList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("LocationTablesList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        /// <summary>
        /// ColumnDefinition and ColumnDefinition_DataTemplate_Grid are different keys, because a
        /// lookup never falls back from a longer key to a shorter key that it starts with.
        /// </summary>
        internal static string LocationTablesList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("LocationTablesList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        internal static string LocationTablesList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition_DataTemplate_Grid {
            get {
                return ResourceManager.GetString("LocationTablesList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition_DataTemplate_Grid", resourceCulture);
            }
        }
        
        /// <summary>
        /// Grid and Grid2 at the end of this DataTemplate path are two separate entries. Like every
        /// getter here, this one returns the string found for its exact key under the current
        /// resourceCulture.
        /// </summary>
        internal static string LocationTablesList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition_DataTemplate_Grid2 {
            get {
                return ResourceManager.GetString("LocationTablesList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition_DataTemplate_Grid2", resourceCulture);
            }
        }
    }
}
