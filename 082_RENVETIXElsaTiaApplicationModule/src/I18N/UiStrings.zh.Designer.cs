namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class UiStrings_zh {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UiStrings_zh() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENVETIX.ATLASti.ApplicationModules.Common.I18N.UiStrings.zh", typeof(UiStrings_zh).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ApplicationPreferences__CurrentLanguageChanged__options_CommandButtons {
            get {
                return ResourceManager.GetString("ApplicationPreferences__CurrentLanguageChanged__options_CommandButtons", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__CurrentLanguageChanged__options_CommandButtons2 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__CurrentLanguageChanged__options_CommandButtons2", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__CurrentLanguageChanged__options_Content {
            get {
                return ResourceManager.GetString("ApplicationPreferences__CurrentLanguageChanged__options_Content", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__CurrentLanguageChanged__options_MainInstruction {
            get {
                return ResourceManager.GetString("ApplicationPreferences__CurrentLanguageChanged__options_MainInstruction", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__CurrentLanguageChanged__options_Title {
            get {
                return ResourceManager.GetString("ApplicationPreferences__CurrentLanguageChanged__options_Title", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__LoadAutoOpenOptions__this_AutoOpenOptions__ctor_DropDownPreference_Option_ToolAutoOpenOptions_ {
            get {
                return ResourceManager.GetString("ApplicationPreferences__LoadAutoOpenOptions__this_AutoOpenOptions__ctor_DropDownPreference_Option_ToolAutoOpenOptions_", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__LoadAutoOpenOptions__this_AutoOpenOptions__ctor_DropDownPreference_Option_ToolAutoOpenOptions_2 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__LoadAutoOpenOptions__this_AutoOpenOptions__ctor_DropDownPreference_Option_ToolAutoOpenOptions_2", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__LoadAutoOpenOptions__this_AutoOpenOptions__ctor_DropDownPreference_Option_ToolAutoOpenOptions_3 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__LoadAutoOpenOptions__this_AutoOpenOptions__ctor_DropDownPreference_Option_ToolAutoOpenOptions_3", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__LoadVersion__this_VersionText {
            get {
                return ResourceManager.GetString("ApplicationPreferences__LoadVersion__this_VersionText", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__LoadWindowOpenOptions__this_WindowOpenOptions__ctor_DropDownPreference_Option_WindowOpenOption_ {
            get {
                return ResourceManager.GetString("ApplicationPreferences__LoadWindowOpenOptions__this_WindowOpenOptions__ctor_DropDownPreference_Option_WindowOpenOption_", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__LoadWindowOpenOptions__this_WindowOpenOptions__ctor_DropDownPreference_Option_WindowOpenOption_2 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__LoadWindowOpenOptions__this_WindowOpenOptions__ctor_DropDownPreference_Option_WindowOpenOption_2", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__LoadWindowOpenOptions__this_WindowOpenOptions__ctor_DropDownPreference_Option_WindowOpenOption_3 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__LoadWindowOpenOptions__this_WindowOpenOptions__ctor_DropDownPreference_Option_WindowOpenOption_3", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__ResetPreferences__Ask_caption {
            get {
                return ResourceManager.GetString("ApplicationPreferences__ResetPreferences__Ask_caption", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__ResetPreferences__Ask_text {
            get {
                return ResourceManager.GetString("ApplicationPreferences__ResetPreferences__Ask_text", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences__ResetPreferences__Execute_caption {
            get {
                return ResourceManager.GetString("ApplicationPreferences__ResetPreferences__Execute_caption", resourceCulture);
            }
        }
        
        internal static string ApplicationPreferences_Language__this_Name {
            get {
                return ResourceManager.GetString("ApplicationPreferences_Language__this_Name", resourceCulture);
            }
        }
        
        internal static string AssociatedDocumentViewModel__CreateContextMenu__item_Header {
            get {
                return ResourceManager.GetString("AssociatedDocumentViewModel__CreateContextMenu__item_Header", resourceCulture);
            }
        }
        
        internal static string AssociatedDocumentViewModel__CreateContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("AssociatedDocumentViewModel__CreateContextMenu__item_Header2", resourceCulture);
            }
        }
        
        internal static string AssociatedDocumentViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("AssociatedDocumentViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        internal static string AssociatedDocumentViewModel__CreateMultiSelectionContextMenu {
            get {
                return ResourceManager.GetString("AssociatedDocumentViewModel__CreateMultiSelectionContextMenu", resourceCulture);
            }
        }
        
        internal static string AssociatedDocumentViewModel__CreateMultiSelectionContextMenu__item_Header {
            get {
                return ResourceManager.GetString("AssociatedDocumentViewModel__CreateMultiSelectionContextMenu__item_Header", resourceCulture);
            }
        }
        
        internal static string AssociatedDocumentViewModel__CreateMultiSelectionContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("AssociatedDocumentViewModel__CreateMultiSelectionContextMenu__menu_Title", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog__CreateNewCode {
            get {
                return ResourceManager.GetString("AutoCodingDialog__CreateNewCode", resourceCulture);
            }
        }
        
        internal static string AutoCodingDialog__ValidateCodeName__this_AutoCodingValidationErrorText {
            get {
                return ResourceManager.GetString("AutoCodingDialog__ValidateCodeName__this_AutoCodingValidationErrorText", resourceCulture);
            }
        }
        
        internal static string AutoCodingHelper__CreateCoding {
            get {
                return ResourceManager.GetString("AutoCodingHelper__CreateCoding", resourceCulture);
            }
        }
        
        internal static string AutoCodingHelper__CreateCoding2 {
            get {
                return ResourceManager.GetString("AutoCodingHelper__CreateCoding2", resourceCulture);
            }
        }
        
        internal static string AutoCodingHelper__CreateCodings {
            get {
                return ResourceManager.GetString("AutoCodingHelper__CreateCodings", resourceCulture);
            }
        }
        
        internal static string AutoCodingHelper__CreateCodings__client_StatusText {
            get {
                return ResourceManager.GetString("AutoCodingHelper__CreateCodings__client_StatusText", resourceCulture);
            }
        }
        
        internal static string AutoCodingHelper__CreateCodings__client_StatusText2 {
            get {
                return ResourceManager.GetString("AutoCodingHelper__CreateCodings__client_StatusText2", resourceCulture);
            }
        }
        
        internal static string AutoCodingHelper__CreateCodings__this_ProgressClient_StatusText {
            get {
                return ResourceManager.GetString("AutoCodingHelper__CreateCodings__this_ProgressClient_StatusText", resourceCulture);
            }
        }
        
        internal static string AutoCodingHelper__CreateCodings2 {
            get {
                return ResourceManager.GetString("AutoCodingHelper__CreateCodings2", resourceCulture);
            }
        }
        
        internal static string AutoCodingHelper__CreateCodings3 {
            get {
                return ResourceManager.GetString("AutoCodingHelper__CreateCodings3", resourceCulture);
            }
        }
        
        internal static string AutoCodingHelper__CreateCodings4 {
            get {
                return ResourceManager.GetString("AutoCodingHelper__CreateCodings4", resourceCulture);
            }
        }
        
        internal static string AutoCodingHelper__DetermineLocations__this_ProgressClient_StatusText {
            get {
                return ResourceManager.GetString("AutoCodingHelper__DetermineLocations__this_ProgressClient_StatusText", resourceCulture);
            }
        }
        
        internal static string AutoCodingHelper__FindDocumentWithMatches {
            get {
                return ResourceManager.GetString("AutoCodingHelper__FindDocumentWithMatches", resourceCulture);
            }
        }
        
        internal static string AutoCodingHelper__FindDocumentWithMatches__client_StatusText {
            get {
                return ResourceManager.GetString("AutoCodingHelper__FindDocumentWithMatches__client_StatusText", resourceCulture);
            }
        }
        
        internal static string BackupControl__SaveAs__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("BackupControl__SaveAs__Execute_cancelMessage", resourceCulture);
            }
        }
        
        internal static string BackupControl__SaveAs__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("BackupControl__SaveAs__Execute_savingChangesText", resourceCulture);
            }
        }
        
        internal static string BackupControl__SaveAs__Execute_successMessage {
            get {
                return ResourceManager.GetString("BackupControl__SaveAs__Execute_successMessage", resourceCulture);
            }
        }
        
        internal static string BackupControl__SaveAs__Execute_undoTitle {
            get {
                return ResourceManager.GetString("BackupControl__SaveAs__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string BackupControl__SessionChanged__this_BackupName {
            get {
                return ResourceManager.GetString("BackupControl__SessionChanged__this_BackupName", resourceCulture);
            }
        }
        
        internal static string BaseDocumentViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        internal static string BaseDocumentViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        internal static string BaseDocumentViewModel__CreateContextMenu10 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateContextMenu10", resourceCulture);
            }
        }
        
        internal static string BaseDocumentViewModel__CreateContextMenu11 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateContextMenu11", resourceCulture);
            }
        }
        
        internal static string BaseDocumentViewModel__CreateContextMenu12 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateContextMenu12", resourceCulture);
            }
        }
        
        internal static string BaseDocumentViewModel__CreateContextMenu13 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateContextMenu13", resourceCulture);
            }
        }
        
        internal static string BaseDocumentViewModel__CreateContextMenu14 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateContextMenu14", resourceCulture);
            }
        }
        
        internal static string BaseDocumentViewModel__CreateContextMenu15 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateContextMenu15", resourceCulture);
            }
        }
        
        internal static string BaseDocumentViewModel__CreateContextMenu16 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateContextMenu16", resourceCulture);
            }
        }
        
        internal static string BaseDocumentViewModel__CreateContextMenu17 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateContextMenu17", resourceCulture);
            }
        }
        
        internal static string BaseDocumentViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        internal static string BaseDocumentViewModel__CreateContextMenu4 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateContextMenu4", resourceCulture);
            }
        }
        
        internal static string BaseDocumentViewModel__CreateContextMenu5 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateContextMenu5", resourceCulture);
            }
        }
        
        internal static string BaseDocumentViewModel__CreateContextMenu6 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateContextMenu6", resourceCulture);
            }
        }
        
        internal static string BaseDocumentViewModel__CreateContextMenu7 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateContextMenu7", resourceCulture);
            }
        }
        
        internal static string BaseDocumentViewModel__CreateContextMenu8 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateContextMenu8", resourceCulture);
            }
        }
        
        internal static string BaseDocumentViewModel__CreateMultiSelectionContextMenu {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateMultiSelectionContextMenu", resourceCulture);
            }
        }
        
        internal static string BaseDocumentViewModel__CreateMultiSelectionContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateMultiSelectionContextMenu__menu_Title", resourceCulture);
            }
        }
        
        internal static string BaseDocumentViewModel__CreateMultiSelectionContextMenu2 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateMultiSelectionContextMenu2", resourceCulture);
            }
        }
        
        internal static string BaseDocumentViewModel__CreateMultiSelectionContextMenu3 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateMultiSelectionContextMenu3", resourceCulture);
            }
        }
        
        internal static string BaseDocumentViewModel__CreateWordListMultiSelectTitle {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateWordListMultiSelectTitle", resourceCulture);
            }
        }
        
        internal static string BaseDocumentViewModel__CreateWordListSingleSelectTitle {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__CreateWordListSingleSelectTitle", resourceCulture);
            }
        }
        
        internal static string BaseDocumentViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        internal static string BaseDocumentViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        internal static string BaseDocumentViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        internal static string BaseDocumentViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        internal static string BaseDocumentViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        internal static string BaseDocumentViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("BaseDocumentViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        internal static string BaseQueryViewModel__GetIconAndName__this__Name {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name", resourceCulture);
            }
        }
        
        internal static string BaseQueryViewModel__GetIconAndName__this__Name10 {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name10", resourceCulture);
            }
        }
        
        internal static string BaseQueryViewModel__GetIconAndName__this__Name11 {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name11", resourceCulture);
            }
        }
        
        internal static string BaseQueryViewModel__GetIconAndName__this__Name12 {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name12", resourceCulture);
            }
        }
        
        internal static string BaseQueryViewModel__GetIconAndName__this__Name13 {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name13", resourceCulture);
            }
        }
        
        internal static string BaseQueryViewModel__GetIconAndName__this__Name14 {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name14", resourceCulture);
            }
        }
        
        internal static string BaseQueryViewModel__GetIconAndName__this__Name15 {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name15", resourceCulture);
            }
        }
        
        internal static string BaseQueryViewModel__GetIconAndName__this__Name16 {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name16", resourceCulture);
            }
        }
        
        internal static string BaseQueryViewModel__GetIconAndName__this__Name17 {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name17", resourceCulture);
            }
        }
        
        internal static string BaseQueryViewModel__GetIconAndName__this__Name2 {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name2", resourceCulture);
            }
        }
        
        internal static string BaseQueryViewModel__GetIconAndName__this__Name3 {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name3", resourceCulture);
            }
        }
        
        internal static string BaseQueryViewModel__GetIconAndName__this__Name4 {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name4", resourceCulture);
            }
        }
        
        internal static string BaseQueryViewModel__GetIconAndName__this__Name5 {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name5", resourceCulture);
            }
        }
        
        internal static string BaseQueryViewModel__GetIconAndName__this__Name6 {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name6", resourceCulture);
            }
        }
        
        internal static string BaseQueryViewModel__GetIconAndName__this__Name7 {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name7", resourceCulture);
            }
        }
        
        internal static string BaseQueryViewModel__GetIconAndName__this__Name8 {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name8", resourceCulture);
            }
        }
        
        internal static string BaseQueryViewModel__GetIconAndName__this__Name9 {
            get {
                return ResourceManager.GetString("BaseQueryViewModel__GetIconAndName__this__Name9", resourceCulture);
            }
        }
        
        internal static string BaseQuotationTreeViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        internal static string BaseQuotationTreeViewModel__CreateContextMenu__codingMenuItem_Header {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateContextMenu__codingMenuItem_Header", resourceCulture);
            }
        }
        
        internal static string BaseQuotationTreeViewModel__CreateContextMenu__item_Header {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateContextMenu__item_Header", resourceCulture);
            }
        }
        
        internal static string BaseQuotationTreeViewModel__CreateContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateContextMenu__item_Header2", resourceCulture);
            }
        }
        
        internal static string BaseQuotationTreeViewModel__CreateContextMenu__item_Header3 {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateContextMenu__item_Header3", resourceCulture);
            }
        }
        
        internal static string BaseQuotationTreeViewModel__CreateContextMenu__item_Header4 {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateContextMenu__item_Header4", resourceCulture);
            }
        }
        
        internal static string BaseQuotationTreeViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        internal static string BaseQuotationTreeViewModel__CreateContextMenu10 {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateContextMenu10", resourceCulture);
            }
        }
        
        internal static string BaseQuotationTreeViewModel__CreateContextMenu11 {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateContextMenu11", resourceCulture);
            }
        }
        
        internal static string BaseQuotationTreeViewModel__CreateContextMenu12 {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateContextMenu12", resourceCulture);
            }
        }
        
        internal static string BaseQuotationTreeViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        internal static string BaseQuotationTreeViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        internal static string BaseQuotationTreeViewModel__CreateContextMenu4 {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateContextMenu4", resourceCulture);
            }
        }
        
        internal static string BaseQuotationTreeViewModel__CreateContextMenu5 {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateContextMenu5", resourceCulture);
            }
        }
        
        internal static string BaseQuotationTreeViewModel__CreateContextMenu6 {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateContextMenu6", resourceCulture);
            }
        }
        
        internal static string BaseQuotationTreeViewModel__CreateContextMenu9 {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateContextMenu9", resourceCulture);
            }
        }
        
        internal static string BaseQuotationTreeViewModel__CreateMultiSelectionContextMenu {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateMultiSelectionContextMenu", resourceCulture);
            }
        }
        
        internal static string BaseQuotationTreeViewModel__CreateMultiSelectionContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateMultiSelectionContextMenu__menu_Title", resourceCulture);
            }
        }
        
        internal static string BaseQuotationTreeViewModel__CreateMultiSelectionContextMenu2 {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateMultiSelectionContextMenu2", resourceCulture);
            }
        }
        
        internal static string BaseQuotationTreeViewModel__CreateWordListMultiSelectTitle {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateWordListMultiSelectTitle", resourceCulture);
            }
        }
        
        internal static string BaseQuotationTreeViewModel__CreateWordListSingleSelectTitle {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__CreateWordListSingleSelectTitle", resourceCulture);
            }
        }
        
        internal static string BaseQuotationTreeViewModel__get_IdNameTag {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__get_IdNameTag", resourceCulture);
            }
        }
        
        internal static string BaseQuotationTreeViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        internal static string BaseQuotationTreeViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        internal static string BaseQuotationTreeViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        internal static string BaseQuotationTreeViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        internal static string BaseQuotationTreeViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        internal static string BaseQuotationTreeViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        internal static string BaseTagTreeViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        internal static string BaseTagTreeViewModel__CreateContextMenu__item_Header {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateContextMenu__item_Header", resourceCulture);
            }
        }
        
        internal static string BaseTagTreeViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        internal static string BaseTagTreeViewModel__CreateContextMenu10 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateContextMenu10", resourceCulture);
            }
        }
        
        internal static string BaseTagTreeViewModel__CreateContextMenu11 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateContextMenu11", resourceCulture);
            }
        }
        
        internal static string BaseTagTreeViewModel__CreateContextMenu12 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateContextMenu12", resourceCulture);
            }
        }
        
        internal static string BaseTagTreeViewModel__CreateContextMenu13 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateContextMenu13", resourceCulture);
            }
        }
        
        internal static string BaseTagTreeViewModel__CreateContextMenu14 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateContextMenu14", resourceCulture);
            }
        }
        
        internal static string BaseTagTreeViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        internal static string BaseTagTreeViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        internal static string BaseTagTreeViewModel__CreateContextMenu4 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateContextMenu4", resourceCulture);
            }
        }
        
        internal static string BaseTagTreeViewModel__CreateContextMenu5 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateContextMenu5", resourceCulture);
            }
        }
        
        internal static string BaseTagTreeViewModel__CreateContextMenu6 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateContextMenu6", resourceCulture);
            }
        }
        
        internal static string BaseTagTreeViewModel__CreateContextMenu9 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateContextMenu9", resourceCulture);
            }
        }
        
        internal static string BaseTagTreeViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        internal static string BaseTagTreeViewModel__CreateMultiSelectionContextMenu {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateMultiSelectionContextMenu", resourceCulture);
            }
        }
        
        internal static string BaseTagTreeViewModel__CreateMultiSelectionContextMenu__item_Header {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateMultiSelectionContextMenu__item_Header", resourceCulture);
            }
        }
        
        internal static string BaseTagTreeViewModel__CreateMultiSelectionContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateMultiSelectionContextMenu__menu_Title", resourceCulture);
            }
        }
        
        internal static string BaseTagTreeViewModel__CreateMultiSelectionContextMenu2 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateMultiSelectionContextMenu2", resourceCulture);
            }
        }
        
        internal static string BaseTagTreeViewModel__CreateMultiSelectionContextMenu3 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateMultiSelectionContextMenu3", resourceCulture);
            }
        }
        
        internal static string BaseTagTreeViewModel__CreateWordListMultiSelectTitle {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateWordListMultiSelectTitle", resourceCulture);
            }
        }
    }
}
