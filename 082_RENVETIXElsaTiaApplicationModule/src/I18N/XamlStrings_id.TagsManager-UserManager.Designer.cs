namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class XamlStrings_id {

        internal static string TagsManager__Manager_RibbonTemplates__CreateFreeCode__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__CreateFreeCode__Button", resourceCulture);
            }
        }

        internal static string TagsManager__Manager_RibbonTemplates__CreateSmartCodeSnapshot__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__CreateSmartCodeSnapshot__Button", resourceCulture);
            }
        }

        internal static string TagsManager__Manager_RibbonTemplates__CreateSmartGroupFromSelectedGroups__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__CreateSmartGroupFromSelectedGroups__Button", resourceCulture);
            }
        }

        internal static string TagsManager__Manager_RibbonTemplates__DeleteCodes__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__DeleteCodes__Button", resourceCulture);
            }
        }

        internal static string TagsManager__Manager_RibbonTemplates__DuplicateCode__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__DuplicateCode__Button", resourceCulture);
            }
        }

        internal static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton", resourceCulture);
            }
        }

        internal static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem", resourceCulture);
            }
        }

        internal static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2", resourceCulture);
            }
        }

        internal static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2__ToolTip_Text {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2__ToolTip_Text", resourceCulture);
            }
        }

        internal static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2__ToolTip_Title {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2__ToolTip_Title", resourceCulture);
            }
        }

        internal static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__ToolTip_Text {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__ToolTip_Text", resourceCulture);
            }
        }

        internal static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__ToolTip_Title {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__ToolTip_Title", resourceCulture);
            }
        }

        internal static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton", resourceCulture);
            }
        }

        internal static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem", resourceCulture);
            }
        }

        internal static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2", resourceCulture);
            }
        }

        internal static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2__ToolTip_Text {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2__ToolTip_Text", resourceCulture);
            }
        }

        internal static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2__ToolTip_Title {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2__ToolTip_Title", resourceCulture);
            }
        }

        internal static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__ToolTip_Text {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__ToolTip_Text", resourceCulture);
            }
        }

        internal static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__ToolTip_Title {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__ToolTip_Title", resourceCulture);
            }
        }

        internal static string TagsManager__Manager_RibbonTemplates__ListOfCodes__TagManager_List_Of_Codes2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ListOfCodes__TagManager_List_Of_Codes2", resourceCulture);
            }
        }

        internal static string TagsManager__Manager_RibbonTemplates__MergeCodes__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__MergeCodes__Button", resourceCulture);
            }
        }

        internal static string TagsManager__Manager_RibbonTemplates__MergeCodings__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__MergeCodings__Button", resourceCulture);
            }
        }

        internal static string TagsManager__Manager_RibbonTemplates__OpenGroupManager__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__OpenGroupManager__Button", resourceCulture);
            }
        }

        internal static string TagsManager__Manager_RibbonTemplates__OpenNetworkView__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__OpenNetworkView__Button", resourceCulture);
            }
        }

        internal static string TagsManager__Manager_RibbonTemplates__SetGlobalCodeFilter__Button2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__SetGlobalCodeFilter__Button2", resourceCulture);
            }
        }

        internal static string TagsManager__Manager_RibbonTemplates__SetLineColor__buttonLineColor__MenuItem {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__SetLineColor__buttonLineColor__MenuItem", resourceCulture);
            }
        }

        internal static string TagsManager__Manager_RibbonTemplates__SplitCode__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__SplitCode__Button", resourceCulture);
            }
        }

        internal static string TagsManager__Manager_RibbonTemplates__TagManager_ExcelExport {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__TagManager_ExcelExport", resourceCulture);
            }
        }

        internal static string TagsManager__Manager_RibbonTemplates__WordCloud__DocumentManager_Word_Counter {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__WordCloud__DocumentManager_Word_Counter", resourceCulture);
            }
        }

        internal static string TagsManager__Manager_RibbonTemplates__WordList__DocumentManager_Word_List {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__WordList__DocumentManager_Word_List", resourceCulture);
            }
        }

        internal static string TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuItems" +
                        "_Array", resourceCulture);
            }
        }

        internal static string TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuItems_Array_MenuItem {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuItems" +
                        "_Array_MenuItem", resourceCulture);
            }
        }

        internal static string TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuItems_Array_MenuItem2 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuItems" +
                        "_Array_MenuItem2", resourceCulture);
            }
        }

        internal static string TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuItems" +
                        "_Array3", resourceCulture);
            }
        }

        internal static string TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuItems_Array5 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuItems" +
                        "_Array5", resourceCulture);
            }
        }

        internal static string TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuItems" +
                        "_Array6", resourceCulture);
            }
        }

        internal static string TagsManager_Manager_Manager_ItemsList_TagList_TagList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_ItemsList_TagList_TagList_CustomContextMenuItems_Array6", resourceCulture);
            }
        }

        internal static string TagsManager_Manager_Manager_ItemsList_TagList_TagList_CustomContextMenuItems_Array7 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_ItemsList_TagList_TagList_CustomContextMenuItems_Array7", resourceCulture);
            }
        }

        internal static string TagsManager_Manager_Manager_ReportTexts_AsposeReportTexts {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_ReportTexts_AsposeReportTexts", resourceCulture);
            }
        }

        internal static string TagsManager_Manager_Manager_ReportTexts_AsposeReportTexts2 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_ReportTexts_AsposeReportTexts2", resourceCulture);
            }
        }

        internal static string TagsManager_Manager_Manager_ReportTexts_AsposeReportTexts4 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_ReportTexts_AsposeReportTexts4", resourceCulture);
            }
        }

        internal static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }

        internal static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }

        internal static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup12 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup12", resourceCulture);
            }
        }

        internal static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup13 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup13", resourceCulture);
            }
        }

        internal static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup22 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup22", resourceCulture);
            }
        }

        internal static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup23 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup23", resourceCulture);
            }
        }

        internal static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup24 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup24", resourceCulture);
            }
        }

        internal static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup25 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup25", resourceCulture);
            }
        }

        internal static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup4 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup4", resourceCulture);
            }
        }

        internal static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6", resourceCulture);
            }
        }

        internal static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7", resourceCulture);
            }
        }

        internal static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab2 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab2", resourceCulture);
            }
        }

        internal static string TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }

        internal static string TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }

        internal static string TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }

        internal static string TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }

        internal static string TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem7 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem7", resourceCulture);
            }
        }

        internal static string TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem8 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem8", resourceCulture);
            }
        }

        internal static string TargetMovePageView__UserControl__Grid__CheckBox {
            get {
                return ResourceManager.GetString("TargetMovePageView__UserControl__Grid__CheckBox", resourceCulture);
            }
        }

        internal static string TargetMovePageView__UserControl__Grid__RadioButton {
            get {
                return ResourceManager.GetString("TargetMovePageView__UserControl__Grid__RadioButton", resourceCulture);
            }
        }

        internal static string TargetMovePageView__UserControl__Grid__RadioButton2 {
            get {
                return ResourceManager.GetString("TargetMovePageView__UserControl__Grid__RadioButton2", resourceCulture);
            }
        }

        internal static string TargetMovePageView__UserControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("TargetMovePageView__UserControl__Grid__TextBlock", resourceCulture);
            }
        }

        internal static string TargetMovePageView__UserControl__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("TargetMovePageView__UserControl__Grid__TextBlock2", resourceCulture);
            }
        }

        internal static string TargetMovePageView__UserControl__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("TargetMovePageView__UserControl__Grid__TextBlock3", resourceCulture);
            }
        }

        internal static string TargetNewPageView__UserControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("TargetNewPageView__UserControl__Grid__TextBlock", resourceCulture);
            }
        }

        internal static string TargetOpenPageView__UserControl__Grid__RadioButton {
            get {
                return ResourceManager.GetString("TargetOpenPageView__UserControl__Grid__RadioButton", resourceCulture);
            }
        }

        internal static string TargetOpenPageView__UserControl__Grid__RadioButton2 {
            get {
                return ResourceManager.GetString("TargetOpenPageView__UserControl__Grid__RadioButton2", resourceCulture);
            }
        }

        internal static string TargetOpenPageView__UserControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("TargetOpenPageView__UserControl__Grid__TextBlock", resourceCulture);
            }
        }

        internal static string TelemetryConsentControl__EmbeddedDialog__Grid__Button {
            get {
                return ResourceManager.GetString("TelemetryConsentControl__EmbeddedDialog__Grid__Button", resourceCulture);
            }
        }

        internal static string TelemetryConsentControl__EmbeddedDialog__Grid__Button2 {
            get {
                return ResourceManager.GetString("TelemetryConsentControl__EmbeddedDialog__Grid__Button2", resourceCulture);
            }
        }

        internal static string TelemetryConsentControl__EmbeddedDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("TelemetryConsentControl__EmbeddedDialog__Grid__TextBlock", resourceCulture);
            }
        }

        internal static string TelemetryConsentControl__EmbeddedDialog__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("TelemetryConsentControl__EmbeddedDialog__Grid__TextBlock2", resourceCulture);
            }
        }

        internal static string TempFolderAntiVirusDialog_Window {
            get {
                return ResourceManager.GetString("TempFolderAntiVirusDialog_Window", resourceCulture);
            }
        }

        internal static string TempFolderAntiVirusDialog_Window_Grid_Border_Button2 {
            get {
                return ResourceManager.GetString("TempFolderAntiVirusDialog_Window_Grid_Border_Button2", resourceCulture);
            }
        }

        internal static string TempFolderFullDialog_Window {
            get {
                return ResourceManager.GetString("TempFolderFullDialog_Window", resourceCulture);
            }
        }

        internal static string TempFolderFullDialog_Window_Grid_Border_Button {
            get {
                return ResourceManager.GetString("TempFolderFullDialog_Window_Grid_Border_Button", resourceCulture);
            }
        }

        internal static string TextEnumerationTestControl__UserControl__Grid__RadioButton {
            get {
                return ResourceManager.GetString("TextEnumerationTestControl__UserControl__Grid__RadioButton", resourceCulture);
            }
        }

        internal static string TextEnumerationTestControl__UserControl__Grid__RadioButton2 {
            get {
                return ResourceManager.GetString("TextEnumerationTestControl__UserControl__Grid__RadioButton2", resourceCulture);
            }
        }

        internal static string TextEnumerationTestControl__UserControl__Grid__RadioButton3 {
            get {
                return ResourceManager.GetString("TextEnumerationTestControl__UserControl__Grid__RadioButton3", resourceCulture);
            }
        }

        internal static string TextEnumerationTestControl__UserControl__Grid__RadioButton4 {
            get {
                return ResourceManager.GetString("TextEnumerationTestControl__UserControl__Grid__RadioButton4", resourceCulture);
            }
        }

        internal static string TextEnumerationTestControl__UserControl__Grid__Segments__ListView_View__GridViewColumnHeader {
            get {
                return ResourceManager.GetString("TextEnumerationTestControl__UserControl__Grid__Segments__ListView_View__GridViewColumnH" +
                        "eader", resourceCulture);
            }
        }

        internal static string TextEnumerationTestControl__UserControl__Grid__Segments__ListView_View__GridViewColumnHeader2 {
            get {
                return ResourceManager.GetString("TextEnumerationTestControl__UserControl__Grid__Segments__ListView_View__GridViewColumnH" +
                        "eader2", resourceCulture);
            }
        }

        internal static string TextEnumerationTestControl_UserControl_Grid_ListView_ListView_View_GridView_GridViewColumn {
            get {
                return ResourceManager.GetString("TextEnumerationTestControl_UserControl_Grid_ListView_ListView_View_GridView_GridViewColu" +
                        "mn", resourceCulture);
            }
        }

        internal static string TextSearchDialog__UserControl__Grid__CheckBox {
            get {
                return ResourceManager.GetString("TextSearchDialog__UserControl__Grid__CheckBox", resourceCulture);
            }
        }

        internal static string TextSearchDialog__UserControl__Grid__CheckBox2 {
            get {
                return ResourceManager.GetString("TextSearchDialog__UserControl__Grid__CheckBox2", resourceCulture);
            }
        }

        internal static string TextSearchDialog__UserControl__Grid__Label {
            get {
                return ResourceManager.GetString("TextSearchDialog__UserControl__Grid__Label", resourceCulture);
            }
        }

        internal static string TextViewer_Window {
            get {
                return ResourceManager.GetString("TextViewer_Window", resourceCulture);
            }
        }

        internal static string TheExportControl__Grid__ActionButton__TextBlock {
            get {
                return ResourceManager.GetString("TheExportControl__Grid__ActionButton__TextBlock", resourceCulture);
            }
        }

        internal static string TheExportControl__Grid__StackPanel__CheckBox__Content {
            get {
                return ResourceManager.GetString("TheExportControl__Grid__StackPanel__CheckBox__Content", resourceCulture);
            }
        }

        internal static string TheExportControl__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("TheExportControl__Grid__StackPanel__TextBlock", resourceCulture);
            }
        }

        internal static string TheExportControl__Grid__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("TheExportControl__Grid__StackPanel__TextBlock2", resourceCulture);
            }
        }

        internal static string TheExportControl__Grid__StackPanel__TextBlock3 {
            get {
                return ResourceManager.GetString("TheExportControl__Grid__StackPanel__TextBlock3", resourceCulture);
            }
        }

        internal static string TheOpenRecentProjectControl__UserControl_Resources__ProjectListItemTemplate__StackPanel__Grid__NoChromeButton__Image {
            get {
                return ResourceManager.GetString("TheOpenRecentProjectControl__UserControl_Resources__ProjectListItemTemplate__StackPanel_" +
                        "_Grid__NoChromeButton__Image", resourceCulture);
            }
        }

        internal static string TheProjectInfoControl__ScrollViewer__Grid__PasswordPanel__SetPassword {
            get {
                return ResourceManager.GetString("TheProjectInfoControl__ScrollViewer__Grid__PasswordPanel__SetPassword", resourceCulture);
            }
        }

        internal static string TheProjectInfoControl__ScrollViewer__Grid__TextBlock_Text__MultiBinding {
            get {
                return ResourceManager.GetString("TheProjectInfoControl__ScrollViewer__Grid__TextBlock_Text__MultiBinding", resourceCulture);
            }
        }

        internal static string TheTransferBundleChooserControl__StackPanel__ArchiveInfoGroup__TextBlock {
            get {
                return ResourceManager.GetString("TheTransferBundleChooserControl__StackPanel__ArchiveInfoGroup__TextBlock", resourceCulture);
            }
        }

        internal static string TheTransferBundleChooserControl__StackPanel__LinkedFolderGroup__LinkedFolderTitle {
            get {
                return ResourceManager.GetString("TheTransferBundleChooserControl__StackPanel__LinkedFolderGroup__LinkedFolderTitle", resourceCulture);
            }
        }

        internal static string TheTransferBundleChooserControl__StackPanel__ProjectNameGroup__TextBlock {
            get {
                return ResourceManager.GetString("TheTransferBundleChooserControl__StackPanel__ProjectNameGroup__TextBlock", resourceCulture);
            }
        }

        internal static string TheTransferBundleChooserControl__StackPanel__ProjectNameRenameGroup__ProjectRenameGroup__Image {
            get {
                return ResourceManager.GetString("TheTransferBundleChooserControl__StackPanel__ProjectNameRenameGroup__ProjectRenameGroup_" +
                        "_Image", resourceCulture);
            }
        }

        internal static string TheTransferBundleChooserControl__StackPanel__ProjectNameRenameGroup__ProjectRenameGroup__TextBlock {
            get {
                return ResourceManager.GetString("TheTransferBundleChooserControl__StackPanel__ProjectNameRenameGroup__ProjectRenameGroup_" +
                        "_TextBlock", resourceCulture);
            }
        }

        internal static string UserList_GenericListView {
            get {
                return ResourceManager.GetString("UserList_GenericListView", resourceCulture);
            }
        }

        internal static string UserList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("UserList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }

        internal static string UserList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("UserList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }

        internal static string UserList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition_DataTemplate_DataTemplate_Triggers_DataTrigger_Setter_Setter_Value_ToolTip6 {
            get {
                return ResourceManager.GetString("UserList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition_DataTemplat" +
                        "e_DataTemplate_Triggers_DataTrigger_Setter_Setter_Value_ToolTip6", resourceCulture);
            }
        }

        internal static string UserList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("UserList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }

        internal static string UserList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("UserList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }

        internal static string UserList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("UserList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }

        internal static string UserManager__Manager_ItemsList__UserList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("UserManager__Manager_ItemsList__UserList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }

        internal static string UserManager__Manager_ItemsList__UserList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("UserManager__Manager_ItemsList__UserList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }

        internal static string UserManager__Manager_RibbonContextualTabGroup__UserManager_ContextualGroup {
            get {
                return ResourceManager.GetString("UserManager__Manager_RibbonContextualTabGroup__UserManager_ContextualGroup", resourceCulture);
            }
        }

        internal static string UserManager__Manager_RibbonTabs__UserManager {
            get {
                return ResourceManager.GetString("UserManager__Manager_RibbonTabs__UserManager", resourceCulture);
            }
        }

        internal static string UserManager__Manager_RibbonTabs__UserManager__New2 {
            get {
                return ResourceManager.GetString("UserManager__Manager_RibbonTabs__UserManager__New2", resourceCulture);
            }
        }

        internal static string UserManager__Manager_RibbonTabs__UserManager__Report {
            get {
                return ResourceManager.GetString("UserManager__Manager_RibbonTabs__UserManager__Report", resourceCulture);
            }
        }

        internal static string UserManager_Manager_Manager_ItemsList_UserList_UserList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("UserManager_Manager_Manager_ItemsList_UserList_UserList_CustomContextMenuItems_Array2", resourceCulture);
            }
        }

        internal static string UserManager_Manager_Manager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("UserManager_Manager_Manager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }

        internal static string UserManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("UserManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }

        internal static string UserManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("UserManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3", resourceCulture);
            }
        }

        internal static string UserManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("UserManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5", resourceCulture);
            }
        }

        internal static string UserManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6 {
            get {
                return ResourceManager.GetString("UserManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6", resourceCulture);
            }
        }

        internal static string UserManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7 {
            get {
                return ResourceManager.GetString("UserManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7", resourceCulture);
            }
        }

        internal static string UserManager_Manager_Manager_RibbonTabs_RibbonTab2 {
            get {
                return ResourceManager.GetString("UserManager_Manager_Manager_RibbonTabs_RibbonTab2", resourceCulture);
            }
        }

        internal static string UserManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("UserManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
    }
}
