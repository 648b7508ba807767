namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class UiStrings_id {
        
        internal static string RedundantCodingsViewModel__PerformRefreshUsingTasks {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__PerformRefreshUsingTasks", resourceCulture);
            }
        }

        internal static string RedundantCodingsViewModel__PerformRefreshUsingTasks2 {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__PerformRefreshUsingTasks2", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__CreateNewRelation_Execute {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__CreateNewRelation_Execute", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__CreateNewRelation_Execute__namingRule_Name {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__CreateNewRelation_Execute__namingRule_Name", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__CreateNewRelation_Execute2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__CreateNewRelation_Execute2", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__CreateNewRelation_Execute3 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__CreateNewRelation_Execute3", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__CreateSearchForItemsCriterion__ctor_GenericSimpleTextCriterion_RelationTypeViewModel_ {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__CreateSearchForItemsCriterion__ctor_GenericSimpleTextCriterio" +
                        "n_RelationTypeViewModel_", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__DuplicateRelationType_Execute__label {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__DuplicateRelationType_Execute__label", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__DuplicateRelationType_Execute__label2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__DuplicateRelationType_Execute__label2", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__ExcelExport_Execute__defaults {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__ExcelExport_Execute__defaults", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__ExcelExport_Execute__dialogTitle {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__ExcelExport_Execute__dialogTitle", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__ExcelExport_Execute__dialogTitle2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__ExcelExport_Execute__dialogTitle2", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__ExcelExport_Execute__managerTitle {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__ExcelExport_Execute__managerTitle", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__ExcelExport_Execute__managerTitle2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__ExcelExport_Execute__managerTitle2", resourceCulture);
            }
        }

        internal static string RelationTypeManagerViewModel__get_MultipleGroupsIntersectionFilterHeading {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__get_MultipleGroupsIntersectionFilterHeading", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__get_MultipleGroupsUnionFilterHeading {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__get_MultipleGroupsUnionFilterHeading", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__get_SingleGroupFilterHeading {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__get_SingleGroupFilterHeading", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_ {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleC" +
                        "riterion_RelationTypeViewModel_", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleC" +
                        "riterion_RelationTypeViewModel_2", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_3 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleC" +
                        "riterion_RelationTypeViewModel_3", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_4 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleC" +
                        "riterion_RelationTypeViewModel_4", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_5 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleC" +
                        "riterion_RelationTypeViewModel_5", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_6 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleC" +
                        "riterion_RelationTypeViewModel_6", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_7 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleC" +
                        "riterion_RelationTypeViewModel_7", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_8 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleC" +
                        "riterion_RelationTypeViewModel_8", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetExcelExportDefinitions__definition {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetExcelExportDefinitions__definition", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColum" +
                        "nDefinition", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColum" +
                        "nDefinition2", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColum" +
                        "nDefinition3", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColum" +
                        "nDefinition4", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition5 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColum" +
                        "nDefinition5", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition6 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColum" +
                        "nDefinition6", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition7 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColum" +
                        "nDefinition7", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__RemoveColorCommand_CanExecute {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__RemoveColorCommand_CanExecute", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__RenameItemCommand_Execute {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__RenameItemCommand_Execute", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__RenameItemCommand_Execute2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__RenameItemCommand_Execute2", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__RenameItemCommand_Execute3 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__RenameItemCommand_Execute3", resourceCulture);
            }
        }
        
        internal static string RelationTypeViewModel__IsSymmetriChanged {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__IsSymmetriChanged", resourceCulture);
            }
        }
        
        internal static string RelationTypeViewModel__IsTransitiveChanged {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__IsTransitiveChanged", resourceCulture);
            }
        }
        
        internal static string RelationTypeViewModel__LayoutDirectionChanged {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__LayoutDirectionChanged", resourceCulture);
            }
        }
        
        internal static string RelationTypeViewModel__LineColorChanged {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__LineColorChanged", resourceCulture);
            }
        }
        
        internal static string RelationTypeViewModel__LineStyleChanged {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__LineStyleChanged", resourceCulture);
            }
        }
        
        internal static string RelationTypeViewModel__LineWidthChanged {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__LineWidthChanged", resourceCulture);
            }
        }
        
        internal static string RelationTypeViewModel__NameChanged {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__NameChanged", resourceCulture);
            }
        }
        
        internal static string RelationTypeViewModel__SetLayoutType__this_LayoutType {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__SetLayoutType__this_LayoutType", resourceCulture);
            }
        }
        
        internal static string RelationTypeViewModel__SetLayoutType__this_LayoutType2 {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__SetLayoutType__this_LayoutType2", resourceCulture);
            }
        }
        
        internal static string RelationTypeViewModel__SetLayoutType__this_LayoutType3 {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__SetLayoutType__this_LayoutType3", resourceCulture);
            }
        }
        
        internal static string RelationTypeViewModel__ShortNameChanged {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__ShortNameChanged", resourceCulture);
            }
        }
        
        internal static string RelationTypeViewModel__SymbolicNameChanged {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__SymbolicNameChanged", resourceCulture);
            }
        }
        
        internal static string RenameCodeRenameDialogClient {
            get {
                return ResourceManager.GetString("RenameCodeRenameDialogClient", resourceCulture);
            }
        }
        
        internal static string RenameCodeRenameDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameCodeRenameDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        internal static string RenameCodeRenameDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameCodeRenameDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        internal static string RenameCodeRenameDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameCodeRenameDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        internal static string RenameCodeRenameDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameCodeRenameDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        internal static string RenameCodeRenameDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameCodeRenameDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        internal static string RenameCodeRenameDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameCodeRenameDialogClient__this_Title", resourceCulture);
            }
        }
        
        internal static string RenameCodeRenameDialogClient2 {
            get {
                return ResourceManager.GetString("RenameCodeRenameDialogClient2", resourceCulture);
            }
        }
        
        internal static string RenameDialogClientForAssociation {
            get {
                return ResourceManager.GetString("RenameDialogClientForAssociation", resourceCulture);
            }
        }
        
        internal static string RenameDialogClientForAssociation__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameDialogClientForAssociation__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        internal static string RenameDialogClientForAssociation__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameDialogClientForAssociation__this_ExecuteTitle", resourceCulture);
            }
        }
        
        internal static string RenameDialogClientForAssociation__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameDialogClientForAssociation__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        internal static string RenameDialogClientForAssociation__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameDialogClientForAssociation__this_NewNameHeading", resourceCulture);
            }
        }
        
        internal static string RenameDialogClientForAssociation__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameDialogClientForAssociation__this_Subtitle", resourceCulture);
            }
        }
        
        internal static string RenameDialogClientForAssociation__this_Title {
            get {
                return ResourceManager.GetString("RenameDialogClientForAssociation__this_Title", resourceCulture);
            }
        }
        
        internal static string RenameDialogClientForAssociation2 {
            get {
                return ResourceManager.GetString("RenameDialogClientForAssociation2", resourceCulture);
            }
        }
        
        internal static string RenameDocumentGroupDialogClient {
            get {
                return ResourceManager.GetString("RenameDocumentGroupDialogClient", resourceCulture);
            }
        }
        
        internal static string RenameDocumentGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameDocumentGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        internal static string RenameDocumentGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameDocumentGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        internal static string RenameDocumentGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameDocumentGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        internal static string RenameDocumentGroupDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameDocumentGroupDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        internal static string RenameDocumentGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameDocumentGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        internal static string RenameDocumentGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameDocumentGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        internal static string RenameDocumentGroupDialogClient2 {
            get {
                return ResourceManager.GetString("RenameDocumentGroupDialogClient2", resourceCulture);
            }
        }
        
        internal static string RenameDocumentRenameDialogClient {
            get {
                return ResourceManager.GetString("RenameDocumentRenameDialogClient", resourceCulture);
            }
        }
        
        internal static string RenameDocumentRenameDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameDocumentRenameDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        internal static string RenameDocumentRenameDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameDocumentRenameDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        internal static string RenameDocumentRenameDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameDocumentRenameDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        internal static string RenameDocumentRenameDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameDocumentRenameDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        internal static string RenameDocumentRenameDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameDocumentRenameDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        internal static string RenameDocumentRenameDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameDocumentRenameDialogClient__this_Title", resourceCulture);
            }
        }
        
        internal static string RenameDocumentRenameDialogClient2 {
            get {
                return ResourceManager.GetString("RenameDocumentRenameDialogClient2", resourceCulture);
            }
        }
        
        internal static string RenameMemoGroupDialogClient {
            get {
                return ResourceManager.GetString("RenameMemoGroupDialogClient", resourceCulture);
            }
        }
        
        internal static string RenameMemoGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameMemoGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        internal static string RenameMemoGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameMemoGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        internal static string RenameMemoGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameMemoGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        internal static string RenameMemoGroupDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameMemoGroupDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        internal static string RenameMemoGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameMemoGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        internal static string RenameMemoGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameMemoGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        internal static string RenameMemoGroupDialogClient2 {
            get {
                return ResourceManager.GetString("RenameMemoGroupDialogClient2", resourceCulture);
            }
        }
        
        internal static string RenameMemoRenameDialogClient {
            get {
                return ResourceManager.GetString("RenameMemoRenameDialogClient", resourceCulture);
            }
        }
        
        internal static string RenameMemoRenameDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameMemoRenameDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        internal static string RenameMemoRenameDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameMemoRenameDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        internal static string RenameMemoRenameDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameMemoRenameDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        internal static string RenameMemoRenameDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameMemoRenameDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        internal static string RenameMemoRenameDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameMemoRenameDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        internal static string RenameMemoRenameDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameMemoRenameDialogClient__this_Title", resourceCulture);
            }
        }
        
        internal static string RenameMemoRenameDialogClient2 {
            get {
                return ResourceManager.GetString("RenameMemoRenameDialogClient2", resourceCulture);
            }
        }
        
        internal static string RenameNetworkViewGroupDialogClient {
            get {
                return ResourceManager.GetString("RenameNetworkViewGroupDialogClient", resourceCulture);
            }
        }
        
        internal static string RenameNetworkViewGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameNetworkViewGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        internal static string RenameNetworkViewGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameNetworkViewGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        internal static string RenameNetworkViewGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameNetworkViewGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        internal static string RenameNetworkViewGroupDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameNetworkViewGroupDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        internal static string RenameNetworkViewGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameNetworkViewGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        internal static string RenameNetworkViewGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameNetworkViewGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        internal static string RenameNetworkViewGroupDialogClient2 {
            get {
                return ResourceManager.GetString("RenameNetworkViewGroupDialogClient2", resourceCulture);
            }
        }
        
        internal static string RenameNetworkViewRenameDialogClient {
            get {
                return ResourceManager.GetString("RenameNetworkViewRenameDialogClient", resourceCulture);
            }
        }
        
        internal static string RenameNetworkViewRenameDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameNetworkViewRenameDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        internal static string RenameNetworkViewRenameDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameNetworkViewRenameDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        internal static string RenameNetworkViewRenameDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameNetworkViewRenameDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        internal static string RenameNetworkViewRenameDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameNetworkViewRenameDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        internal static string RenameNetworkViewRenameDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameNetworkViewRenameDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        internal static string RenameNetworkViewRenameDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameNetworkViewRenameDialogClient__this_Title", resourceCulture);
            }
        }
        
        internal static string RenameNetworkViewRenameDialogClient2 {
            get {
                return ResourceManager.GetString("RenameNetworkViewRenameDialogClient2", resourceCulture);
            }
        }
        
        internal static string RenameProjectRenameDialogClient__Execute__dlg {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__Execute__dlg", resourceCulture);
            }
        }
        
        internal static string RenameProjectRenameDialogClient__Execute__dlg2 {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__Execute__dlg2", resourceCulture);
            }
        }
        
        internal static string RenameProjectRenameDialogClient__Execute__dlg3 {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__Execute__dlg3", resourceCulture);
            }
        }
        
        internal static string RenameProjectRenameDialogClient__Execute__dlg4 {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__Execute__dlg4", resourceCulture);
            }
        }
        
        internal static string RenameProjectRenameDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        internal static string RenameProjectRenameDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        internal static string RenameProjectRenameDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        internal static string RenameProjectRenameDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        internal static string RenameProjectRenameDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__this_Title", resourceCulture);
            }
        }
        
        internal static string RenameProjectRenameDialogClient__Validate {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__Validate", resourceCulture);
            }
        }
        
        internal static string RenameProjectRenameDialogClient__Validate2 {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__Validate2", resourceCulture);
            }
        }
        
        internal static string RenameQuotationRenameDialogClient {
            get {
                return ResourceManager.GetString("RenameQuotationRenameDialogClient", resourceCulture);
            }
        }
        
        internal static string RenameQuotationRenameDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameQuotationRenameDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        internal static string RenameQuotationRenameDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameQuotationRenameDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        internal static string RenameQuotationRenameDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameQuotationRenameDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        internal static string RenameQuotationRenameDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameQuotationRenameDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        internal static string RenameQuotationRenameDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameQuotationRenameDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        internal static string RenameQuotationRenameDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameQuotationRenameDialogClient__this_Title", resourceCulture);
            }
        }
        
        internal static string RenameQuotationRenameDialogClient2 {
            get {
                return ResourceManager.GetString("RenameQuotationRenameDialogClient2", resourceCulture);
            }
        }
    }
}
