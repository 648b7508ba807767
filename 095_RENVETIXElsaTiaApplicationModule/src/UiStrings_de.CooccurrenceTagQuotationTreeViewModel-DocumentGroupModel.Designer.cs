namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    public partial class UiStrings_de {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag-Wort Reference ähnelt.
        /// </summary>
        public static string CooccurrenceTagQuotationTreeViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag-Wort Quotation ähnelt.
        /// </summary>
        public static string CooccurrenceTagQuotationTreeViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag-Wort close up Quotation ähnelt.
        /// </summary>
        public static string CooccurrenceTagQuotationTreeViewModel__CreateContextMenu4 {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateContextMenu4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag-Wort close up Reference ähnelt.
        /// </summary>
        public static string CooccurrenceTagQuotationTreeViewModel__CreateContextMenu5 {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateContextMenu5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag-Wort Quotation excellent ähnelt.
        /// </summary>
        public static string CooccurrenceTagQuotationTreeViewModel__CreateContextMenu8 {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateContextMenu8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag-Wort close up Quotation excellent ähnelt.
        /// </summary>
        public static string CooccurrenceTagQuotationTreeViewModel__CreateContextMenu9 {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateContextMenu9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Zitate ähnelt.
        /// </summary>
        public static string CooccurrenceTagQuotationTreeViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag-Kookkurrenzen ähnelt.
        /// </summary>
        public static string CooccurrenceTagsTreeViewModel {
            get {
                return ResourceManager.GetString("CooccurrenceTagsTreeViewModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Menü ähnelt.
        /// </summary>
        public static string CooccurrenceTagsTreeViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("CooccurrenceTagsTreeViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Einstellungen für KWOC&quot; ähnelt.
        /// </summary>
        public static string CooccurrenceTagsTreeViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("CooccurrenceTagsTreeViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag-Tag Reference ähnelt.
        /// </summary>
        public static string CooccurrenceTagsTreeViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("CooccurrenceTagsTreeViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag-Tag Quotation ähnelt.
        /// </summary>
        public static string CooccurrenceTagsTreeViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("CooccurrenceTagsTreeViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzeigen ähnelt.
        /// </summary>
        public static string CooccurrenceTagsTreeViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("CooccurrenceTagsTreeViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nur Tag-Zitat-Kookkurrenzen anzeigen für das ausgewählte Dokument ähnelt.
        /// </summary>
        public static string CooccurrenceTagsTreeViewModel__CreateExpandMenu2 {
            get {
                return ResourceManager.GetString("CooccurrenceTagsTreeViewModel__CreateExpandMenu2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nur Documents anzeigen für die ausgewählten Tag-Zitat-Kookkurrenzen ähnelt.
        /// </summary>
        public static string CooccurrenceTagsTreeViewModel__CreateExpandMenu3 {
            get {
                return ResourceManager.GetString("CooccurrenceTagsTreeViewModel__CreateExpandMenu3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nur Tag-Tag-Kookkurrenzen anzeigen für das ausgewählte Dokument ähnelt.
        /// </summary>
        public static string CooccurrenceTagTagTreeViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("CooccurrenceTagTagTreeViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nur Documents anzeigen für die ausgewählten Tag-Tag-Kookkurrenzen ähnelt.
        /// </summary>
        public static string CooccurrenceTagTagTreeViewModel__CreateExpandMenu2 {
            get {
                return ResourceManager.GetString("CooccurrenceTagTagTreeViewModel__CreateExpandMenu2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &lt;Ungültig anzuzeigendes Format&gt; ähnelt.
        /// </summary>
        public static string CooccurrenceValueToTextConverter__Convert {
            get {
                return ResourceManager.GetString("CooccurrenceValueToTextConverter__Convert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Codename(n): ähnelt.
        /// </summary>
        public static string CooccurrenceValueToTextConverter__Convert__term {
            get {
                return ResourceManager.GetString("CooccurrenceValueToTextConverter__Convert__term", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ähnlich wie Codename, Kommentar &amp; Beschreibung ähnelt.
        /// </summary>
        public static string CooccurrenceValueToTextConverter__Convert__term2 {
            get {
                return ResourceManager.GetString("CooccurrenceValueToTextConverter__Convert__term2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag1 (Kategorie1) ähnelt.
        /// </summary>
        public static string CoocHeaderInformation__GetExportValueTerm {
            get {
                return ResourceManager.GetString("CoocHeaderInformation__GetExportValueTerm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag2 (Kategorie2) ähnelt.
        /// </summary>
        public static string CoocHeaderInformation__GetExportValueTerm2 {
            get {
                return ResourceManager.GetString("CoocHeaderInformation__GetExportValueTerm2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gewicht ähnelt.
        /// </summary>
        public static string CoocHeaderInformation__GetExportValueTerm3 {
            get {
                return ResourceManager.GetString("CoocHeaderInformation__GetExportValueTerm3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl der Zitate ähnelt.
        /// </summary>
        public static string CoocHeaderInformation__TextExportLabels {
            get {
                return ResourceManager.GetString("CoocHeaderInformation__TextExportLabels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl der Verbindungen ähnelt.
        /// </summary>
        public static string CoocHeaderInformation__TextExportLabels2 {
            get {
                return ResourceManager.GetString("CoocHeaderInformation__TextExportLabels2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Koeffizient ähnelt.
        /// </summary>
        public static string CoocHeaderInformation__TextExportLabels3 {
            get {
                return ResourceManager.GetString("CoocHeaderInformation__TextExportLabels3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentengruppe erstellen ähnelt.
        /// </summary>
        public static string CreateDocumentGroupDialogClient {
            get {
                return ResourceManager.GetString("CreateDocumentGroupDialogClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Dokumentengruppe &quot;{0}&quot; wurde erfolgreich erstellt ähnelt.
        /// </summary>
        public static string CreateDocumentGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("CreateDocumentGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentengruppe erstellen ähnelt.
        /// </summary>
        public static string CreateDocumentGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("CreateDocumentGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name der Dokumentengruppe: ähnelt.
        /// </summary>
        public static string CreateDocumentGroupDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("CreateDocumentGroupDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentengruppe erstellen ähnelt.
        /// </summary>
        public static string CreateDocumentGroupDialogClient2 {
            get {
                return ResourceManager.GetString("CreateDocumentGroupDialogClient2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Listen erstellen ähnelt.
        /// </summary>
        public static string CreateFreeCodesDialog__HintText {
            get {
                return ResourceManager.GetString("CreateFreeCodesDialog__HintText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schnittmenge ähnelt.
        /// </summary>
        public static string CreateListCodesDialog_GlobalTagMultipleItemsCriterion__this_IntersectionHeading {
            get {
                return ResourceManager.GetString("CreateListCodesDialog_GlobalTagMultipleItemsCriterion__this_IntersectionHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vereinigungsmenge ähnelt.
        /// </summary>
        public static string CreateListCodesDialog_GlobalTagMultipleItemsCriterion__this_UnionHeading {
            get {
                return ResourceManager.GetString("CreateListCodesDialog_GlobalTagMultipleItemsCriterion__this_UnionHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nur ähnelt.
        /// </summary>
        public static string CreateListCodesDialog_GlobalTagSingleItemCriterion__this_Heading {
            get {
                return ResourceManager.GetString("CreateListCodesDialog_GlobalTagSingleItemCriterion__this_Heading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die memo.New ähnelt.
        /// </summary>
        public static string CreateMemoDialogClient__this_CreateAction {
            get {
                return ResourceManager.GetString("CreateMemoDialogClient__this_CreateAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neues Memo ähnelt.
        /// </summary>
        public static string CreateMemoDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateMemoDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neues Memo wurde erfolgreich erstellt ähnelt.
        /// </summary>
        public static string CreateMemoDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateMemoDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Memo erstellen ähnelt.
        /// </summary>
        public static string CreateMemoDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateMemoDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geben Sie einen Namen für das Memo ein. ähnelt.
        /// </summary>
        public static string CreateMemoDialogClient__Validate {
            get {
                return ResourceManager.GetString("CreateMemoDialogClient__Validate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die //#!Der Name ist nicht eindeutig. ähnelt.
        /// </summary>
        public static string CreateMemoDialogClient__Validate2 {
            get {
                return ResourceManager.GetString("CreateMemoDialogClient__Validate2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Memo-Gruppen erstellen ähnelt.
        /// </summary>
        public static string CreateMemoGroupDialogClient {
            get {
                return ResourceManager.GetString("CreateMemoGroupDialogClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Memo-Gruppe &quot;{0}&quot; wurde erfolgreich erstellt ähnelt.
        /// </summary>
        public static string CreateMemoGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("CreateMemoGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Memo-Gruppe erstellen ähnelt.
        /// </summary>
        public static string CreateMemoGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("CreateMemoGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name der Memo-Gruppe: ähnelt.
        /// </summary>
        public static string CreateMemoGroupDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("CreateMemoGroupDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Memo-Gruppen erstellen ähnelt.
        /// </summary>
        public static string CreateMemoGroupDialogClient2 {
            get {
                return ResourceManager.GetString("CreateMemoGroupDialogClient2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Action ähnelt.
        /// </summary>
        public static string CreateNetworkViewDialogClient__this_Action {
            get {
                return ResourceManager.GetString("CreateNetworkViewDialogClient__this_Action", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Netzwerkansicht ähnelt.
        /// </summary>
        public static string CreateNetworkViewDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateNetworkViewDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Netzwerkansicht wurde erfolgreich erstellt ähnelt.
        /// </summary>
        public static string CreateNetworkViewDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateNetworkViewDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzwerkansicht ähnelt.
        /// </summary>
        public static string CreateNetworkViewDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateNetworkViewDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzwerkgruppen erstellen ähnelt.
        /// </summary>
        public static string CreateNetworkViewGroupDialogClient {
            get {
                return ResourceManager.GetString("CreateNetworkViewGroupDialogClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Netzwerkgruppe &quot;{0}&quot; wurde erfolgreich erstellt ähnelt.
        /// </summary>
        public static string CreateNetworkViewGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("CreateNetworkViewGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Netzwerkgruppe erstellen ähnelt.
        /// </summary>
        public static string CreateNetworkViewGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("CreateNetworkViewGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name der Netzwerkgruppe: ähnelt.
        /// </summary>
        public static string CreateNetworkViewGroupDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("CreateNetworkViewGroupDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzwerkgruppen erstellen ähnelt.
        /// </summary>
        public static string CreateNetworkViewGroupDialogClient2 {
            get {
                return ResourceManager.GetString("CreateNetworkViewGroupDialogClient2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fertig. ähnelt.
        /// </summary>
        public static string CreateNewRelationService__InternalExecute__done {
            get {
                return ResourceManager.GetString("CreateNewRelationService__InternalExecute__done", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UserInput ähnelt.
        /// </summary>
        public static string CreateNewRelationService__InternalExecute__namingRule_Name {
            get {
                return ResourceManager.GetString("CreateNewRelationService__InternalExecute__namingRule_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen ähnelt.
        /// </summary>
        public static string CreateNewRelationService__InternalExecute__undo {
            get {
                return ResourceManager.GetString("CreateNewRelationService__InternalExecute__undo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die entfernen ähnelt.
        /// </summary>
        public static string CreateNewRelationService__InternalExecute__undo2 {
            get {
                return ResourceManager.GetString("CreateNewRelationService__InternalExecute__undo2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Normale Dokumentengruppe ähnelt.
        /// </summary>
        public static string CreateNormalDocumentGroupDialogClient__SetDefaultName {
            get {
                return ResourceManager.GetString("CreateNormalDocumentGroupDialogClient__SetDefaultName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue normale Dokumentengruppe ähnelt.
        /// </summary>
        public static string CreateNormalDocumentGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateNormalDocumentGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue normale Dokumentengruppe wurde erfolgreich erstellt ähnelt.
        /// </summary>
        public static string CreateNormalDocumentGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateNormalDocumentGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Normale Dokumentengruppe ähnelt.
        /// </summary>
        public static string CreateNormalDocumentGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateNormalDocumentGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Normale Dokumentengruppe ähnelt.
        /// </summary>
        public static string CreateNormalDocumentGroupDialogClient__this_Watermark {
            get {
                return ResourceManager.GetString("CreateNormalDocumentGroupDialogClient__this_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Normale Memo-Gruppe ähnelt.
        /// </summary>
        public static string CreateNormalMemoGroupDialogClient__SetDefaultName {
            get {
                return ResourceManager.GetString("CreateNormalMemoGroupDialogClient__SetDefaultName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue normale Memo-Gruppe ähnelt.
        /// </summary>
        public static string CreateNormalMemoGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateNormalMemoGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue normale Memo-Gruppe wurde erfolgreich erstellt ähnelt.
        /// </summary>
        public static string CreateNormalMemoGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateNormalMemoGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Normale Memo-Gruppe ähnelt.
        /// </summary>
        public static string CreateNormalMemoGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateNormalMemoGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Normale Netzwerkgruppe ähnelt.
        /// </summary>
        public static string CreateNormalNetworkViewGroupDialogClient__SetDefaultName {
            get {
                return ResourceManager.GetString("CreateNormalNetworkViewGroupDialogClient__SetDefaultName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue normale Netzwerkgruppe ähnelt.
        /// </summary>
        public static string CreateNormalNetworkViewGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateNormalNetworkViewGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue normale Netzwerkgruppe wurde erfolgreich erstellt ähnelt.
        /// </summary>
        public static string CreateNormalNetworkViewGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateNormalNetworkViewGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Normale Netzwerkgruppe ähnelt.
        /// </summary>
        public static string CreateNormalNetworkViewGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateNormalNetworkViewGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Normale Tag-Gruppe ähnelt.
        /// </summary>
        public static string CreateNormalTagGroupDialogClient__SetDefaultName {
            get {
                return ResourceManager.GetString("CreateNormalTagGroupDialogClient__SetDefaultName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue normale Tag-Gruppe ähnelt.
        /// </summary>
        public static string CreateNormalTagGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateNormalTagGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue normale Tag-Gruppe wurde erfolgreich erstellt ähnelt.
        /// </summary>
        public static string CreateNormalTagGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateNormalTagGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Normale Tag-Gruppe ähnelt.
        /// </summary>
        public static string CreateNormalTagGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateNormalTagGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es existiert bereits eine Verbindung mit diesem Namen. ähnelt.
        /// </summary>
        public static string CreateRelationTypeDialog__Validate__errorText {
            get {
                return ResourceManager.GetString("CreateRelationTypeDialog__Validate__errorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es existiert bereits ein GROUNDED-Tag mit diesem Namen! ähnelt.
        /// </summary>
        public static string CreateRelationTypeDialog__Validate__errorText2 {
            get {
                return ResourceManager.GetString("CreateRelationTypeDialog__Validate__errorText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Smarten Code bearbeiten ähnelt.
        /// </summary>
        public static string CreateSmartCodeDialogClient__this_ButtonText {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__this_ButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Smarter Code wird gespeichert ähnelt.
        /// </summary>
        public static string CreateSmartCodeDialogClient__this_ExecuteSavingChangesMessage {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__this_ExecuteSavingChangesMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neuer smarter Code ähnelt.
        /// </summary>
        public static string CreateSmartCodeDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neuer smarter Code wurde erfolgreich erstellt ähnelt.
        /// </summary>
        public static string CreateSmartCodeDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Smarten Code erstellen ähnelt.
        /// </summary>
        public static string CreateSmartCodeDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gewünschter Name ähnelt.
        /// </summary>
        public static string CreateSmartCodeDialogClient__Validate {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__Validate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Kriterien dürfen nicht leer sein! ähnelt.
        /// </summary>
        public static string CreateSmartCodeDialogClient__Validate2 {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__Validate2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sie müssen einen anderen Tag-Namen wählen! ähnelt.
        /// </summary>
        public static string CreateSmartCodeDialogClient__Validate3 {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__Validate3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Smarte Dokumentengruppe ähnelt.
        /// </summary>
        public static string CreateSmartDocumentGroupDialogClient__SetDefaultName {
            get {
                return ResourceManager.GetString("CreateSmartDocumentGroupDialogClient__SetDefaultName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue smarte Dokumentengruppe ähnelt.
        /// </summary>
        public static string CreateSmartDocumentGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateSmartDocumentGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue smarte Dokumentengruppe wurde erfolgreich erstellt ähnelt.
        /// </summary>
        public static string CreateSmartDocumentGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateSmartDocumentGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Smarte Dokumentengruppe ähnelt.
        /// </summary>
        public static string CreateSmartDocumentGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateSmartDocumentGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Smarte Memo-Gruppe ähnelt.
        /// </summary>
        public static string CreateSmartMemoGroupDialogClient__SetDefaultName {
            get {
                return ResourceManager.GetString("CreateSmartMemoGroupDialogClient__SetDefaultName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Smarte Memo-Gruppe ähnelt.
        /// </summary>
        public static string CreateSmartMemoGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateSmartMemoGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Smarte Memo-Gruppe wurde erfolgreich erstellt ähnelt.
        /// </summary>
        public static string CreateSmartMemoGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateSmartMemoGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Smarte Memo-Gruppe ähnelt.
        /// </summary>
        public static string CreateSmartMemoGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateSmartMemoGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Smarte Netzwerkgruppe ähnelt.
        /// </summary>
        public static string CreateSmartNetworkViewGroupDialogClient__SetDefaultName {
            get {
                return ResourceManager.GetString("CreateSmartNetworkViewGroupDialogClient__SetDefaultName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Smarte Netzwerkgruppe ähnelt.
        /// </summary>
        public static string CreateSmartNetworkViewGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateSmartNetworkViewGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Smarte Netzwerkgruppe wurde erfolgreich erstellt ähnelt.
        /// </summary>
        public static string CreateSmartNetworkViewGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateSmartNetworkViewGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Smarte Netzwerkgruppe ähnelt.
        /// </summary>
        public static string CreateSmartNetworkViewGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateSmartNetworkViewGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Smarte Tag-Gruppe ähnelt.
        /// </summary>
        public static string CreateSmartTagGroupDialogClient__SetDefaultName {
            get {
                return ResourceManager.GetString("CreateSmartTagGroupDialogClient__SetDefaultName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Smarte Tag-Gruppe ähnelt.
        /// </summary>
        public static string CreateSmartTagGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateSmartTagGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Smarte Tag-Gruppe wurde erfolgreich erstellt ähnelt.
        /// </summary>
        public static string CreateSmartTagGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateSmartTagGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Smarte Tag-Gruppe ähnelt.
        /// </summary>
        public static string CreateSmartTagGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateSmartTagGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag-Gruppe erstellen ähnelt.
        /// </summary>
        public static string CreateTagGroupDialogClient {
            get {
                return ResourceManager.GetString("CreateTagGroupDialogClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Tag-Gruppe &quot;{0}&quot; wurde erfolgreich erstellt ähnelt.
        /// </summary>
        public static string CreateTagGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("CreateTagGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag-Gruppe erstellen ähnelt.
        /// </summary>
        public static string CreateTagGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("CreateTagGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name der Tag-Gruppe: ähnelt.
        /// </summary>
        public static string CreateTagGroupDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("CreateTagGroupDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag-Gruppe erstellen ähnelt.
        /// </summary>
        public static string CreateTagGroupDialogClient2 {
            get {
                return ResourceManager.GetString("CreateTagGroupDialogClient2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neuer Benutzer ähnelt.
        /// </summary>
        public static string CreateUserDialogClient__this_CreateAction__ctor_CreateUserAction {
            get {
                return ResourceManager.GetString("CreateUserDialogClient__this_CreateAction__ctor_CreateUserAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neuer Benutzer wurde erfolgreich erstellt ähnelt.
        /// </summary>
        public static string CreateUserDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateUserDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzer erstellen ähnelt.
        /// </summary>
        public static string CreateUserDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateUserDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geben Sie einen Namen für den Benutzer ein. ähnelt.
        /// </summary>
        public static string CreateUserDialogClient__Validate {
            get {
                return ResourceManager.GetString("CreateUserDialogClient__Validate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die //#!Der Name ist nicht eindeutig. Wählen Sie einen anderen Namen! ähnelt.
        /// </summary>
        public static string CreateUserDialogClient__Validate2 {
            get {
                return ResourceManager.GetString("CreateUserDialogClient__Validate2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlerhaftes Memo ähnelt.
        /// </summary>
        public static string CreateWordListDialog__NameChanged__this_ErrorTerm {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NameChanged__this_ErrorTerm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gewünschte Wortliste ähnelt.
        /// </summary>
        public static string CreateWordListDialog__NameChanged__this_ErrorTerm2 {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NameChanged__this_ErrorTerm2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Links reissen ähnelt.
        /// </summary>
        public static string CutLinks__caption {
            get {
                return ResourceManager.GetString("CutLinks__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die verworfen ähnelt.
        /// </summary>
        public static string CutLinks__success {
            get {
                return ResourceManager.GetString("CutLinks__success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Links reissen ähnelt.
        /// </summary>
        public static string CutLinks__undoText {
            get {
                return ResourceManager.GetString("CutLinks__undoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verwerfe {0} Verbindung(en) ähnelt.
        /// </summary>
        public static string CutLinks__wu_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("CutLinks__wu_AsyncClient_StatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auswahl ähnelt.
        /// </summary>
        public static string DefaultDropHelper__CreateMenuTitle {
            get {
                return ResourceManager.GetString("DefaultDropHelper__CreateMenuTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Was möchten Sie mit den gezogenen Objekt/en tun ähnelt.
        /// </summary>
        public static string DefaultDropHelper__CreateMenuTitle2 {
            get {
                return ResourceManager.GetString("DefaultDropHelper__CreateMenuTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hier klicken, um Ihr Auswahl zu treffen ähnelt.
        /// </summary>
        public static string DefaultDropHelper__OpenContextMenu__item_Header {
            get {
                return ResourceManager.GetString("DefaultDropHelper__OpenContextMenu__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ziehen ähnelt.
        /// </summary>
        public static string DefaultDropHelper__PerformActionsDirect__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DefaultDropHelper__PerformActionsDirect__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen ähnelt.
        /// </summary>
        public static string DeleteProjectDialog__DeleteButton_Click {
            get {
                return ResourceManager.GetString("DeleteProjectDialog__DeleteButton_Click", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Projektgruppe(n) wurde(n) erfolgreich gelöscht! ähnelt.
        /// </summary>
        public static string DeleteProjectDialog__DeleteButton_Click__successMessage {
            get {
                return ResourceManager.GetString("DeleteProjectDialog__DeleteButton_Click__successMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lösche Projektgruppe... {0} ähnelt.
        /// </summary>
        public static string DeleteProjectDialog__DeleteButton_Click__wu_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("DeleteProjectDialog__DeleteButton_Click__wu_AsyncClient_StatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen ähnelt.
        /// </summary>
        public static string DeleteProjectDialog__ValidateWorker {
            get {
                return ResourceManager.GetString("DeleteProjectDialog__ValidateWorker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} ist Teil von {1} Netzwerkansicht(en): ähnelt.
        /// </summary>
        public static string DeleteTagHelper__AskUser__message {
            get {
                return ResourceManager.GetString("DeleteTagHelper__AskUser__message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} ist Teil von {1} GROUND-Netzwerkansicht(en): ähnelt.
        /// </summary>
        public static string DeleteTagHelper__AskUser__message2 {
            get {
                return ResourceManager.GetString("DeleteTagHelper__AskUser__message2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie den ausgewählten Tag löschen ähnelt.
        /// </summary>
        public static string DeleteTagHelper__AskUser__message3 {
            get {
                return ResourceManager.GetString("DeleteTagHelper__AskUser__message3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag löschen ähnelt.
        /// </summary>
        public static string DeleteTagHelper__AskUser__result__Ask_caption {
            get {
                return ResourceManager.GetString("DeleteTagHelper__AskUser__result__Ask_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Codegruppe ähnelt.
        /// </summary>
        public static string DelimiterConverter__Convert__typeString {
            get {
                return ResourceManager.GetString("DelimiterConverter__Convert__typeString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Normale Codegruppe ähnelt.
        /// </summary>
        public static string DelimiterConverter__Convert__typeString2 {
            get {
                return ResourceManager.GetString("DelimiterConverter__Convert__typeString2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Normale Codegruppe ähnelt.
        /// </summary>
        public static string DelimiterConverter__Convert__typeString3 {
            get {
                return ResourceManager.GetString("DelimiterConverter__Convert__typeString3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Codes ähnelt.
        /// </summary>
        public static string DelimiterConverter__Convert__typeString4 {
            get {
                return ResourceManager.GetString("DelimiterConverter__Convert__typeString4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Deaktivieren ähnelt.
        /// </summary>
        public static string DisableIcrModeDialog__DisableIcr_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DisableIcrModeDialog__DisableIcr_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Berechnungen ähnelt.
        /// </summary>
        public static string DocumentCalculation {
            get {
                return ResourceManager.GetString("DocumentCalculation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fügen Sie mindestens einen Tag zur Liste der ausgewählten Tags hinzu ähnelt.
        /// </summary>
        public static string DocumentCalculation__Prepare__this_Document_CoefficientText__ctor_Run {
            get {
                return ResourceManager.GetString("DocumentCalculation__Prepare__this_Document_CoefficientText__ctor_Run", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokument(en) kann (können) nicht in die Dokumentengruppe aufgenommen werden ähnelt.
        /// </summary>
        public static string DocumentGroupErrorDialog__PrintErrors {
            get {
                return ResourceManager.GetString("DocumentGroupErrorDialog__PrintErrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} Dokument(e) verletzt die Größenbedingung (größer gleich {1}
        ///MB) ähnelt.
        /// </summary>
        public static string DocumentGroupErrorDialog__this_ErrorReason {
            get {
                return ResourceManager.GetString("DocumentGroupErrorDialog__this_ErrorReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} Dokument(e) wurde(n) bereits als duplikat identifiziert ähnelt.
        /// </summary>
        public static string DocumentGroupErrorDialog__this_ErrorReason2 {
            get {
                return ResourceManager.GetString("DocumentGroupErrorDialog__this_ErrorReason2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentengruppe hinzufügen ähnelt.
        /// </summary>
        public static string DocumentGroupModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentengruppe laden ähnelt.
        /// </summary>
        public static string DocumentGroupModel__CreateContextMenu__item_Header {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umbenennen ähnelt.
        /// </summary>
        public static string DocumentGroupModel__CreateContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu__item_Header2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellungen für Dokumentengruppen ähnelt.
        /// </summary>
        public static string DocumentGroupModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen ähnelt.
        /// </summary>
        public static string DocumentGroupModel__CreateContextMenu11 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Duplikat ähnelt.
        /// </summary>
        public static string DocumentGroupModel__CreateContextMenu12 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kopie ähnelt.
        /// </summary>
        public static string DocumentGroupModel__CreateContextMenu13 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die C aus [PU] ähnelt.
        /// </summary>
        public static string DocumentGroupModel__CreateContextMenu14 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Projektübergreifend ähnelt.
        /// </summary>
        public static string DocumentGroupModel__CreateContextMenu15 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Als attribute speichern ähnelt.
        /// </summary>
        public static string DocumentGroupModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zum Ausschnittstool hinzufügen ähnelt.
        /// </summary>
        public static string DocumentGroupModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zitate anzeigen ähnelt.
        /// </summary>
        public static string DocumentGroupModel__CreateContextMenu4 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Codes anzeigen ähnelt.
        /// </summary>
        public static string DocumentGroupModel__CreateContextMenu5 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Memos anzeigen ähnelt.
        /// </summary>
        public static string DocumentGroupModel__CreateContextMenu6 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Metadaten ähnelt.
        /// </summary>
        public static string DocumentGroupModel__CreateContextMenu9 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Dokumente ähnelt.
        /// </summary>
        public static string DocumentGroupModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateExpandMenu", resourceCulture);
            }
        }
    }
}
