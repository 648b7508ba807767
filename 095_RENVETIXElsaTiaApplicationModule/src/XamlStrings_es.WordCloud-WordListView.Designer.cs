namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_es {
        
        public static string WordCloud__PrimaryContentUserControl_StatusBar__StatusBarItem__Title {
            get {
                return ResourceManager.GetString("WordCloud__PrimaryContentUserControl_StatusBar__StatusBarItem__Title", resourceCulture);
            }
        }
        
        public static string WordCloudView__PrimaryContentUserControl_RibbonContextualTabGroup__WordCloud_WordCloud {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonContextualTabGroup__WordCloud_WordCloud", resourceCulture);
            }
        }
        
        public static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__AlphabeticSort__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__AlphabeticSort__SplitButton_" +
                        "_MenuItem", resourceCulture);
            }
        }
        
        public static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__AlphabeticSort__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__AlphabeticSort__SplitButton_" +
                        "_MenuItem2", resourceCulture);
            }
        }
        
        public static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__CharacterCountSort__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__CharacterCountSort__SplitButt" +
                        "on__MenuItem", resourceCulture);
            }
        }
        
        public static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__CharacterCountSort__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__CharacterCountSort__SplitButt" +
                        "on__MenuItem2", resourceCulture);
            }
        }
        
        public static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__SaveCloud__Button {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__SaveCloud__Button", resourceCulture);
            }
        }
        
        public static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__Button {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__But" +
                        "ton", resourceCulture);
            }
        }
        
        public static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__CheckBox {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__Chec" +
                        "kBox", resourceCulture);
            }
        }
        
        public static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__CheckBox2 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__Chec" +
                        "kBox2", resourceCulture);
            }
        }
        
        public static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpiralLayout__ToggleButton {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpiralLayout__ToggleButton", resourceCulture);
            }
        }
        
        public static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__CheckBox2 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__CheckBox2", resourceCulture);
            }
        }
        
        public static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__TypewriterLayout__ToggleButton {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__TypewriterLayout__ToggleButto" +
                        "n", resourceCulture);
            }
        }
        
        public static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__WordCountSort__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__WordCountSort__SplitButton__M" +
                        "enuItem", resourceCulture);
            }
        }
        
        public static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__WordCountSort__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__WordCountSort__SplitButton__M" +
                        "enuItem2", resourceCulture);
            }
        }
        
        public static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        public static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_" +
                        "RibbonGroup", resourceCulture);
            }
        }
        
        public static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_" +
                        "RibbonGroup2", resourceCulture);
            }
        }
        
        public static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_" +
                        "RibbonGroup3", resourceCulture);
            }
        }
        
        public static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup4 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_" +
                        "RibbonGroup4", resourceCulture);
            }
        }
        
        public static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_" +
                        "RibbonGroup5", resourceCulture);
            }
        }
        
        public static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup6 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_" +
                        "RibbonGroup6", resourceCulture);
            }
        }
        
        public static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate_SplitButton {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_Contr" +
                        "olTemplate_SplitButton", resourceCulture);
            }
        }
        
        public static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate_SplitButton4 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_Contr" +
                        "olTemplate_SplitButton4", resourceCulture);
            }
        }
        
        public static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate_SplitButton7 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_Contr" +
                        "olTemplate_SplitButton7", resourceCulture);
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
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__" +
                        "Header", resourceCulture);
            }
        }
        
        public static string WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header2 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__" +
                        "Header2", resourceCulture);
            }
        }
        
        public static string WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header3 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__" +
                        "Header3", resourceCulture);
            }
        }
        
        public static string WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header4 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__" +
                        "Header4", resourceCulture);
            }
        }
        
        public static string WordListView__PrimaryContentUserControl_RibbonTemplates__ShowScope__ToggleButton__Header {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__ShowScope__ToggleButton__Header" +
                        "", resourceCulture);
            }
        }
        
        public static string WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__Button__Header {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__Button__Header" +
                        "", resourceCulture);
            }
        }
        
        public static string WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton", resourceCulture);
            }
        }
        
        public static string WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton2 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton2", resourceCulture);
            }
        }
        
        public static string WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton3 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton3", resourceCulture);
            }
        }
        
        public static string WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton4 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton4", resourceCulture);
            }
        }
        
        public static string WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton5 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton5", resourceCulture);
            }
        }
        
        public static string WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton6 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton6", resourceCulture);
            }
        }
        
        public static string WordListView__PrimaryContentUserControl_StatusBar__StatusBarItem__Title {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_StatusBar__StatusBarItem__Title", resourceCulture);
            }
        }
        
        public static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_Stat" +
                        "usBarItem2", resourceCulture);
            }
        }
        
        public static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_Stat" +
                        "usBarItem3", resourceCulture);
            }
        }
        
        public static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_Stat" +
                        "usBarItem4", resourceCulture);
            }
        }
        
        public static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_Stat" +
                        "usBarItem5", resourceCulture);
            }
        }
        
        public static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem6 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_Stat" +
                        "usBarItem6", resourceCulture);
            }
        }
        
        public static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem7 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_Stat" +
                        "usBarItem7", resourceCulture);
            }
        }
        
        public static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem8 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_Stat" +
                        "usBarItem8", resourceCulture);
            }
        }
        
        public static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem9 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_Stat" +
                        "usBarItem9", resourceCulture);
            }
        }
        
        public static string WordListView2__PrimaryContentUserControl_RibbonContextualTabGroup__WordList_WordList {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonContextualTabGroup__WordList_WordList", resourceCulture);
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
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__Butto" +
                        "n", resourceCulture);
            }
        }
        
        public static string WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__CheckBox {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__CheckB" +
                        "ox", resourceCulture);
            }
        }
        
        public static string WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__CheckBox2 {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__CheckB" +
                        "ox2", resourceCulture);
            }
        }
        
        public static string WordListView2__PrimaryContentUserControl_RibbonTemplates__ViewColumns__Grid__CheckBox {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__ViewColumns__Grid__CheckBox", resourceCulture);
            }
        }
        
        public static string WordListView2__PrimaryContentUserControl_RibbonTemplates__ViewColumns__Grid__CheckBox2 {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__ViewColumns__Grid__CheckBox2", resourceCulture);
            }
        }
    }
}
