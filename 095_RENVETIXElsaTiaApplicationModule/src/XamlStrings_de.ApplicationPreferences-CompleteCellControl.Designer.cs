namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_de {
        
        public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DescriptionPreference2 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DescriptionPrefer" +
                        "ence2", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DescriptionPreference3 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DescriptionPrefer" +
                        "ence3", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreferen" +
                        "ce", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference10 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreferen" +
                        "ce10", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference11 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreferen" +
                        "ce11", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference12 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreferen" +
                        "ce12", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference13 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreferen" +
                        "ce13", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference14 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreferen" +
                        "ce14", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference15 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreferen" +
                        "ce15", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference16 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreferen" +
                        "ce16", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference17 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreferen" +
                        "ce17", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference18 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreferen" +
                        "ce18", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference19 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreferen" +
                        "ce19", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference2 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreferen" +
                        "ce2", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference20 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreferen" +
                        "ce20", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference21 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreferen" +
                        "ce21", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference22 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreferen" +
                        "ce22", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference23 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreferen" +
                        "ce23", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference24 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreferen" +
                        "ce24", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference25 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreferen" +
                        "ce25", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference26 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreferen" +
                        "ce26", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference27 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreferen" +
                        "ce27", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference28 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreferen" +
                        "ce28", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference3 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreferen" +
                        "ce3", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference4 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreferen" +
                        "ce4", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference5 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreferen" +
                        "ce5", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference6 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreferen" +
                        "ce6", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference7 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreferen" +
                        "ce7", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference8 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreferen" +
                        "ce8", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference9 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreferen" +
                        "ce9", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences2 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences2", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__WelcomeWindow {
            get {
                return ResourceManager.GetString("ApplicationPreferences__WelcomeWindow", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__WelcomeWindow__CheckBoxPreference {
            get {
                return ResourceManager.GetString("ApplicationPreferences__WelcomeWindow__CheckBoxPreference", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__WelcomeWindow__CheckBoxPreference2 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__WelcomeWindow__CheckBoxPreference2", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory {
            get {
                return ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup {
            get {
                return ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup_ButtonPreference {
            get {
                return ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup_ButtonPreference" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup_LargeButtonPreference3 {
            get {
                return ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup_LargeButtonPref" +
                        "erence3", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup_LargeButtonPreference4 {
            get {
                return ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup_LargeButtonPref" +
                        "erence4", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup_LargeButtonPreference5 {
            get {
                return ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup_LargeButtonPref" +
                        "erence5", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup2 {
            get {
                return ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup2", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup3 {
            get {
                return ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup3", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup4 {
            get {
                return ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup4", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup5 {
            get {
                return ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory_PreferenceGroup5", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory2 {
            get {
                return ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory2", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory3 {
            get {
                return ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory3", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences_ApplicationPreferences_PreferenceCategory5 {
            get {
                return ResourceManager.GetString("ApplicationPreferences_ApplicationPreferences_PreferenceCategory5", resourceCulture);
            }
        }
        
        public static string AudioDocumentViewer__MultimediaDocumentViewer_Content__Grid__TextBlock_Text__MultiBinding {
            get {
                return ResourceManager.GetString("AudioDocumentViewer__MultimediaDocumentViewer_Content__Grid__TextBlock_Text__MultiBinding", resourceCulture);
            }
        }
        
        public static string AudioDocumentViewer_MultimediaDocumentViewer_MultimediaDocumentViewer_Content_Grid {
            get {
                return ResourceManager.GetString("AudioDocumentViewer_MultimediaDocumentViewer_MultimediaDocumentViewer_Content_Grid", resourceCulture);
            }
        }
        
        public static string BackupControl__UserControl__Grid__ActionButton {
            get {
                return ResourceManager.GetString("BackupControl__UserControl__Grid__ActionButton", resourceCulture);
            }
        }
        
        public static string BackupControl__UserControl__Grid__ActionButton2 {
            get {
                return ResourceManager.GetString("BackupControl__UserControl__Grid__ActionButton2", resourceCulture);
            }
        }
        
        public static string BackupControl__UserControl__Grid__BackupNameTB {
            get {
                return ResourceManager.GetString("BackupControl__UserControl__Grid__BackupNameTB", resourceCulture);
            }
        }
        
        public static string BackupControl__UserControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("BackupControl__UserControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string BackupControl__UserControl__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("BackupControl__UserControl__Grid__TextBlock2", resourceCulture);
            }
        }
        
        public static string BackupControl__UserControl__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("BackupControl__UserControl__Grid__TextBlock3", resourceCulture);
            }
        }
        
        public static string BackupControl_UserControl_Grid_TextBlock {
            get {
                return ResourceManager.GetString("BackupControl_UserControl_Grid_TextBlock", resourceCulture);
            }
        }
        
        public static string ChooseCodingControl__UserControl__Grid__ListView_View__GridViewColumn {
            get {
                return ResourceManager.GetString("ChooseCodingControl__UserControl__Grid__ListView_View__GridViewColumn", resourceCulture);
            }
        }
        
        public static string ChooseCodingControl__UserControl__Grid__ListView_View__GridViewColumn2 {
            get {
                return ResourceManager.GetString("ChooseCodingControl__UserControl__Grid__ListView_View__GridViewColumn2", resourceCulture);
            }
        }
        
        public static string ChooseCodingControl__UserControl__Grid__StackPanel__Button {
            get {
                return ResourceManager.GetString("ChooseCodingControl__UserControl__Grid__StackPanel__Button", resourceCulture);
            }
        }
        
        public static string ChooseCodingControl__UserControl__Grid__StackPanel__Button2 {
            get {
                return ResourceManager.GetString("ChooseCodingControl__UserControl__Grid__StackPanel__Button2", resourceCulture);
            }
        }
        
        public static string ChooseCodingControl__UserControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ChooseCodingControl__UserControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__CodeLists__ColumnCodeList__TagsInColumnList {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__CodeLists__ColumnCodeList__TagsInColumnLis" +
                        "t", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__CodeLists__RowCodeList__TagsInRowList {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__CodeLists__RowCodeList__TagsInRowList", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonContextualTabGroup__CodeCooccurrenceTable_ContextualGroup {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonContextualTabGroup__CodeCooccurren" +
                        "ceTable_ContextualGroup", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTabs__CodeCooccurrenceTable__Data {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTabs__CodeCooccurrenceTable__Data" +
                        "", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__AutoSizeColumns__CheckBox {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__AutoSizeColumns__Check" +
                        "Box", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ClusterQuotations__CheckBox {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ClusterQuotations__Che" +
                        "ckBox", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnSize__Spinner {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnSize__Spinner", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__Header {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button_" +
                        "_Header", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__" +
                        "ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__" +
                        "ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__Export__Button {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__Export__Button", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox__Header {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__Check" +
                        "Box__Header", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox_ToolTip__ScreenTip__Text {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__Check" +
                        "Box_ToolTip__ScreenTip__Text", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox_ToolTip__ScreenTip__Title {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__Check" +
                        "Box_ToolTip__ScreenTip__Title", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__FreezeRowHeaders__CheckBox {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__FreezeRowHeaders__Chec" +
                        "kBox", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__Refresh__Button {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__Refresh__Button", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__RotateTable__CheckBox {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__RotateTable__CheckBox" +
                        "", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownBu" +
                        "tton", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownBu" +
                        "tton__MenuItem", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__StackPanel__MenuItem {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownBu" +
                        "tton__StackPanel__MenuItem", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__StackPanel__MenuItem2 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownBu" +
                        "tton__StackPanel__MenuItem2", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__StackPanel__MenuItem3 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownBu" +
                        "tton__StackPanel__MenuItem3", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ShowCoefficient__CheckBox {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ShowCoefficient__Check" +
                        "Box", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ShowCountCheck {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ShowCountCheck", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_Resources_DataTemplate_Grid_Border_Border_ToolTip_ToolTip_StackPanel {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_Resources_DataTemplate_" +
                        "Grid_Border_Border_ToolTip_ToolTip_StackPanel", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_R" +
                        "ibbonGroup", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_R" +
                        "ibbonGroup2", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_R" +
                        "ibbonGroup3", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate_ToggleButton {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_Contro" +
                        "lTemplate_ToggleButton", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_S" +
                        "tatusBarItem", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_S" +
                        "tatusBarItem2", resourceCulture);
            }
        }
        
        public static string CodeListExportDialog__EmbeddedDialog__Grid__Description2 {
            get {
                return ResourceManager.GetString("CodeListExportDialog__EmbeddedDialog__Grid__Description2", resourceCulture);
            }
        }
        
        public static string CodeListExportDialog__EmbeddedDialog__Grid__ExcelCheckBox__TextBlock2 {
            get {
                return ResourceManager.GetString("CodeListExportDialog__EmbeddedDialog__Grid__ExcelCheckBox__TextBlock2", resourceCulture);
            }
        }
        
        public static string CodeListExportDialog__EmbeddedDialog__Grid__ExportButton2 {
            get {
                return ResourceManager.GetString("CodeListExportDialog__EmbeddedDialog__Grid__ExportButton2", resourceCulture);
            }
        }
        
        public static string CodeListExportDialog__EmbeddedDialog__Grid__HeaderCheckBox__TextBlock2 {
            get {
                return ResourceManager.GetString("CodeListExportDialog__EmbeddedDialog__Grid__HeaderCheckBox__TextBlock2", resourceCulture);
            }
        }
        
        public static string CodeListExportDialog__EmbeddedDialog__Grid__Title2 {
            get {
                return ResourceManager.GetString("CodeListExportDialog__EmbeddedDialog__Grid__Title2", resourceCulture);
            }
        }
        
        public static string CoderControl__UserControl__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("CoderControl__UserControl__Grid__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        public static string CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem4", resourceCulture);
            }
        }
        
        public static string CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem6 {
            get {
                return ResourceManager.GetString("CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem6", resourceCulture);
            }
        }
        
        public static string CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem7 {
            get {
                return ResourceManager.GetString("CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem7", resourceCulture);
            }
        }
        
        public static string CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem8 {
            get {
                return ResourceManager.GetString("CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem8", resourceCulture);
            }
        }
        
        public static string CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem9 {
            get {
                return ResourceManager.GetString("CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem9", resourceCulture);
            }
        }
        
        public static string CompleteCellControl__UserControl__Border_ToolTip__Grid__TextBlock {
            get {
                return ResourceManager.GetString("CompleteCellControl__UserControl__Border_ToolTip__Grid__TextBlock", resourceCulture);
            }
        }
    }
}
