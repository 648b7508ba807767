namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class UiStrings_pt {

        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Excel Exportation Result.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__ExcelExport_Execute__result {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__ExcelExport_Execute__result", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Multiple families (no duplicates) {0}.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__get_MultipleGroupsIntersectionFilterHeading {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__get_MultipleGroupsIntersectionFilterHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Multiple families (duplicates allowed) {0}.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__get_MultipleGroupsUnionFilterHeading {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__get_MultipleGroupsUnionFilterHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Family "{0}".
        /// </summary>
        internal static string NetworkViewsManagerViewModel__get_SingleGroupFilterHeading {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__get_SingleGroupFilterHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Commented by me.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Items Commented by me (View only).
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion" +
                        "2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Created or modified by me.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedB" +
                        "yUserCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Items Created or modified by me (View only).
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedB" +
                        "yUserCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Created or modified this week.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedT" +
                        "hisWeekCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Items Created or modified this week (View only).
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedT" +
                        "hisWeekCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Created or modified today.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedT" +
                        "odayCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Items Created or modified today (View only).
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedT" +
                        "odayCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Delete family.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a The family was successfully deleted..
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Deleted family.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Delete item.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Delete items.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a The item was successfully deleted..
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a All items were deleted..
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Delete item.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Delete items.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Excel export.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetExcelExportDefinitions {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetExcelExportDefinitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Code.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnD" +
                        "efinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Relation.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnD" +
                        "efinition2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Title.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetExcelExportMetaData__meta_Title {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetExcelExportMetaData__meta_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Delete item from family.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Delete items from family.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a The item was successfully deleted from the family..
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a All items were successfully deleted from the family..
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Remove item from family.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Remove items from family.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a The network filter was cancelled..
        /// </summary>
        internal static string NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Saving changes....
        /// </summary>
        internal static string NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a The network filter was completed successfully..
        /// </summary>
        internal static string NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Set filter.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a {0} ~ Network options menu.
        /// </summary>
        internal static string NetworkViewViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Expand all levels.
        /// </summary>
        internal static string NetworkViewViewModel__CreateContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu__item_Header2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Network for {0}.
        /// </summary>
        internal static string NetworkViewViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Shortcuts ~ N.
        /// </summary>
        internal static string NetworkViewViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Undo.
        /// </summary>
        internal static string NetworkViewViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Redo.
        /// </summary>
        internal static string NetworkViewViewModel__CreateContextMenu4 {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a General.
        /// </summary>
        internal static string NetworkViewViewModel__CreateContextMenu5 {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Edit.
        /// </summary>
        internal static string NetworkViewViewModel__CreateContextMenu7 {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Network views.
        /// </summary>
        internal static string NetworkViewViewModel__CreateContextMenu8 {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Expand selected level {0}.
        /// </summary>
        internal static string NetworkViewViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a {0} items selected.
        /// </summary>
        internal static string NetworkViewViewModel__CreateMultiSelectionContextMenu {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateMultiSelectionContextMenu", resourceCulture);
            }
        }

        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a {0} ~ {1} networks.
        /// </summary>
        internal static string NetworkViewViewModel__CreateMultiSelectionContextMenu2 {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateMultiSelectionContextMenu2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Remove from network.
        /// </summary>
        internal static string NetworkViewViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a The item was successfully removed from the network.
        /// </summary>
        internal static string NetworkViewViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Removed from network.
        /// </summary>
        internal static string NetworkViewViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a -.
        /// </summary>
        internal static string NewCodesEntryRow__this_CodeNumber_Text {
            get {
                return ResourceManager.GetString("NewCodesEntryRow__this_CodeNumber_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a An error occurred while trying to create the project. Please try again..
        /// </summary>
        internal static string NewProjectDialog__ReportError__message {
            get {
                return ResourceManager.GetString("NewProjectDialog__ReportError__message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Start the application in English and retry. Please contact support if the problem persists..
        /// </summary>
        internal static string NewProjectDialog__ReportError__message2 {
            get {
                return ResourceManager.GetString("NewProjectDialog__ReportError__message2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a A project can not be created because the project folder in the cloud does not exist. Please log out and log in again. Contact support if this issue persists..
        /// </summary>
        internal static string NewProjectDialog__ReportError__message3 {
            get {
                return ResourceManager.GetString("NewProjectDialog__ReportError__message3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a You cannot create a project because you do not have admin rights in this organization..
        /// </summary>
        internal static string NewProjectDialog__ReportError__message4 {
            get {
                return ResourceManager.GetString("NewProjectDialog__ReportError__message4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a A project can not be created because a file type is not allowed and could not be copied into your project folder..
        /// </summary>
        internal static string NewProjectDialog__ReportError__message5 {
            get {
                return ResourceManager.GetString("NewProjectDialog__ReportError__message5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a A project can not be created because option &apos;prevent document Duplication&apos; is enabled in your organization in the cloud..
        /// </summary>
        internal static string NewProjectDialog__ReportError__message6 {
            get {
                return ResourceManager.GetString("NewProjectDialog__ReportError__message6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a You are from a different account than the one in record. Contact your organization owner..
        /// </summary>
        internal static string NewProjectDialog__ReportError__message7 {
            get {
                return ResourceManager.GetString("NewProjectDialog__ReportError__message7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a New Project.
        /// </summary>
        internal static string NewProjectDialog__ReportError__title {
            get {
                return ResourceManager.GetString("NewProjectDialog__ReportError__title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Name must be renamed. Please enter existing project path..
        /// </summary>
        internal static string NewProjectDialog__ValidateWorker {
            get {
                return ResourceManager.GetString("NewProjectDialog__ValidateWorker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Project name cannot contain the following characters  \*/?&quot;&lt;&gt;|:;.
        /// </summary>
        internal static string NewProjectDialog__ValidateWorker2 {
            get {
                return ResourceManager.GetString("NewProjectDialog__ValidateWorker2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a In Vivo.
        /// </summary>
        internal static string ObjectExplorerCommands__CodeInVivo {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__CodeInVivo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Cut.
        /// </summary>
        internal static string ObjectExplorerCommands__CutLinkCommand_Execute__info {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__CutLinkCommand_Execute__info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Cut items.
        /// </summary>
        internal static string ObjectExplorerCommands__CutLinkCommand_Execute__info2 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__CutLinkCommand_Execute__info2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Cut.
        /// </summary>
        internal static string ObjectExplorerCommands__CutLinkCommand_Execute__info3 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__CutLinkCommand_Execute__info3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Listwise coding.
        /// </summary>
        internal static string ObjectExplorerCommands__ListCoding {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__ListCoding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Part of network and has be deleted. It must be removed first..
        /// </summary>
        internal static string ObjectExplorerCommands__NotDeleteEntitiesReason {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntitiesReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a {0} {1} item(s) are part of network(s) and cannot be deleted.
        ///
        ///Please remove them first..
        /// </summary>
        internal static string ObjectExplorerCommands__NotDeleteEntitiesReason2 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntitiesReason2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Part of local or external family.
        /// </summary>
        internal static string ObjectExplorerCommands__NotDeleteEntitiesReason3 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntitiesReason3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a {0} {1} item(s) are part of one or more local or external families and cannot be deleted. Please remove these items from all families first..
        /// </summary>
        internal static string ObjectExplorerCommands__NotDeleteEntitiesReason4 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntitiesReason4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a A relation used in a query filter..
        /// </summary>
        internal static string ObjectExplorerCommands__NotDeleteEntitiesReason5 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntitiesReason5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a The item cannot be deleted because its deletion has already been scheduled..
        /// </summary>
        internal static string ObjectExplorerCommands__NotDeleteEntityReason {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntityReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Part of network and has to be deleted. It must be removed from network first..
        /// </summary>
        internal static string ObjectExplorerCommands__NotDeleteEntityReason2 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntityReason2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Part of local or external family. It must be removed from all families first..
        /// </summary>
        internal static string ObjectExplorerCommands__NotDeleteEntityReason3 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntityReason3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Relation used in query filter and cannot be deleted..
        /// </summary>
        internal static string ObjectExplorerCommands__NotDeleteEntityReason4 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntityReason4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Item is currently displayed and cannot be deleted. Please close the document and retry..
        /// </summary>
        internal static string ObjectExplorerCommands__NotDeleteEntityReason5 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntityReason5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a AutoCoding is a commercial feature, which is not part of the version licensed to your institution..
        /// </summary>
        internal static string ObjectExplorerCommands__OpenAutoCoding_Execute__Inform_caption {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__OpenAutoCoding_Execute__Inform_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a AutoCoding is a commercial feature, which is licensed separately. Please contact sales for more information..
        /// </summary>
        internal static string ObjectExplorerCommands__OpenAutoCoding_Execute__Inform_text {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__OpenAutoCoding_Execute__Inform_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Open Coding.
        /// </summary>
        internal static string ObjectExplorerCommands__OpenCoding {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__OpenCoding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a &lt;MISSING CODE NAMES&gt;.
        /// </summary>
        internal static string ObjectExplorerCommands__OpenCoding__codeNames {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__OpenCoding__codeNames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a &lt;MIXED CODE NAMES&gt;.
        /// </summary>
        internal static string ObjectExplorerCommands__OpenCoding__codeNames2 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__OpenCoding__codeNames2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Quick Coding.
        /// </summary>
        internal static string ObjectExplorerCommands__QuickCoding {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__QuickCoding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Items not deleted.
        /// </summary>
        internal static string ObjectExplorerCommands__ReportNotDeleted__title {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__ReportNotDeleted__title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Items not removed.
        /// </summary>
        internal static string ObjectExplorerCommands__ReportNotDeleted__title2 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__ReportNotDeleted__title2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a document.
        /// </summary>
        internal static string ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader {
            get {
                return ResourceManager.GetString("ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a quotation.
        /// </summary>
        internal static string ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader2 {
            get {
                return ResourceManager.GetString("ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a network.
        /// </summary>
        internal static string ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader3 {
            get {
                return ResourceManager.GetString("ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a code.
        /// </summary>
        internal static string ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader4 {
            get {
                return ResourceManager.GetString("ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Object Explorer.
        /// </summary>
        internal static string ObjectExplorerTreeViewModel {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Copy URI to clipboard.
        /// </summary>
        internal static string ObjectExplorerTreeViewModel__AddCopyToClipboradCommand__item_Header {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel__AddCopyToClipboradCommand__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Expand one level.
        /// </summary>
        internal static string ObjectExplorerTreeViewModel__AddExpandMenu__item_Header {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel__AddExpandMenu__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Expand branches ({0}).
        /// </summary>
        internal static string ObjectExplorerTreeViewModel__AddExpandMenu__mainItem_Header {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel__AddExpandMenu__mainItem_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a {0} options menu.
        /// </summary>
        internal static string ObjectExplorerTreeViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Object Explorer.
        /// </summary>
        internal static string ObjectExplorerTreeViewModel__this__Name {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel__this__Name", resourceCulture);
            }
        }        
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a All {0}.
        /// </summary>
        internal static string OpenQuotationBrowserService__InternalExecute__item_Title {
            get {
                return ResourceManager.GetString("OpenQuotationBrowserService__InternalExecute__item_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a The project {0} has been successfully archived..
        /// </summary>
        internal static string ProjectArchivedDialog__InformProjectArchived__text {
            get {
                return ResourceManager.GetString("ProjectArchivedDialog__InformProjectArchived__text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Save Password.
        /// </summary>
        internal static string ProjectInfoControl__SetPassword_Click__dlg_ButtonText {
            get {
                return ResourceManager.GetString("ProjectInfoControl__SetPassword_Click__dlg_ButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Please enter the current password. Then enter the new password and confirm it..
        /// </summary>
        internal static string ProjectInfoControl__SetPassword_Click__dlg_Subtitle {
            get {
                return ResourceManager.GetString("ProjectInfoControl__SetPassword_Click__dlg_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Change Password.
        /// </summary>
        internal static string ProjectInfoControl__SetPassword_Click__dlg_Title {
            get {
                return ResourceManager.GetString("ProjectInfoControl__SetPassword_Click__dlg_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Current Password.
        /// </summary>
        internal static string ProjectInfoControl__SetPassword_Click__dlg_ValidateOldPasswordFunction {
            get {
                return ResourceManager.GetString("ProjectInfoControl__SetPassword_Click__dlg_ValidateOldPasswordFunction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Project unusable due to: {0}.
        /// </summary>
        internal static string ProjectInfoViewModel__CheckIsProjectValid__this_ErrorDescription {
            get {
                return ResourceManager.GetString("ProjectInfoViewModel__CheckIsProjectValid__this_ErrorDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a The project {0} has been successfully unarchived..
        /// </summary>
        internal static string ProjectUnarchivedDialog__InformProjectUnarchived__text {
            get {
                return ResourceManager.GetString("ProjectUnarchivedDialog__InformProjectUnarchived__text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a {0} ~ Project options menu.
        /// </summary>
        internal static string ProjectViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("ProjectViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a More.
        /// </summary>
        internal static string ProjectViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("ProjectViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Open in Explorer.
        /// </summary>
        internal static string ProjectViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("ProjectViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Shortcuts ~ P.
        /// </summary>
        internal static string ProjectViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("ProjectViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Expand child items.
        /// </summary>
        internal static string ProjectViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("ProjectViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Expand all child items.
        /// </summary>
        internal static string ProjectViewModel__CreateExpandMenu2 {
            get {
                return ResourceManager.GetString("ProjectViewModel__CreateExpandMenu2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Families.
        /// </summary>
        internal static string ProjectViewModel__LoadChildren__model {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Families {0}.
        /// </summary>
        internal static string ProjectViewModel__LoadChildren__model__ctor_EntitiesTreeViewModel {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model__ctor_EntitiesTreeViewModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Home.
        /// </summary>
        internal static string ProjectViewModel__LoadChildren__model__ctor_EntitiesTreeViewModel2 {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model__ctor_EntitiesTreeViewModel2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Groups.
        /// </summary>
        internal static string ProjectViewModel__LoadChildren__model2 {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Cases.
        /// </summary>
        internal static string ProjectViewModel__LoadChildren__model3 {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Events.
        /// </summary>
        internal static string ProjectViewModel__LoadChildren__model4 {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Menu.
        /// </summary>
        internal static string ProjectViewModel__LoadChildren__model5 {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Code for.
        /// </summary>
        internal static string ProjectViewModel__LoadChildren__model6 {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Quotations.
        /// </summary>
        internal static string ProjectViewModel__LoadChildren__model7 {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a All.
        /// </summary>
        internal static string QuickCodingHelpTextConverter__Convert__baseTerm {
            get {
                return ResourceManager.GetString("QuickCodingHelpTextConverter__Convert__baseTerm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Group By.
        /// </summary>
        internal static string QuotationExcelExporter__CreateGroupingDefinition__groupByLabel {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__CreateGroupingDefinition__groupByLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Quotation Report.
        /// </summary>
        internal static string QuotationExcelExporter__CreateGroupingDefinition__reportLabel {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__CreateGroupingDefinition__reportLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a The quotation export was canceled..
        /// </summary>
        internal static string QuotationExcelExporter__ExportExcel__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__ExportExcel__Execute_cancelMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Quotation Export.
        /// </summary>
        internal static string QuotationExcelExporter__ExportExcel__Execute_caption {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__ExportExcel__Execute_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a The quotation was exported successfully..
        /// </summary>
        internal static string QuotationExcelExporter__ExportExcel__Execute_successMessage {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__ExportExcel__Execute_successMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Document group.
        /// </summary>
        internal static string QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Primary document.
        /// </summary>
        internal static string QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Comment.
        /// </summary>
        internal static string QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Comment group.
        /// </summary>
        internal static string QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition4 {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Quotation.
        /// </summary>
        internal static string QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefin" +
                        "ition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Code.
        /// </summary>
        internal static string QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefin" +
                        "ition2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Quotations.
        /// </summary>
        internal static string QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefin" +
                        "ition3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Quotation family.
        /// </summary>
        internal static string QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4 {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefin" +
                        "ition4", resourceCulture);
            }
        }
    }
}
