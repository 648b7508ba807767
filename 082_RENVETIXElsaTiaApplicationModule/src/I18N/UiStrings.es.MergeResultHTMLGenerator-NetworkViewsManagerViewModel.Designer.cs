namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    using System;
    
    
    internal partial class UiStrings_es {
        
        /// <summary>
        ///   Looks up a localized string similar to The network view does not exist. You need to import the network view first..
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables__title {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables__title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grupos de diagramas afectados:.
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables__title2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables__title2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The original coordinates (referring to TL of diagram) of this node have been changed by the merge. Additionally, this node, being an entity, will need to be inserted in existing network views..
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The original coordinates (referring to TL of diagram) of this entity have been changed by the merge..
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables3 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The link has been inserted into the diagram..
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables4 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When you open the network view, adjust the position of this node inside the diagram..
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables5 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When you open the network view, adjust the position of this entity inside the diagram..
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables6 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No, the corresponding memo does not exist..
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateQuotationChangeTable {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateQuotationChangeTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The memo does not exist.
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateQuotationChangeTable__title {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateQuotationChangeTable__title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relationships in which the quotation was involved:.
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateQuotationChangeTable__title2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateQuotationChangeTable__title2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yes, the corresponding memo exists..
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateQuotationChangeTable2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateQuotationChangeTable2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The memo exists. The quotation will be inserted. You will need to change it&apos;s position..
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateQuotationChangeTable3 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateQuotationChangeTable3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The memo exists. The relationship will be inserted. You will need to change it&apos;s position..
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateQuotationChangeTable4 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateQuotationChangeTable4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to modificada.
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateQuotationChangeTable5 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateQuotationChangeTable5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The edge&apos;s original position within the diagram has changed.
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateQuotationChangeTable6 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateQuotationChangeTable6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Color.
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Color_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Color_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document.
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Document_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Document_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document group.
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_DocumentGroup_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_DocumentGroup_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relationship.
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Link_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Link_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location-Table.
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_LocationTable_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_LocationTable_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Row.
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_LocationTableRow_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_LocationTableRow_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Memo.
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Memo_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Memo_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Memo group.
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_MemoGroup_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_MemoGroup_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Memo.
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_MemoType_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_MemoType_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network-View.
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_NetworkView_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_NetworkView_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network-View group.
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_NetworkViewGroup_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_NetworkViewGroup_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagram-Node.
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_NetworkViewNode_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_NetworkViewNode_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quotation.
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Quotation_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Quotation_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relationship type.
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_RelationType_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_RelationType_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code.
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Tag_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Tag_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code group.
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_TagGroup_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_TagGroup_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User.
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_User_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_User_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Word.
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Word_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Word_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Frequency list.
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_WordList_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_WordList_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please review the following problems you detected during merging:
        ///
        ///{0}
        ///
        /// Click OK to continue..
        /// </summary>
        internal static string MergeTransferBundleControl__MergeProjectCommand_Execute {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__MergeProjectCommand_Execute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transfer Merge Validation.
        /// </summary>
        internal static string MergeTransferBundleControl__MergeProjectCommand_Execute__Caption {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__MergeProjectCommand_Execute__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A project with that name already exists. The following name has been proposed: {0}. Click OK to continue..
        /// </summary>
        internal static string MergeTransferBundleControl__MergeProjectCommand_Execute__duplicateAction_NewProjectName {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__MergeProjectCommand_Execute__duplicateAction_NewProjectName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The operation to create the merged project has encountered a problem and cannot continue. Execution aborted..
        /// </summary>
        internal static string MergeTransferBundleControl__MergeProjectCommand_Execute2 {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__MergeProjectCommand_Execute2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The merged project has been successfully saved and your settings have been saved. Would you like to open the newly created merged project now and do a final review of the change history? Click Yes to immediately review it, click No to review it later..
        /// </summary>
        internal static string MergeTransferBundleControl__MergeProjectCommand_Execute3 {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__MergeProjectCommand_Execute3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The source or copy file to be merged is not an ATLAS.ti project. Please make sure you have selected the appropriate file..
        /// </summary>
        internal static string MergeTransferBundleControl__MergeProjectCommand_Execute4 {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__MergeProjectCommand_Execute4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group.
        /// </summary>
        internal static string MultiSelectProjectExplorerControl__CreateMixedSelectionContextMenu__item_Header {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__CreateMixedSelectionContextMenu__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        internal static string MultiSelectProjectExplorerControl__CreateMixedSelectionContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__CreateMixedSelectionContextMenu__item_Header2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Memos.
        /// </summary>
        internal static string MultiSelectProjectExplorerControl__DetermineListTitle {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__DetermineListTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Documents.
        /// </summary>
        internal static string MultiSelectProjectExplorerControl__DetermineListTitle2 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__DetermineListTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Codes.
        /// </summary>
        internal static string MultiSelectProjectExplorerControl__DetermineListTitle3 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__DetermineListTitle3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mixed Selection.
        /// </summary>
        internal static string MultiSelectProjectExplorerControl__DetermineListTitle4 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__DetermineListTitle4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All Groups.
        /// </summary>
        internal static string NetworkViewGroupQueryViewModel__this__Name {
            get {
                return ResourceManager.GetString("NetworkViewGroupQueryViewModel__this__Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate group(s).
        /// </summary>
        internal static string NetworkViewGroupsManager__DuplicateGroupCommand_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__DuplicateGroupCommand_Execute__Execute_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The new group{0} {1} {0|has|have} been created in your project..
        /// </summary>
        internal static string NetworkViewGroupsManager__DuplicateGroupCommand_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__DuplicateGroupCommand_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicated group(s).
        /// </summary>
        internal static string NetworkViewGroupsManager__DuplicateGroupCommand_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__DuplicateGroupCommand_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected.
        /// </summary>
        internal static string NetworkViewGroupsManager__ExcelExport_Execute__defaults {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__ExcelExport_Execute__defaults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contents of Group{0}.
        /// </summary>
        internal static string NetworkViewGroupsManager__ExcelExport_Execute__defaults2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__ExcelExport_Execute__defaults2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more {0|is|are} already {0|part|parts} of the Network View..
        /// </summary>
        internal static string NetworkViewGroupsManager__get_NotDeletedGroupReason {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__get_NotDeletedGroupReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add {0} to {1}.
        /// </summary>
        internal static string NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add {0} to {1}.
        /// </summary>
        internal static string NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inserted {4}. Edges {3}, {5}Groups {6}.
        /// </summary>
        internal static string NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inserted {4}. Edges {3}, {5}Groups {6}, Memos {7}, Documents {8}, Codes {9}.
        /// </summary>
        internal static string NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert {0} into {1}.
        /// </summary>
        internal static string NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inserted {0} into {1}.
        /// </summary>
        internal static string NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected group has been created in your project..
        /// </summary>
        internal static string NetworkViewGroupsManager__GetDeleteItemsExecuteWorkInfo {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetDeleteItemsExecuteWorkInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The following {0|group has|{1} groups have} been created in your project: {2}.
        /// </summary>
        internal static string NetworkViewGroupsManager__GetDeleteItemsExecuteWorkInfo2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetDeleteItemsExecuteWorkInfo2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The new group{0} {1} {0|has|have} been created in your project..
        /// </summary>
        internal static string NetworkViewGroupsManager__GetDeleteItemsExecuteWorkInfo3 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetDeleteItemsExecuteWorkInfo3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Groups of Network-Views.
        /// </summary>
        internal static string NetworkViewGroupsManager__GetExcelExportMetaData__meta_Title {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetExcelExportMetaData__meta_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Groups (of).
        /// </summary>
        internal static string NetworkViewGroupsManager__GetExelExportDefinitions {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetExelExportDefinitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of Group.
        /// </summary>
        internal static string NetworkViewGroupsManager__GetExelExportDefinitions__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetExelExportDefinitions__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contents of Group.
        /// </summary>
        internal static string NetworkViewGroupsManager__GetExelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetExelExportDefinitions__definition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove {0} from {1}.
        /// </summary>
        internal static string NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove {0} from {1}.
        /// </summary>
        internal static string NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Removed {2}. Edges {1}, {3}Groups {4}.
        /// </summary>
        internal static string NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Removed {2}. Edges {1}, {3}Groups {4}, Memos {5}, Documents {6}, Codes {7}.
        /// </summary>
        internal static string NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove {0} from {1}.
        /// </summary>
        internal static string NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Removed {0} from {1}.
        /// </summary>
        internal static string NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sort by.
        /// </summary>
        internal static string NetworkViewGroupViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string NetworkViewGroupViewModel__CreateContextMenu__item_Header {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Username.
        /// </summary>
        internal static string NetworkViewGroupViewModel__CreateContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu__item_Header2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group Options.
        /// </summary>
        internal static string NetworkViewGroupViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Order.
        /// </summary>
        internal static string NetworkViewGroupViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert Date.
        /// </summary>
        internal static string NetworkViewGroupViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modification Date.
        /// </summary>
        internal static string NetworkViewGroupViewModel__CreateContextMenu4 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rename.
        /// </summary>
        internal static string NetworkViewGroupViewModel__CreateContextMenu5 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        internal static string NetworkViewGroupViewModel__CreateContextMenu7 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comment.
        /// </summary>
        internal static string NetworkViewGroupViewModel__CreateContextMenu8 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateContextMenu8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to to Expand the entire.
        /// </summary>
        internal static string NetworkViewGroupViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expand the complete.
        /// </summary>
        internal static string NetworkViewGroupViewModel__CreateExpandMenu2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateExpandMenu2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected items.
        /// </summary>
        internal static string NetworkViewGroupViewModel__CreateMultiSelectionContextMenu {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateMultiSelectionContextMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete selected.
        /// </summary>
        internal static string NetworkViewGroupViewModel__CreateMultiSelectionContextMenu__item_Header {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateMultiSelectionContextMenu__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage selected.
        /// </summary>
        internal static string NetworkViewGroupViewModel__CreateMultiSelectionContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateMultiSelectionContextMenu__item_Header2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Items Options.
        /// </summary>
        internal static string NetworkViewGroupViewModel__CreateMultiSelectionContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__CreateMultiSelectionContextMenu__menu_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Group.
        /// </summary>
        internal static string NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete {0}.
        /// </summary>
        internal static string NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleted Group {0}.
        /// </summary>
        internal static string NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleted {0}.
        /// </summary>
        internal static string NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleted Group.
        /// </summary>
        internal static string NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleted.
        /// </summary>
        internal static string NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Network-View{0}.
        /// </summary>
        internal static string NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete {0}.
        /// </summary>
        internal static string NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleted Network-View(s) {0}.
        /// </summary>
        internal static string NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleted {0}.
        /// </summary>
        internal static string NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleted Network-View(s).
        /// </summary>
        internal static string NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleted items.
        /// </summary>
        internal static string NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of Network-Views.
        /// </summary>
        internal static string NetworkViewsBrowser__InitializeFilters__criterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__InitializeFilters__criterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The network view {0|group cannot be|groups cannot be} deleted since the {0|network view is|network views are} not empty..
        /// </summary>
        internal static string NetworkViewsManager__get_NotDeletedGroupReason {
            get {
                return ResourceManager.GetString("NetworkViewsManager__get_NotDeletedGroupReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The network view {0|group cannot be|groups cannot be} deleted since the {0|network view is|network views are} not empty..
        /// </summary>
        internal static string NetworkViewsManager__get_NotDeletedGroupsReason {
            get {
                return ResourceManager.GetString("NetworkViewsManager__get_NotDeletedGroupsReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The filters remain unchanged..
        /// </summary>
        internal static string NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saving Changes.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The previous filters have been removed..
        /// </summary>
        internal static string NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cleared Network-Filter.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__ClearGlobalNetworkFilter_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creation Date.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__CreateGroupingList {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateGroupingList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Memo Categories.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__CreateGroupingList2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateGroupingList2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Groups (Categories).
        /// </summary>
        internal static string NetworkViewsManagerViewModel__CreateGroupingList3 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateGroupingList3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modification Date.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__CreateGroupingList4 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateGroupingList4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__CreateGroupingList5 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateGroupingList5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Language.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__CreateGroupingList6 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateGroupingList6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Criteria: {0}.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__CreateHitListTitle {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateHitListTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Criteria: City=&quot;Berlin&quot; OR City=&quot;Hamburg&quot;.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__CreateHitListTitle2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateHitListTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Groups.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__CreateHitListTitle3 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateHitListTitle3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group-Name.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network-Name.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Network-View(s).
        /// </summary>
        internal static string NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The details about your new network view{0} {1} {0|has|have} been added in your project..
        /// </summary>
        internal static string NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicated {0}.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__DuplicateNetworkViews_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__ExcelExport_Execute__groupByName {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__ExcelExport_Execute__groupByName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network-Views of Group{0}.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport", resourceCulture);
            }
        }
    }
}
