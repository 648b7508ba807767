#pragma warning disable 1591

namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class UiStrings_pt {
        
        internal static string UsersManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        internal static string UsersManagerViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        internal static string UsersManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        internal static string UsersManagerViewModel__GetExcelExportDefinitions__definition {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetExcelExportDefinitions__definition", resourceCulture);
            }
        }
        
        internal static string WelcomePageViewModel__get_CurrentLibraryLocation {
            get {
                return ResourceManager.GetString("WelcomePageViewModel__get_CurrentLibraryLocation", resourceCulture);
            }
        }
        
        internal static string WordCloudCoordinator__OpenWordCloud__primItem__ctor_AddPrimaryItemParameters {
            get {
                return ResourceManager.GetString("WordCloudCoordinator__OpenWordCloud__primItem__ctor_AddPrimaryItemParameters", resourceCulture);
            }
        }
        
        internal static string WordCloudProcessor__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("WordCloudProcessor__Execute_cancelMessage", resourceCulture);
            }
        }
        
        internal static string WordCloudProcessor__Execute_caption {
            get {
                return ResourceManager.GetString("WordCloudProcessor__Execute_caption", resourceCulture);
            }
        }
        
        internal static string WordCloudProcessor__Execute_errorMessage {
            get {
                return ResourceManager.GetString("WordCloudProcessor__Execute_errorMessage", resourceCulture);
            }
        }
        
        internal static string WordCloudProcessor__Execute_successMessage {
            get {
                return ResourceManager.GetString("WordCloudProcessor__Execute_successMessage", resourceCulture);
            }
        }
        
        internal static string WordCloudView__AddToStopList_Clicked__Execute_undoTitle {
            get {
                return ResourceManager.GetString("WordCloudView__AddToStopList_Clicked__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string WordCloudView__AddToStopWordList_Clicked__Warn_caption {
            get {
                return ResourceManager.GetString("WordCloudView__AddToStopWordList_Clicked__Warn_caption", resourceCulture);
            }
        }
        
        internal static string WordCloudView__AddToStopWordList_Clicked__Warn_text {
            get {
                return ResourceManager.GetString("WordCloudView__AddToStopWordList_Clicked__Warn_text", resourceCulture);
            }
        }
        
        internal static string WordCloudView__SaveWordCloud_Execute__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("WordCloudView__SaveWordCloud_Execute__parameters__DialogTitle", resourceCulture);
            }
        }
        
        internal static string WordCloudView__SaveWordCloud_Execute__saveFileDialog_Filter {
            get {
                return ResourceManager.GetString("WordCloudView__SaveWordCloud_Execute__saveFileDialog_Filter", resourceCulture);
            }
        }
        
        internal static string WordCloudView__SetContextMenu__item_Header {
            get {
                return ResourceManager.GetString("WordCloudView__SetContextMenu__item_Header", resourceCulture);
            }
        }
        
        internal static string WordCloudView__SetContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("WordCloudView__SetContextMenu__item_Header2", resourceCulture);
            }
        }
        
        internal static string WordCloudView__SetContextMenu__item_Header3 {
            get {
                return ResourceManager.GetString("WordCloudView__SetContextMenu__item_Header3", resourceCulture);
            }
        }
        
        internal static string WordCloudView__SetContextMenu__item_ToolTip3 {
            get {
                return ResourceManager.GetString("WordCloudView__SetContextMenu__item_ToolTip3", resourceCulture);
            }
        }
        
        internal static string WordCloudView__SetContextMenu__main_Header {
            get {
                return ResourceManager.GetString("WordCloudView__SetContextMenu__main_Header", resourceCulture);
            }
        }
        
        internal static string WordCloudView__SetupStemmer {
            get {
                return ResourceManager.GetString("WordCloudView__SetupStemmer", resourceCulture);
            }
        }
        
        internal static string WordCloudView__SetupStemmer2 {
            get {
                return ResourceManager.GetString("WordCloudView__SetupStemmer2", resourceCulture);
            }
        }
        
        internal static string WordCloudView__SetupStemmer3 {
            get {
                return ResourceManager.GetString("WordCloudView__SetupStemmer3", resourceCulture);
            }
        }
        
        internal static string WordCloudView__SetupStemmer4 {
            get {
                return ResourceManager.GetString("WordCloudView__SetupStemmer4", resourceCulture);
            }
        }
        
        internal static string WordCloudView__SetupStemmer5 {
            get {
                return ResourceManager.GetString("WordCloudView__SetupStemmer5", resourceCulture);
            }
        }
        
        internal static string WordCloudView__SetupStemmer6 {
            get {
                return ResourceManager.GetString("WordCloudView__SetupStemmer6", resourceCulture);
            }
        }
        
        internal static string WordCloudViewModel__DetermineTitle {
            get {
                return ResourceManager.GetString("WordCloudViewModel__DetermineTitle", resourceCulture);
            }
        }
        
        internal static string WordCruncherViewModel__CreateScopeClassificationTerm__scope {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__CreateScopeClassificationTerm__scope", resourceCulture);
            }
        }
        
        internal static string WordCruncherViewModel__CreateScopeClassificationTerm__scope2 {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__CreateScopeClassificationTerm__scope2", resourceCulture);
            }
        }
        
        internal static string WordCruncherViewModel__CreateScopeClassificationTerm__scope3 {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__CreateScopeClassificationTerm__scope3", resourceCulture);
            }
        }
        
        internal static string WordCruncherViewModel__CreateScopeClassificationTerm__scope4 {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__CreateScopeClassificationTerm__scope4", resourceCulture);
            }
        }
        
        internal static string WordCruncherViewModel__CreateScopeClassificationTerm__scope5 {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__CreateScopeClassificationTerm__scope5", resourceCulture);
            }
        }
        
        internal static string WordCrunchingProcessor__ProcessFilter__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("WordCrunchingProcessor__ProcessFilter__Execute_cancelMessage", resourceCulture);
            }
        }
        
        internal static string WordCrunchingProcessor__ProcessFilter__Execute_caption {
            get {
                return ResourceManager.GetString("WordCrunchingProcessor__ProcessFilter__Execute_caption", resourceCulture);
            }
        }
        
        internal static string WordCrunchingProcessor__ProcessFilter__Execute_errorMessage {
            get {
                return ResourceManager.GetString("WordCrunchingProcessor__ProcessFilter__Execute_errorMessage", resourceCulture);
            }
        }
        
        internal static string WordCrunchingProcessor__ProcessFilter__Execute_successMessage {
            get {
                return ResourceManager.GetString("WordCrunchingProcessor__ProcessFilter__Execute_successMessage", resourceCulture);
            }
        }
        
        internal static string WordListExcelExport__WriteRowTotal {
            get {
                return ResourceManager.GetString("WordListExcelExport__WriteRowTotal", resourceCulture);
            }
        }
        
        internal static string WordListExcelExport__WriteScope__this_CurrentWorkSheet2 {
            get {
                return ResourceManager.GetString("WordListExcelExport__WriteScope__this_CurrentWorkSheet2", resourceCulture);
            }
        }
        
        internal static string WordListExport__ExportAndOpenExcel__Inform_caption {
            get {
                return ResourceManager.GetString("WordListExport__ExportAndOpenExcel__Inform_caption", resourceCulture);
            }
        }
        
        internal static string WordListExport__ExportAndOpenExcel__Inform_text {
            get {
                return ResourceManager.GetString("WordListExport__ExportAndOpenExcel__Inform_text", resourceCulture);
            }
        }
        
        internal static string WordListProcessor {
            get {
                return ResourceManager.GetString("WordListProcessor", resourceCulture);
            }
        }
        
        internal static string WordListProcessor__CreateDataTable__column_Caption {
            get {
                return ResourceManager.GetString("WordListProcessor__CreateDataTable__column_Caption", resourceCulture);
            }
        }
        
        internal static string WordListProcessor__CreateDataTable__column_Caption2 {
            get {
                return ResourceManager.GetString("WordListProcessor__CreateDataTable__column_Caption2", resourceCulture);
            }
        }
        
        internal static string WordListProcessor__CreateDataTable__column_Caption3 {
            get {
                return ResourceManager.GetString("WordListProcessor__CreateDataTable__column_Caption3", resourceCulture);
            }
        }
        
        internal static string WordListProcessor__Execute__this_EntityTypeName {
            get {
                return ResourceManager.GetString("WordListProcessor__Execute__this_EntityTypeName", resourceCulture);
            }
        }
        
        internal static string WordListProcessor__Execute__this_EntityTypeName2 {
            get {
                return ResourceManager.GetString("WordListProcessor__Execute__this_EntityTypeName2", resourceCulture);
            }
        }
        
        internal static string WordListProcessor__Execute__this_EntityTypeName3 {
            get {
                return ResourceManager.GetString("WordListProcessor__Execute__this_EntityTypeName3", resourceCulture);
            }
        }
        
        internal static string WordListProcessor__Execute__this_EntityTypeName4 {
            get {
                return ResourceManager.GetString("WordListProcessor__Execute__this_EntityTypeName4", resourceCulture);
            }
        }
        
        internal static string WordListProcessor__Execute__this_EntityTypeName5 {
            get {
                return ResourceManager.GetString("WordListProcessor__Execute__this_EntityTypeName5", resourceCulture);
            }
        }
        
        internal static string WordListProcessor__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("WordListProcessor__Execute_cancelMessage", resourceCulture);
            }
        }
        
        internal static string WordListProcessor__Execute_caption {
            get {
                return ResourceManager.GetString("WordListProcessor__Execute_caption", resourceCulture);
            }
        }
        
        internal static string WordListProcessor__Execute_errorMessage {
            get {
                return ResourceManager.GetString("WordListProcessor__Execute_errorMessage", resourceCulture);
            }
        }
        
        internal static string WordListProcessor__Execute_successMessage {
            get {
                return ResourceManager.GetString("WordListProcessor__Execute_successMessage", resourceCulture);
            }
        }
        
        internal static string WordListTypeConverter__Convert {
            get {
                return ResourceManager.GetString("WordListTypeConverter__Convert", resourceCulture);
            }
        }
        
        internal static string WordListTypeConverter__Convert2 {
            get {
                return ResourceManager.GetString("WordListTypeConverter__Convert2", resourceCulture);
            }
        }
        
        internal static string WordListTypeConverter__Convert3 {
            get {
                return ResourceManager.GetString("WordListTypeConverter__Convert3", resourceCulture);
            }
        }
        
        internal static string WordListViewCoordinator__NewOpenWordList__primItem__ctor_AddPrimaryItemParameters {
            get {
                return ResourceManager.GetString("WordListViewCoordinator__NewOpenWordList__primItem__ctor_AddPrimaryItemParameters", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__AddToGoList_Clicked__Execute_undoTitle {
            get {
                return ResourceManager.GetString("WordListViewModel__AddToGoList_Clicked__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__AddToStopList_Clicked__Execute_undoTitle {
            get {
                return ResourceManager.GetString("WordListViewModel__AddToStopList_Clicked__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__CommentChanged__Execute_undoTitle {
            get {
                return ResourceManager.GetString("WordListViewModel__CommentChanged__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__ExportCode_Error__message {
            get {
                return ResourceManager.GetString("WordListViewModel__ExportCode_Error__message", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__ExportCode_Error__title {
            get {
                return ResourceManager.GetString("WordListViewModel__ExportCode_Error__title", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__ExportWordList_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("WordListViewModel__ExportWordList_Execute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__ExportWordList_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("WordListViewModel__ExportWordList_Execute__Execute_caption", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__ExportWordList_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("WordListViewModel__ExportWordList_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__ListTypeChanged__Execute_undoTitle {
            get {
                return ResourceManager.GetString("WordListViewModel__ListTypeChanged__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__NameChanged__Execute_undoTitle {
            get {
                return ResourceManager.GetString("WordListViewModel__NameChanged__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__SetContextMenu__item_Header {
            get {
                return ResourceManager.GetString("WordListViewModel__SetContextMenu__item_Header", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__SetContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("WordListViewModel__SetContextMenu__item_Header2", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__SetContextMenu__item_Header3 {
            get {
                return ResourceManager.GetString("WordListViewModel__SetContextMenu__item_Header3", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__SetContextMenu__item_Header4 {
            get {
                return ResourceManager.GetString("WordListViewModel__SetContextMenu__item_Header4", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__SetContextMenu__item_ToolTip {
            get {
                return ResourceManager.GetString("WordListViewModel__SetContextMenu__item_ToolTip", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__SetContextMenu__item_ToolTip2 {
            get {
                return ResourceManager.GetString("WordListViewModel__SetContextMenu__item_ToolTip2", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__SetContextMenu__main_Header {
            get {
                return ResourceManager.GetString("WordListViewModel__SetContextMenu__main_Header", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__SetupStemmer {
            get {
                return ResourceManager.GetString("WordListViewModel__SetupStemmer", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__SetupStemmer2 {
            get {
                return ResourceManager.GetString("WordListViewModel__SetupStemmer2", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__SetupStemmer3 {
            get {
                return ResourceManager.GetString("WordListViewModel__SetupStemmer3", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__SetupStemmer4 {
            get {
                return ResourceManager.GetString("WordListViewModel__SetupStemmer4", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__SetupStemmer5 {
            get {
                return ResourceManager.GetString("WordListViewModel__SetupStemmer5", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__SetupStemmer6 {
            get {
                return ResourceManager.GetString("WordListViewModel__SetupStemmer6", resourceCulture);
            }
        }
        
        internal static string WordListViewModel2__DetermineTitle {
            get {
                return ResourceManager.GetString("WordListViewModel2__DetermineTitle", resourceCulture);
            }
        }
        
        internal static string WordListViewModel2__ExportCode_Error__message {
            get {
                return ResourceManager.GetString("WordListViewModel2__ExportCode_Error__message", resourceCulture);
            }
        }
        
        internal static string WordListViewModel2__ExportCode_Error__title {
            get {
                return ResourceManager.GetString("WordListViewModel2__ExportCode_Error__title", resourceCulture);
            }
        }
        
        internal static string WordListViewModel2__ExportWordList_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("WordListViewModel2__ExportWordList_Execute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        internal static string WordListViewModel2__ExportWordList_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("WordListViewModel2__ExportWordList_Execute__Execute_caption", resourceCulture);
            }
        }
        
        internal static string WordListViewModel2__ExportWordList_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("WordListViewModel2__ExportWordList_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        internal static string WordListViewModel2__ExportWordList_Execute__meta_Title {
            get {
                return ResourceManager.GetString("WordListViewModel2__ExportWordList_Execute__meta_Title", resourceCulture);
            }
        }
        
        internal static string WordListViewModel2__GetReportCountDescription__title {
            get {
                return ResourceManager.GetString("WordListViewModel2__GetReportCountDescription__title", resourceCulture);
            }
        }
        
        internal static string WordListViewModel2__GetReportCountDescription__title2 {
            get {
                return ResourceManager.GetString("WordListViewModel2__GetReportCountDescription__title2", resourceCulture);
            }
        }
        
        internal static string WordListViewModel2__GetReportCountDescription__title3 {
            get {
                return ResourceManager.GetString("WordListViewModel2__GetReportCountDescription__title3", resourceCulture);
            }
        }
        
        internal static string WordListViewModel2__GetReportCountDescription__title4 {
            get {
                return ResourceManager.GetString("WordListViewModel2__GetReportCountDescription__title4", resourceCulture);
            }
        }
        
        internal static string WordListViewModel2__GetReportCountDescription__title5 {
            get {
                return ResourceManager.GetString("WordListViewModel2__GetReportCountDescription__title5", resourceCulture);
            }
        }
        
        internal static string WordListViewModel2__GetReportCountDescription__title6 {
            get {
                return ResourceManager.GetString("WordListViewModel2__GetReportCountDescription__title6", resourceCulture);
            }
        }
        
        internal static string WordViewModel__CommentChanged__Execute_undoTitle {
            get {
                return ResourceManager.GetString("WordViewModel__CommentChanged__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string WordViewModel__IsEnabledChanged__Execute_undoTitle {
            get {
                return ResourceManager.GetString("WordViewModel__IsEnabledChanged__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string WordViewModel__IsRegularExpressionChanged__errorTerm {
            get {
                return ResourceManager.GetString("WordViewModel__IsRegularExpressionChanged__errorTerm", resourceCulture);
            }
        }
        
        internal static string WordViewModel__IsRegularExpressionChanged__Execute_undoTitle {
            get {
                return ResourceManager.GetString("WordViewModel__IsRegularExpressionChanged__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string WordViewModel__TextChanged__errorTerm {
            get {
                return ResourceManager.GetString("WordViewModel__TextChanged__errorTerm", resourceCulture);
            }
        }
        
        internal static string WordViewModel__TextChanged__errorTerm2 {
            get {
                return ResourceManager.GetString("WordViewModel__TextChanged__errorTerm2", resourceCulture);
            }
        }
        
        internal static string WordViewModel__TextChanged__errorTerm3 {
            get {
                return ResourceManager.GetString("WordViewModel__TextChanged__errorTerm3", resourceCulture);
            }
        }
        
        internal static string WordViewModel__TextChanged__Execute_undoTitle {
            get {
                return ResourceManager.GetString("WordViewModel__TextChanged__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string WordViewModel__TextChanged__Execute_undoTitle2 {
            get {
                return ResourceManager.GetString("WordViewModel__TextChanged__Execute_undoTitle2", resourceCulture);
            }
        }
        
        internal static string WordViewModel__TextChanged__Warn_caption {
            get {
                return ResourceManager.GetString("WordViewModel__TextChanged__Warn_caption", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
