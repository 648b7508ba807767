namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_pt {

        public static string ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__StackPanel__CheckBox__Content3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__StackPanel__CheckBox__Content3", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__StackPanel__CheckBox__Content4 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__StackPanel__CheckBox__Content4", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__StackPanel__TextBlock2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__StackPanel__TextBlock3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__StackPanel__TextBlock3", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__TextBlock_Text__MultiBinding__StringFormat {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__TextBlock_Text__MultiBin" +
                        "ding__StringFormat", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__TextBlock2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_SentimentAnalysisPageView__Grid__Button__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SentimentAnalysisPageView__Grid__Button__Content", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_SentimentAnalysisPageView__Grid__Button__Content2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SentimentAnalysisPageView__Grid__Button__Content2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_SentimentAnalysisPageView__Grid__Button__Content3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SentimentAnalysisPageView__Grid__Button__Content3", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_SentimentAnalysisPageView__Grid__Button_ToolTip__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SentimentAnalysisPageView__Grid__Button_ToolTip__Content", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_SentimentAnalysisPageView__Grid__CheckBox__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SentimentAnalysisPageView__Grid__CheckBox__Content", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_SentimentAnalysisPageView__Grid__CheckBox__Content2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SentimentAnalysisPageView__Grid__CheckBox__Content2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_SentimentAnalysisPageView__Grid__CheckBox__Content3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SentimentAnalysisPageView__Grid__CheckBox__Content3", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_SentimentAnalysisPageView__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SentimentAnalysisPageView__Grid__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_SentimentAnalysisPageView__Grid__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SentimentAnalysisPageView__Grid__StackPanel__TextBlock2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_SentimentAnalysisPageView__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SentimentAnalysisPageView__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_SentimentAnalysisPageView__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SentimentAnalysisPageView__Grid__TextBlock2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_SentimentAnalysisPageView__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SentimentAnalysisPageView__Grid__TextBlock3", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_SplitCodes_SplitCodeControl__Grid__ActionButton__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_SplitCodes_SplitCodeControl__Grid__ActionButton__Content", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_SplitCodes_SplitCodeControl__Grid__ActionButton__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_SplitCodes_SplitCodeControl__Grid__ActionButton__ToolTip", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_SplitCodes_SplitCodeControl__Grid__Button__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_SplitCodes_SplitCodeControl__Grid__Button__Content", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_SplitCodes_SplitCodeControl__Grid__Button__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_SplitCodes_SplitCodeControl__Grid__Button__ToolTip", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_SplitCodes_SplitCodeControl__Grid__CheckBox__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_SplitCodes_SplitCodeControl__Grid__CheckBox__Content", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_SplitCodes_SplitCodeControl__Grid__CheckBox__Content2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_SplitCodes_SplitCodeControl__Grid__CheckBox__Content2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_SplitCodes_SplitCodeControl__Grid__CheckBox__Content3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_SplitCodes_SplitCodeControl__Grid__CheckBox__Content3", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_SplitCodes_SplitCodeControl__Grid__CheckBox__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_SplitCodes_SplitCodeControl__Grid__CheckBox__ToolTip", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_SplitCodes_SplitCodeControl__Grid__CheckBox__ToolTip2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_SplitCodes_SplitCodeControl__Grid__CheckBox__ToolTip2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_SplitCodes_SplitCodeControl__Grid__CheckBox__ToolTip3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_SplitCodes_SplitCodeControl__Grid__CheckBox__ToolTip3", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_SplitCodes_SplitCodeControl__Grid__QuotationPreviewer__NoContentMessage {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_SplitCodes_SplitCodeControl__Grid__QuotationPreviewer__NoContentMess" +
                        "age", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_SplitCodes_SplitCodeControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_SplitCodes_SplitCodeControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_SplitCodes_SplitCodeControl__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_SplitCodes_SplitCodeControl__Grid__TextBlock2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_SplitCodes_SplitCodeControl__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_SplitCodes_SplitCodeControl__Grid__TextBlock3", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Elsatia__LicenseAndVersion__ReleaseNotes__TextBlock__Hyperlink__Run {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Elsatia__LicenseAndVersion__ReleaseNotes__TextBlock__Hyperlink__Run" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Elsatia__Preferences {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Elsatia__Preferences", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Elsatia__Preferences__ButtonPreference {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Elsatia__Preferences__ButtonPreference", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Elsatia__Preferences__ButtonPreference2 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Elsatia__Preferences__ButtonPreference2", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Elsatia__Preferences__ButtonPreference3 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Elsatia__Preferences__ButtonPreference3", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Elsatia__Privacy {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Elsatia__Privacy", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Elsatia__Privacy__TelemetryPolicy__ManualCheckBox__TextBlock__Hyperlink__Run {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Elsatia__Privacy__TelemetryPolicy__ManualCheckBox__TextBlock__Hyperl" +
                        "ink__Run", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Elsatia__Privacy__TelemetryPolicy__ManualCheckBox__TextBlock__Run {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Elsatia__Privacy__TelemetryPolicy__ManualCheckBox__TextBlock__Run", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Elsatia__PrivacyPolicy__TextBlock__Hyperlink__Run {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Elsatia__PrivacyPolicy__TextBlock__Hyperlink__Run", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Elsatia__SupportAndInfo {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Elsatia__SupportAndInfo", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Elsatia__SupportAndInfo__ButtonPreference {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Elsatia__SupportAndInfo__ButtonPreference", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Elsatia__SupportAndInfo__ButtonPreference2 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Elsatia__SupportAndInfo__ButtonPreference2", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Elsatia__SupportAndInfo__ButtonPreference3 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Elsatia__SupportAndInfo__ButtonPreference3", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Elsatia__SupportAndInfo__ButtonPreference4 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Elsatia__SupportAndInfo__ButtonPreference4", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__DocumentsPath__DirectoryPathPreference_ChooseHelpText {
            get {
                return ResourceManager.GetString("ApplicationPreferences__DocumentsPath__DirectoryPathPreference_ChooseHelpText", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__DocumentsPath__DirectoryPathPreference_DirectoryDialogTitle {
            get {
                return ResourceManager.GetString("ApplicationPreferences__DocumentsPath__DirectoryPathPreference_DirectoryDialogTitle", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__DocumentsPath__DirectoryPathPreference_Heading {
            get {
                return ResourceManager.GetString("ApplicationPreferences__DocumentsPath__DirectoryPathPreference_Heading", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__DocumentsPath__DirectoryPathPreference_HelpText {
            get {
                return ResourceManager.GetString("ApplicationPreferences__DocumentsPath__DirectoryPathPreference_HelpText", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__DocumentsPath__DirectoryPathPreference_PathTooLongErrorMessage {
            get {
                return ResourceManager.GetString("ApplicationPreferences__DocumentsPath__DirectoryPathPreference_PathTooLongErrorMessage", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__DocumentsPath__DirectoryPathPreference_PathTooLongWarnMessage {
            get {
                return ResourceManager.GetString("ApplicationPreferences__DocumentsPath__DirectoryPathPreference_PathTooLongWarnMessage", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__DocumentsPath__DirectoryPathPreference_ResetHelpText {
            get {
                return ResourceManager.GetString("ApplicationPreferences__DocumentsPath__DirectoryPathPreference_ResetHelpText", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__DocumentsPathGroup {
            get {
                return ResourceManager.GetString("ApplicationPreferences__DocumentsPathGroup", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__Documents__CheckBoxPreference__Heading {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__Documents__CheckBoxPreference__Heading", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__Documents__CheckBoxPreference__HelpText {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__Documents__CheckBoxPreference__HelpText", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__Documents__Heading {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__Documents__Heading", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__Managers__CheckBoxPreference__Heading {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__Managers__CheckBoxPreference__Heading", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__Managers__CheckBoxPreference__HelpText {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__Managers__CheckBoxPreference__HelpText", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__Managers__Heading {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__Managers__Heading", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference10 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference10" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference11 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference11" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference12 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference12" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference13 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference13" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference14 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference14" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference2 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference2" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference3 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference3" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference4 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference4" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference5 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference5" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference6 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference6" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference7 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference7" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference8 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference8" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference9 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__MultimediaPreferences__CheckBoxPreference9" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DescriptionPreference {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DescriptionPreferenc" +
                        "e", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DescriptionPreference2 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DescriptionPreferenc" +
                        "e2", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference10 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference10" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference11 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference11" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference12 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference12" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference13 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference13" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference14 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference14" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference15 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference15" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference16 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference16" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference17 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference17" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference18 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference18" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference19 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference19" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference2 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference2" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference20 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference20" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference21 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference21" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference22 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference22" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference23 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference23" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference24 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference24" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference25 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference25" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference26 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference26" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference3 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference3" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference4 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference4" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference5 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference5" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference6 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference6" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference7 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference7" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference8 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference8" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference9 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference9" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DescriptionPreference {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__Description" +
                        "Preference", resourceCulture);
            }
        }
    }
}
