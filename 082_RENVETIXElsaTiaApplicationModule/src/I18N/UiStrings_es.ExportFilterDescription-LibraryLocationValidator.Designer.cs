namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class UiStrings_es {
        
        internal static string ExportFilterDescription__SetFilterTerm__this_FilterTerm {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm", resourceCulture);
            }
        }
        
        internal static string ExportFilterDescription__SetFilterTerm__this_FilterTerm10 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm10", resourceCulture);
            }
        }
        
        internal static string ExportFilterDescription__SetFilterTerm__this_FilterTerm11 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm11", resourceCulture);
            }
        }
        
        internal static string ExportFilterDescription__SetFilterTerm__this_FilterTerm12 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm12", resourceCulture);
            }
        }
        
        internal static string ExportFilterDescription__SetFilterTerm__this_FilterTerm2 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm2", resourceCulture);
            }
        }
        
        internal static string ExportFilterDescription__SetFilterTerm__this_FilterTerm3 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm3", resourceCulture);
            }
        }
        
        internal static string ExportFilterDescription__SetFilterTerm__this_FilterTerm4 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm4", resourceCulture);
            }
        }
        
        internal static string ExportFilterDescription__SetFilterTerm__this_FilterTerm5 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm5", resourceCulture);
            }
        }
        
        internal static string ExportFilterDescription__SetFilterTerm__this_FilterTerm6 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm6", resourceCulture);
            }
        }
        
        internal static string ExportFilterDescription__SetFilterTerm__this_FilterTerm7 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm7", resourceCulture);
            }
        }
        
        internal static string ExportFilterDescription__SetFilterTerm__this_FilterTerm8 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm8", resourceCulture);
            }
        }
        
        internal static string ExportFilterDescription__SetFilterTerm__this_FilterTerm9 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__SetFilterTerm__this_FilterTerm9", resourceCulture);
            }
        }
        
        internal static string FloatingWindowRibbon__Quick_Undo_MenuItemClick__msg {
            get {
                return ResourceManager.GetString("FloatingWindowRibbon__Quick_Undo_MenuItemClick__msg", resourceCulture);
            }
        }
        
        internal static string FloatingWindowRibbon__Quick_Undo_MenuItemClick__msg2 {
            get {
                return ResourceManager.GetString("FloatingWindowRibbon__Quick_Undo_MenuItemClick__msg2", resourceCulture);
            }
        }
        
        internal static string FloatingWindowRibbon__QuickRedo_Executed {
            get {
                return ResourceManager.GetString("FloatingWindowRibbon__QuickRedo_Executed", resourceCulture);
            }
        }
        
        internal static string FloatingWindowRibbon__QuickUndo_Executed {
            get {
                return ResourceManager.GetString("FloatingWindowRibbon__QuickUndo_Executed", resourceCulture);
            }
        }
        
        internal static string FocusGroupAutoCodingHandler__ExtractLocations__wu_AsyncClient_StatusText__Execute_caption {
            get {
                return ResourceManager.GetString("FocusGroupAutoCodingHandler__ExtractLocations__wu_AsyncClient_StatusText__Execute_capt" +
                        "ion", resourceCulture);
            }
        }
        
        internal static string FocusGroupAutoCodingHelper__AddTagsToGroups__groupName {
            get {
                return ResourceManager.GetString("FocusGroupAutoCodingHelper__AddTagsToGroups__groupName", resourceCulture);
            }
        }
        
        internal static string FocusGroupAutoCodingHelper__AddTagsToTagGroups__Execute_caption {
            get {
                return ResourceManager.GetString("FocusGroupAutoCodingHelper__AddTagsToTagGroups__Execute_caption", resourceCulture);
            }
        }
        
        internal static string FocusGroupAutoCodingHelper__AddTagsToTagGroups__Execute_undoTitle {
            get {
                return ResourceManager.GetString("FocusGroupAutoCodingHelper__AddTagsToTagGroups__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string FocusGroupAutoCodingHelper__CreateCodings__Execute_caption {
            get {
                return ResourceManager.GetString("FocusGroupAutoCodingHelper__CreateCodings__Execute_caption", resourceCulture);
            }
        }
        
        internal static string FocusGroupAutoCodingHelper__CreateCodings__Execute_undoTitle {
            get {
                return ResourceManager.GetString("FocusGroupAutoCodingHelper__CreateCodings__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string FocusGroupAutoCodingHelper__CreateCodings__this_ProgressClient_StatusText__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("FocusGroupAutoCodingHelper__CreateCodings__this_ProgressClient_StatusText__Execute_savi" +
                        "ngChangesText", resourceCulture);
            }
        }
        
        internal static string FocusGroupdataAutoCodingViewModel__BackButtonTitle {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__BackButtonTitle", resourceCulture);
            }
        }
        
        internal static string FocusGroupdataAutoCodingViewModel__BackButtonTitle2 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__BackButtonTitle2", resourceCulture);
            }
        }
        
        internal static string FocusGroupdataAutoCodingViewModel__BackButtonTitle3 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__BackButtonTitle3", resourceCulture);
            }
        }
        
        internal static string FocusGroupdataAutoCodingViewModel__CancelButtonTitle {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__CancelButtonTitle", resourceCulture);
            }
        }
        
        internal static string FocusGroupdataAutoCodingViewModel__CancelButtonTitle2 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__CancelButtonTitle2", resourceCulture);
            }
        }
        
        internal static string FocusGroupdataAutoCodingViewModel__CancelButtonTitle3 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__CancelButtonTitle3", resourceCulture);
            }
        }
        
        internal static string FocusGroupdataAutoCodingViewModel__ExecuteButtonTitle {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__ExecuteButtonTitle", resourceCulture);
            }
        }
        
        internal static string FocusGroupdataAutoCodingViewModel__ExecuteButtonTitle2 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__ExecuteButtonTitle2", resourceCulture);
            }
        }
        
        internal static string FocusGroupdataAutoCodingViewModel__ExecuteButtonTitle3 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__ExecuteButtonTitle3", resourceCulture);
            }
        }
        
        internal static string FocusGroupdataAutoCodingViewModel__Title {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__Title", resourceCulture);
            }
        }
        
        internal static string FocusGroupdataAutoCodingViewModel__Title2 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__Title2", resourceCulture);
            }
        }
        
        internal static string FocusGroupdataAutoCodingViewModel__Title3 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__Title3", resourceCulture);
            }
        }
        
        internal static string FormalPropertyConverter__Convert {
            get {
                return ResourceManager.GetString("FormalPropertyConverter__Convert", resourceCulture);
            }
        }
        
        internal static string FormalPropertyConverter__Convert2 {
            get {
                return ResourceManager.GetString("FormalPropertyConverter__Convert2", resourceCulture);
            }
        }
        
        internal static string FormalPropertyConverter__Convert3 {
            get {
                return ResourceManager.GetString("FormalPropertyConverter__Convert3", resourceCulture);
            }
        }
        
        internal static string GlobalDocumentMultipleItemsCriterion__this_IntersectionHeading {
            get {
                return ResourceManager.GetString("GlobalDocumentMultipleItemsCriterion__this_IntersectionHeading", resourceCulture);
            }
        }
        
        internal static string GlobalDocumentMultipleItemsCriterion__this_UnionHeading {
            get {
                return ResourceManager.GetString("GlobalDocumentMultipleItemsCriterion__this_UnionHeading", resourceCulture);
            }
        }
        
        internal static string GlobalDocumentSingleItemCriterion__this_Heading {
            get {
                return ResourceManager.GetString("GlobalDocumentSingleItemCriterion__this_Heading", resourceCulture);
            }
        }
        
        internal static string GlobalMemoMultipleItemsCriterion__this_IntersectionHeading {
            get {
                return ResourceManager.GetString("GlobalMemoMultipleItemsCriterion__this_IntersectionHeading", resourceCulture);
            }
        }
        
        internal static string GlobalMemoMultipleItemsCriterion__this_UnionHeading {
            get {
                return ResourceManager.GetString("GlobalMemoMultipleItemsCriterion__this_UnionHeading", resourceCulture);
            }
        }
        
        internal static string GlobalMemoSingleItemCriterion__this_Heading {
            get {
                return ResourceManager.GetString("GlobalMemoSingleItemCriterion__this_Heading", resourceCulture);
            }
        }
        
        internal static string GlobalQuotationMultipleItemsCriterion__this_IntersectionHeading {
            get {
                return ResourceManager.GetString("GlobalQuotationMultipleItemsCriterion__this_IntersectionHeading", resourceCulture);
            }
        }
        
        internal static string GlobalQuotationMultipleItemsCriterion__this_UnionHeading {
            get {
                return ResourceManager.GetString("GlobalQuotationMultipleItemsCriterion__this_UnionHeading", resourceCulture);
            }
        }
        
        internal static string GlobalQuotationSingleItemCriterion__this_Heading {
            get {
                return ResourceManager.GetString("GlobalQuotationSingleItemCriterion__this_Heading", resourceCulture);
            }
        }
        
        internal static string GroupedHitTypeConverter__TranslateMapping {
            get {
                return ResourceManager.GetString("GroupedHitTypeConverter__TranslateMapping", resourceCulture);
            }
        }
        
        internal static string GroupedHitTypeConverter__TranslateMapping2 {
            get {
                return ResourceManager.GetString("GroupedHitTypeConverter__TranslateMapping2", resourceCulture);
            }
        }
        
        internal static string GroupedHitTypeConverter__TranslateMapping3 {
            get {
                return ResourceManager.GetString("GroupedHitTypeConverter__TranslateMapping3", resourceCulture);
            }
        }
        
        internal static string GroupedHitTypeConverter__TranslateMapping4 {
            get {
                return ResourceManager.GetString("GroupedHitTypeConverter__TranslateMapping4", resourceCulture);
            }
        }
        
        internal static string GroupExcelReport__Export__this_CurrentWorkSheet {
            get {
                return ResourceManager.GetString("GroupExcelReport__Export__this_CurrentWorkSheet", resourceCulture);
            }
        }
        
        internal static string GroupExcelReport__Export__this_ErrorTerm {
            get {
                return ResourceManager.GetString("GroupExcelReport__Export__this_ErrorTerm", resourceCulture);
            }
        }
        
        internal static string GroupingOptionConverter__Convert {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert", resourceCulture);
            }
        }
        
        internal static string GroupingOptionConverter__Convert10 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert10", resourceCulture);
            }
        }
        
        internal static string GroupingOptionConverter__Convert2 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert2", resourceCulture);
            }
        }
        
        internal static string GroupingOptionConverter__Convert3 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert3", resourceCulture);
            }
        }
        
        internal static string GroupingOptionConverter__Convert4 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert4", resourceCulture);
            }
        }
        
        internal static string GroupingOptionConverter__Convert5 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert5", resourceCulture);
            }
        }
        
        internal static string GroupingOptionConverter__Convert6 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert6", resourceCulture);
            }
        }
        
        internal static string GroupingOptionConverter__Convert7 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert7", resourceCulture);
            }
        }
        
        internal static string GroupingOptionConverter__Convert8 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert8", resourceCulture);
            }
        }
        
        internal static string GroupingOptionConverter__Convert9 {
            get {
                return ResourceManager.GetString("GroupingOptionConverter__Convert9", resourceCulture);
            }
        }
        
        internal static string GroupManager__ExcelExport__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("GroupManager__ExcelExport__Execute_savingChangesText", resourceCulture);
            }
        }
        
        internal static string GroupManager__ExcelExport__Execute_undoTitle {
            get {
                return ResourceManager.GetString("GroupManager__ExcelExport__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string GroupManager__GetCommentDefinition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("GroupManager__GetCommentDefinition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        internal static string GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        internal static string GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition2", resourceCulture);
            }
        }
        
        internal static string GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition3", resourceCulture);
            }
        }
        
        internal static string GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition4 {
            get {
                return ResourceManager.GetString("GroupManager__GetCommonDefinitions__ctor_ExcelExportColumnDefinition4", resourceCulture);
            }
        }
        
        internal static string GroupManager__InformationCommand_Execute {
            get {
                return ResourceManager.GetString("GroupManager__InformationCommand_Execute", resourceCulture);
            }
        }
        
        internal static string GroupManager__InformationCommand_Execute2 {
            get {
                return ResourceManager.GetString("GroupManager__InformationCommand_Execute2", resourceCulture);
            }
        }
        
        internal static string GroupManager__ReportNotDeletedGroups__title {
            get {
                return ResourceManager.GetString("GroupManager__ReportNotDeletedGroups__title", resourceCulture);
            }
        }
        
        internal static string GroupManager__ReportNotDeletedGroups__title2 {
            get {
                return ResourceManager.GetString("GroupManager__ReportNotDeletedGroups__title2", resourceCulture);
            }
        }
        
        internal static string GroupManager__UseAsGlobalFilterCommand_Execute {
            get {
                return ResourceManager.GetString("GroupManager__UseAsGlobalFilterCommand_Execute", resourceCulture);
            }
        }
        
        internal static string GroupManager__UseAsGlobalFilterCommand_Execute2 {
            get {
                return ResourceManager.GetString("GroupManager__UseAsGlobalFilterCommand_Execute2", resourceCulture);
            }
        }
        
        internal static string Helper__AddDocuments {
            get {
                return ResourceManager.GetString("Helper__AddDocuments", resourceCulture);
            }
        }
        
        internal static string Helper__AddDocuments2 {
            get {
                return ResourceManager.GetString("Helper__AddDocuments2", resourceCulture);
            }
        }
        
        internal static string Helper__AddDocuments3 {
            get {
                return ResourceManager.GetString("Helper__AddDocuments3", resourceCulture);
            }
        }
        
        internal static string Helper__AddDocuments4 {
            get {
                return ResourceManager.GetString("Helper__AddDocuments4", resourceCulture);
            }
        }
        
        internal static string Helper__AddFolder__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("Helper__AddFolder__parameters__DialogTitle", resourceCulture);
            }
        }
        
        internal static string Helper__CreateFilterTerm__nameForAll {
            get {
                return ResourceManager.GetString("Helper__CreateFilterTerm__nameForAll", resourceCulture);
            }
        }
        
        internal static string Helper__GetAddFilesDialogTitle {
            get {
                return ResourceManager.GetString("Helper__GetAddFilesDialogTitle", resourceCulture);
            }
        }
        
        internal static string Helper__GetAddFilesDialogTitle2 {
            get {
                return ResourceManager.GetString("Helper__GetAddFilesDialogTitle2", resourceCulture);
            }
        }
        
        internal static string Helper__GetFilter {
            get {
                return ResourceManager.GetString("Helper__GetFilter", resourceCulture);
            }
        }
        
        internal static string Helper__GetFilter__nameForCommonEntry {
            get {
                return ResourceManager.GetString("Helper__GetFilter__nameForCommonEntry", resourceCulture);
            }
        }
        
        internal static string Helper__GetFilter2 {
            get {
                return ResourceManager.GetString("Helper__GetFilter2", resourceCulture);
            }
        }
        
        internal static string Helper__ReportResults {
            get {
                return ResourceManager.GetString("Helper__ReportResults", resourceCulture);
            }
        }
        
        internal static string Helper__ReportResults2 {
            get {
                return ResourceManager.GetString("Helper__ReportResults2", resourceCulture);
            }
        }
        
        internal static string Helper__ReportResults3 {
            get {
                return ResourceManager.GetString("Helper__ReportResults3", resourceCulture);
            }
        }
        
        internal static string Hit__GetEntityName__sourceTerm {
            get {
                return ResourceManager.GetString("Hit__GetEntityName__sourceTerm", resourceCulture);
            }
        }
        
        internal static string Hit__GetEntityName__targetTerm {
            get {
                return ResourceManager.GetString("Hit__GetEntityName__targetTerm", resourceCulture);
            }
        }
        
        internal static string Hit__GetEntityName__this_EntityName4 {
            get {
                return ResourceManager.GetString("Hit__GetEntityName__this_EntityName4", resourceCulture);
            }
        }
        
        internal static string HitlistControl__ContentTermProperty {
            get {
                return ResourceManager.GetString("HitlistControl__ContentTermProperty", resourceCulture);
            }
        }
        
        internal static string HitlistControl__TextSearch_Execute {
            get {
                return ResourceManager.GetString("HitlistControl__TextSearch_Execute", resourceCulture);
            }
        }
        
        internal static string HitlistControl__TextSearch_Execute2 {
            get {
                return ResourceManager.GetString("HitlistControl__TextSearch_Execute2", resourceCulture);
            }
        }
        
        internal static string HitlistControl__this_ContentTerm {
            get {
                return ResourceManager.GetString("HitlistControl__this_ContentTerm", resourceCulture);
            }
        }
        
        internal static string HitlistControl__this_ContentTerm2 {
            get {
                return ResourceManager.GetString("HitlistControl__this_ContentTerm2", resourceCulture);
            }
        }
        
        internal static string HitTypeConverter__Convert {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert", resourceCulture);
            }
        }
        
        internal static string HitTypeConverter__Convert__type {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type", resourceCulture);
            }
        }
        
        internal static string HitTypeConverter__Convert__type10 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type10", resourceCulture);
            }
        }
        
        internal static string HitTypeConverter__Convert__type11 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type11", resourceCulture);
            }
        }
        
        internal static string HitTypeConverter__Convert__type12 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type12", resourceCulture);
            }
        }
        
        internal static string HitTypeConverter__Convert__type13 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type13", resourceCulture);
            }
        }
        
        internal static string HitTypeConverter__Convert__type14 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type14", resourceCulture);
            }
        }
        
        internal static string HitTypeConverter__Convert__type2 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type2", resourceCulture);
            }
        }
        
        internal static string HitTypeConverter__Convert__type3 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type3", resourceCulture);
            }
        }
        
        internal static string HitTypeConverter__Convert__type4 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type4", resourceCulture);
            }
        }
        
        internal static string HitTypeConverter__Convert__type5 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type5", resourceCulture);
            }
        }
        
        internal static string HitTypeConverter__Convert__type6 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type6", resourceCulture);
            }
        }
        
        internal static string HitTypeConverter__Convert__type7 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type7", resourceCulture);
            }
        }
        
        internal static string HitTypeConverter__Convert__type8 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type8", resourceCulture);
            }
        }
        
        internal static string HitTypeConverter__Convert__type9 {
            get {
                return ResourceManager.GetString("HitTypeConverter__Convert__type9", resourceCulture);
            }
        }
        
        internal static string ImportCodesDialog__Select_ExportFile__filter {
            get {
                return ResourceManager.GetString("ImportCodesDialog__Select_ExportFile__filter", resourceCulture);
            }
        }
        
        internal static string ImportCodesDialog__Select_ExportFile__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("ImportCodesDialog__Select_ExportFile__parameters__DialogTitle", resourceCulture);
            }
        }
        
        internal static string ImportMobileBundleDialog__ButtonImport_Click {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__ButtonImport_Click", resourceCulture);
            }
        }
        
        internal static string ImportMobileBundleDialog__ButtonImport_Click2 {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__ButtonImport_Click2", resourceCulture);
            }
        }
        
        internal static string ImportMobileBundleDialog__ButtonImport_Click3 {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__ButtonImport_Click3", resourceCulture);
            }
        }
        
        internal static string ImportMobileBundleDialog__ButtonPickMobileBundle_Click__fileDialog_Filter {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__ButtonPickMobileBundle_Click__fileDialog_Filter", resourceCulture);
            }
        }
        
        internal static string ImportMobileBundleDialog__ButtonPickMobileBundle_Click__fileDialog_Title {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__ButtonPickMobileBundle_Click__fileDialog_Title", resourceCulture);
            }
        }
        
        internal static string ImportMobileBundleDialog__ValidateMobileProjectFilename__this_ValidationErrorText_Text {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__ValidateMobileProjectFilename__this_ValidationErrorText_Text", resourceCulture);
            }
        }
        
        internal static string ImportMobileBundleDialog__ValidateMobileProjectFilename__this_ValidationErrorText_Text2 {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__ValidateMobileProjectFilename__this_ValidationErrorText_Text2", resourceCulture);
            }
        }
        
        internal static string ImportTransferBundleDialog__ButtonImport_Click {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__ButtonImport_Click", resourceCulture);
            }
        }
        
        internal static string ImportTransferBundleDialog__ButtonImport_Click2 {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__ButtonImport_Click2", resourceCulture);
            }
        }
        
        internal static string ImportTransferBundleDialog__ButtonImport_Click3 {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__ButtonImport_Click3", resourceCulture);
            }
        }
        
        internal static string ImportTransferBundleDialog__CreateArchiveName__defaultName {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__CreateArchiveName__defaultName", resourceCulture);
            }
        }
        
        internal static string ImportViewModel__StartImportCommandExecute__Execute_caption {
            get {
                return ResourceManager.GetString("ImportViewModel__StartImportCommandExecute__Execute_caption", resourceCulture);
            }
        }
        
        internal static string LayoutDirectionConverter__Convert__directionTerm {
            get {
                return ResourceManager.GetString("LayoutDirectionConverter__Convert__directionTerm", resourceCulture);
            }
        }

        internal static string LayoutDirectionConverter__Convert__directionTerm2 {
            get {
                return ResourceManager.GetString("LayoutDirectionConverter__Convert__directionTerm2", resourceCulture);
            }
        }
        
        internal static string LayoutDirectionConverter__Convert__directionTerm3 {
            get {
                return ResourceManager.GetString("LayoutDirectionConverter__Convert__directionTerm3", resourceCulture);
            }
        }
        
        internal static string LayoutDirectionConverter__Convert__directionTerm4 {
            get {
                return ResourceManager.GetString("LayoutDirectionConverter__Convert__directionTerm4", resourceCulture);
            }
        }
        
        internal static string LibraryCleanupHelper__CleanupLibrary {
            get {
                return ResourceManager.GetString("LibraryCleanupHelper__CleanupLibrary", resourceCulture);
            }
        }
        
        internal static string LibraryCleanupHelper__CleanupLibrary__session_Closed {
            get {
                return ResourceManager.GetString("LibraryCleanupHelper__CleanupLibrary__session_Closed", resourceCulture);
            }
        }
        
        internal static string LibraryLocationControl__ChangeLocation_Click__this_Session_Disposed {
            get {
                return ResourceManager.GetString("LibraryLocationControl__ChangeLocation_Click__this_Session_Disposed", resourceCulture);
            }
        }
        
        internal static string LibraryLocationControl__ChangeLocation_Click__this_Session_Disposed2 {
            get {
                return ResourceManager.GetString("LibraryLocationControl__ChangeLocation_Click__this_Session_Disposed2", resourceCulture);
            }
        }
        
        internal static string LibraryLocationControl__CreateNewLibraryProgressText {
            get {
                return ResourceManager.GetString("LibraryLocationControl__CreateNewLibraryProgressText", resourceCulture);
            }
        }
        
        internal static string LibraryLocationControl__CreateNewLibraryProgressText2 {
            get {
                return ResourceManager.GetString("LibraryLocationControl__CreateNewLibraryProgressText2", resourceCulture);
            }
        }
        
        internal static string LibraryLocationControl__ExecuteAction {
            get {
                return ResourceManager.GetString("LibraryLocationControl__ExecuteAction", resourceCulture);
            }
        }
        
        internal static string LibraryLocationControl__ExecuteAction__term {
            get {
                return ResourceManager.GetString("LibraryLocationControl__ExecuteAction__term", resourceCulture);
            }
        }
        
        internal static string LibraryLocationControl__ExecuteAction__term2 {
            get {
                return ResourceManager.GetString("LibraryLocationControl__ExecuteAction__term2", resourceCulture);
            }
        }
        
        internal static string LibraryLocationControl__ExecuteAction__term3 {
            get {
                return ResourceManager.GetString("LibraryLocationControl__ExecuteAction__term3", resourceCulture);
            }
        }

        internal static string LibraryLocationControl__ExecuteAction2 {
            get {
                return ResourceManager.GetString("LibraryLocationControl__ExecuteAction2", resourceCulture);
            }
        }
        
        internal static string LibraryLocationControl__SetProperties__this_LibraryLocation {
            get {
                return ResourceManager.GetString("LibraryLocationControl__SetProperties__this_LibraryLocation", resourceCulture);
            }
        }
        
        internal static string LibraryLocationControl__SetProperties__this_LibraryLocation2 {
            get {
                return ResourceManager.GetString("LibraryLocationControl__SetProperties__this_LibraryLocation2", resourceCulture);
            }
        }
        
        internal static string LibraryLocationValidator__CloudTypeTerm__displayTerm {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__CloudTypeTerm__displayTerm", resourceCulture);
            }
        }
        
        internal static string LibraryLocationValidator__CloudTypeTerm__displayTerm2 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__CloudTypeTerm__displayTerm2", resourceCulture);
            }
        }
        
        internal static string LibraryLocationValidator__CloudTypeTerm__displayTerm3 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__CloudTypeTerm__displayTerm3", resourceCulture);
            }
        }
        
        internal static string LibraryLocationValidator__CloudTypeTerm__displayTerm4 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__CloudTypeTerm__displayTerm4", resourceCulture);
            }
        }
        
        internal static string LibraryLocationValidator__CloudTypeTerm__displayTerm5 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__CloudTypeTerm__displayTerm5", resourceCulture);
            }
        }
        
        internal static string LibraryLocationValidator__CloudTypeTerm__displayTerm6 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__CloudTypeTerm__displayTerm6", resourceCulture);
            }
        }
        
        internal static string LibraryLocationValidator__ErrorDefinition__definition {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition", resourceCulture);
            }
        }
        
        internal static string LibraryLocationValidator__ErrorDefinition__definition2 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition2", resourceCulture);
            }
        }
        
        internal static string LibraryLocationValidator__ErrorDefinition__definition3 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition3", resourceCulture);
            }
        }
        
        internal static string LibraryLocationValidator__ErrorDefinition__definition4 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition4", resourceCulture);
            }
        }
    }
}
