namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class UiStrings_es {
        
        public static string MergeResultHTMLGenerator__CreateChangedSecion13 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion13", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateChangedSecion14 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion14", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateChangedSecion15 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion15", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateChangedSecion16 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion16", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateChangedSecion17 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion17", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateChangedSecion18 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion18", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateChangedSecion19 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion19", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateChangedSecion2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion2", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateChangedSecion20 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion20", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateChangedSecion21 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion21", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateChangedSecion22 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion22", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateChangedSecion23 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion23", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateChangedSecion24 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion24", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateChangedSecion25 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion25", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateChangedSecion26 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion26", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateChangedSecion27 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion27", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateChangedSecion28 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion28", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateChangedSecion29 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion29", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateChangedSecion3 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion3", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateChangedSecion30 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion30", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateChangedSecion31 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion31", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateChangedSecion4 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion4", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateChangedSecion5 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion5", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateChangedSecion6 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion6", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateChangedSecion7 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion7", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateChangedSecion8 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion8", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateChangedSecion9 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion9", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateChangeTable {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangeTable", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateChangeTable2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangeTable2", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateChangeTable3 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangeTable3", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateChangeTable4 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangeTable4", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateHeader {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateHeader", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateHeader2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateHeader2", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateLegende {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateLegende", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateLegende10 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateLegende10", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateLegende11 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateLegende11", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateLegende12 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateLegende12", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateLegende2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateLegende2", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateLegende3 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateLegende3", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateLegende4 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateLegende4", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateLegende5 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateLegende5", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateLegende6 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateLegende6", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateLegende7 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateLegende7", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateLegende8 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateLegende8", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateLegende9 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateLegende9", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateLinksChangeTables {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateLinksChangeTables", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateLinksChangeTables__title {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateLinksChangeTables__title", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateLinksChangeTables__title2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateLinksChangeTables__title2", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateLinksChangeTables2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateLinksChangeTables2", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateLinksChangeTables3 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateLinksChangeTables3", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateLinksChangeTables4 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateLinksChangeTables4", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateLinksChangeTables5 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateLinksChangeTables5", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateLinksChangeTables6 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateLinksChangeTables6", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateMergeSummary {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateMergeSummary", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateMergeSummary2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateMergeSummary2", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateMergeSummary3 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateMergeSummary3", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateMergeSummary4 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateMergeSummary4", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateMergeSummary5 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateMergeSummary5", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateMergeSummary6 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateMergeSummary6", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateMergeSummary7 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateMergeSummary7", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateMergeSummary8 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateMergeSummary8", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables__title {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables__title", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables__title2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables__title2", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables2", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables3 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables3", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables4 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables4", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables5 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables5", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables6 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateNetworkviewNodesChangeTables6", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateQuotationChangeTable {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateQuotationChangeTable", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateQuotationChangeTable__title {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateQuotationChangeTable__title", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateQuotationChangeTable__title2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateQuotationChangeTable__title2", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateQuotationChangeTable2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateQuotationChangeTable2", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateQuotationChangeTable3 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateQuotationChangeTable3", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateQuotationChangeTable4 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateQuotationChangeTable4", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateQuotationChangeTable5 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateQuotationChangeTable5", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateQuotationChangeTable6 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateQuotationChangeTable6", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Color_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Color_", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Document_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Document_", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_DocumentGroup_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_DocumentGroup_", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Link_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Link_", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_LocationTable_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_LocationTable_", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_LocationTableRow_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_LocationTableRow_", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Memo_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Memo_", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_MemoGroup_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_MemoGroup_", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_MemoType_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_MemoType_", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_NetworkView_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_NetworkView_", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_NetworkViewGroup_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_NetworkViewGroup_", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_NetworkViewNode_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_NetworkViewNode_", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Quotation_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Quotation_", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_RelationType_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_RelationType_", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Tag_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Tag_", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_TagGroup_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_TagGroup_", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_User_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_User_", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Word_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_Word_", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_WordList_ {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateTitles__this_HeaderList_MergeEntityType_WordList_", resourceCulture);
            }
        }
        
        public static string MergeTagsCommand_CanExecute__this_MergeTagsDisableReason {
            get {
                return ResourceManager.GetString("MergeTagsCommand_CanExecute__this_MergeTagsDisableReason", resourceCulture);
            }
        }
        
        public static string MergeTagsCommand_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MergeTagsCommand_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string MergeTagsInteractionCommand_CanExecute__this_MergeTagsDisableReason {
            get {
                return ResourceManager.GetString("MergeTagsInteractionCommand_CanExecute__this_MergeTagsDisableReason", resourceCulture);
            }
        }
        
        public static string MergeTagsInteractionCommand_CanExecute__this_MergeTagsDisableReason2 {
            get {
                return ResourceManager.GetString("MergeTagsInteractionCommand_CanExecute__this_MergeTagsDisableReason2", resourceCulture);
            }
        }
        
        public static string MergeTransferBundleControl__MergeProjectCommand_Execute {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__MergeProjectCommand_Execute", resourceCulture);
            }
        }
        
        public static string MergeTransferBundleControl__MergeProjectCommand_Execute__duplicateAction_NewProjectName {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__MergeProjectCommand_Execute__duplicateAction_NewProjectName", resourceCulture);
            }
        }
        
        public static string MergeTransferBundleControl__MergeProjectCommand_Execute2 {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__MergeProjectCommand_Execute2", resourceCulture);
            }
        }
        
        public static string MergeTransferBundleControl__MergeProjectCommand_Execute3 {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__MergeProjectCommand_Execute3", resourceCulture);
            }
        }
        
        public static string MergeTransferBundleControl__MergeProjectCommand_Execute4 {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__MergeProjectCommand_Execute4", resourceCulture);
            }
        }
        
        public static string MissingContentDocumentBusinessLogic__GetMissingContentDescription__message {
            get {
                return ResourceManager.GetString("MissingContentDocumentBusinessLogic__GetMissingContentDescription__message", resourceCulture);
            }
        }
        
        public static string MissingContentDocumentBusinessLogic__GetMissingContentDescription__message2 {
            get {
                return ResourceManager.GetString("MissingContentDocumentBusinessLogic__GetMissingContentDescription__message2", resourceCulture);
            }
        }
        
        public static string MissingContentDocumentBusinessLogic__GetMissingContentDescription__message3 {
            get {
                return ResourceManager.GetString("MissingContentDocumentBusinessLogic__GetMissingContentDescription__message3", resourceCulture);
            }
        }
        
        public static string MissingContentDocumentBusinessLogic__RepairMissingContentWithFileSystemLocation__Notify_text {
            get {
                return ResourceManager.GetString("MissingContentDocumentBusinessLogic__RepairMissingContentWithFileSystemLocation__Notify_text", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentBusinessLogic__CreateQuotationFromBookmark_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MultimediaDocumentBusinessLogic__CreateQuotationFromBookmark_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentBusinessLogic__CreateSnapshot_Execute {
            get {
                return ResourceManager.GetString("MultimediaDocumentBusinessLogic__CreateSnapshot_Execute", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentBusinessLogic__CreateVideoSnapshot__Error_caption {
            get {
                return ResourceManager.GetString("MultimediaDocumentBusinessLogic__CreateVideoSnapshot__Error_caption", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentBusinessLogic__CreateVideoSnapshot__Error_caption2 {
            get {
                return ResourceManager.GetString("MultimediaDocumentBusinessLogic__CreateVideoSnapshot__Error_caption2", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentBusinessLogic__CreateVideoSnapshot__Error_text {
            get {
                return ResourceManager.GetString("MultimediaDocumentBusinessLogic__CreateVideoSnapshot__Error_text", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentBusinessLogic__CreateVideoSnapshot__Error_text2 {
            get {
                return ResourceManager.GetString("MultimediaDocumentBusinessLogic__CreateVideoSnapshot__Error_text2", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentBusinessLogic__CreateVideoSnapshot__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MultimediaDocumentBusinessLogic__CreateVideoSnapshot__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentBusinessLogic__SetBookmark_Execute {
            get {
                return ResourceManager.GetString("MultimediaDocumentBusinessLogic__SetBookmark_Execute", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentViewer__FailedOpeningMedium__Warn_caption {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewer__FailedOpeningMedium__Warn_caption", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentViewer__FailedOpeningMedium__Warn_caption2 {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewer__FailedOpeningMedium__Warn_caption2", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentViewer__FailedOpeningMedium__Warn_text {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewer__FailedOpeningMedium__Warn_text", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentViewer__FailedOpeningMedium__Warn_text2 {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewer__FailedOpeningMedium__Warn_text2", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__CreateMixedSelectionContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__CreateMixedSelectionContextMenu__item_Header2", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__CreateMixedSelectionContextMenu__item_Header3 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__CreateMixedSelectionContextMenu__item_Header3", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__DetermineListTitle {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__DetermineListTitle", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__DetermineListTitle2 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__DetermineListTitle2", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__DetermineListTitle3 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__DetermineListTitle3", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__DetermineListTitle4 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__DetermineListTitle4", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__GetEntitiesName {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__GetEntitiesName", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__GetEntitiesName2 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__GetEntitiesName2", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__GetEntitiesName3 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__GetEntitiesName3", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__GetEntitiesName4 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__GetEntitiesName4", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__GetEntitiesName5 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__GetEntitiesName5", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__GetEntitiesName6 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__GetEntitiesName6", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__GetEntitiesName7 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__GetEntitiesName7", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__GetEntitiesName8 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__GetEntitiesName8", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl__GetEntitiesName9 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl__GetEntitiesName9", resourceCulture);
            }
        }
    }
}
