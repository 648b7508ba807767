namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_pt {
        
        public static string WordCloudView__PrimaryContentUserControl_RibbonContextualTabGroup__WordCloud_WordCloud {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonContextualTabGroup__WordCloud_Word" +
                        "Cloud", resourceCulture);
            }
        }
        
        public static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__AlphabeticSort__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__AlphabeticSort__SplitB" +
                        "utton__MenuItem", resourceCulture);
            }
        }
        
        public static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__AlphabeticSort__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__AlphabeticSort__SplitB" +
                        "utton__MenuItem2", resourceCulture);
            }
        }
        
        public static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__CharacterCountSort__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__CharacterCountSort__Spl" +
                        "itButton__MenuItem", resourceCulture);
            }
        }
        
        public static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__CharacterCountSort__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__CharacterCountSort__Spl" +
                        "itButton__MenuItem2", resourceCulture);
            }
        }
        
        public static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__SaveCloud__Button {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__SaveCloud__Button", resourceCulture);
            }
        }
        
        public static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__Button {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid" +
                        "__Button", resourceCulture);
            }
        }
        
        public static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__CheckBox {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid" +
                        "__CheckBox", resourceCulture);
            }
        }
        
        public static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__CheckBox2 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid" +
                        "__CheckBox2", resourceCulture);
            }
        }
        
        public static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpiralLayout__ToggleButton {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpiralLayout__ToggleButto" +
                        "n", resourceCulture);
            }
        }
        
        public static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__CheckBox2 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__Check" +
                        "Box2", resourceCulture);
            }
        }
        
        public static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__TypewriterLayout__ToggleButton {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__TypewriterLayout__Toggl" +
                        "eButton", resourceCulture);
            }
        }
        
        public static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__WordCountSort__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__WordCountSort__SplitBut" +
                        "ton__MenuItem", resourceCulture);
            }
        }
        
        public static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__WordCountSort__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__WordCountSort__SplitBut" +
                        "ton__MenuItem2", resourceCulture);
            }
        }
        
        public static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_Ribbo" +
                        "nTab", resourceCulture);
            }
        }
        
        public static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_Ribbo" +
                        "nTab_RibbonGroup", resourceCulture);
            }
        }
        
        public static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_Ribbo" +
                        "nTab_RibbonGroup2", resourceCulture);
            }
        }
        
        public static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_Ribbo" +
                        "nTab_RibbonGroup3", resourceCulture);
            }
        }
        
        public static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup4 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_Ribbo" +
                        "nTab_RibbonGroup4", resourceCulture);
            }
        }
        
        public static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_Ribbo" +
                        "nTab_RibbonGroup5", resourceCulture);
            }
        }
        
        public static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup6 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_Ribbo" +
                        "nTab_RibbonGroup6", resourceCulture);
            }
        }
        
        public static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate_SplitButton {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_" +
                        "ControlTemplate_SplitButton", resourceCulture);
            }
        }
        
        public static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate_SplitButton4 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_" +
                        "ControlTemplate_SplitButton4", resourceCulture);
            }
        }
        
        public static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate_SplitButton7 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_" +
                        "ControlTemplate_SplitButton7", resourceCulture);
            }
        }
        
        public static string WordCruncherDialog__EmbeddedDialog__Grid__CreateButton {
            get {
                return ResourceManager.GetString("WordCruncherDialog__EmbeddedDialog__Grid__CreateButton", resourceCulture);
            }
        }
        
        public static string WordCruncherDialog__EmbeddedDialog__Grid__ExcelCountPD__TextBlock {
            get {
                return ResourceManager.GetString("WordCruncherDialog__EmbeddedDialog__Grid__ExcelCountPD__TextBlock", resourceCulture);
            }
        }
        
        public static string WordCruncherDialog__EmbeddedDialog__Grid__GroupBox__Grid__ExcelAbsoluteCounts {
            get {
                return ResourceManager.GetString("WordCruncherDialog__EmbeddedDialog__Grid__GroupBox__Grid__ExcelAbsoluteCounts", resourceCulture);
            }
        }
        
        public static string WordCruncherDialog__EmbeddedDialog__Grid__GroupBox__Grid__ExcelColumnTotal {
            get {
                return ResourceManager.GetString("WordCruncherDialog__EmbeddedDialog__Grid__GroupBox__Grid__ExcelColumnTotal", resourceCulture);
            }
        }
        
        public static string WordCruncherDialog__EmbeddedDialog__Grid__GroupBox__Grid__ExcelRelativeCounts {
            get {
                return ResourceManager.GetString("WordCruncherDialog__EmbeddedDialog__Grid__GroupBox__Grid__ExcelRelativeCounts", resourceCulture);
            }
        }
        
        public static string WordCruncherDialog__EmbeddedDialog__Grid__GroupBox__Grid__ExcelRowTotal {
            get {
                return ResourceManager.GetString("WordCruncherDialog__EmbeddedDialog__Grid__GroupBox__Grid__ExcelRowTotal", resourceCulture);
            }
        }
        
        public static string WordCruncherDialog__EmbeddedDialog__Grid__GroupBox__Grid__ExcelWordLenghts {
            get {
                return ResourceManager.GetString("WordCruncherDialog__EmbeddedDialog__Grid__GroupBox__Grid__ExcelWordLenghts", resourceCulture);
            }
        }
        
        public static string WordCruncherDialog__EmbeddedDialog__Grid__SubTitle {
            get {
                return ResourceManager.GetString("WordCruncherDialog__EmbeddedDialog__Grid__SubTitle", resourceCulture);
            }
        }
        
        public static string WordCruncherDialog__EmbeddedDialog__Grid__Title {
            get {
                return ResourceManager.GetString("WordCruncherDialog__EmbeddedDialog__Grid__Title", resourceCulture);
            }
        }
        
        public static string WordListCloudView__RibbonTemplates__ShowScope__ToggleButton_Text {
            get {
                return ResourceManager.GetString("WordListCloudView__RibbonTemplates__ShowScope__ToggleButton_Text", resourceCulture);
            }
        }
        
        public static string WordListCloudView__RibbonTemplates__ShowScope__ToggleButton_Title {
            get {
                return ResourceManager.GetString("WordListCloudView__RibbonTemplates__ShowScope__ToggleButton_Title", resourceCulture);
            }
        }
        
        public static string WordListView__PrimaryContentUserControl_RibbonTabs__Filter__Header {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTabs__Filter__Header", resourceCulture);
            }
        }
        
        public static string WordListView__PrimaryContentUserControl_RibbonTabs__WordList__Exclude__Header {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTabs__WordList__Exclude__Header", resourceCulture);
            }
        }
        
        public static string WordListView__PrimaryContentUserControl_RibbonTabs__WordList__MainFilterGroup__Header {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTabs__WordList__MainFilterGroup__Header", resourceCulture);
            }
        }
        
        public static string WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__Check" +
                        "Box__Header", resourceCulture);
            }
        }
        
        public static string WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header2 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__Check" +
                        "Box__Header2", resourceCulture);
            }
        }
        
        public static string WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header3 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__Check" +
                        "Box__Header3", resourceCulture);
            }
        }
        
        public static string WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header4 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__Check" +
                        "Box__Header4", resourceCulture);
            }
        }
        
        public static string WordListView__PrimaryContentUserControl_RibbonTemplates__ShowScope__ToggleButton__Header {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__ShowScope__ToggleButton__" +
                        "Header", resourceCulture);
            }
        }
        
        public static string WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__Button__Header {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__Button__" +
                        "Header", resourceCulture);
            }
        }
        
        public static string WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioBut" +
                        "ton", resourceCulture);
            }
        }
        
        public static string WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton2 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioBut" +
                        "ton2", resourceCulture);
            }
        }
        
        public static string WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton3 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioBut" +
                        "ton3", resourceCulture);
            }
        }
        
        public static string WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton4 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioBut" +
                        "ton4", resourceCulture);
            }
        }
        
        public static string WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton5 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioBut" +
                        "ton5", resourceCulture);
            }
        }
        
        public static string WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton6 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioBut" +
                        "ton6", resourceCulture);
            }
        }
        
        public static string WordListView__PrimaryContentUserControl_StatusBar__StatusBarItem__Title {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_StatusBar__StatusBarItem__Title", resourceCulture);
            }
        }
        
        public static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar" +
                        "_StatusBarItem2", resourceCulture);
            }
        }
        
        public static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar" +
                        "_StatusBarItem3", resourceCulture);
            }
        }
        
        public static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar" +
                        "_StatusBarItem4", resourceCulture);
            }
        }
        
        public static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar" +
                        "_StatusBarItem5", resourceCulture);
            }
        }
        
        public static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem6 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar" +
                        "_StatusBarItem6", resourceCulture);
            }
        }
        
        public static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem7 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar" +
                        "_StatusBarItem7", resourceCulture);
            }
        }
        
        public static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem8 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar" +
                        "_StatusBarItem8", resourceCulture);
            }
        }
        
        public static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem9 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar" +
                        "_StatusBarItem9", resourceCulture);
            }
        }
        
        public static string WordListView2__PrimaryContentUserControl_RibbonContextualTabGroup__WordList_WordList {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonContextualTabGroup__WordList_WordLi" +
                        "st", resourceCulture);
            }
        }
        
        public static string WordListView2__PrimaryContentUserControl_RibbonTabs__WordList {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTabs__WordList", resourceCulture);
            }
        }
        
        public static string WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__File {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__File", resourceCulture);
            }
        }
        
        public static string WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__Filter {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__Filter", resourceCulture);
            }
        }
        
        public static string WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__SpecialCharacters {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__SpecialCharacters", resourceCulture);
            }
        }
        
        public static string WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__StopWordsGroup {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__StopWordsGroup", resourceCulture);
            }
        }
        
        public static string WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__ViewGroup {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__ViewGroup", resourceCulture);
            }
        }
        
        public static string WordListView2__PrimaryContentUserControl_RibbonTemplates__Export__Button {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__Export__Button", resourceCulture);
            }
        }
        
        public static string WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__Button {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid_" +
                        "_Button", resourceCulture);
            }
        }
        
        public static string WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__CheckBox {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid_" +
                        "_CheckBox", resourceCulture);
            }
        }
        
        public static string WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__CheckBox2 {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid_" +
                        "_CheckBox2", resourceCulture);
            }
        }
        
        public static string WordListView2__PrimaryContentUserControl_RibbonTemplates__ViewColumns__Grid__CheckBox {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__ViewColumns__Grid__Check" +
                        "Box", resourceCulture);
            }
        }
        
        public static string WordListView2__PrimaryContentUserControl_RibbonTemplates__ViewColumns__Grid__CheckBox2 {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__ViewColumns__Grid__Check" +
                        "Box2", resourceCulture);
            }
        }
    }
}
