namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_de {
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Ribbon_Menu__BackstageTabControl__SaveBackstageButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Ribbon_Menu__BackstageTabControl__Save" +
                        "BackstageButton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Ribbon_Menu__BackstageTabControl__SaveBackstageButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Ribbon_Menu__BackstageTabControl__Save" +
                        "BackstageButton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Ribbon_QuickAccessItems__Quick_SaveButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Ribbon_QuickAccessItems__Quick_SaveButt" +
                        "on__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Ribbon_QuickAccessItems__Quick_SaveButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Ribbon_QuickAccessItems__Quick_SaveButt" +
                        "on__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Search__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Search__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__EntityRecognitionButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__EntityRecognitionButton_" +
                        "_Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__EntityRecognitionButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__EntityRecognitionButton_" +
                        "_ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__EntityRecognitionButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__EntityRecognitionButton_" +
                        "_ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__RegexSearchButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__RegexSearchButton__Heade" +
                        "r", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__RegexSearchButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__RegexSearchButton__ToolTi" +
                        "p__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__RegexSearchButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__RegexSearchButton__ToolTi" +
                        "p__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__SentimentAnalysisButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__SentimentAnalysisButton__" +
                        "Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__SentimentAnalysisButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__SentimentAnalysisButton__" +
                        "ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__SentimentAnalysisButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__SentimentAnalysisButton__" +
                        "ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__TextSearchButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__TextSearchButton__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__TextSearchButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__TextSearchButton__ToolTip" +
                        "__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__TextSearchButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__TextSearchButton__ToolTip" +
                        "__ScreenTip_Title", resourceCulture);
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
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__ProjectGroup__ProjectSearch" +
                        "Button__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__ProjectGroup__ProjectSearchButton__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__ProjectGroup__ProjectSearch" +
                        "Button__ToolTip", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Reports_ReportPresenterWindow__Grid__ProgressText {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Reports_ReportPresenterWindow__Grid__ProgressText", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_WordCruncher_WordCloud__PrimaryContentUserControl_RibbonTemplates__FilterTemplate__Grid__CheckBox__Header2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_WordCruncher_WordCloud__PrimaryContentUserControl_RibbonTemplat" +
                        "es__FilterTemplate__Grid__CheckBox__Header2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_WordCruncher_WordListView__PrimaryContentUserControl_RibbonTemplates__FilterTemplate__Grid__CheckBox__Header2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_WordCruncher_WordListView__PrimaryContentUserControl_RibbonTemp" +
                        "lates__FilterTemplate__Grid__CheckBox__Header2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_GIS_GISDocumentRibbonTemplates__GISMapType__Grid__ComboBoxItem__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_GIS_GISDocumentRibbonTemplates__GISMapType__Grid__Comb" +
                        "oBoxItem__Content", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_GIS_GISDocumentRibbonTemplates__GISMapType__Grid__ComboBoxItem__Content2 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_GIS_GISDocumentRibbonTemplates__GISMapType__Grid__Comb" +
                        "oBoxItem__Content2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Graphics_GraphicsDocumentRibbonTabs__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Graphics_GraphicsDocumentRibbonTabs__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_NoContent_MissingContentDocumentViewer__Grid__EmptyStatesControl__Action1LinkText {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_NoContent_MissingContentDocumentViewer__Grid__EmptyStat" +
                        "esControl__Action1LinkText", resourceCulture);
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
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__H" +
                        "eader", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__Header2 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__H" +
                        "eader2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__Header3 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__H" +
                        "eader3", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__Header4 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__H" +
                        "eader4", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__Header5 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__H" +
                        "eader5", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__Header6 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__H" +
                        "eader6", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__Header7 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__H" +
                        "eader7", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ExitEditModeCommand__Button__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ExitEditModeCommand_" +
                        "_Button__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ExitEditModeCommand__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ExitEditModeCommand_" +
                        "_Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ExitEditModeCommand__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ExitEditModeCommand_" +
                        "_Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__DropDownButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__DropD" +
                        "ownButton__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__DropDownButton__MenuItem__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__DropD" +
                        "ownButton__MenuItem__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__DropDownButton__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__DropD" +
                        "ownButton__MenuItem__Header2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__DropDownButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__DropD" +
                        "ownButton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__DropDownButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__DropD" +
                        "ownButton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentOnly__Button__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentOnly__Button__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentOnly__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentOnly__B" +
                        "utton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentOnly__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentOnly__B" +
                        "utton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentWithMargin__Button__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentWithMarg" +
                        "in__Button__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentWithMargin__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentWithMarg" +
                        "in__Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentWithMargin__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentWithMarg" +
                        "in__Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ShowParagraphNumbers__ToggleButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ShowParagraphNumbers_" +
                        "_ToggleButton__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ShowParagraphNumbers__ToggleButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ShowParagraphNumbers_" +
                        "_ToggleButton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ShowParagraphNumbers__ToggleButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ShowParagraphNumbers_" +
                        "_ToggleButton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Copy__CopyBtn__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Copy__Cop" +
                        "yBtn__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Copy__CopyBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Copy__Cop" +
                        "yBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Copy__CopyBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Copy__Cop" +
                        "yBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Cut__CutBtn__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Cut__CutBt" +
                        "n__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Cut__CutBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Cut__CutBt" +
                        "n__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Cut__CutBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Cut__CutBt" +
                        "n__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__BoldBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools_" +
                        "_RibbonToolBar__BoldBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__BoldBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools_" +
                        "_RibbonToolBar__BoldBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__ClearFormatBtn__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools_" +
                        "_RibbonToolBar__ClearFormatBtn__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__ClearFormatBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools_" +
                        "_RibbonToolBar__ClearFormatBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__ClearFormatBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools_" +
                        "_RibbonToolBar__ClearFormatBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__FontColorBtn__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools_" +
                        "_RibbonToolBar__FontColorBtn__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__FontColorBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools_" +
                        "_RibbonToolBar__FontColorBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__FontColorBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools_" +
                        "_RibbonToolBar__FontColorBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__FontFamily__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools_" +
                        "_RibbonToolBar__FontFamily__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__FontFamily__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools_" +
                        "_RibbonToolBar__FontFamily__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__FontSize__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools_" +
                        "_RibbonToolBar__FontSize__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__FontSize__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools_" +
                        "_RibbonToolBar__FontSize__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__HighlightColorBtn__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools_" +
                        "_RibbonToolBar__HighlightColorBtn__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__HighlightColorBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools_" +
                        "_RibbonToolBar__HighlightColorBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__HighlightColorBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools_" +
                        "_RibbonToolBar__HighlightColorBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__ItalicBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools_" +
                        "_RibbonToolBar__ItalicBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__ItalicBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools_" +
                        "_RibbonToolBar__ItalicBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__StrikethroughBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools_" +
                        "_RibbonToolBar__StrikethroughBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__StrikethroughBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools_" +
                        "_RibbonToolBar__StrikethroughBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__SubscriptBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools_" +
                        "_RibbonToolBar__SubscriptBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
    }
}
