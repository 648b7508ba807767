namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class UiStrings_id {
        
        internal static string NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_undoTit" +
                        "le", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__CreateGroupingList {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateGroupingList", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__CreateGroupingList2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateGroupingList2", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__CreateGroupingList3 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateGroupingList3", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__CreateGroupingList4 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateGroupingList4", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__CreateGroupingList5 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateGroupingList5", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__CreateGroupingList6 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateGroupingList6", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__CreateHitListTitle {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateHitListTitle", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__CreateHitListTitle2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateHitListTitle2", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__CreateHitListTitle3 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateHitListTitle3", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCri" +
                        "terion", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCrit" +
                        "erion", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_caption", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__ExcelExport_Execute__groupByName {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__ExcelExport_Execute__groupByName", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelRepo" +
                        "rt", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__ExcelExport_Execute__result {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__ExcelExport_Execute__result", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__get_MultipleGroupsIntersectionFilterHeading {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__get_MultipleGroupsIntersectionFilterHeading", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__get_MultipleGroupsUnionFilterHeading {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__get_MultipleGroupsUnionFilterHeading", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__get_SingleGroupFilterHeading {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__get_SingleGroupFilterHeading", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityComment" +
                        "edCriterion", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityComment" +
                        "edCriterion2", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreated" +
                        "OrModifiedByUserCriterion", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreated" +
                        "OrModifiedByUserCriterion2", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreated" +
                        "OrModifiedThisWeekCriterion", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreated" +
                        "OrModifiedThisWeekCriterion2", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreated" +
                        "OrModifiedTodayCriterion", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreated" +
                        "OrModifiedTodayCriterion2", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__GetExcelExportDefinitions {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetExcelExportDefinitions", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetExcelExportDefinitions__definition__ctor_Excel" +
                        "ExportColumnDefinition", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetExcelExportDefinitions__definition__ctor_Excel" +
                        "ExportColumnDefinition2", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__GetExcelExportMetaData__meta_Title {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetExcelExportMetaData__meta_Title", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_savingChan" +
                        "gesText", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_successMes" +
                        "sage", resourceCulture);
            }
        }
        
        internal static string NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string NetworkViewViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        internal static string NetworkViewViewModel__CreateContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu__item_Header2", resourceCulture);
            }
        }
        
        internal static string NetworkViewViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        internal static string NetworkViewViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        internal static string NetworkViewViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        internal static string NetworkViewViewModel__CreateContextMenu4 {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu4", resourceCulture);
            }
        }
        
        internal static string NetworkViewViewModel__CreateContextMenu5 {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu5", resourceCulture);
            }
        }
        
        internal static string NetworkViewViewModel__CreateContextMenu7 {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu7", resourceCulture);
            }
        }
        
        internal static string NetworkViewViewModel__CreateContextMenu8 {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu8", resourceCulture);
            }
        }
        
        internal static string NetworkViewViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        internal static string NetworkViewViewModel__CreateMultiSelectionContextMenu {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateMultiSelectionContextMenu", resourceCulture);
            }
        }
        
        internal static string NetworkViewViewModel__CreateMultiSelectionContextMenu2 {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateMultiSelectionContextMenu2", resourceCulture);
            }
        }
        
        internal static string NetworkViewViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        internal static string NetworkViewViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        internal static string NetworkViewViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        internal static string NewCodesEntryRow__this_CodeNumber_Text {
            get {
                return ResourceManager.GetString("NewCodesEntryRow__this_CodeNumber_Text", resourceCulture);
            }
        }
        
        internal static string NewProjectDialog__ReportError__message {
            get {
                return ResourceManager.GetString("NewProjectDialog__ReportError__message", resourceCulture);
            }
        }
        
        internal static string NewProjectDialog__ReportError__message2 {
            get {
                return ResourceManager.GetString("NewProjectDialog__ReportError__message2", resourceCulture);
            }
        }
        
        internal static string NewProjectDialog__ReportError__message3 {
            get {
                return ResourceManager.GetString("NewProjectDialog__ReportError__message3", resourceCulture);
            }
        }
        
        internal static string NewProjectDialog__ReportError__message4 {
            get {
                return ResourceManager.GetString("NewProjectDialog__ReportError__message4", resourceCulture);
            }
        }
        
        internal static string NewProjectDialog__ReportError__message5 {
            get {
                return ResourceManager.GetString("NewProjectDialog__ReportError__message5", resourceCulture);
            }
        }
        
        internal static string NewProjectDialog__ReportError__message6 {
            get {
                return ResourceManager.GetString("NewProjectDialog__ReportError__message6", resourceCulture);
            }
        }
        
        internal static string NewProjectDialog__ReportError__message7 {
            get {
                return ResourceManager.GetString("NewProjectDialog__ReportError__message7", resourceCulture);
            }
        }
        
        internal static string NewProjectDialog__ReportError__title {
            get {
                return ResourceManager.GetString("NewProjectDialog__ReportError__title", resourceCulture);
            }
        }
        
        internal static string NewProjectDialog__ValidateWorker {
            get {
                return ResourceManager.GetString("NewProjectDialog__ValidateWorker", resourceCulture);
            }
        }
        
        internal static string NewProjectDialog__ValidateWorker2 {
            get {
                return ResourceManager.GetString("NewProjectDialog__ValidateWorker2", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerCommands__CodeInVivo {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__CodeInVivo", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerCommands__CutLinkCommand_Execute__info {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__CutLinkCommand_Execute__info", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerCommands__CutLinkCommand_Execute__info2 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__CutLinkCommand_Execute__info2", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerCommands__CutLinkCommand_Execute__info3 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__CutLinkCommand_Execute__info3", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerCommands__ListCoding {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__ListCoding", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerCommands__NotDeleteEntitiesReason {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntitiesReason", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerCommands__NotDeleteEntitiesReason2 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntitiesReason2", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerCommands__NotDeleteEntitiesReason3 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntitiesReason3", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerCommands__NotDeleteEntitiesReason4 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntitiesReason4", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerCommands__NotDeleteEntitiesReason5 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntitiesReason5", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerCommands__NotDeleteEntityReason {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntityReason", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerCommands__NotDeleteEntityReason2 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntityReason2", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerCommands__NotDeleteEntityReason3 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntityReason3", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerCommands__NotDeleteEntityReason4 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntityReason4", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerCommands__NotDeleteEntityReason5 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntityReason5", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerCommands__OpenAutoCoding_Execute__Inform_caption {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__OpenAutoCoding_Execute__Inform_caption", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerCommands__OpenAutoCoding_Execute__Inform_text {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__OpenAutoCoding_Execute__Inform_text", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerCommands__OpenCoding {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__OpenCoding", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerCommands__OpenCoding__codeNames {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__OpenCoding__codeNames", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerCommands__OpenCoding__codeNames2 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__OpenCoding__codeNames2", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerCommands__QuickCoding {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__QuickCoding", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerCommands__ReportNotDeleted__title {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__ReportNotDeleted__title", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerCommands__ReportNotDeleted__title2 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__ReportNotDeleted__title2", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader {
            get {
                return ResourceManager.GetString("ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader2 {
            get {
                return ResourceManager.GetString("ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader2", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader3 {
            get {
                return ResourceManager.GetString("ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader3", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader4 {
            get {
                return ResourceManager.GetString("ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader4", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerTreeViewModel {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerTreeViewModel__AddCopyToClipboradCommand__item_Header {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel__AddCopyToClipboradCommand__item_Header", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerTreeViewModel__AddExpandMenu__item_Header {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel__AddExpandMenu__item_Header", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerTreeViewModel__AddExpandMenu__mainItem_Header {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel__AddExpandMenu__mainItem_Header", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerTreeViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        internal static string ObjectExplorerTreeViewModel__this__Name {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel__this__Name", resourceCulture);
            }
        }
        
        internal static string OpenQuotationBrowserService__InternalExecute__item_Title {
            get {
                return ResourceManager.GetString("OpenQuotationBrowserService__InternalExecute__item_Title", resourceCulture);
            }
        }
        
        internal static string ProjectArchivedDialog__InformProjectArchived__text {
            get {
                return ResourceManager.GetString("ProjectArchivedDialog__InformProjectArchived__text", resourceCulture);
            }
        }
        
        internal static string ProjectInfoControl__SetPassword_Click__dlg_ButtonText {
            get {
                return ResourceManager.GetString("ProjectInfoControl__SetPassword_Click__dlg_ButtonText", resourceCulture);
            }
        }
        
        internal static string ProjectInfoControl__SetPassword_Click__dlg_Subtitle {
            get {
                return ResourceManager.GetString("ProjectInfoControl__SetPassword_Click__dlg_Subtitle", resourceCulture);
            }
        }
        
        internal static string ProjectInfoControl__SetPassword_Click__dlg_Title {
            get {
                return ResourceManager.GetString("ProjectInfoControl__SetPassword_Click__dlg_Title", resourceCulture);
            }
        }
        
        internal static string ProjectInfoControl__SetPassword_Click__dlg_ValidateOldPasswordFunction {
            get {
                return ResourceManager.GetString("ProjectInfoControl__SetPassword_Click__dlg_ValidateOldPasswordFunction", resourceCulture);
            }
        }
        
        internal static string ProjectInfoViewModel__CheckIsProjectValid__this_ErrorDescription {
            get {
                return ResourceManager.GetString("ProjectInfoViewModel__CheckIsProjectValid__this_ErrorDescription", resourceCulture);
            }
        }
        
        internal static string ProjectUnarchivedDialog__InformProjectUnarchived__text {
            get {
                return ResourceManager.GetString("ProjectUnarchivedDialog__InformProjectUnarchived__text", resourceCulture);
            }
        }
        
        internal static string ProjectViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("ProjectViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        internal static string ProjectViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("ProjectViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        internal static string ProjectViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("ProjectViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        internal static string ProjectViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("ProjectViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        internal static string ProjectViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("ProjectViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        internal static string ProjectViewModel__CreateExpandMenu2 {
            get {
                return ResourceManager.GetString("ProjectViewModel__CreateExpandMenu2", resourceCulture);
            }
        }
        
        internal static string ProjectViewModel__LoadChildren__model {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model", resourceCulture);
            }
        }
        
        internal static string ProjectViewModel__LoadChildren__model__ctor_EntitiesTreeViewModel {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model__ctor_EntitiesTreeViewModel", resourceCulture);
            }
        }
        
        internal static string ProjectViewModel__LoadChildren__model__ctor_EntitiesTreeViewModel2 {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model__ctor_EntitiesTreeViewModel2", resourceCulture);
            }
        }
        
        internal static string ProjectViewModel__LoadChildren__model2 {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model2", resourceCulture);
            }
        }
        
        internal static string ProjectViewModel__LoadChildren__model3 {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model3", resourceCulture);
            }
        }
        
        internal static string ProjectViewModel__LoadChildren__model4 {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model4", resourceCulture);
            }
        }
        
        internal static string ProjectViewModel__LoadChildren__model5 {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model5", resourceCulture);
            }
        }
        
        internal static string ProjectViewModel__LoadChildren__model6 {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model6", resourceCulture);
            }
        }
    }
}
