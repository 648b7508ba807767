namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public partial class UiStrings_zh {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UiStrings_zh() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENVETIX.ElsaTia.ApplicationModules.I18N.I18N.UiStrings.zh", typeof(UiStrings_zh).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string AddCode__get_AddCodeGroupToolTip {
            get {
                return ResourceManager.GetString("AddCode__get_AddCodeGroupToolTip", resourceCulture);
            }
        }
        
        public static string AddCode__get_AddCodeGroupToolTip2 {
            get {
                return ResourceManager.GetString("AddCode__get_AddCodeGroupToolTip2", resourceCulture);
            }
        }
        
        public static string AddCode__get_AddCodeToolTip {
            get {
                return ResourceManager.GetString("AddCode__get_AddCodeToolTip", resourceCulture);
            }
        }
        
        public static string AddCode__get_AddCodeToolTip2 {
            get {
                return ResourceManager.GetString("AddCode__get_AddCodeToolTip2", resourceCulture);
            }
        }
        
        public static string AddCoder__get_AddCoderToolTip {
            get {
                return ResourceManager.GetString("AddCoder__get_AddCoderToolTip", resourceCulture);
            }
        }
        
        public static string AddCoder__get_AddCoderToolTip2 {
            get {
                return ResourceManager.GetString("AddCoder__get_AddCoderToolTip2", resourceCulture);
            }
        }
        
        public static string AddDocument__get_AddDocumentToolTip {
            get {
                return ResourceManager.GetString("AddDocument__get_AddDocumentToolTip", resourceCulture);
            }
        }
        
        public static string AddDocument__get_AddDocumentToolTip2 {
            get {
                return ResourceManager.GetString("AddDocument__get_AddDocumentToolTip2", resourceCulture);
            }
        }
        
        public static string AddDocument__get_AddDocumentToolTip3 {
            get {
                return ResourceManager.GetString("AddDocument__get_AddDocumentToolTip3", resourceCulture);
            }
        }
        
        public static string AddDocumentControlVM__InitializeGlobalFilters__criterion__ctor_UI_Filters_GenericSimpleTextCriterion_DocumentViewModel_ {
            get {
                return ResourceManager.GetString("AddDocumentControlVM__InitializeGlobalFilters__criterion__ctor_UI_Filters_GenericSimpl" +
                        "eTextCriterion_DocumentViewModel_", resourceCulture);
            }
        }
        
        public static string AddMemoControlVM__InitializeGlobalFilters__criterion__ctor_UI_Filters_GenericSimpleTextCriterion_MemosViewModel_ {
            get {
                return ResourceManager.GetString("AddMemoControlVM__InitializeGlobalFilters__criterion__ctor_UI_Filters_GenericSimpleTex" +
                        "tCriterion_MemosViewModel_", resourceCulture);
            }
        }
        
        public static string AddNetworkViewControlVM__InitializeGlobalFilters__criterion__ctor_UI_Filters_GenericSimpleTextCriterion_NetworkViewModel_ {
            get {
                return ResourceManager.GetString("AddNetworkViewControlVM__InitializeGlobalFilters__criterion__ctor_UI_Filters_GenericSi" +
                        "mpleTextCriterion_NetworkViewModel_", resourceCulture);
            }
        }
        
        public static string AddNodeVM__Initialize__this_ComboboxTitle {
            get {
                return ResourceManager.GetString("AddNodeVM__Initialize__this_ComboboxTitle", resourceCulture);
            }
        }
        
        public static string AddQuotationControlVM__InitializeGlobalFilters__criterion__ctor_UI_Filters_GenericSimpleTextCriterion_QuotationViewModel_ {
            get {
                return ResourceManager.GetString("AddQuotationControlVM__InitializeGlobalFilters__criterion__ctor_UI_Filters_GenericSimpl" +
                        "eTextCriterion_QuotationViewModel_", resourceCulture);
            }
        }
        
        public static string AddTagControlVM__InitializeGlobalFilters__criterion__ctor_UI_Filters_GenericSimpleTextCriterion_TagViewModel_ {
            get {
                return ResourceManager.GetString("AddTagControlVM__InitializeGlobalFilters__criterion__ctor_UI_Filters_GenericSimpleText" +
                        "Criterion_TagViewModel_", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__CurrentLanguageChanged__options_CommandButtons {
            get {
                return ResourceManager.GetString("ApplicationPreferences__CurrentLanguageChanged__options_CommandButtons", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__CurrentLanguageChanged__options_CommandButtons2 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__CurrentLanguageChanged__options_CommandButtons2", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__CurrentLanguageChanged__options_Content {
            get {
                return ResourceManager.GetString("ApplicationPreferences__CurrentLanguageChanged__options_Content", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__CurrentLanguageChanged__options_MainInstruction {
            get {
                return ResourceManager.GetString("ApplicationPreferences__CurrentLanguageChanged__options_MainInstruction", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__CurrentLanguageChanged__options_Title {
            get {
                return ResourceManager.GetString("ApplicationPreferences__CurrentLanguageChanged__options_Title", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__LoadVersion__this_VersionText {
            get {
                return ResourceManager.GetString("ApplicationPreferences__LoadVersion__this_VersionText", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__ResetPreferences__Ask_caption {
            get {
                return ResourceManager.GetString("ApplicationPreferences__ResetPreferences__Ask_caption", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__ResetPreferences__Ask_text {
            get {
                return ResourceManager.GetString("ApplicationPreferences__ResetPreferences__Ask_text", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__ResetPreferences__Execute_caption {
            get {
                return ResourceManager.GetString("ApplicationPreferences__ResetPreferences__Execute_caption", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences_Language__this_Name {
            get {
                return ResourceManager.GetString("ApplicationPreferences_Language__this_Name", resourceCulture);
            }
        }
        
        public static string AssociatedDocumentViewModel__CreateContextMenu__item_Header {
            get {
                return ResourceManager.GetString("AssociatedDocumentViewModel__CreateContextMenu__item_Header", resourceCulture);
            }
        }
        
        public static string AssociatedDocumentViewModel__CreateContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("AssociatedDocumentViewModel__CreateContextMenu__item_Header2", resourceCulture);
            }
        }
        
        public static string AssociatedDocumentViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("AssociatedDocumentViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        public static string AssociatedDocumentViewModel__CreateMultiSelectionContextMenu {
            get {
                return ResourceManager.GetString("AssociatedDocumentViewModel__CreateMultiSelectionContextMenu", resourceCulture);
            }
        }
        
        public static string AssociatedDocumentViewModel__CreateMultiSelectionContextMenu__item_Header {
            get {
                return ResourceManager.GetString("AssociatedDocumentViewModel__CreateMultiSelectionContextMenu__item_Header", resourceCulture);
            }
        }
        
        public static string AssociatedDocumentViewModel__CreateMultiSelectionContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("AssociatedDocumentViewModel__CreateMultiSelectionContextMenu__menu_Title", resourceCulture);
            }
        }
        
        public static string AtomViewModel__UpdateProperties__this_Name {
            get {
                return ResourceManager.GetString("AtomViewModel__UpdateProperties__this_Name", resourceCulture);
            }
        }
        
        public static string BackupControl__SaveAs__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("BackupControl__SaveAs__Execute_cancelMessage", resourceCulture);
            }
        }
        
        public static string BackupControl__SaveAs__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("BackupControl__SaveAs__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string BackupControl__SaveAs__Execute_successMessage {
            get {
                return ResourceManager.GetString("BackupControl__SaveAs__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string BackupControl__SaveAs__Execute_undoTitle {
            get {
                return ResourceManager.GetString("BackupControl__SaveAs__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string BackupControl__SessionChanged__this_BackupName {
            get {
                return ResourceManager.GetString("BackupControl__SessionChanged__this_BackupName", resourceCulture);
            }
        }
        
        public static string BaseDocumentViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        public static string BaseDocumentViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        public static string BaseDocumentViewModel__CreateContextMenu11 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateContextMenu11", resourceCulture);
            }
        }
        
        public static string BaseDocumentViewModel__CreateContextMenu12 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateContextMenu12", resourceCulture);
            }
        }
        
        public static string BaseDocumentViewModel__CreateContextMenu13 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateContextMenu13", resourceCulture);
            }
        }
        
        public static string BaseDocumentViewModel__CreateContextMenu14 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateContextMenu14", resourceCulture);
            }
        }
        
        public static string BaseDocumentViewModel__CreateContextMenu15 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateContextMenu15", resourceCulture);
            }
        }
        
        public static string BaseDocumentViewModel__CreateContextMenu16 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateContextMenu16", resourceCulture);
            }
        }
        
        public static string BaseDocumentViewModel__CreateContextMenu17 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateContextMenu17", resourceCulture);
            }
        }
        
        public static string BaseDocumentViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        public static string BaseDocumentViewModel__CreateContextMenu4 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateContextMenu4", resourceCulture);
            }
        }
        
        public static string BaseDocumentViewModel__CreateContextMenu5 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateContextMenu5", resourceCulture);
            }
        }
        
        public static string BaseDocumentViewModel__CreateContextMenu6 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateContextMenu6", resourceCulture);
            }
        }
        
        public static string BaseDocumentViewModel__CreateContextMenu7 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateContextMenu7", resourceCulture);
            }
        }
        
        public static string BaseDocumentViewModel__CreateContextMenu8 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateContextMenu8", resourceCulture);
            }
        }
        
        public static string BaseDocumentViewModel__CreateMultiSelectionContextMenu {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateMultiSelectionContextMenu", resourceCulture);
            }
        }
        
        public static string BaseDocumentViewModel__CreateMultiSelectionContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateMultiSelectionContextMenu__menu_Title", resourceCulture);
            }
        }
        
        public static string BaseDocumentViewModel__CreateMultiSelectionContextMenu2 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateMultiSelectionContextMenu2", resourceCulture);
            }
        }
        
        public static string BaseDocumentViewModel__CreateMultiSelectionContextMenu3 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateMultiSelectionContextMenu3", resourceCulture);
            }
        }
        
        public static string BaseDocumentViewModel__CreateWordListMultiSelectTitle {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateWordListMultiSelectTitle", resourceCulture);
            }
        }
        
        public static string BaseDocumentViewModel__CreateWordListSingleSelectTitle {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateWordListSingleSelectTitle", resourceCulture);
            }
        }
        
        public static string BaseDocumentViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string BaseDocumentViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        public static string BaseDocumentViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string BaseDocumentViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        public static string BaseDocumentViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string BaseDocumentViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        public static string BasePageViewModel__CreateModelDescription__this_ModelDescription {
            get {
                return ResourceManager.GetString("BasePageViewModel__CreateModelDescription__this_ModelDescription", resourceCulture);
            }
        }
        
        public static string BasePageViewModel__CreateModelDescription__this_ModelDescription2 {
            get {
                return ResourceManager.GetString("BasePageViewModel__CreateModelDescription__this_ModelDescription2", resourceCulture);
            }
        }
        
        public static string BasePageViewModel__CreateModelDescription__this_ModelDescription3 {
            get {
                return ResourceManager.GetString("BasePageViewModel__CreateModelDescription__this_ModelDescription3", resourceCulture);
            }
        }
        
        public static string BasePageViewModel__GetLanguage__language {
            get {
                return ResourceManager.GetString("BasePageViewModel__GetLanguage__language", resourceCulture);
            }
        }
        
        public static string BasePageViewModel__GetLanguage__language2 {
            get {
                return ResourceManager.GetString("BasePageViewModel__GetLanguage__language2", resourceCulture);
            }
        }
        
        public static string BasePageViewModel__GetLanguage__language3 {
            get {
                return ResourceManager.GetString("BasePageViewModel__GetLanguage__language3", resourceCulture);
            }
        }
        
        public static string BasePageViewModel__GetLanguage__language4 {
            get {
                return ResourceManager.GetString("BasePageViewModel__GetLanguage__language4", resourceCulture);
            }
        }
        
        public static string BasePageViewModel__GetLanguage__language5 {
            get {
                return ResourceManager.GetString("BasePageViewModel__GetLanguage__language5", resourceCulture);
            }
        }
        
        public static string BasePageViewModel__GetLanguage__language6 {
            get {
                return ResourceManager.GetString("BasePageViewModel__GetLanguage__language6", resourceCulture);
            }
        }
        
        public static string BasePageViewModel__GetSuggestedCodeName {
            get {
                return ResourceManager.GetString("BasePageViewModel__GetSuggestedCodeName", resourceCulture);
            }
        }
        
        public static string BasePageViewModel__GetSuggestedCodeName2 {
            get {
                return ResourceManager.GetString("BasePageViewModel__GetSuggestedCodeName2", resourceCulture);
            }
        }
        
        public static string BasePageViewModel__GetSuggestedCodeName3 {
            get {
                return ResourceManager.GetString("BasePageViewModel__GetSuggestedCodeName3", resourceCulture);
            }
        }
        
        public static string BaseQueryViewModel__GetIconAndName__this__Name {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name", resourceCulture);
            }
        }
        
        public static string BaseQueryViewModel__GetIconAndName__this__Name10 {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name10", resourceCulture);
            }
        }
        
        public static string BaseQueryViewModel__GetIconAndName__this__Name11 {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name11", resourceCulture);
            }
        }
        
        public static string BaseQueryViewModel__GetIconAndName__this__Name12 {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name12", resourceCulture);
            }
        }
        
        public static string BaseQueryViewModel__GetIconAndName__this__Name13 {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name13", resourceCulture);
            }
        }
        
        public static string BaseQueryViewModel__GetIconAndName__this__Name14 {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name14", resourceCulture);
            }
        }
        
        public static string BaseQueryViewModel__GetIconAndName__this__Name15 {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name15", resourceCulture);
            }
        }
        
        public static string BaseQueryViewModel__GetIconAndName__this__Name16 {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name16", resourceCulture);
            }
        }
        
        public static string BaseQueryViewModel__GetIconAndName__this__Name17 {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name17", resourceCulture);
            }
        }
        
        public static string BaseQueryViewModel__GetIconAndName__this__Name2 {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name2", resourceCulture);
            }
        }
        
        public static string BaseQueryViewModel__GetIconAndName__this__Name3 {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name3", resourceCulture);
            }
        }
        
        public static string BaseQueryViewModel__GetIconAndName__this__Name4 {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name4", resourceCulture);
            }
        }
        
        public static string BaseQueryViewModel__GetIconAndName__this__Name5 {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name5", resourceCulture);
            }
        }
        
        public static string BaseQueryViewModel__GetIconAndName__this__Name6 {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name6", resourceCulture);
            }
        }
        
        public static string BaseQueryViewModel__GetIconAndName__this__Name7 {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name7", resourceCulture);
            }
        }
        
        public static string BaseQueryViewModel__GetIconAndName__this__Name8 {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name8", resourceCulture);
            }
        }
        
        public static string BaseQueryViewModel__GetIconAndName__this__Name9 {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name9", resourceCulture);
            }
        }
        
        public static string BaseQuotationTreeViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        public static string BaseQuotationTreeViewModel__CreateContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateContextMenu__item_Header2", resourceCulture);
            }
        }
        
        public static string BaseQuotationTreeViewModel__CreateContextMenu__item_Header4 {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateContextMenu__item_Header4", resourceCulture);
            }
        }
        
        public static string BaseQuotationTreeViewModel__CreateContextMenu__item_Header5 {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateContextMenu__item_Header5", resourceCulture);
            }
        }
        
        public static string BaseQuotationTreeViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        public static string BaseQuotationTreeViewModel__CreateContextMenu10 {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateContextMenu10", resourceCulture);
            }
        }
        
        public static string BaseQuotationTreeViewModel__CreateContextMenu11 {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateContextMenu11", resourceCulture);
            }
        }
        
        public static string BaseQuotationTreeViewModel__CreateContextMenu12 {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateContextMenu12", resourceCulture);
            }
        }
        
        public static string BaseQuotationTreeViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        public static string BaseQuotationTreeViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        public static string BaseQuotationTreeViewModel__CreateContextMenu4 {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateContextMenu4", resourceCulture);
            }
        }
        
        public static string BaseQuotationTreeViewModel__CreateContextMenu5 {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateContextMenu5", resourceCulture);
            }
        }
        
        public static string BaseQuotationTreeViewModel__CreateContextMenu6 {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateContextMenu6", resourceCulture);
            }
        }
        
        public static string BaseQuotationTreeViewModel__CreateContextMenu9 {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateContextMenu9", resourceCulture);
            }
        }
        
        public static string BaseQuotationTreeViewModel__CreateMultiSelectionContextMenu {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateMultiSelectionContextMenu", resourceCulture);
            }
        }
        
        public static string BaseQuotationTreeViewModel__CreateMultiSelectionContextMenu__item_Header {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateMultiSelectionContextMenu__item_Header", resourceCulture);
            }
        }
        
        public static string BaseQuotationTreeViewModel__CreateMultiSelectionContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateMultiSelectionContextMenu__menu_Title", resourceCulture);
            }
        }
        
        public static string BaseQuotationTreeViewModel__CreateMultiSelectionContextMenu2 {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateMultiSelectionContextMenu2", resourceCulture);
            }
        }
        
        public static string BaseQuotationTreeViewModel__CreateWordListMultiSelectTitle {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateWordListMultiSelectTitle", resourceCulture);
            }
        }
        
        public static string BaseQuotationTreeViewModel__CreateWordListSingleSelectTitle {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateWordListSingleSelectTitle", resourceCulture);
            }
        }
        
        public static string BaseQuotationTreeViewModel__get_IdNameTag {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__get_IdNameTag", resourceCulture);
            }
        }
        
        public static string BaseQuotationTreeViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string BaseQuotationTreeViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        public static string BaseQuotationTreeViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string BaseQuotationTreeViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        public static string BaseQuotationTreeViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string BaseQuotationTreeViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        public static string BaseTagTreeViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        public static string BaseTagTreeViewModel__CreateContextMenu__item_Header {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateContextMenu__item_Header", resourceCulture);
            }
        }
        
        public static string BaseTagTreeViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        public static string BaseTagTreeViewModel__CreateContextMenu10 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateContextMenu10", resourceCulture);
            }
        }
        
        public static string BaseTagTreeViewModel__CreateContextMenu11 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateContextMenu11", resourceCulture);
            }
        }
        
        public static string BaseTagTreeViewModel__CreateContextMenu12 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateContextMenu12", resourceCulture);
            }
        }
        
        public static string BaseTagTreeViewModel__CreateContextMenu13 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateContextMenu13", resourceCulture);
            }
        }
        
        public static string BaseTagTreeViewModel__CreateContextMenu14 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateContextMenu14", resourceCulture);
            }
        }
        
        public static string BaseTagTreeViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        public static string BaseTagTreeViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        public static string BaseTagTreeViewModel__CreateContextMenu4 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateContextMenu4", resourceCulture);
            }
        }
        
        public static string BaseTagTreeViewModel__CreateContextMenu5 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateContextMenu5", resourceCulture);
            }
        }
        
        public static string BaseTagTreeViewModel__CreateContextMenu6 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateContextMenu6", resourceCulture);
            }
        }
        
        public static string BaseTagTreeViewModel__CreateContextMenu9 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateContextMenu9", resourceCulture);
            }
        }
        
        public static string BaseTagTreeViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        public static string BaseTagTreeViewModel__CreateMultiSelectionContextMenu {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateMultiSelectionContextMenu", resourceCulture);
            }
        }
        
        public static string BaseTagTreeViewModel__CreateMultiSelectionContextMenu__item_Header {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateMultiSelectionContextMenu__item_Header", resourceCulture);
            }
        }
        
        public static string BaseTagTreeViewModel__CreateMultiSelectionContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateMultiSelectionContextMenu__menu_Title", resourceCulture);
            }
        }
        
        public static string BaseTagTreeViewModel__CreateMultiSelectionContextMenu2 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateMultiSelectionContextMenu2", resourceCulture);
            }
        }
        
        public static string BaseTagTreeViewModel__CreateMultiSelectionContextMenu3 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateMultiSelectionContextMenu3", resourceCulture);
            }
        }
    }
}
