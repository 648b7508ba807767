namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class XamlStrings_pt {
        
        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__" +
                        "CheckBox__Header", resourceCulture);
            }
        }

        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header2 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__" +
                        "CheckBox__Header2", resourceCulture);
            }
        }

        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header3 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__" +
                        "CheckBox__Header3", resourceCulture);
            }
        }

        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header4 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__" +
                        "CheckBox__Header4", resourceCulture);
            }
        }

        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__SaveCloud__Button {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__SaveCloud__Button", resourceCulture);
            }
        }

        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__ShowScope__ToggleButton__Header {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__ShowScope__ToggleButton" +
                        "__Header", resourceCulture);
            }
        }

        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__Button {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Gr" +
                        "id__Button", resourceCulture);
            }
        }

        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__CheckBox {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Gr" +
                        "id__CheckBox", resourceCulture);
            }
        }

        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__CheckBox2 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Gr" +
                        "id__CheckBox2", resourceCulture);
            }
        }

        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpiralLayout__ToggleButton {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__SpiralLayout__ToggleBu" +
                        "tton", resourceCulture);
            }
        }

        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__CheckBox2 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__Chec" +
                        "kBox2", resourceCulture);
            }
        }

        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__Radio" +
                        "Button", resourceCulture);
            }
        }

        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton2 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__Radio" +
                        "Button2", resourceCulture);
            }
        }

        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton3 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__Radio" +
                        "Button3", resourceCulture);
            }
        }

        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton4 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__Radio" +
                        "Button4", resourceCulture);
            }
        }

        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton5 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__Radio" +
                        "Button5", resourceCulture);
            }
        }

        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton6 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__Radio" +
                        "Button6", resourceCulture);
            }
        }

        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__TextBlock {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__TextB" +
                        "lock", resourceCulture);
            }
        }

        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__TypewriterLayout__ToggleButton {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__TypewriterLayout__Tog" +
                        "gleButton", resourceCulture);
            }
        }

        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__WordCountSort__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__WordCountSort__SplitBu" +
                        "tton__MenuItem", resourceCulture);
            }
        }

        internal static string WordCloudView__PrimaryContentUserControl_RibbonTemplates__WordCountSort__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("WordCloudView__PrimaryContentUserControl_RibbonTemplates__WordCountSort__SplitBu" +
                        "tton__MenuItem2", resourceCulture);
            }
        }

        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_Rib" +
                        "bonTab", resourceCulture);
            }
        }

        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_Rib" +
                        "bonTab_RibbonGroup", resourceCulture);
            }
        }

        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_Rib" +
                        "bonTab_RibbonGroup2", resourceCulture);
            }
        }

        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_Rib" +
                        "bonTab_RibbonGroup3", resourceCulture);
            }
        }

        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup4 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_Rib" +
                        "bonTab_RibbonGroup4", resourceCulture);
            }
        }

        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_Rib" +
                        "bonTab_RibbonGroup5", resourceCulture);
            }
        }

        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup6 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_Rib" +
                        "bonTab_RibbonGroup6", resourceCulture);
            }
        }

        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate_SplitButton {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates" +
                        "_ControlTemplate_SplitButton", resourceCulture);
            }
        }

        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate_SplitButton4 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates" +
                        "_ControlTemplate_SplitButton4", resourceCulture);
            }
        }

        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate_SplitButton7 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates" +
                        "_ControlTemplate_SplitButton7", resourceCulture);
            }
        }

        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_Stat" +
                        "usBar_StatusBarItem", resourceCulture);
            }
        }

        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_Stat" +
                        "usBar_StatusBarItem2", resourceCulture);
            }
        }

        internal static string WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("WordCloudView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_Stat" +
                        "usBar_StatusBarItem3", resourceCulture);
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
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTabs__WordList__MainFilterGroup__H" +
                        "eader", resourceCulture);
            }
        }

        internal static string WordListView__PrimaryContentUserControl_RibbonTabs__WordList__ShowScope__Header {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTabs__WordList__ShowScope__Header" +
                        "", resourceCulture);
            }
        }

        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__Che" +
                        "ckBox__Header", resourceCulture);
            }
        }

        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header2 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__Che" +
                        "ckBox__Header2", resourceCulture);
            }
        }

        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header3 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__Che" +
                        "ckBox__Header3", resourceCulture);
            }
        }

        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__CheckBox__Header4 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__ExcludeWords__Grid__Che" +
                        "ckBox__Header4", resourceCulture);
            }
        }

        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__ShowScope__ToggleButton__Header {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__ShowScope__ToggleButton" +
                        "__Header", resourceCulture);
            }
        }

        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__Radio" +
                        "Button", resourceCulture);
            }
        }

        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton2 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__Radio" +
                        "Button2", resourceCulture);
            }
        }

        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton3 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__Radio" +
                        "Button3", resourceCulture);
            }
        }

        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton4 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__Radio" +
                        "Button4", resourceCulture);
            }
        }

        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton5 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__Radio" +
                        "Button5", resourceCulture);
            }
        }

        internal static string WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__RadioButton6 {
            get {
                return ResourceManager.GetString("WordListView__PrimaryContentUserControl_RibbonTemplates__StopWords__Grid__Radio" +
                        "Button6", resourceCulture);
            }
        }

        internal static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_Statu" +
                        "sBar_StatusBarItem2", resourceCulture);
            }
        }

        internal static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_Statu" +
                        "sBar_StatusBarItem3", resourceCulture);
            }
        }

        internal static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_Statu" +
                        "sBar_StatusBarItem4", resourceCulture);
            }
        }

        internal static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_Statu" +
                        "sBar_StatusBarItem5", resourceCulture);
            }
        }

        internal static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem6 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_Statu" +
                        "sBar_StatusBarItem6", resourceCulture);
            }
        }

        internal static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem7 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_Statu" +
                        "sBar_StatusBarItem7", resourceCulture);
            }
        }

        internal static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem8 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_Statu" +
                        "sBar_StatusBarItem8", resourceCulture);
            }
        }

        internal static string WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem9 {
            get {
                return ResourceManager.GetString("WordListView_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_Statu" +
                        "sBar_StatusBarItem9", resourceCulture);
            }
        }

        internal static string WordListView2__PrimaryContentUserControl_RibbonContextualTabGroup__WordList_WordList {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonContextualTabGroup__WordList_Wor" +
                        "dList", resourceCulture);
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
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Gri" +
                        "d__Button", resourceCulture);
            }
        }

        internal static string WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__CheckBox {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Gri" +
                        "d__CheckBox", resourceCulture);
            }
        }

        internal static string WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__CheckBox2 {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Gri" +
                        "d__CheckBox2", resourceCulture);
            }
        }

        internal static string WordListView2__PrimaryContentUserControl_RibbonTemplates__ViewColumns__Grid__CheckBox {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__ViewColumns__Grid__Che" +
                        "ckBox", resourceCulture);
            }
        }

        internal static string WordListView2__PrimaryContentUserControl_RibbonTemplates__ViewColumns__Grid__CheckBox2 {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__ViewColumns__Grid__Che" +
                        "ckBox2", resourceCulture);
            }
        }
    }
}
