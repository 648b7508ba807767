namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_zh {
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Ribbon_Menu__BackstageTabControl__SaveBackstageButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Ribbon_Menu__BackstageTabControl__Sa" +
                        "veBackstageButton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Ribbon_Menu__BackstageTabControl__SaveBackstageButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Ribbon_Menu__BackstageTabControl__Sa" +
                        "veBackstageButton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Ribbon_QuickAccessItems__Quick_SaveButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Ribbon_QuickAccessItems__Quick_Save" +
                        "Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Ribbon_QuickAccessItems__Quick_SaveButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Ribbon_QuickAccessItems__Quick_Save" +
                        "Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Search__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Search__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__EntityRecognitionButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__EntityRecognitionButt" +
                        "on__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__EntityRecognitionButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__EntityRecognitionButt" +
                        "on__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__EntityRecognitionButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__EntityRecognitionButt" +
                        "on__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__RegexSearchButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__RegexSearchButton__Hea" +
                        "der", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__RegexSearchButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__RegexSearchButton__Too" +
                        "lTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__RegexSearchButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__RegexSearchButton__Too" +
                        "lTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__SentimentAnalysisButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__SentimentAnalysisButto" +
                        "n__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__SentimentAnalysisButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__SentimentAnalysisButto" +
                        "n__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__SentimentAnalysisButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__SentimentAnalysisButto" +
                        "n__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__TextSearchButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__TextSearchButton__Head" +
                        "er", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__TextSearchButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__TextSearchButton__Tool" +
                        "Tip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__TextSearchButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__TextSearchButton__Tool" +
                        "Tip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__Codings__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__Codings__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__ProjectGroup__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__ProjectGroup__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__ProjectGroup__ProjectSearchButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__ProjectGroup__ProjectSe" +
                        "archButton__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__ProjectGroup__ProjectSearchButton__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__ProjectGroup__ProjectSe" +
                        "archButton__ToolTip", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Reports_ReportPresenterWindow__Grid__ProgressText {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Reports_ReportPresenterWindow__Grid__ProgressText", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_WordCruncher_WordCloud__PrimaryContentUserControl_RibbonTemplates__FilterTemplate__Grid__CheckBox__Header2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_WordCruncher_WordCloud__PrimaryContentUserControl_RibbonTemp" +
                        "lates__FilterTemplate__Grid__CheckBox__Header2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_WordCruncher_WordListView__PrimaryContentUserControl_RibbonTemplates__FilterTemplate__Grid__CheckBox__Header2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_WordCruncher_WordListView__PrimaryContentUserControl_Ribbon" +
                        "Templates__FilterTemplate__Grid__CheckBox__Header2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_GIS_GISDocumentRibbonTemplates__GISMapType__Grid__ComboBoxItem__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_GIS_GISDocumentRibbonTemplates__GISMapType__Grid__C" +
                        "omboBoxItem__Content", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_GIS_GISDocumentRibbonTemplates__GISMapType__Grid__ComboBoxItem__Content2 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_GIS_GISDocumentRibbonTemplates__GISMapType__Grid__C" +
                        "omboBoxItem__Content2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Graphics_GraphicsDocumentRibbonTabs__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Graphics_GraphicsDocumentRibbonTabs__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_NoContent_MissingContentDocumentViewer__Grid__EmptyStatesControl__Action1LinkText {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_NoContent_MissingContentDocumentViewer__Grid__Empty" +
                        "StatesControl__Action1LinkText", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_PDF_PDFDocumentRibbonTabs__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_PDF_PDFDocumentRibbonTabs__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup" +
                        "__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__Header2 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup" +
                        "__Header2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__Header3 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup" +
                        "__Header3", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__Header4 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup" +
                        "__Header4", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__Header5 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup" +
                        "__Header5", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__Header6 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup" +
                        "__Header6", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__Header7 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup" +
                        "__Header7", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ExitEditModeCommand__Button__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ExitEditModeCommand" +
                        "__Button__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ExitEditModeCommand__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ExitEditModeComman" +
                        "d__Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ExitEditModeCommand__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ExitEditModeComman" +
                        "d__Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__DropDownButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__Dr" +
                        "opDownButton__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__DropDownButton__MenuItem__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__Dr" +
                        "opDownButton__MenuItem__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__DropDownButton__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__Dr" +
                        "opDownButton__MenuItem__Header2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__DropDownButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__Dr" +
                        "opDownButton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__DropDownButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__Dr" +
                        "opDownButton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentOnly__Button__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentOnly_" +
                        "_Button__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentOnly__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentOnly_" +
                        "_Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentOnly__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentOnly_" +
                        "_Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentWithMargin__Button__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentWithM" +
                        "argin__Button__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentWithMargin__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentWithM" +
                        "argin__Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentWithMargin__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentWithM" +
                        "argin__Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ShowParagraphNumbers__ToggleButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ShowParagraphNumbe" +
                        "rs__ToggleButton__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ShowParagraphNumbers__ToggleButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ShowParagraphNumbe" +
                        "rs__ToggleButton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ShowParagraphNumbers__ToggleButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ShowParagraphNumbe" +
                        "rs__ToggleButton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Copy__CopyBtn__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Copy__C" +
                        "opyBtn__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Copy__CopyBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Copy__C" +
                        "opyBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Copy__CopyBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Copy__C" +
                        "opyBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Cut__CutBtn__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Cut__Cu" +
                        "tBtn__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Cut__CutBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Cut__Cu" +
                        "tBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Cut__CutBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Cut__Cu" +
                        "tBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__BoldBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontToo" +
                        "ls__RibbonToolBar__BoldBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__BoldBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontToo" +
                        "ls__RibbonToolBar__BoldBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__ClearFormatBtn__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontToo" +
                        "ls__RibbonToolBar__ClearFormatBtn__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__ClearFormatBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontToo" +
                        "ls__RibbonToolBar__ClearFormatBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__ClearFormatBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontToo" +
                        "ls__RibbonToolBar__ClearFormatBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__FontColorBtn__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontToo" +
                        "ls__RibbonToolBar__FontColorBtn__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__FontColorBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontToo" +
                        "ls__RibbonToolBar__FontColorBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__FontColorBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontToo" +
                        "ls__RibbonToolBar__FontColorBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__FontFamily__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontToo" +
                        "ls__RibbonToolBar__FontFamily__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__FontFamily__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontToo" +
                        "ls__RibbonToolBar__FontFamily__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__FontSize__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontToo" +
                        "ls__RibbonToolBar__FontSize__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__FontSize__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontToo" +
                        "ls__RibbonToolBar__FontSize__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__HighlightColorBtn__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontToo" +
                        "ls__RibbonToolBar__HighlightColorBtn__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__HighlightColorBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontToo" +
                        "ls__RibbonToolBar__HighlightColorBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__HighlightColorBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontToo" +
                        "ls__RibbonToolBar__HighlightColorBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__ItalicBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontToo" +
                        "ls__RibbonToolBar__ItalicBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__ItalicBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontToo" +
                        "ls__RibbonToolBar__ItalicBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__StrikethroughBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontToo" +
                        "ls__RibbonToolBar__StrikethroughBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__StrikethroughBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontToo" +
                        "ls__RibbonToolBar__StrikethroughBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__SubscriptBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontToo" +
                        "ls__RibbonToolBar__SubscriptBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
    }
}
