namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    
    
    public partial class UiStrings {
        
        public static string LibraryCleanupHelper__CleanupLibrary {
            get {
                return ResourceManager.GetString("LibraryCleanupHelper__CleanupLibrary", resourceCulture);
            }
        }
        
        public static string LibraryCleanupHelper__CleanupLibrary__session_Closed {
            get {
                return ResourceManager.GetString("LibraryCleanupHelper__CleanupLibrary__session_Closed", resourceCulture);
            }
        }
        
        public static string LibraryLocationControl__ChangeLocation_Click__this_Session_Disposed {
            get {
                return ResourceManager.GetString("LibraryLocationControl__ChangeLocation_Click__this_Session_Disposed", resourceCulture);
            }
        }
        
        public static string LibraryLocationControl__ChangeLocation_Click__this_Session_Disposed2 {
            get {
                return ResourceManager.GetString("LibraryLocationControl__ChangeLocation_Click__this_Session_Disposed2", resourceCulture);
            }
        }
        
        public static string LibraryLocationControl__CreateNewLibraryProgressText {
            get {
                return ResourceManager.GetString("LibraryLocationControl__CreateNewLibraryProgressText", resourceCulture);
            }
        }
        
        public static string LibraryLocationControl__CreateNewLibraryProgressText2 {
            get {
                return ResourceManager.GetString("LibraryLocationControl__CreateNewLibraryProgressText2", resourceCulture);
            }
        }
        
        public static string LibraryLocationControl__ExecuteAction {
            get {
                return ResourceManager.GetString("LibraryLocationControl__ExecuteAction", resourceCulture);
            }
        }
        
        public static string LibraryLocationControl__ExecuteAction__term {
            get {
                return ResourceManager.GetString("LibraryLocationControl__ExecuteAction__term", resourceCulture);
            }
        }
        
        public static string LibraryLocationControl__ExecuteAction__term2 {
            get {
                return ResourceManager.GetString("LibraryLocationControl__ExecuteAction__term2", resourceCulture);
            }
        }
        
        public static string LibraryLocationControl__ExecuteAction__term3 {
            get {
                return ResourceManager.GetString("LibraryLocationControl__ExecuteAction__term3", resourceCulture);
            }
        }
        
        public static string LibraryLocationControl__ExecuteAction2 {
            get {
                return ResourceManager.GetString("LibraryLocationControl__ExecuteAction2", resourceCulture);
            }
        }
        
        public static string LibraryLocationControl__SetProperties__this_LibraryLocation {
            get {
                return ResourceManager.GetString("LibraryLocationControl__SetProperties__this_LibraryLocation", resourceCulture);
            }
        }
        
        public static string LibraryLocationControl__SetProperties__this_LibraryLocation2 {
            get {
                return ResourceManager.GetString("LibraryLocationControl__SetProperties__this_LibraryLocation2", resourceCulture);
            }
        }
        
        public static string LibraryLocationValidator__CloudTypeTerm__displayTerm {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__CloudTypeTerm__displayTerm", resourceCulture);
            }
        }
        
        public static string LibraryLocationValidator__CloudTypeTerm__displayTerm2 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__CloudTypeTerm__displayTerm2", resourceCulture);
            }
        }
        
        public static string LibraryLocationValidator__CloudTypeTerm__displayTerm3 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__CloudTypeTerm__displayTerm3", resourceCulture);
            }
        }
        
        public static string LibraryLocationValidator__CloudTypeTerm__displayTerm4 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__CloudTypeTerm__displayTerm4", resourceCulture);
            }
        }
        
        public static string LibraryLocationValidator__CloudTypeTerm__displayTerm5 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__CloudTypeTerm__displayTerm5", resourceCulture);
            }
        }
        
        public static string LibraryLocationValidator__CloudTypeTerm__displayTerm6 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__CloudTypeTerm__displayTerm6", resourceCulture);
            }
        }
        
        public static string LibraryLocationValidator__ErrorDefinition__definition {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition", resourceCulture);
            }
        }
        
        public static string LibraryLocationValidator__ErrorDefinition__definition2 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition2", resourceCulture);
            }
        }
        
        public static string LibraryLocationValidator__ErrorDefinition__definition3 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition3", resourceCulture);
            }
        }
        
        public static string LibraryLocationValidator__ErrorDefinition__definition4 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition4", resourceCulture);
            }
        }
        
        public static string LibraryLocationValidator__ErrorDefinition__definition5 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition5", resourceCulture);
            }
        }
        
        public static string LibraryLocationValidator__ErrorDefinition__definition6 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition6", resourceCulture);
            }
        }
        
        public static string LibraryLocationValidator__ErrorDefinition__definition7 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition7", resourceCulture);
            }
        }
        
        public static string LibraryLocationValidator__ErrorDefinition__definition8 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition8", resourceCulture);
            }
        }
        
        public static string LibraryLocationValidator__ErrorDefinition__definition9 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition9", resourceCulture);
            }
        }
        
        public static string LibraryLocationValidator__ErrorDefinition__term {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__term", resourceCulture);
            }
        }
        
        public static string LineStyleNameConverter__Convert {
            get {
                return ResourceManager.GetString("LineStyleNameConverter__Convert", resourceCulture);
            }
        }
        
        public static string LineStyleNameConverter__Convert2 {
            get {
                return ResourceManager.GetString("LineStyleNameConverter__Convert2", resourceCulture);
            }
        }
        
        public static string LineStyleNameConverter__Convert3 {
            get {
                return ResourceManager.GetString("LineStyleNameConverter__Convert3", resourceCulture);
            }
        }
        
        public static string LineTypeItem__SetValues__this_LineType {
            get {
                return ResourceManager.GetString("LineTypeItem__SetValues__this_LineType", resourceCulture);
            }
        }
        
        public static string LineTypeItem__SetValues__this_LineType2 {
            get {
                return ResourceManager.GetString("LineTypeItem__SetValues__this_LineType2", resourceCulture);
            }
        }
        
        public static string LineTypeItem__SetValues__this_LineType3 {
            get {
                return ResourceManager.GetString("LineTypeItem__SetValues__this_LineType3", resourceCulture);
            }
        }
        
        public static string LinkManager__PopupChangeRelationType__item_Header {
            get {
                return ResourceManager.GetString("LinkManager__PopupChangeRelationType__item_Header", resourceCulture);
            }
        }
        
        public static string LinkManager__PopupChangeRelationType__menu_Title {
            get {
                return ResourceManager.GetString("LinkManager__PopupChangeRelationType__menu_Title", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__CreateGroupingList {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateGroupingList", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__CreateGroupingList2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateGroupingList2", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__CreateGroupingList3 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateGroupingList3", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__CreateGroupingList4 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateGroupingList4", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__CreateGroupingList5 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateGroupingList5", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__CreateGroupingList6 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateGroupingList6", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__CreateGroupingList7 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateGroupingList7", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__CreateRelationTypeSubMenu__item_Header {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateRelationTypeSubMenu__item_Header", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__CreateSearchForGroupsCriterion__ctor_GenericSimpleTextCriterion_RelationTypeViewModel_ {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateSearchForGroupsCriterion__ctor_GenericSimpleTextCriterion_RelationTypeViewModel_", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__CreateSearchForItemsCriterion__ctor_LinkNameCriterion {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateSearchForItemsCriterion__ctor_LinkNameCriterion", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__ExcelExport_Execute__dialogTitle {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__ExcelExport_Execute__dialogTitle", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__ExcelExport_Execute__dialogTitle2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__ExcelExport_Execute__dialogTitle2", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__ExcelExport_Execute__reportTitle {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__ExcelExport_Execute__reportTitle", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__ExcelExport_Execute__reportTitle2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__ExcelExport_Execute__reportTitle2", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__FlipLinks_Execute {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__FlipLinks_Execute", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnD" +
                        "efinition", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnD" +
                        "efinition2", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnD" +
                        "efinition3", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterio" +
                        "n", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterio" +
                        "n2", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriter" +
                        "ion", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriter" +
                        "ion2", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion" +
                        "", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion" +
                        "2", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__GetExcelExportMetaData__meta_Title {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetExcelExportMetaData__meta_Title", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__GetExcelExportMetaData__meta_Title2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetExcelExportMetaData__meta_Title2", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDef" +
                        "inition", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDef" +
                        "inition2", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDef" +
                        "inition3", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDef" +
                        "inition4", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition5 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDef" +
                        "inition5", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__OpenRelationTypeManager_Execute__Caption {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__OpenRelationTypeManager_Execute__Caption", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel_GlobalQuotationMultipleItemsCriterion__this_IntersectionHeading {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_GlobalQuotationMultipleItemsCriterion__this_IntersectionHeading", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel_GlobalQuotationMultipleItemsCriterion__this_UnionHeading {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_GlobalQuotationMultipleItemsCriterion__this_UnionHeading", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel_GlobalQuotationSingleItemCriterion__this_Heading {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_GlobalQuotationSingleItemCriterion__this_Heading", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel_GlobalTagMultipleItemsCriterion__this_IntersectionHeading {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_GlobalTagMultipleItemsCriterion__this_IntersectionHeading", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel_GlobalTagMultipleItemsCriterion__this_UnionHeading {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_GlobalTagMultipleItemsCriterion__this_UnionHeading", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel_GlobalTagSingleItemCriterion__this_Heading {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_GlobalTagSingleItemCriterion__this_Heading", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel_LinkRelationTypeVmCriterion__GenerateText__heading {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_LinkRelationTypeVmCriterion__GenerateText__heading", resourceCulture);
            }
        }
        
        public static string LocationContextViewModel__UpdateExtent__newExtent {
            get {
                return ResourceManager.GetString("LocationContextViewModel__UpdateExtent__newExtent", resourceCulture);
            }
        }
        
        public static string LocationContextViewModel__UpdateExtent__newExtent2 {
            get {
                return ResourceManager.GetString("LocationContextViewModel__UpdateExtent__newExtent2", resourceCulture);
            }
        }
        
        public static string LocationContextViewModel__UpdateExtent__newExtent3 {
            get {
                return ResourceManager.GetString("LocationContextViewModel__UpdateExtent__newExtent3", resourceCulture);
            }
        }
        
        public static string LocationContextViewModel__UpdateExtent__newExtent4 {
            get {
                return ResourceManager.GetString("LocationContextViewModel__UpdateExtent__newExtent4", resourceCulture);
            }
        }
        
        public static string LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        public static string LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        public static string LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        public static string Main__AddDocuments__Execute_caption {
            get {
                return ResourceManager.GetString("Main__AddDocuments__Execute_caption", resourceCulture);
            }
        }
        
        public static string Main__CalculateAgreement__Execute_caption {
            get {
                return ResourceManager.GetString("Main__CalculateAgreement__Execute_caption", resourceCulture);
            }
        }
        
        public static string Main__CreateMethodTerm__term {
            get {
                return ResourceManager.GetString("Main__CreateMethodTerm__term", resourceCulture);
            }
        }
        
        public static string Main__CreateMethodTerm__term2 {
            get {
                return ResourceManager.GetString("Main__CreateMethodTerm__term2", resourceCulture);
            }
        }
        
        public static string Main__CreateMethodTerm__term3 {
            get {
                return ResourceManager.GetString("Main__CreateMethodTerm__term3", resourceCulture);
            }
        }
        
        public static string Main__CreateMethodTerm__term4 {
            get {
                return ResourceManager.GetString("Main__CreateMethodTerm__term4", resourceCulture);
            }
        }
        
        public static string Main__CreateMethodTerm__term5 {
            get {
                return ResourceManager.GetString("Main__CreateMethodTerm__term5", resourceCulture);
            }
        }
        
        public static string Main__CreateMethodTerm__term7 {
            get {
                return ResourceManager.GetString("Main__CreateMethodTerm__term7", resourceCulture);
            }
        }
        
        public static string Main__ExportToExcel_Execute__documentMethod {
            get {
                return ResourceManager.GetString("Main__ExportToExcel_Execute__documentMethod", resourceCulture);
            }
        }
        
        public static string Main__ExportToExcel_Execute__message {
            get {
                return ResourceManager.GetString("Main__ExportToExcel_Execute__message", resourceCulture);
            }
        }
        
        public static string Main__ExportToExcel_Execute__saveFileDialog_Filter {
            get {
                return ResourceManager.GetString("Main__ExportToExcel_Execute__saveFileDialog_Filter", resourceCulture);
            }
        }
        
        public static string Main__ExportToExcel_Execute__saveFileDialog_Title {
            get {
                return ResourceManager.GetString("Main__ExportToExcel_Execute__saveFileDialog_Title", resourceCulture);
            }
        }
        
        public static string Main__ExportToExcel_Execute__title {
            get {
                return ResourceManager.GetString("Main__ExportToExcel_Execute__title", resourceCulture);
            }
        }
        
        public static string Main__ExportToExcel_Execute__titleMethod {
            get {
                return ResourceManager.GetString("Main__ExportToExcel_Execute__titleMethod", resourceCulture);
            }
        }
        
        public static string Main__FullRefresh_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("Main__FullRefresh_Execute__Execute_caption", resourceCulture);
            }
        }
        
        public static string MainRibbon__AskForSurveyFile__fileDialog_Title {
            get {
                return ResourceManager.GetString("MainRibbon__AskForSurveyFile__fileDialog_Title", resourceCulture);
            }
        }
        
        public static string MainRibbon__AskForSurveyFile__parameters__FileTypeFilter {
            get {
                return ResourceManager.GetString("MainRibbon__AskForSurveyFile__parameters__FileTypeFilter", resourceCulture);
            }
        }
        
        public static string MainRibbon__CreateGISDocument_Execute {
            get {
                return ResourceManager.GetString("MainRibbon__CreateGISDocument_Execute", resourceCulture);
            }
        }
        
        public static string MainRibbon__CreateGISDocument_Execute2 {
            get {
                return ResourceManager.GetString("MainRibbon__CreateGISDocument_Execute2", resourceCulture);
            }
        }
        
        public static string MainRibbon__CreateGISDocument_Execute3 {
            get {
                return ResourceManager.GetString("MainRibbon__CreateGISDocument_Execute3", resourceCulture);
            }
        }
        
        public static string MainRibbon__CreateGISDocument_Execute4 {
            get {
                return ResourceManager.GetString("MainRibbon__CreateGISDocument_Execute4", resourceCulture);
            }
        }
        
        public static string MainRibbon__CreateTextDocument_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MainRibbon__CreateTextDocument_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string MainRibbon__Export_Error__message {
            get {
                return ResourceManager.GetString("MainRibbon__Export_Error__message", resourceCulture);
            }
        }
        
        public static string MainRibbon__Export_Error__title {
            get {
                return ResourceManager.GetString("MainRibbon__Export_Error__title", resourceCulture);
            }
        }
        
        public static string MainRibbon__ExportCodes_Executed__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("MainRibbon__ExportCodes_Executed__Execute_cancelMessage", resourceCulture);
            }
        }
        
        public static string MainRibbon__ExportCodes_Executed__Execute_successMessage {
            get {
                return ResourceManager.GetString("MainRibbon__ExportCodes_Executed__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string MainRibbon__ExportCodes_Executed__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MainRibbon__ExportCodes_Executed__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string MainRibbon__ExportDocumentGroups_CanExecute__disableReason {
            get {
                return ResourceManager.GetString("MainRibbon__ExportDocumentGroups_CanExecute__disableReason", resourceCulture);
            }
        }
        
        public static string MainRibbon__ExportDocumentGroups_CanExecute__this_ExportGroupsDisabledReason {
            get {
                return ResourceManager.GetString("MainRibbon__ExportDocumentGroups_CanExecute__this_ExportGroupsDisabledReason", resourceCulture);
            }
        }
        
        public static string MainRibbon__ExportSPSS__client_StatusText {
            get {
                return ResourceManager.GetString("MainRibbon__ExportSPSS__client_StatusText", resourceCulture);
            }
        }
        
        public static string MainRibbon__ExportSPSS_Error__message {
            get {
                return ResourceManager.GetString("MainRibbon__ExportSPSS_Error__message", resourceCulture);
            }
        }
        
        public static string MainRibbon__ExportSPSS_Error__message2 {
            get {
                return ResourceManager.GetString("MainRibbon__ExportSPSS_Error__message2", resourceCulture);
            }
        }
        
        public static string MainRibbon__ExportSPSS_Error__title {
            get {
                return ResourceManager.GetString("MainRibbon__ExportSPSS_Error__title", resourceCulture);
            }
        }
        
        public static string MainRibbon__ExportToExcel_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("MainRibbon__ExportToExcel_Execute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        public static string MainRibbon__ExportToExcel_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("MainRibbon__ExportToExcel_Execute__Execute_caption", resourceCulture);
            }
        }
        
        public static string MainRibbon__ExportToExcel_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("MainRibbon__ExportToExcel_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string MainRibbon__ExportToExcel_Execute__message {
            get {
                return ResourceManager.GetString("MainRibbon__ExportToExcel_Execute__message", resourceCulture);
            }
        }
        
        public static string MainRibbon__ExportToExcel_Execute__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("MainRibbon__ExportToExcel_Execute__parameters__DialogTitle", resourceCulture);
            }
        }
        
        public static string MainRibbon__ExportToExcel_Execute__parameters__FileTypeFilter {
            get {
                return ResourceManager.GetString("MainRibbon__ExportToExcel_Execute__parameters__FileTypeFilter", resourceCulture);
            }
        }
        
        public static string MainRibbon__ExportToExcel_Execute__result__Ask_caption {
            get {
                return ResourceManager.GetString("MainRibbon__ExportToExcel_Execute__result__Ask_caption", resourceCulture);
            }
        }
        
        public static string MainRibbon__ExportToSPSS_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("MainRibbon__ExportToSPSS_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string MainRibbon__ExportToSPSS_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MainRibbon__ExportToSPSS_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string MainRibbon__GetOrCreateCodeGroup__action_Name__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MainRibbon__GetOrCreateCodeGroup__action_Name__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string MainRibbon__ImpoerSurvey_Error__message {
            get {
                return ResourceManager.GetString("MainRibbon__ImpoerSurvey_Error__message", resourceCulture);
            }
        }
        
        public static string MainRibbon__ImpoerSurvey_Error__title {
            get {
                return ResourceManager.GetString("MainRibbon__ImpoerSurvey_Error__title", resourceCulture);
            }
        }
    }
}
