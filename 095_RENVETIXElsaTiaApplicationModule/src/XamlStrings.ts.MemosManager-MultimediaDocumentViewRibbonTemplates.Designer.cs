namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    
    public partial class XamlStrings_ts {
        
        public static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_Cust" +
                        "omContextMenuItems_Array3", resourceCulture);
            }
        }
        
        public static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array5 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_Cust" +
                        "omContextMenuItems_Array5", resourceCulture);
            }
        }
        
        public static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_Cust" +
                        "omContextMenuItems_Array6", resourceCulture);
            }
        }
        
        public static string MemosManager_Manager_Manager_ItemPreview {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemPreview", resourceCulture);
            }
        }
        
        public static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextM" +
                        "enuItems_Array", resourceCulture);
            }
        }
        
        public static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextM" +
                        "enuItems_Array2", resourceCulture);
            }
        }
        
        public static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextM" +
                        "enuItems_Array3", resourceCulture);
            }
        }
        
        public static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextM" +
                        "enuItems_Array6", resourceCulture);
            }
        }
        
        public static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array7 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextM" +
                        "enuItems_Array7", resourceCulture);
            }
        }
        
        public static string MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts", resourceCulture);
            }
        }
        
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
        
        public static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab2 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab2", resourceCulture);
            }
        }
        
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
        
        public static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6", resourceCulture);
            }
        }
        
        public static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTabs__MergeResult__Report {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTabs__MergeResul" +
                        "t__Report", resourceCulture);
            }
        }
        
        public static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__MergeKeep__RadioButton {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__Merg" +
                        "eKeep__RadioButton", resourceCulture);
            }
        }
        
        public static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__MergeOverride__RadioButton {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__Merg" +
                        "eOverride__RadioButton", resourceCulture);
            }
        }
        
        public static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__PrintReport__Button {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__Prin" +
                        "tReport__Button", resourceCulture);
            }
        }
        
        public static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__SaveReport__Button {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__Save" +
                        "Report__Button", resourceCulture);
            }
        }
        
        public static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__StartMerge__Button {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__Star" +
                        "tMerge__Button", resourceCulture);
            }
        }
        
        public static string MergeConflictResultControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("MergeConflictResultControl_PrimaryContentUserControl_PrimaryContentUserCont" +
                        "rol_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        public static string MergeConflictResultControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("MergeConflictResultControl_PrimaryContentUserControl_PrimaryContentUserCont" +
                        "rol_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        public static string MergeControl__UserControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("MergeControl__UserControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string MergeControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel {
            get {
                return ResourceManager.GetString("MergeControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel" +
                        "", resourceCulture);
            }
        }
        
        public static string MergeControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel2 {
            get {
                return ResourceManager.GetString("MergeControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel" +
                        "2", resourceCulture);
            }
        }
        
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
        
        public static string MergeTransferBundleControl_UserControl_Grid_TextBlock {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl_UserControl_Grid_TextBlock", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentPreviewControl__UserControl__PART_ContentContainer__PART_UnavailableText {
            get {
                return ResourceManager.GetString("MultimediaDocumentPreviewControl__UserControl__PART_ContentContainer__PART" +
                        "_UnavailableText", resourceCulture);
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
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIAudioV" +
                        "olume__SplitButton", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIAutoScrollMargin__CheckBox {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIAutoScr" +
                        "ollMargin__CheckBox", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMICreateSnapShot__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMICreateS" +
                        "napShot__Button", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIFastBack__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIFastBa" +
                        "ck__Button", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIFastForward__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIFastFo" +
                        "rward__Button", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPause__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPause_" +
                        "_Button", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlay__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlay__B" +
                        "utton", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__FastBack {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybac" +
                        "kControls__RibbonToolBar__FastBack", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__FastForward {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybac" +
                        "kControls__RibbonToolBar__FastForward", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__PlayPause__Button_Style__Setter {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybac" +
                        "kControls__RibbonToolBar__PlayPause__Button_Style__Setter", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__PlayPause__Button_Style__Style_Triggers__DataTrigger__Setter {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybac" +
                        "kControls__RibbonToolBar__PlayPause__Button_Style__Style_Triggers__DataTrigger__S" +
                        "etter", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__SkipBack {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybac" +
                        "kControls__RibbonToolBar__SkipBack", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__SkipForward {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybac" +
                        "kControls__RibbonToolBar__SkipForward", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackControls__RibbonToolBar__Stop {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybac" +
                        "kControls__RibbonToolBar__Stop", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybackRate__SplitButton {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIPlaybac" +
                        "kRate__SplitButton", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIQuotationFromBookmark__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIQuotati" +
                        "onFromBookmark__Button", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMISetBookmark__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMISetBoo" +
                        "kmark__Button", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowTimelineAudio__CheckBox {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowTim" +
                        "elineAudio__CheckBox", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowTimelineVideo__CheckBox {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowTim" +
                        "elineVideo__CheckBox", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowZoomlineAudio__CheckBox {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowZoo" +
                        "mlineAudio__CheckBox", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowZoomlineVideo__CheckBox {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIShowZoo" +
                        "mlineVideo__CheckBox", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMISkipBack__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMISkipBac" +
                        "k__Button", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMISkipForward__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMISkipFo" +
                        "rward__Button", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIStop__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMIStop__" +
                        "Button", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMITimelineOrientation__DropDownButton {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMITimelin" +
                        "eOrientation__DropDownButton", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMITimelineOrientation__DropDownButton__Gallery_ItemTemplate__DataTemplate__StackPanel__PART_Text {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates__DocumentRibbonTemplatesBase__MMITimelin" +
                        "eOrientation__DropDownButton__Gallery_ItemTemplate__DataTemplate__StackPanel__PART" +
                        "_Text", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button_Button_Style_Style {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTempl" +
                        "ate_Button_Button_Style_Style", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button_Button_Style_Style_Style_Triggers_DataTrigger {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTempl" +
                        "ate_Button_Button_Style_Style_Style_Triggers_DataTrigger", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_DropDownButton_Gallery_Gallery_ItemTemplate_DataTemplate_DataTemplate_Triggers_DataTrigger {
            get {
                return ResourceManager.GetString("MultimediaDocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTempl" +
                        "ate_DropDownButton_Gallery_Gallery_ItemTemplate_DataTemplate_DataTemplate_Trigger" +
                        "s_DataTrigger", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentViewerTabs__RibbonTabsCollection__Tools__Transcripts__Header {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewerTabs__RibbonTabsCollection__Tools__Transcripts__Header", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__ImportTranscript__Button {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__Impor" +
                        "tTranscript__Button", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__ImportTranscript__Button_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__Impor" +
                        "tTranscript__Button_ToolTip__ScreenTip", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit__SplitButton__Header {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTr" +
                        "anscriptSplit__SplitButton__Header", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit__SplitButton_ToolTip__ScreenTip__DisableReason {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTr" +
                        "anscriptSplit__SplitButton_ToolTip__ScreenTip__DisableReason", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit__SplitButton_ToolTip__ScreenTip__Text {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTr" +
                        "anscriptSplit__SplitButton_ToolTip__ScreenTip__Text", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTranscriptSplit__SplitButton_ToolTip__ScreenTip__Title {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__OpenTr" +
                        "anscriptSplit__SplitButton_ToolTip__ScreenTip__Title", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__SynchronizeButton__ToggleButton__Header {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__Synchr" +
                        "onizeButton__ToggleButton__Header", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__SynchronizeButton__ToggleButton_ToolTip__ScreenTip__Text {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__DocumentRibbonTemplatesBase__Synchr" +
                        "onizeButton__ToggleButton_ToolTip__ScreenTip__Text", resourceCulture);
            }
        }
    }
}
