#pragma warning disable 1591

namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class XamlStrings_es {
        
        /// <summary>
        /// The trailing 6 belongs to the key literal itself; nothing computes it from an index, so
        /// code cannot reach this text by building a key at run time and must name this property
        /// instead.
        /// </summary>
        public static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array6 {
            get {
                // Passing resourceCulture on each call, rather than resolving the culture once,
                // means that if that member changes between two reads, the second read returns
                // text for the new culture.
                return ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array6", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reading this property twice performs two lookups; a caller that needs the text in a
        /// tight loop can keep the returned string, which will not follow later culture changes.
        /// </summary>
        public static string MemosManager_Manager_Manager_ItemPreview {
            get {
                // Nothing here substitutes a default: if the resources hold no entry for this key,
                // whatever GetString yields for an unmatched key is returned as is to the caller.
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemPreview", resourceCulture);
            }
        }
        
        /// <summary>
        /// Array with no number and Array2 below are separate keys; the bare name is not treated as
        /// item one, so a resource entry has to exist under each exact string.
        /// </summary>
        public static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key differs from the one above only by its final digit, so a typo in that digit
        /// points the getter at a neighbouring entry instead of causing a build error.
        /// </summary>
        public static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array2", resourceCulture);
            }
        }
        
        public static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array3", resourceCulture);
            }
        }
        
        /// <summary>
        /// The same Array6 ending appears under GroupsList at the top; only the full path separates
        /// the two keys, so shortening either name would make both getters read one entry.
        /// </summary>
        public static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array6", resourceCulture);
            }
        }
        
        public static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array7 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array7", resourceCulture);
            }
        }
        
        /// <summary>
        /// Report texts are read like every other key here; a report that copies the string keeps
        /// the culture in force at copy time, because a returned string does not change when
        /// resourceCulture changes later.
        /// </summary>
        public static string MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter reads only this key and never falls back to a sibling such as the unsuffixed
        /// or the 4 variant; each of the three needs its own entry.
        /// </summary>
        public static string MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts2 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts2", resourceCulture);
            }
        }
        
        public static string MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts4 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts4", resourceCulture);
            }
        }
        
        /// <summary>
        /// Lookup matches the whole key, so this tab key never returns the text stored under the
        /// longer RibbonTab_RibbonGroup keys that begin with the same characters.
        /// </summary>
        public static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        public static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 12 is text inside the key, not a number: this key shares its first characters with
        /// RibbonGroup and RibbonGroup2 yet matches neither.
        /// </summary>
        public static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup12 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup12", resourceCulture);
            }
        }
        
        public static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup13 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup13", resourceCulture);
            }
        }
        
        public static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup14 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup14", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each ribbon group key in this run is read independently; renaming one group's resource
        /// entry means changing only its own literal and property, not its neighbours.
        /// </summary>
        public static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup15 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup15", resourceCulture);
            }
        }
        
        public static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        public static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3", resourceCulture);
            }
        }
        
        public static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5", resourceCulture);
            }
        }
        
        public static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6", resourceCulture);
            }
        }
        
        public static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7", resourceCulture);
            }
        }
        
        /// <summary>
        /// RibbonTab2 puts its digit directly after the word, while the group keys add an
        /// underscore and another segment first; both patterns are part of the exact key.
        /// </summary>
        public static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab2 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab2", resourceCulture);
            }
        }
        
        /// <summary>
        /// ControlTemplate7 and ControlTemplate8 sit under the same MemosManager_Manager_Manager
        /// prefix as the ribbon tab keys; only the segment after that prefix tells them apart.
        /// </summary>
        public static string MemosManager_Manager_Manager_RibbonTemplates_ControlTemplate7 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTemplates_ControlTemplate7", resourceCulture);
            }
        }
        
        public static string MemosManager_Manager_Manager_RibbonTemplates_ControlTemplate8 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTemplates_ControlTemplate8", resourceCulture);
            }
        }
        
        /// <summary>
        /// The six status bar keys share one prefix and differ only in the suffix; the first has
        /// none, so a loop over 1 to 6 appending the number would ask for StatusBarItem1, which no
        /// getter here uses.
        /// </summary>
        public static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        public static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        public static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }
        
        public static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }
        
        public static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }
        
        /// <summary>
        /// StatusBarItem6 closes the run; adding a seventh item means a new resource entry and a
        /// new getter whose literal and name both match it.
        /// </summary>
        public static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6", resourceCulture);
            }
        }
        
        /// <summary>
        /// Double underscores separate the segments of this key, while the RibbonTab key further
        /// down uses single ones; the separators are literal characters, so swapping one style for
        /// the other points at a different entry.
        /// </summary>
        public static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTabs__MergeResult__Report {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTabs__MergeResult__Report", resourceCulture);
            }
        }
        
        /// <summary>
        /// MergeKeep and MergeOverride are two separate keys with parallel paths; editing one entry
        /// leaves the other's text as it was.
        /// </summary>
        public static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__MergeKeep__RadioButton {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__MergeKeep__RadioButton", resourceCulture);
            }
        }
        
        public static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__MergeOverride__RadioButton {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__MergeOverride__RadioButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// PrintReport and SaveReport differ only in the word after RibbonTemplates__, so a
        /// mistyped verb reads the other button's text rather than raising a build error.
        /// </summary>
        public static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__PrintReport__Button {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__PrintReport__Button", resourceCulture);
            }
        }
        
        public static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__SaveReport__Button {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__SaveReport__Button", resourceCulture);
            }
        }
        
        public static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__StartMerge__Button {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__StartMerge__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// PrimaryContentUserControl appears twice in this key; the repetition is part of the
        /// string and must be kept for the lookup to hit its entry.
        /// </summary>
        public static string MergeConflictResultControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("MergeConflictResultControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        public static string MergeConflictResultControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("MergeConflictResultControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// MergeControl keys mix both separator styles: this one uses double underscores and the
        /// TabItem header keys below use single ones.
        /// </summary>
        public static string MergeControl__UserControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("MergeControl__UserControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// The plain key and its 2 variant are separate entries; each read of either getter does
        /// its own lookup.
        /// </summary>
        public static string MergeControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel {
            get {
                return ResourceManager.GetString("MergeControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel", resourceCulture);
            }
        }
        
        public static string MergeControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel2 {
            get {
                return ResourceManager.GetString("MergeControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel2", resourceCulture);
            }
        }
        
        /// <summary>
        /// MergeProjectControl has keys under both TheMergeControl and UserControl paths; they look
        /// alike but are distinct strings, so one entry cannot serve both.
        /// </summary>
        public static string MergeProjectControl__TheMergeControl__Grid__ActionButton {
            get {
                return ResourceManager.GetString("MergeProjectControl__TheMergeControl__Grid__ActionButton", resourceCulture);
            }
        }
        
        public static string MergeProjectControl__TheMergeControl__Grid__ActionButton2 {
            get {
                return ResourceManager.GetString("MergeProjectControl__TheMergeControl__Grid__ActionButton2", resourceCulture);
            }
        }
        
        public static string MergeProjectControl__TheMergeControl__Grid__CheckBox {
            get {
                return ResourceManager.GetString("MergeProjectControl__TheMergeControl__Grid__CheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        /// ShowAll ends the path directly, without a control-type segment like CheckBox or
        /// TextBlock; the key is used exactly as written.
        /// </summary>
        public static string MergeProjectControl__TheMergeControl__Grid__ShowAll {
            get {
                return ResourceManager.GetString("MergeProjectControl__TheMergeControl__Grid__ShowAll", resourceCulture);
            }
        }
        
        public static string MergeProjectControl__TheMergeControl__Grid__WrapPanel__TextBlock {
            get {
                return ResourceManager.GetString("MergeProjectControl__TheMergeControl__Grid__WrapPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string MergeProjectControl_UserControl_Grid_CheckBox {
            get {
                return ResourceManager.GetString("MergeProjectControl_UserControl_Grid_CheckBox", resourceCulture);
            }
        }
        
        public static string MergeProjectControl_UserControl_Grid_TextBlock {
            get {
                return ResourceManager.GetString("MergeProjectControl_UserControl_Grid_TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// Four TextBlock keys sit under the same Button__Grid path, numbered from none to 4; each
        /// is read separately, so showing all four costs four lookups.
        /// </summary>
        public static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock2", resourceCulture);
            }
        }
        
        public static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock3", resourceCulture);
            }
        }
        
        public static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock4 {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock4", resourceCulture);
            }
        }
        
        /// <summary>
        /// These two keys stop at Grid__TextBlock and do not collide with the button keys above,
        /// even though those contain this path as a prefix, because only whole keys match.
        /// </summary>
        public static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        /// MergeTransferBundleControl repeats the ActionButton, CheckBox and WrapPanel__TextBlock
        /// endings used by MergeProjectControl; the control name at the front keeps the keys apart,
        /// so the two controls can carry different text.
        /// </summary>
        public static string MergeTransferBundleControl__UserControl__Grid__ActionButton {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__UserControl__Grid__ActionButton", resourceCulture);
            }
        }
        
        public static string MergeTransferBundleControl__UserControl__Grid__ActionButton2 {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__UserControl__Grid__ActionButton2", resourceCulture);
            }
        }
        
        public static string MergeTransferBundleControl__UserControl__Grid__CheckBox {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__UserControl__Grid__CheckBox", resourceCulture);
            }
        }
        
        public static string MergeTransferBundleControl__UserControl__Grid__WrapPanel__TextBlock {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__UserControl__Grid__WrapPanel__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unlike its neighbours this key uses single underscores, so it is not the same entry as a
        /// double-underscore key with the same words.
        /// </summary>
        public static string MergeTransferBundleControl_UserControl_Grid_TextBlock {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl_UserControl_Grid_TextBlock", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentPreviewControl__UserControl__PART_ContentContainer__PART_UnavailableText {
            get {
                // C# joins constant literals at compile time, so "…PART_UnavailableT" + "ext"
                // becomes "…PART_UnavailableText", equal to the property name, and no string is
                // concatenated when the getter runs.
                return ResourceManager.GetString("MultimediaDocumentPreviewControl__UserControl__PART_ContentContainer__PART_UnavailableT" +
                        "ext", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTabs__RibbonTabsCollection__Document__Selection {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTabs__RibbonTabsCollection__Document__Selection", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup3", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIAudioVolume__SplitButton {
            get {
                // The split falls inside a word, "SplitBu" + "tton"; when editing such a key, the
                // joined text is what must stay equal to the resource name, not either piece.
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIAudioVolume__SplitBu" +
                        "tton", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIAutoScrollMargin__CheckBox {
            get {
                // Here the break is "Che" + "ckBox"; the two pieces mean nothing alone and only
                // the whole string is looked up.
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIAutoScrollMargin__Che" +
                        "ckBox", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMICreateSnapShot__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMICreateSnapShot__Butt" +
                        "on", resourceCulture);
            }
        }
        
        /// <summary>
        /// MMIFastBack__Button is a separate key from the FastBack entry under
        /// MMIPlaybackControls__RibbonToolBar below; changing the text of one does not change the
        /// other.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIFastBack__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIFastBack__Button", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIFastForward__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIFastForward__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter returns only the Pause entry and the next one only the Play entry; neither
        /// switches its text based on any playback state.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPause__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPause__Button", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlay__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlay__Button", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__FastBack {
            get {
                // The first literal ends with "__Ri" and the second starts
                // "bbonToolBar__FastBack", giving the key
                // "…MMIPlaybackControls__RibbonToolBar__FastBack" once joined.
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__Ri" +
                        "bbonToolBar__FastBack", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__FastForward {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__Ri" +
                        "bbonToolBar__FastForward", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key ends at Button_Style__Setter, while the next adds Style_Triggers__DataTrigger
        /// before __Setter; one is a prefix of the other, and whole-key matching keeps them as
        /// separate entries.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__PlayPause__Button_Style__Setter {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__Ri" +
                        "bbonToolBar__PlayPause__Button_Style__Setter", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__PlayPause__Button_Style__Style_Triggers__DataTrigger__Setter{
            get {
                // Three literals join here: "…__Ri" +
                // "bbonToolBar__PlayPause__Button_Style__Style_Triggers__DataTrigger" +
                // "__Setter", which yields exactly the property name; dropping the last piece
                // would aim the lookup at a different key.
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__Ri" +
                        "bbonToolBar__PlayPause__Button_Style__Style_Triggers__DataTrigger" +
                        "__Setter", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__SkipBack {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__Ri" +
                        "bbonToolBar__SkipBack", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__SkipForward {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__Ri" +
                        "bbonToolBar__SkipForward", resourceCulture);
            }
        }
        
        /// <summary>
        /// Stop here and MMIStop__Button further down are different keys for similar words; each
        /// getter reads only its own.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__Stop {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__Ri" +
                        "bbonToolBar__Stop", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackRate__SplitButton {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackRate__SplitB" +
                        "utton", resourceCulture);
            }
        }
        
        /// <summary>
        /// The split is "…MMIQuotationFromBookmark" + "__Button", at a segment boundary this time,
        /// and the joined key equals the property name.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIQuotationFromBookmark__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIQuotationFromBookmark" +
                        "__Button", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMISetBookmark__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMISetBookmark__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// Timeline and Zoomline keys come in Audio and Video pairs; the four getters each name one
        /// combination and share no lookup.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowTimelineAudio__CheckBox {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowTimelineAudio__Ch" +
                        "eckBox", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowTimelineVideo__CheckBox {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowTimelineVideo__Ch" +
                        "eckBox", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowZoomlineAudio__CheckBox {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowZoomlineAudio__Ch" +
                        "eckBox", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowZoomlineVideo__CheckBox {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowZoomlineVideo__Ch" +
                        "eckBox", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMISkipBack__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMISkipBack__Button", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMISkipForward__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMISkipForward__Button", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIStop__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIStop__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DropDownButton key and the longer gallery PART_Text key after it start the same way;
        /// only the full string is matched, so each returns its own entry.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMITimelineOrientation__DropDownButton {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMITimelineOrientation__" +
                        "DropDownButton", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMITimelineOrientation__DropDownButton__Gallery_ItemTemplate__DataTemplate__StackPanel__PART_Text {
            get {
                // Three pieces: "…MMITimelineOrientation__" +
                // "DropDownButton__Gallery_ItemTemplate__DataTemplate__StackPanel__P" +
                // "ART_Text"; because PART is broken in two, a text search for "PART_Text" finds
                // the property name but not the literal.
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMITimelineOrientation__" +
                        "DropDownButton__Gallery_ItemTemplate__DataTemplate__StackPanel__P" +
                        "ART_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// These keys use single underscores after the first word, unlike the double-underscore
        /// template keys above, so they cannot be shortened or respelled to match those.
        /// </summary>
        public static string MultimediaDocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button_Button_Style_Style {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button_But" +
                        "ton_Style_Style", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button_Button_Style_Style_Style_Triggers_DataTrigger {
            get {
                // Joined, "…_Button_But" + "ton_Style_Style_Style_Triggers_DataTrigger" spells
                // Style three times in a row; that repetition is in the key and must be preserved.
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button_But" +
                        "ton_Style_Style_Style_Triggers_DataTrigger", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_DropDownButton_Gallery_Gallery_ItemTemplate_DataTemplate_DataTemplate_Triggers_DataTrigger {
            get {
                // Split as "…_DropDownBu" + "tton_Gallery_…_Trigg" + "ers_DataTrigger"; like the
                // other multi-piece keys, the joined value equals the property name.
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_DropDownBu" +
                        "tton_Gallery_Gallery_ItemTemplate_DataTemplate_DataTemplate_Trigg" +
                        "ers_DataTrigger", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the only key under MultimediaDocumentViewerTabs; the keys that follow begin with
        /// MultimediaDocumentViewRibbonTemplates, View rather than Viewer, which is a different
        /// prefix.
        /// </summary>
        public static string MultimediaDocumentViewerTabs__RibbonTabsCollection__Tools__Transcripts__Header {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewerTabs__RibbonTabsCollection__Tools__Transcripts__Header", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__ImportTranscript__Button {
            get {
                // ImportTranscript has a button key and a ToolTip__ScreenTip key; they are
                // separate entries, so the label and its tip can be translated independently.
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__ImportTranscript__Bu" +
                        "tton", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__ImportTranscript__Button_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__ImportTranscript__Bu" +
                        "tton_ToolTip__ScreenTip", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit__SplitButton__Header {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit" +
                        "__SplitButton__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// The OpenTranscriptSplit screen tip has Title, Text and DisableReason keys; a tip showing
        /// all three makes three lookups, one per getter.
        /// </summary>
        public static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit__SplitButton_ToolTip__ScreenTip__DisableReason {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit" +
                        "__SplitButton_ToolTip__ScreenTip__DisableReason", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit__SplitButton_ToolTip__ScreenTip__Text {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit" +
                        "__SplitButton_ToolTip__ScreenTip__Text", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit__SplitButton_ToolTip__ScreenTip__Title {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit" +
                        "__SplitButton_ToolTip__ScreenTip__Title", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__SynchronizeButton__ToggleButton__Header {
            get {
                // The split "…SynchronizeButton__T" + "oggleButton__Header" breaks ToggleButton in
                // two; the header and the two screen tip keys after it are three separate entries.
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__SynchronizeButton__T" +
                        "oggleButton__Header", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__SynchronizeButton__ToggleButton_ToolTip__ScreenTip__Text {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__SynchronizeButton__T" +
                        "oggleButton_ToolTip__ScreenTip__Text", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__SynchronizeButton__ToggleButton_ToolTip__ScreenTip__Title {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__SynchronizeButton__T" +
                        "oggleButton_ToolTip__ScreenTip__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The list key and its column key under DetailsViewColumns__Name are separate entries; the
        /// column header text does not come from the list's own entry.
        /// </summary>
        public static string NetworkGroupModelList__CheckableListView {
            get {
                return ResourceManager.GetString("NetworkGroupModelList__CheckableListView", resourceCulture);
            }
        }
        
        public static string NetworkGroupModelList__CheckableListView_DetailsViewColumns__Name {
            get {
                // As with every getter here, the return is exactly what GetString gives for this
                // key under resourceCulture, with no trimming or formatting applied.
                return ResourceManager.GetString("NetworkGroupModelList__CheckableListView_DetailsViewColumns__Name", resourceCulture);
            }
        }
    }
}
