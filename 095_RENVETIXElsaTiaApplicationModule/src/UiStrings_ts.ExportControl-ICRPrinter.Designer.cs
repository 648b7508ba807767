namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class UiStrings_ts {
        
        public static string ExportControl__SetNumberOfExcludedDocuments__this_NumberOfExcludedDocuments {
            get {
                return ResourceManager.GetString("ExportControl__SetNumberOfExcludedDocuments__this_NumberOfExcludedDocuments", resourceCulture);
            }
        }
        
        public static string ExportControl__SetNumberOfExcludedDocuments__this_NumberOfExcludedDocuments2 {
            get {
                return ResourceManager.GetString("ExportControl__SetNumberOfExcludedDocuments__this_NumberOfExcludedDocuments2", resourceCulture);
            }
        }
        
        public static string ExportControl__SetNumberOfExcludedDocuments__this_NumberOfExcludedDocuments3 {
            get {
                return ResourceManager.GetString("ExportControl__SetNumberOfExcludedDocuments__this_NumberOfExcludedDocuments3", resourceCulture);
            }
        }
        
        public static string ExportControl__SetNumberOfExcludedDocuments__this_NumberOfExcludedDocuments4 {
            get {
                return ResourceManager.GetString("ExportControl__SetNumberOfExcludedDocuments__this_NumberOfExcludedDocuments4", resourceCulture);
            }
        }
        
        public static string ExportFilterDescription__SetFilterTerm__operatorTerm {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__operatorTerm", resourceCulture);
            }
        }
        
        public static string ExportFilterDescription__SetFilterTerm__operatorTerm2 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__operatorTerm2", resourceCulture);
            }
        }
        
        public static string ExportFilterDescription__SetFilterTerm__this_FilterTerm {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm", resourceCulture);
            }
        }
        
        public static string ExportFilterDescription__SetFilterTerm__this_FilterTerm10 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm10", resourceCulture);
            }
        }
        
        public static string ExportFilterDescription__SetFilterTerm__this_FilterTerm11 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm11", resourceCulture);
            }
        }
        
        public static string ExportFilterDescription__SetFilterTerm__this_FilterTerm12 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm12", resourceCulture);
            }
        }
        
        public static string ExportFilterDescription__SetFilterTerm__this_FilterTerm2 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm2", resourceCulture);
            }
        }
        
        public static string ExportFilterDescription__SetFilterTerm__this_FilterTerm3 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm3", resourceCulture);
            }
        }
        
        public static string ExportFilterDescription__SetFilterTerm__this_FilterTerm4 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm4", resourceCulture);
            }
        }
        
        public static string ExportFilterDescription__SetFilterTerm__this_FilterTerm5 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm5", resourceCulture);
            }
        }
        
        public static string ExportFilterDescription__SetFilterTerm__this_FilterTerm6 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm6", resourceCulture);
            }
        }
        
        public static string ExportFilterDescription__SetFilterTerm__this_FilterTerm7 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm7", resourceCulture);
            }
        }
        
        public static string ExportFilterDescription__SetFilterTerm__this_FilterTerm8 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm8", resourceCulture);
            }
        }
        
        public static string ExportFilterDescription__SetFilterTerm__this_FilterTerm9 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm9", resourceCulture);
            }
        }
        
        public static string ExportModeConverter__Convert__modeName {
            get {
                return ResourceManager.GetString("ExportModeConverter__Convert__modeName", resourceCulture);
            }
        }
        
        public static string ExportModeConverter__Convert__modeName2 {
            get {
                return ResourceManager.GetString("ExportModeConverter__Convert__modeName2", resourceCulture);
            }
        }
        
        public static string ExportModeConverter__Convert__modeName3 {
            get {
                return ResourceManager.GetString("ExportModeConverter__Convert__modeName3", resourceCulture);
            }
        }
        
        public static string Extensions__CreateMethodTerm__term {
            get {
                return ResourceManager.GetString("Extensions__CreateMethodTerm__term", resourceCulture);
            }
        }
        
        public static string Extensions__CreateMethodTerm__term2 {
            get {
                return ResourceManager.GetString("Extensions__CreateMethodTerm__term2", resourceCulture);
            }
        }
        
        public static string FloatingWindowRibbon__Quick_Undo_MenuItemClick__msg {
            get {
                return ResourceManager.GetString("FloatingWindowRibbon__Quick_Undo_MenuItemClick__msg", resourceCulture);
            }
        }
        
        public static string FloatingWindowRibbon__Quick_Undo_MenuItemClick__msg2 {
            get {
                return ResourceManager.GetString("FloatingWindowRibbon__Quick_Undo_MenuItemClick__msg2", resourceCulture);
            }
        }
        
        public static string FloatingWindowRibbon__QuickRedo_Executed {
            get {
                return ResourceManager.GetString("FloatingWindowRibbon__QuickRedo_Executed", resourceCulture);
            }
        }
        
        public static string FloatingWindowRibbon__QuickUndo_Executed {
            get {
                return ResourceManager.GetString("FloatingWindowRibbon__QuickUndo_Executed", resourceCulture);
            }
        }
        
        public static string FocusGroupAutoCodingHandler__ExtractLocations__wu_AsyncClient_StatusText__Execute_caption {
            get {
                return ResourceManager.GetString("FocusGroupAutoCodingHandler__ExtractLocations__wu_AsyncClient_StatusText__Execute_caption", resourceCulture);
            }
        }
        
        public static string FocusGroupAutoCodingHelper__AddTagsToGroups__groupName {
            get {
                return ResourceManager.GetString("FocusGroupAutoCodingHelper__AddTagsToGroups__groupName", resourceCulture);
            }
        }
        
        public static string FocusGroupAutoCodingHelper__AddTagsToTagGroups__Execute_caption {
            get {
                return ResourceManager.GetString("FocusGroupAutoCodingHelper__AddTagsToTagGroups__Execute_caption", resourceCulture);
            }
        }
        
        public static string FocusGroupAutoCodingHelper__AddTagsToTagGroups__Execute_undoTitle {
            get {
                return ResourceManager.GetString("FocusGroupAutoCodingHelper__AddTagsToTagGroups__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string FocusGroupAutoCodingHelper__CreateCodings__Execute_caption {
            get {
                return ResourceManager.GetString("FocusGroupAutoCodingHelper__CreateCodings__Execute_caption", resourceCulture);
            }
        }
        
        public static string FocusGroupAutoCodingHelper__CreateCodings__Execute_undoTitle {
            get {
                return ResourceManager.GetString("FocusGroupAutoCodingHelper__CreateCodings__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string FocusGroupAutoCodingHelper__CreateCodings__this_ProgressClient_StatusText__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("FocusGroupAutoCodingHelper__CreateCodings__this_ProgressClient_StatusText__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string FocusGroupdataAutoCodingViewModel__BackButtonTitle {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__BackButtonTitle", resourceCulture);
            }
        }
        
        public static string FocusGroupdataAutoCodingViewModel__BackButtonTitle2 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__BackButtonTitle2", resourceCulture);
            }
        }
        
        public static string FocusGroupdataAutoCodingViewModel__BackButtonTitle3 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__BackButtonTitle3", resourceCulture);
            }
        }
        
        public static string FocusGroupdataAutoCodingViewModel__CancelButtonTitle {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__CancelButtonTitle", resourceCulture);
            }
        }
        
        public static string FocusGroupdataAutoCodingViewModel__CancelButtonTitle2 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__CancelButtonTitle2", resourceCulture);
            }
        }
        
        public static string FocusGroupdataAutoCodingViewModel__CancelButtonTitle3 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__CancelButtonTitle3", resourceCulture);
            }
        }
        
        public static string FocusGroupdataAutoCodingViewModel__ExecuteButtonTitle {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__ExecuteButtonTitle", resourceCulture);
            }
        }
        
        public static string FocusGroupdataAutoCodingViewModel__ExecuteButtonTitle2 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__ExecuteButtonTitle2", resourceCulture);
            }
        }
        
        public static string FocusGroupdataAutoCodingViewModel__ExecuteButtonTitle3 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__ExecuteButtonTitle3", resourceCulture);
            }
        }
        
        public static string FocusGroupdataAutoCodingViewModel__Title {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__Title", resourceCulture);
            }
        }
        
        public static string FocusGroupdataAutoCodingViewModel__Title2 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__Title2", resourceCulture);
            }
        }
        
        public static string FocusGroupdataAutoCodingViewModel__Title3 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__Title3", resourceCulture);
            }
        }
        
        public static string FormalPropertyConverter__Convert {
            get {
                return ResourceManager.GetString("FormalPropertyConverter__Convert", resourceCulture);
            }
        }
        
        public static string FormalPropertyConverter__Convert2 {
            get {
                return ResourceManager.GetString("FormalPropertyConverter__Convert2", resourceCulture);
            }
        }
        
        public static string FormalPropertyConverter__Convert3 {
            get {
                return ResourceManager.GetString("FormalPropertyConverter__Convert3", resourceCulture);
            }
        }
        
        public static string GISAddressQueryDialog__TextSearchCommand_Execute__Inform_caption {
            get {
                return ResourceManager.GetString("GISAddressQueryDialog__TextSearchCommand_Execute__Inform_caption", resourceCulture);
            }
        }
        
        public static string GISAddressQueryDialog__TextSearchCommand_Execute__Inform_text {
            get {
                return ResourceManager.GetString("GISAddressQueryDialog__TextSearchCommand_Execute__Inform_text", resourceCulture);
            }
        }
        
        public static string GISAddressQueryDialog__TextSearchCommand_Execute__Warn_caption {
            get {
                return ResourceManager.GetString("GISAddressQueryDialog__TextSearchCommand_Execute__Warn_caption", resourceCulture);
            }
        }
        
        public static string GISAddressQueryDialog__TextSearchCommand_Execute__Warn_text {
            get {
                return ResourceManager.GetString("GISAddressQueryDialog__TextSearchCommand_Execute__Warn_text", resourceCulture);
            }
        }
        
        public static string GISDocumentRibbonTemplates__CreateSnapshot_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("GISDocumentRibbonTemplates__CreateSnapshot_Execute__Execute_caption", resourceCulture);
            }
        }
        
        public static string GISDocumentRibbonTemplates__CreateSnapshot_Execute__Execute_errorMessage {
            get {
                return ResourceManager.GetString("GISDocumentRibbonTemplates__CreateSnapshot_Execute__Execute_errorMessage", resourceCulture);
            }
        }
        
        public static string GISDocumentRibbonTemplates__CreateSnapshot_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("GISDocumentRibbonTemplates__CreateSnapshot_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string GISDocumentRibbonTemplates__CreateSnapshot_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("GISDocumentRibbonTemplates__CreateSnapshot_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string GISDocumentRibbonTemplates__GetSnapshotName__name {
            get {
                return ResourceManager.GetString("GISDocumentRibbonTemplates__GetSnapshotName__name", resourceCulture);
            }
        }
        
        public static string GISDocumentRibbonTemplates__GISSearch_Execute__Caption {
            get {
                return ResourceManager.GetString("GISDocumentRibbonTemplates__GISSearch_Execute__Caption", resourceCulture);
            }
        }
        
        public static string GISQuotationTooltipControl__SetupEmptyValues__this_TooltipDescription {
            get {
                return ResourceManager.GetString("GISQuotationTooltipControl__SetupEmptyValues__this_TooltipDescription", resourceCulture);
            }
        }
        
        public static string GISQuotationTooltipControl__SetValues__this_CreatedTerm {
            get {
                return ResourceManager.GetString("GISQuotationTooltipControl__SetValues__this_CreatedTerm", resourceCulture);
            }
        }
        
        public static string GlobalDocumentMultipleItemsCriterion__this_IntersectionHeading {
            get {
                return ResourceManager.GetString("GlobalDocumentMultipleItemsCriterion__this_IntersectionHeading", resourceCulture);
            }
        }
        
        public static string GlobalDocumentMultipleItemsCriterion__this_UnionHeading {
            get {
                return ResourceManager.GetString("GlobalDocumentMultipleItemsCriterion__this_UnionHeading", resourceCulture);
            }
        }
        
        public static string GlobalDocumentSingleItemCriterion__this_Heading {
            get {
                return ResourceManager.GetString("GlobalDocumentSingleItemCriterion__this_Heading", resourceCulture);
            }
        }
        
        public static string GlobalMemoMultipleItemsCriterion__this_IntersectionHeading {
            get {
                return ResourceManager.GetString("GlobalMemoMultipleItemsCriterion__this_IntersectionHeading", resourceCulture);
            }
        }
        
        public static string GlobalMemoMultipleItemsCriterion__this_UnionHeading {
            get {
                return ResourceManager.GetString("GlobalMemoMultipleItemsCriterion__this_UnionHeading", resourceCulture);
            }
        }
        
        public static string GlobalMemoSingleItemCriterion__this_Heading {
            get {
                return ResourceManager.GetString("GlobalMemoSingleItemCriterion__this_Heading", resourceCulture);
            }
        }
        
        public static string GlobalQuotationMultipleItemsCriterion__this_IntersectionHeading {
            get {
                return ResourceManager.GetString("GlobalQuotationMultipleItemsCriterion__this_IntersectionHeading", resourceCulture);
            }
        }
        
        public static string GlobalQuotationMultipleItemsCriterion__this_UnionHeading {
            get {
                return ResourceManager.GetString("GlobalQuotationMultipleItemsCriterion__this_UnionHeading", resourceCulture);
            }
        }
        
        public static string GlobalQuotationSingleItemCriterion__this_Heading {
            get {
                return ResourceManager.GetString("GlobalQuotationSingleItemCriterion__this_Heading", resourceCulture);
            }
        }
        
        public static string GroupedHitTypeConverter__TranslateMapping {
            get {
                return ResourceManager.GetString("GroupedHitTypeConverter__TranslateMapping", resourceCulture);
            }
        }
        
        public static string GroupedHitTypeConverter__TranslateMapping2 {
            get {
                return ResourceManager.GetString("GroupedHitTypeConverter__TranslateMapping2", resourceCulture);
            }
        }
        
        public static string GroupedHitTypeConverter__TranslateMapping3 {
            get {
                return ResourceManager.GetString("GroupedHitTypeConverter__TranslateMapping3", resourceCulture);
            }
        }
        
        public static string GroupedHitTypeConverter__TranslateMapping4 {
            get {
                return ResourceManager.GetString("GroupedHitTypeConverter__TranslateMapping4", resourceCulture);
            }
        }
        
        public static string GroupExcelReport__Export__this_CurrentWorkSheet {
            get {
                return ResourceManager.GetString("GroupExcelReport__Export__this_CurrentWorkSheet", resourceCulture);
            }
        }
        
        public static string GroupingOptionConverter__Convert {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert", resourceCulture);
            }
        }
        
        public static string GroupingOptionConverter__Convert10 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert10", resourceCulture);
            }
        }
        
        public static string GroupingOptionConverter__Convert2 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert2", resourceCulture);
            }
        }
        
        public static string GroupingOptionConverter__Convert3 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert3", resourceCulture);
            }
        }
        
        public static string GroupingOptionConverter__Convert4 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert4", resourceCulture);
            }
        }
        
        public static string GroupingOptionConverter__Convert5 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert5", resourceCulture);
            }
        }
        
        public static string GroupingOptionConverter__Convert6 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert6", resourceCulture);
            }
        }
        
        public static string GroupingOptionConverter__Convert7 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert7", resourceCulture);
            }
        }
        
        public static string GroupingOptionConverter__Convert8 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert8", resourceCulture);
            }
        }
        
        public static string GroupingOptionConverter__Convert9 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert9", resourceCulture);
            }
        }
        
        public static string GroupManager__ExcelExport__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("GroupManager__ExcelExport__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string GroupManager__ExcelExport__Execute_undoTitle {
            get {
                return ResourceManager.GetString("GroupManager__ExcelExport__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string GroupManager__GetCommentDefinition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("GroupManager__GetCommentDefinition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        public static string GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        public static string GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition2", resourceCulture);
            }
        }
        
        public static string GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition3", resourceCulture);
            }
        }
        
        public static string GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition4 {
            get {
                return ResourceManager.GetString("GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition4", resourceCulture);
            }
        }
        
        public static string GroupManager__InformationCommand_Execute {
            get {
                return ResourceManager.GetString("GroupManager__InformationCommand_Execute", resourceCulture);
            }
        }
        
        public static string GroupManager__InformationCommand_Execute2 {
            get {
                return ResourceManager.GetString("GroupManager__InformationCommand_Execute2", resourceCulture);
            }
        }
        
        public static string GroupManager__ReportNotDeletedGroups__title {
            get {
                return ResourceManager.GetString("GroupManager__ReportNotDeletedGroups__title", resourceCulture);
            }
        }
        
        public static string GroupManager__ReportNotDeletedGroups__title2 {
            get {
                return ResourceManager.GetString("GroupManager__ReportNotDeletedGroups__title2", resourceCulture);
            }
        }
        
        public static string GroupManager__UseAsGlobalFilterCommand_Execute {
            get {
                return ResourceManager.GetString("GroupManager__UseAsGlobalFilterCommand_Execute", resourceCulture);
            }
        }
        
        public static string GroupManager__UseAsGlobalFilterCommand_Execute2 {
            get {
                return ResourceManager.GetString("GroupManager__UseAsGlobalFilterCommand_Execute2", resourceCulture);
            }
        }
        
        public static string HeaderInformation__ToString {
            get {
                return ResourceManager.GetString("HeaderInformation__ToString", resourceCulture);
            }
        }
        
        public static string HeaderViewModel__this_EntityTypeDescription {
            get {
                return ResourceManager.GetString("HeaderViewModel__this_EntityTypeDescription", resourceCulture);
            }
        }
        
        public static string HeaderViewModel__this_EntityTypeDescription2 {
            get {
                return ResourceManager.GetString("HeaderViewModel__this_EntityTypeDescription2", resourceCulture);
            }
        }
        
        public static string HeaderViewModel__this_EntityTypeDescription3 {
            get {
                return ResourceManager.GetString("HeaderViewModel__this_EntityTypeDescription3", resourceCulture);
            }
        }
        
        public static string HeaderViewModel__this_EntityTypeDescription4 {
            get {
                return ResourceManager.GetString("HeaderViewModel__this_EntityTypeDescription4", resourceCulture);
            }
        }
        
        public static string HeaderViewModel__this_EntityTypeDescription5 {
            get {
                return ResourceManager.GetString("HeaderViewModel__this_EntityTypeDescription5", resourceCulture);
            }
        }
        
        public static string HeaderViewModel__this_EntityTypeDescription6 {
            get {
                return ResourceManager.GetString("HeaderViewModel__this_EntityTypeDescription6", resourceCulture);
            }
        }
        
        public static string HeaderViewModel__this_EntityTypeDescription7 {
            get {
                return ResourceManager.GetString("HeaderViewModel__this_EntityTypeDescription7", resourceCulture);
            }
        }
        
        public static string HeaderViewModel__this_QuotationLinkName {
            get {
                return ResourceManager.GetString("HeaderViewModel__this_QuotationLinkName", resourceCulture);
            }
        }
        
        public static string HeaderViewModel__this_QuotationLinkName2 {
            get {
                return ResourceManager.GetString("HeaderViewModel__this_QuotationLinkName2", resourceCulture);
            }
        }
        
        public static string Helper__AddDocuments {
            get {
                return ResourceManager.GetString("Helper__AddDocuments", resourceCulture);
            }
        }
        
        public static string Helper__AddDocuments2 {
            get {
                return ResourceManager.GetString("Helper__AddDocuments2", resourceCulture);
            }
        }
        
        public static string Helper__AddDocuments3 {
            get {
                return ResourceManager.GetString("Helper__AddDocuments3", resourceCulture);
            }
        }
        
        public static string Helper__AddDocuments4 {
            get {
                return ResourceManager.GetString("Helper__AddDocuments4", resourceCulture);
            }
        }
        
        public static string Helper__AddFolder__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("Helper__AddFolder__parameters__DialogTitle", resourceCulture);
            }
        }
        
        public static string Helper__CreateFilterTerm__nameForAll {
            get {
                return ResourceManager.GetString("Helper__CreateFilterTerm__nameForAll", resourceCulture);
            }
        }
        
        public static string Helper__GetAddFilesDialogTitle {
            get {
                return ResourceManager.GetString("Helper__GetAddFilesDialogTitle", resourceCulture);
            }
        }
        
        public static string Helper__GetAddFilesDialogTitle2 {
            get {
                return ResourceManager.GetString("Helper__GetAddFilesDialogTitle2", resourceCulture);
            }
        }
        
        public static string Helper__GetFilter {
            get {
                return ResourceManager.GetString("Helper__GetFilter", resourceCulture);
            }
        }
        
        public static string Helper__GetFilter__nameForCommonEntry {
            get {
                return ResourceManager.GetString("Helper__GetFilter__nameForCommonEntry", resourceCulture);
            }
        }
        
        public static string Helper__GetFilter2 {
            get {
                return ResourceManager.GetString("Helper__GetFilter2", resourceCulture);
            }
        }
        
        public static string Helper__ReportResults {
            get {
                return ResourceManager.GetString("Helper__ReportResults", resourceCulture);
            }
        }
        
        public static string Helper__ReportResults2 {
            get {
                return ResourceManager.GetString("Helper__ReportResults2", resourceCulture);
            }
        }
        
        public static string Helper__ReportResults3 {
            get {
                return ResourceManager.GetString("Helper__ReportResults3", resourceCulture);
            }
        }
        
        public static string Hit__GetEntityName__sourceTerm {
            get {
                return ResourceManager.GetString("Hit__GetEntityName__sourceTerm", resourceCulture);
            }
        }
        
        public static string Hit__GetEntityName__targetTerm {
            get {
                return ResourceManager.GetString("Hit__GetEntityName__targetTerm", resourceCulture);
            }
        }
        
        public static string Hit__GetEntityName__this_EntityName4 {
            get {
                return ResourceManager.GetString("Hit__GetEntityName__this_EntityName4", resourceCulture);
            }
        }
        
        public static string HitlistControl__ContentTermProperty {
            get {
                return ResourceManager.GetString("HitlistControl__ContentTermProperty", resourceCulture);
            }
        }
        
        public static string HitlistControl__TextSearch_Execute {
            get {
                return ResourceManager.GetString("HitlistControl__TextSearch_Execute", resourceCulture);
            }
        }
        
        public static string HitlistControl__TextSearch_Execute2 {
            get {
                return ResourceManager.GetString("HitlistControl__TextSearch_Execute2", resourceCulture);
            }
        }
        
        public static string HitlistControl__this_ContentTerm {
            get {
                return ResourceManager.GetString("HitlistControl__this_ContentTerm", resourceCulture);
            }
        }
        
        public static string HitlistControl__this_ContentTerm2 {
            get {
                return ResourceManager.GetString("HitlistControl__this_ContentTerm2", resourceCulture);
            }
        }
        
        public static string HitTypeConverter__Convert {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert", resourceCulture);
            }
        }
        
        public static string HitTypeConverter__Convert__type {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type", resourceCulture);
            }
        }
        
        public static string HitTypeConverter__Convert__type10 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type10", resourceCulture);
            }
        }
        
        public static string HitTypeConverter__Convert__type11 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type11", resourceCulture);
            }
        }
        
        public static string HitTypeConverter__Convert__type12 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type12", resourceCulture);
            }
        }
        
        public static string HitTypeConverter__Convert__type13 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type13", resourceCulture);
            }
        }
        
        public static string HitTypeConverter__Convert__type14 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type14", resourceCulture);
            }
        }
        
        public static string HitTypeConverter__Convert__type2 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type2", resourceCulture);
            }
        }
        
        public static string HitTypeConverter__Convert__type3 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type3", resourceCulture);
            }
        }
        
        public static string HitTypeConverter__Convert__type4 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type4", resourceCulture);
            }
        }
        
        public static string HitTypeConverter__Convert__type5 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type5", resourceCulture);
            }
        }
        
        public static string HitTypeConverter__Convert__type6 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type6", resourceCulture);
            }
        }
        
        public static string HitTypeConverter__Convert__type7 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type7", resourceCulture);
            }
        }
        
        public static string HitTypeConverter__Convert__type8 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type8", resourceCulture);
            }
        }
        
        public static string HitTypeConverter__Convert__type9 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type9", resourceCulture);
            }
        }
        
        public static string HolstiCalculation__SetTexts__metric_CoefficientShortText {
            get {
                return ResourceManager.GetString("HolstiCalculation__SetTexts__metric_CoefficientShortText", resourceCulture);
            }
        }
        
        public static string HolstiCalculation_Calculation__Complete__this_SemanticDomain_CoefficientText {
            get {
                return ResourceManager.GetString("HolstiCalculation_Calculation__Complete__this_SemanticDomain_CoefficientText", resourceCulture);
            }
        }
        
        public static string ICRCoddingsPrinter__PrintResult {
            get {
                return ResourceManager.GetString("ICRCoddingsPrinter__PrintResult", resourceCulture);
            }
        }
        
        public static string ICRCodePrinter__PrintResult {
            get {
                return ResourceManager.GetString("ICRCodePrinter__PrintResult", resourceCulture);
            }
        }
        
        public static string ICRDomainPrinter__PrintResult {
            get {
                return ResourceManager.GetString("ICRDomainPrinter__PrintResult", resourceCulture);
            }
        }
        
        public static string IcrModeToTextualValueConverter__Convert__values {
            get {
                return ResourceManager.GetString("IcrModeToTextualValueConverter__Convert__values", resourceCulture);
            }
        }
        
        public static string IcrModeToTextualValueConverter__Convert__values2 {
            get {
                return ResourceManager.GetString("IcrModeToTextualValueConverter__Convert__values2", resourceCulture);
            }
        }
        
        public static string ICRPrinter__AddGridToPage__control_ContinuationText_Text {
            get {
                return ResourceManager.GetString("ICRPrinter__AddGridToPage__control_ContinuationText_Text", resourceCulture);
            }
        }
        
        public static string ICRPrinter__AddHeaderData__label__ctor_LabelControl {
            get {
                return ResourceManager.GetString("ICRPrinter__AddHeaderData__label__ctor_LabelControl", resourceCulture);
            }
        }
        
        public static string ICRPrinter__AddSemanticDomains__label__ctor_LabelControl {
            get {
                return ResourceManager.GetString("ICRPrinter__AddSemanticDomains__label__ctor_LabelControl", resourceCulture);
            }
        }
        
        public static string ICRPrinter__CreateAgreementMetricGrid {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateAgreementMetricGrid", resourceCulture);
            }
        }
    }
}
