namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class XamlStrings_zh {
        
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBo" +
                        "x__Header", resourceCulture);
            }
        }
        
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header2 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBo" +
                        "x__Header2", resourceCulture);
            }
        }
        
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header3 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBo" +
                        "x__Header3", resourceCulture);
            }
        }
        
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header4 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBo" +
                        "x__Header4", resourceCulture);
            }
        }
        
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__SaveCloud__Button {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__SaveCloud__Button", resourceCulture);
            }
        }
        
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__ShowScope__ToggleButton__Header {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__ShowScope__ToggleButton__He" +
                        "ader", resourceCulture);
            }
        }
        
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__Button {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__But" +
                        "ton", resourceCulture);
            }
        }
        
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__CheckBox {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__Che" +
                        "ckBox", resourceCulture);
            }
        }
        
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__CheckBox2 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__Che" +
                        "ckBox2", resourceCulture);
            }
        }
        
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpiralLayout__ToggleButton {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpiralLayout__ToggleButton", resourceCulture);
            }
        }
        
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__CheckBox2 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__CheckBox2", resourceCulture);
            }
        }
        
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton" +
                        "", resourceCulture);
            }
        }
        
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton2 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton" +
                        "2", resourceCulture);
            }
        }
        
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton3 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton" +
                        "3", resourceCulture);
            }
        }
        
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton4 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton" +
                        "4", resourceCulture);
            }
        }
        
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton5 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton" +
                        "5", resourceCulture);
            }
        }
        
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton6 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton" +
                        "6", resourceCulture);
            }
        }
        
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__TextBlock {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__TextBlock" +
                        "", resourceCulture);
            }
        }
        
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__TypewriterLayout__ToggleButton {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__TypewriterLayout__ToggleButt" +
                        "on", resourceCulture);
            }
        }
        
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__WordCountSort__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__WordCountSort__SplitButton__" +
                        "MenuItem", resourceCulture);
            }
        }
        
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__WordCountSort__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__WordCountSort__SplitButton__" +
                        "MenuItem2", resourceCulture);
            }
        }
        
        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab" +
                        "", resourceCulture);
            }
        }
        
        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab" +
                        "_RibbonGroup", resourceCulture);
            }
        }
        
        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab" +
                        "_RibbonGroup2", resourceCulture);
            }
        }
        
        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab" +
                        "_RibbonGroup3", resourceCulture);
            }
        }
        
        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup4 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab" +
                        "_RibbonGroup4", resourceCulture);
            }
        }
        
        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab" +
                        "_RibbonGroup5", resourceCulture);
            }
        }
        
        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup6 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab" +
                        "_RibbonGroup6", resourceCulture);
            }
        }
        
        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate_SplitButton {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_Control" +
                        "Template_SplitButton", resourceCulture);
            }
        }
        
        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate_SplitButton4 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_Control" +
                        "Template_SplitButton4", resourceCulture);
            }
        }
        
        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate_SplitButton7 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_Control" +
                        "Template_SplitButton7", resourceCulture);
            }
        }
        
        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_S" +
                        "tatusBarItem", resourceCulture);
            }
        }
        
        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_S" +
                        "tatusBarItem2", resourceCulture);
            }
        }
        
        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_S" +
                        "tatusBarItem3", resourceCulture);
            }
        }
        
        internal static string WordCruncherDialog__EmbeddedDialog__Grid__CreateButton {
            get {
                return ResourceManager.GetString("WordCruncherDialog__EmbeddedDialog__Grid__CreateButton", resourceCulture);
            }
        }
        
        internal static string WordCruncherDialog__EmbeddedDialog__Grid__ExcelCountPD__TextBlock {
            get {
                return ResourceManager.GetString("WordCruncherDialog__EmbeddedDialog__Grid__ExcelCountPD__TextBlock", resourceCulture);
            }
        }
        
        internal static string WordCruncherDialog__EmbeddedDialog__Grid__GroupBox__Grid__ExcelAbsoluteCounts {
            get {
                return ResourceManager.GetString("WordCruncherDialog__EmbeddedDialog__Grid__GroupBox__Grid__ExcelAbsoluteCounts", resourceCulture);
            }
        }
        
        internal static string WordCruncherDialog__EmbeddedDialog__Grid__GroupBox__Grid__ExcelColumnTotal {
            get {
                return ResourceManager.GetString("WordCruncherDialog__EmbeddedDialog__Grid__GroupBox__Grid__ExcelColumnTotal", resourceCulture);
            }
        }
        
        internal static string WordCruncherDialog__EmbeddedDialog__Grid__GroupBox__Grid__ExcelRelativeCounts {
            get {
                return ResourceManager.GetString("WordCruncherDialog__EmbeddedDialog__Grid__GroupBox__Grid__ExcelRelativeCounts", resourceCulture);
            }
        }
        
        internal static string WordCruncherDialog__EmbeddedDialog__Grid__GroupBox__Grid__ExcelRowTotal {
            get {
                return ResourceManager.GetString("WordCruncherDialog__EmbeddedDialog__Grid__GroupBox__Grid__ExcelRowTotal", resourceCulture);
            }
        }
        
        internal static string WordCruncherDialog__EmbeddedDialog__Grid__GroupBox__Grid__ExcelWordLenghts {
            get {
                return ResourceManager.GetString("WordCruncherDialog__EmbeddedDialog__Grid__GroupBox__Grid__ExcelWordLenghts", resourceCulture);
            }
        }
        
        internal static string WordCruncherDialog__EmbeddedDialog__Grid__SubTitle {
            get {
                return ResourceManager.GetString("WordCruncherDialog__EmbeddedDialog__Grid__SubTitle", resourceCulture);
            }
        }
        
        internal static string WordCruncherDialog__EmbeddedDialog__Grid__Title {
            get {
                return ResourceManager.GetString("WordCruncherDialog__EmbeddedDialog__Grid__Title", resourceCulture);
            }
        }
        
        internal static string WordListCloudView__RibbonTemplates__ShowScope__ToggleButton_Text {
            get {
                return ResourceManager.GetString("WordListCloudView__RibbonTemplates__ShowScope__ToggleButton_Text", resourceCulture);
            }
        }
        
        internal static string WordListCloudView__RibbonTemplates__ShowScope__ToggleButton_Title {
            get {
                return ResourceManager.GetString("WordListCloudView__RibbonTemplates__ShowScope__ToggleButton_Title", resourceCulture);
            }
        }
        
        internal static string WordListView__PrimaryContentUserControl_RibbonTabs__Filter__Header {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTabs__Filter__Header", resourceCulture);
            }
        }
        
        internal static string WordListView__PrimaryContentUserControl_RibbonTabs__FilterGroup__Header {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTabs__FilterGroup__Header", resourceCulture);
            }
        }
        
        internal static string WordListView__PrimaryContentUserControl_RibbonTabs__WordList__Exclude__Header {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTabs__WordList__Exclude__Header", resourceCulture);
            }
        }
        
        internal static string WordListView__PrimaryContentUserControl_RibbonTabs__WordList__MainFilterGroup__Header {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTabs__WordList__MainFilterGroup__Header", resourceCulture);
            }
        }
        
        internal static string WordListView__PrimaryContentUserControl_RibbonTabs__WordList__ShowScope__Header {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTabs__WordList__ShowScope__Header", resourceCulture);
            }
        }
        
        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__" +
                        "Header", resourceCulture);
            }
        }
        
        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header2 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__" +
                        "Header2", resourceCulture);
            }
        }
        
        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header3 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__" +
                        "Header3", resourceCulture);
            }
        }
        
        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header4 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__" +
                        "Header4", resourceCulture);
            }
        }
        
        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__ShowScope__ToggleButton__Header {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__ShowScope__ToggleButton__Head" +
                        "er", resourceCulture);
            }
        }
        
        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton", resourceCulture);
            }
        }
        
        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton2 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton2", resourceCulture);
            }
        }
        
        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton3 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton3", resourceCulture);
            }
        }
        
        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton4 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton4", resourceCulture);
            }
        }
        
        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton5 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton5", resourceCulture);
            }
        }
        
        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton6 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton6", resourceCulture);
            }
        }
        
        internal static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_S" +
                        "tatusBarItem2", resourceCulture);
            }
        }
        
        internal static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_S" +
                        "tatusBarItem3", resourceCulture);
            }
        }
        
        internal static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_S" +
                        "tatusBarItem4", resourceCulture);
            }
        }
        
        internal static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_S" +
                        "tatusBarItem5", resourceCulture);
            }
        }
        
        internal static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem6 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_S" +
                        "tatusBarItem6", resourceCulture);
            }
        }
        
        internal static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem7 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_S" +
                        "tatusBarItem7", resourceCulture);
            }
        }
        
        internal static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem8 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_S" +
                        "tatusBarItem8", resourceCulture);
            }
        }
        
        internal static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem9 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_S" +
                        "tatusBarItem9", resourceCulture);
            }
        }
        
        internal static string WordListView2__PrimaryContentUserControl_RibbonContextualTabGroup__WordList_WordList {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonContextualTabGroup__WordList_WordList", resourceCulture);
            }
        }
        
        internal static string WordListView2__PrimaryContentUserControl_RibbonTabs__WordList {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTabs__WordList", resourceCulture);
            }
        }
        
        internal static string WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__File {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__File", resourceCulture);
            }
        }
        
        internal static string WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__Filter {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__Filter", resourceCulture);
            }
        }
        
        internal static string WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__SpecialCharacters {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__SpecialCharacters", resourceCulture);
            }
        }
        
        internal static string WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__StopWordsGroup {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__StopWordsGroup", resourceCulture);
            }
        }
        
        internal static string WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__ViewGroup {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__ViewGroup", resourceCulture);
            }
        }
        
        internal static string WordListView2__PrimaryContentUserControl_RibbonTemplates__Export__Button {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__Export__Button", resourceCulture);
            }
        }
        
        internal static string WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__Button {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__But" +
                        "ton", resourceCulture);
            }
        }
        
        internal static string WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__CheckBox {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__Che" +
                        "ckBox", resourceCulture);
            }
        }
        
        internal static string WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__CheckBox2 {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__Che" +
                        "ckBox2", resourceCulture);
            }
        }
        
        internal static string WordListView2__PrimaryContentUserControl_RibbonTemplates__ViewColumns__Grid__CheckBox {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__ViewColumns__Grid__CheckBox", resourceCulture);
            }
        }
        
        internal static string WordListView2__PrimaryContentUserControl_RibbonTemplates__ViewColumns__Grid__CheckBox2 {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__ViewColumns__Grid__CheckBox2" +
                        "", resourceCulture);
            }
        }
    }
}
