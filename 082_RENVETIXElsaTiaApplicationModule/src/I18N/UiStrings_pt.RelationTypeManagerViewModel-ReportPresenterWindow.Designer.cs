#pragma warning disable 1591

namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class UiStrings_pt {
        
        internal static string RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_5 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_5", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_6 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_6", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_7 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_7", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_8 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetCriterionForManagerFilter__ctor_GenericInvertableSimpleCriterion_RelationTypeViewModel_8", resourceCulture);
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
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition5 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition5", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition6 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition6", resourceCulture);
            }
        }
        
        internal static string RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition7 {
            get {
                return ResourceManager.GetString("RelationTypeManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition7", resourceCulture);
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
        
        internal static string RenameRelationTypeDialog__Validate__errorText {
            get {
                return ResourceManager.GetString("RenameRelationTypeDialog__Validate__errorText", resourceCulture);
            }
        }
        
        internal static string RenameRelationTypeDialog__Validate__errorText2 {
            get {
                return ResourceManager.GetString("RenameRelationTypeDialog__Validate__errorText2", resourceCulture);
            }
        }
        
        internal static string RenameTagGroupDialogClient {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient", resourceCulture);
            }
        }
        
        internal static string RenameTagGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        internal static string RenameTagGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        internal static string RenameTagGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        internal static string RenameTagGroupDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        internal static string RenameTagGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        internal static string RenameTagGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        internal static string RenameTagGroupDialogClient2 {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient2", resourceCulture);
            }
        }
        
        internal static string RenameUserRenameDialogClient__get_EntityMustHaveNameErrorMessage {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__get_EntityMustHaveNameErrorMessage", resourceCulture);
            }
        }
        
        internal static string RenameUserRenameDialogClient__get_EntityNameIsInvalidErrorMessage {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__get_EntityNameIsInvalidErrorMessage", resourceCulture);
            }
        }
        
        internal static string RenameUserRenameDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        internal static string RenameUserRenameDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        internal static string RenameUserRenameDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        internal static string RenameUserRenameDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        internal static string RenameUserRenameDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        internal static string RenameUserRenameDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__this_Title", resourceCulture);
            }
        }
        
        internal static string ReplaceRelationTypeCommands__ReplaceRelationType_Execute {
            get {
                return ResourceManager.GetString("ReplaceRelationTypeCommands__ReplaceRelationType_Execute", resourceCulture);
            }
        }
        
        internal static string ReportGetSettingsService__GetFilterDescriptionText {
            get {
                return ResourceManager.GetString("ReportGetSettingsService__GetFilterDescriptionText", resourceCulture);
            }
        }
        
        internal static string ReportGetSettingsService__UpdateItems__filterDescription__ctor_FilterDescription {
            get {
                return ResourceManager.GetString("ReportGetSettingsService__UpdateItems__filterDescription__ctor_FilterDescription", resourceCulture);
            }
        }
        
        internal static string ReportGetSettingsService__UpdateItems__filterDescription__ctor_FilterDescription2 {
            get {
                return ResourceManager.GetString("ReportGetSettingsService__UpdateItems__filterDescription__ctor_FilterDescription2", resourceCulture);
            }
        }
        
        internal static string ReportPresenterWindow__ExecuteSave__Inform_caption {
            get {
                return ResourceManager.GetString("ReportPresenterWindow__ExecuteSave__Inform_caption", resourceCulture);
            }
        }
        
        internal static string ReportPresenterWindow__ExecuteSave__Inform_text {
            get {
                return ResourceManager.GetString("ReportPresenterWindow__ExecuteSave__Inform_text", resourceCulture);
            }
        }
        
        internal static string ReportPresenterWindow__ExecuteSave__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("ReportPresenterWindow__ExecuteSave__parameters__DialogTitle", resourceCulture);
            }
        }
        
        internal static string ReportPresenterWindow__ExecuteSave__saveFileDialog_FileName {
            get {
                return ResourceManager.GetString("ReportPresenterWindow__ExecuteSave__saveFileDialog_FileName", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
