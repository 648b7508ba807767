#pragma warning disable 1591

namespace RENVETIX.ElsaTia.I18N.I18N {
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class UiStrings_de {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UiStrings_de() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENVETIX.ATLASti.I18N.I18N.UiStrings.de", typeof(UiStrings_de).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} - {1} ähnelt.
        /// </summary>
        public static string AddDocumentsToDocumentGroupAction__get_ItemAlreadyInGroupText {
            get {
                return ResourceManager.GetString("AddDocumentsToDocumentGroupAction__get_ItemAlreadyInGroupText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Surveydaten ähnelt.
        /// </summary>
        public static string AddDocumentWorkItem__CreateDocumentName {
            get {
                return ResourceManager.GetString("AddDocumentWorkItem__CreateDocumentName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die und keine Kommentare{0} ähnelt.
        /// </summary>
        public static string AddDocumentWorkItem__CreateDocumentName2 {
            get {
                return ResourceManager.GetString("AddDocumentWorkItem__CreateDocumentName2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Pfad {0} in Verknüpfung {1} wurde nicht aufgelöst. Der Pfad muss bei Verknüpfung {1} manuell gesetzt werden. ähnelt.
        /// </summary>
        public static string AddDocumentWorkItem__SetPath {
            get {
                return ResourceManager.GetString("AddDocumentWorkItem__SetPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verknüpfung {0}: Pfad gesetzt auf: {1} ähnelt.
        /// </summary>
        public static string AddDocumentWorkItem__SetPath2 {
            get {
                return ResourceManager.GetString("AddDocumentWorkItem__SetPath2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} - {1} ähnelt.
        /// </summary>
        public static string AddMemosToMemoGroupAction__get_ItemAlreadyInGroupText {
            get {
                return ResourceManager.GetString("AddMemosToMemoGroupAction__get_ItemAlreadyInGroupText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} - {1} ähnelt.
        /// </summary>
        public static string AddNetworkViewsToNetworkViewGroupAction__get_ItemAlreadyInGroupText {
            get {
                return ResourceManager.GetString("AddNetworkViewsToNetworkViewGroupAction__get_ItemAlreadyInGroupText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} ist bereits in der angegebenen Ansicht ähnelt.
        /// </summary>
        public static string AddNodesToNetworkViewAction__get_NodeAlreadyInNetworkViewText {
            get {
                return ResourceManager.GetString("AddNodesToNetworkViewAction__get_NodeAlreadyInNetworkViewText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} - {1} ähnelt.
        /// </summary>
        public static string AddTagsToTagGroupAction__get_ItemAlreadyInGroupText {
            get {
                return ResourceManager.GetString("AddTagsToTagGroupAction__get_ItemAlreadyInGroupText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wählen Sie mindestens eine nicht verknüpfte {0} aus, um eine Verknüpfung zu erstellen ähnelt.
        /// </summary>
        public static string AllEntitiesAlreadyLinkedWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("AllEntitiesAlreadyLinkedWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Instanzen von Code können nicht von mehr als einem Kommentar verknüpft werden. ähnelt.
        /// </summary>
        public static string AllQuotationsLinkedValidationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("AllQuotationsLinkedValidationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 'Symetrische Beziehung invertieren' wird nicht von allen Beziehungen {0} unterstützt. ähnelt.
        /// </summary>
        public static string AllRelationTypesInUseValidationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("AllRelationTypesInUseValidationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sie benutzen  diese Arbeitsversion bereits. ähnelt.
        /// </summary>
        public static string AlreadyCurrentUserWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("AlreadyCurrentUserWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} %1% wird bereits von Team-Mitglied {1} % Arbeitsversion gesperrt. Bitte versuchen Sie es erneut, wenn die Arbeitsversion wieder verfügbar ist. ähnelt.
        /// </summary>
        public static string AlreadyLockedByAnotherUserError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("AlreadyLockedByAnotherUserError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} % Version bereits durch Freigabe Mitglied {1} % Projekt gesperrt. ähnelt.
        /// </summary>
        public static string AlreadyLockedByAnotherUserWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("AlreadyLockedByAnotherUserWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} % Arbeitsversion bereits von einem anderen Team-Mitglied {1} freigegeben. ähnelt.
        /// </summary>
        public static string AlreadyUnlockedByAnotherUserWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("AlreadyUnlockedByAnotherUserWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Projekt enthält mehr als eine {0} - Dokumentgruppe. Stellen Sie sicher, dass die Gruppe nur einmal im Projekt existiert, bevor Sie erneut versuchen, Dokumente hinzuzufügen. ähnelt.
        /// </summary>
        public static string AmbiguousDocumentGroupsFoundInProjectValidationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("AmbiguousDocumentGroupsFoundInProjectValidationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diese Optionen werden gemeinsam angewendet. ähnelt.
        /// </summary>
        public static string AmbiguousDocumentGroupTypeValidationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("AmbiguousDocumentGroupTypeValidationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beziehungstyp angenommen {0} - {1}. ähnelt.
        /// </summary>
        public static string AmbiguousDocumentGroupTypeValidationError__get_DefaultErrorText2 {
            get {
                return ResourceManager.GetString("AmbiguousDocumentGroupTypeValidationError__get_DefaultErrorText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Projekt enthält mehR als ein Dokument der  {0} Dateien unterstützt ähnelt.
        /// </summary>
        public static string AmbiguousDocumentsFoundInProjectValidationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("AmbiguousDocumentsFoundInProjectValidationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die „Welle“-Operation kann nur innerhalb des vorgegebenen Request-Ziels ausgeführt werden ähnelt.
        /// </summary>
        public static string AppendArityError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("AppendArityError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Welle-Operation ist zwischen Code und Komplementcode nicht möglich. ähnelt.
        /// </summary>
        public static string AppendToComplementError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("AppendToComplementError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Welle-Operation kann nicht zwischen Root- und Non-Root-Operanden vorgenommen werden. ähnelt.
        /// </summary>
        public static string AppendToRootError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("AppendToRootError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Code-IDs einbeziehen ähnelt.
        /// </summary>
        public static string AsposeReportSettings__AddCodesSubOption__newOption__ctor_ReportOption {
            get {
                return ResourceManager.GetString("AsposeReportSettings__AddCodesSubOption__newOption__ctor_ReportOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inhalt einbeziehen ähnelt.
        /// </summary>
        public static string AsposeReportSettings__AddContentOption__ctor_ReportOption {
            get {
                return ResourceManager.GetString("AsposeReportSettings__AddContentOption__ctor_ReportOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inhaltstyp einbeziehen ähnelt.
        /// </summary>
        public static string AsposeReportSettings__AddContentTypeOption__ctor_ReportOption {
            get {
                return ResourceManager.GetString("AsposeReportSettings__AddContentTypeOption__ctor_ReportOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kennungen, Benutzer und Kommentare einbeziehen ähnelt.
        /// </summary>
        public static string AsposeReportSettings__AddDatesUsersAndCommentsOption__ctor_ReportOption {
            get {
                return ResourceManager.GetString("AsposeReportSettings__AddDatesUsersAndCommentsOption__ctor_ReportOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die include IDs and users ähnelt.
        /// </summary>
        public static string AsposeReportSettings__AddDatesUsersAndCommentsOption__ctor_ReportOption2 {
            get {
                return ResourceManager.GetString("AsposeReportSettings__AddDatesUsersAndCommentsOption__ctor_ReportOption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppen einbeziehen ähnelt.
        /// </summary>
        public static string AsposeReportSettings__AddGroupsOption__tagOption__ctor_ReportOption {
            get {
                return ResourceManager.GetString("AsposeReportSettings__AddGroupsOption__tagOption__ctor_ReportOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Memo-IDs einbeziehen ähnelt.
        /// </summary>
        public static string AsposeReportSettings__AddMemosSubOption__newOption__ctor_ReportOption {
            get {
                return ResourceManager.GetString("AsposeReportSettings__AddMemosSubOption__newOption__ctor_ReportOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zitat-IDs einbeziehen ähnelt.
        /// </summary>
        public static string AsposeReportSettings__AddQuotationSubOption__newOption__ctor_ReportOption {
            get {
                return ResourceManager.GetString("AsposeReportSettings__AddQuotationSubOption__newOption__ctor_ReportOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Include quotation IDs ähnelt.
        /// </summary>
        public static string AsposeReportSettings__AddQuotationSubOption__newOption__ctor_ReportOption2 {
            get {
                return ResourceManager.GetString("AsposeReportSettings__AddQuotationSubOption__newOption__ctor_ReportOption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Transitive Code-IDs einbeziehen ähnelt.
        /// </summary>
        public static string AsposeReportSettings__AddTransitiveCodesSubOption__newOption__ctor_ReportOption {
            get {
                return ResourceManager.GetString("AsposeReportSettings__AddTransitiveCodesSubOption__newOption__ctor_ReportOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Labels definieren ähnelt.
        /// </summary>
        public static string AsposeReportSettings__GetLabelForOptionsSet {
            get {
                return ResourceManager.GetString("AsposeReportSettings__GetLabelForOptionsSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zitat-IDs ähnelt.
        /// </summary>
        public static string AsposeReportSettings__GetOptionLabel {
            get {
                return ResourceManager.GetString("AsposeReportSettings__GetOptionLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Quotations ähnelt.
        /// </summary>
        public static string AsposeReportSettings__GetOptionLabel10 {
            get {
                return ResourceManager.GetString("AsposeReportSettings__GetOptionLabel10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Transitive codes ähnelt.
        /// </summary>
        public static string AsposeReportSettings__GetOptionLabel11 {
            get {
                return ResourceManager.GetString("AsposeReportSettings__GetOptionLabel11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inhalt ähnelt.
        /// </summary>
        public static string AsposeReportSettings__GetOptionLabel2 {
            get {
                return ResourceManager.GetString("AsposeReportSettings__GetOptionLabel2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Includes the IDs of the respective item ähnelt.
        /// </summary>
        public static string AsposeReportSettings__GetOptionLabel3 {
            get {
                return ResourceManager.GetString("AsposeReportSettings__GetOptionLabel3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kennungen, Benutzer und Kommentare ähnelt.
        /// </summary>
        public static string AsposeReportSettings__GetOptionLabel4 {
            get {
                return ResourceManager.GetString("AsposeReportSettings__GetOptionLabel4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einzelheiten des projekts ähnelt.
        /// </summary>
        public static string AsposeReportSettings__GetOptionLabel5 {
            get {
                return ResourceManager.GetString("AsposeReportSettings__GetOptionLabel5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumente ähnelt.
        /// </summary>
        public static string AsposeReportSettings__GetOptionLabel6 {
            get {
                return ResourceManager.GetString("AsposeReportSettings__GetOptionLabel6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Codes ähnelt.
        /// </summary>
        public static string AsposeReportSettings__GetOptionLabel7 {
            get {
                return ResourceManager.GetString("AsposeReportSettings__GetOptionLabel7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Memos ähnelt.
        /// </summary>
        public static string AsposeReportSettings__GetOptionLabel8 {
            get {
                return ResourceManager.GetString("AsposeReportSettings__GetOptionLabel8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppen ähnelt.
        /// </summary>
        public static string AsposeReportSettings__GetOptionLabel9 {
            get {
                return ResourceManager.GetString("AsposeReportSettings__GetOptionLabel9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Errors in document initialisation {0}: {1} ähnelt.
        /// </summary>
        public static string AsposeWordsDirectReportGenerator__InitDocument {
            get {
                return ResourceManager.GetString("AsposeWordsDirectReportGenerator__InitDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Error during initialization of document: {0} ähnelt.
        /// </summary>
        public static string AsposeWordsDirectReportGenerator__InitDocument2 {
            get {
                return ResourceManager.GetString("AsposeWordsDirectReportGenerator__InitDocument2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__AddHeader {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__AddHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Seite {0} ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__AddHeader2 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__AddHeader2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Page {0}/{1} ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__AddHeader3 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__AddHeader3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__extra {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__extra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} ({1}) ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__extra2 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__extra2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} {1} ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__extra3 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__extra3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__extra4 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__extra4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Codes ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__extra5 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__extra5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Memos ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__extra6 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__extra6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzwerke ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__extra7 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__extra7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die unterstützende Dokumente ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__extra8 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__extra8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__extra9 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__extra9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Document (Text) ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetDocumentType {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetDocumentType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Document (Audio) ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetDocumentType2 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetDocumentType2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unerwarteter Zustand ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetDocumentType3 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetDocumentType3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Document (Image) ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetDocumentType4 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetDocumentType4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Document (Spreadsheet) ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetDocumentType5 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetDocumentType5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Document (Video) ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetDocumentType6 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetDocumentType6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Group ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetEntityGroupName {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetEntityGroupName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Document group ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetEntityGroupName2 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetEntityGroupName2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Memo group ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetEntityGroupName3 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetEntityGroupName3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzwerk group ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetEntityGroupName4 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetEntityGroupName4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Quotation group ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetEntityGroupName5 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetEntityGroupName5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag group ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetEntityGroupName6 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetEntityGroupName6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unexpected entity group type ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetEntityGroupName7 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetEntityGroupName7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetName {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Transitive codes ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetName10 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetName10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inhalt ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetName11 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetName11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ID ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetName2 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetName2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ID ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetName3 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetName3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ID ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetName4 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetName4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ID ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetName5 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetName5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ID ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetName6 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetName6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ID ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetName7 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetName7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Document count for code matches ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetName8 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetName8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inhaltstyp ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetName9 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetName9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Quotation (Text) ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetQuotationType {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetQuotationType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Quotation (Audio) ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetQuotationType2 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetQuotationType2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unexpected state ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetQuotationType3 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetQuotationType3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Quotation (Image) ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetQuotationType4 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetQuotationType4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Quotation (Spreadsheet) ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetQuotationType5 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetQuotationType5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Quotation (Video) ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetQuotationType6 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetQuotationType6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}, {1} - {2} - {3}, {4} ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetUserDateString {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetUserDateString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}, {1}-{2}-{3}, {4} => {5}: {6} ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetUserDateString2 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetUserDateString2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}, {1} ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__GetUserString {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetUserString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die and matching documents ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__InitializeSubTitle__amountOfEntitiesTitle {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__InitializeSubTitle__amountOfEntitiesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die For document group {0} in folder {1} ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__InitializeSubTitle__baseTitle {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__InitializeSubTitle__baseTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die For memo group {0} ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__InitializeSubTitle__baseTitle2 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__InitializeSubTitle__baseTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die For network group {0} ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__InitializeSubTitle__baseTitle3 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__InitializeSubTitle__baseTitle3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die For quotation group {0} ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__InitializeSubTitle__baseTitle4 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__InitializeSubTitle__baseTitle4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die %Team-Bibliothek Berichte% ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__title {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inhalt ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__WriteContentType__text {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__WriteContentType__text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstellt von ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__WriteEntityDates__ctor_KeyValuePair_string__string_ {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__WriteEntityDates__ctor_KeyValuePair_string__string_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Created by ähnelt.
        /// </summary>
        public static string AsposeWordsReportGenerator__WriteEntityDates__ctor_KeyValuePair_string__string_2 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__WriteEntityDates__ctor_KeyValuePair_string__string_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das aktuelle Arbeitsverzeichnis ist nicht festgelegt ähnelt.
        /// </summary>
        public static string BaseDirectoryDoesNotExistError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("BaseDirectoryDoesNotExistError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Projekt kann nicht gelöscht werden, wenn es geöffnet ist ähnelt.
        /// </summary>
        public static string CannotDeleteOpenProjectError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CannotDeleteOpenProjectError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Verknüpfung zu {0} möglich ähnelt.
        /// </summary>
        public static string CannotLinkToItselfError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CannotLinkToItselfError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eine vorhandene Ansicht, die nicht Kind-Ansicht kann nicht überschrieben werden. ähnelt.
        /// </summary>
        public static string CannotSaveRegularNetworkViewError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CannotSaveRegularNetworkViewError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überprüfung auf vorhandene ATLAS.ti Projektumgebung ähnelt.
        /// </summary>
        public static string CheckExistingStep__get_ProgressStatusText {
            get {
                return ResourceManager.GetString("CheckExistingStep__get_ProgressStatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überprüfung, ob doc/docx-, rtf- und txt-Dateien geöffnet werden können ähnelt.
        /// </summary>
        public static string CheckFileQualityStep__get_ProgressStatusText {
            get {
                return ResourceManager.GetString("CheckFileQualityStep__get_ProgressStatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überprüfung von Video-Verknüpfung ähnelt.
        /// </summary>
        public static string CheckLinkedVideoStep__Execute {
            get {
                return ResourceManager.GetString("CheckLinkedVideoStep__Execute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die In einer Code-Operation können keine Smart-Codes einbezogen werden. ähnelt.
        /// </summary>
        public static string CodesIncludeSmartCodesError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CodesIncludeSmartCodesError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Character Convention der zusammenzuführenden Datenelemente wird geprüft ähnelt.
        /// </summary>
        public static string CollectProjectMergeConflictsAction__InternalExecute {
            get {
                return ResourceManager.GetString("CollectProjectMergeConflictsAction__InternalExecute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datumsbereichsinformationen der zusammenzuführenden Datenelemente wird geprüft ähnelt.
        /// </summary>
        public static string CollectProjectMergeConflictsAction__InternalExecute10 {
            get {
                return ResourceManager.GetString("CollectProjectMergeConflictsAction__InternalExecute10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Codes über glättende Abbildungen zwischen den Codes wird geprüft ähnelt.
        /// </summary>
        public static string CollectProjectMergeConflictsAction__InternalExecute11 {
            get {
                return ResourceManager.GetString("CollectProjectMergeConflictsAction__InternalExecute11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gegenseitig ausschließende Änderungen an beliebigen zusammenzuführende Datenelemente wird geprüft ähnelt.
        /// </summary>
        public static string CollectProjectMergeConflictsAction__InternalExecute2 {
            get {
                return ResourceManager.GetString("CollectProjectMergeConflictsAction__InternalExecute2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gegenseitig aufeinander folgende Änderungen an beliebigen zusammenzuführende Datenelemente wird geprüft ähnelt.
        /// </summary>
        public static string CollectProjectMergeConflictsAction__InternalExecute3 {
            get {
                return ResourceManager.GetString("CollectProjectMergeConflictsAction__InternalExecute3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Namenskonflikten von Datenelementen innerhalb gleichen Typs wird geprüft ähnelt.
        /// </summary>
        public static string CollectProjectMergeConflictsAction__InternalExecute4 {
            get {
                return ResourceManager.GetString("CollectProjectMergeConflictsAction__InternalExecute4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Namenskonflikten von Datenelementen unterschiedlichen Typs wird geprüft ähnelt.
        /// </summary>
        public static string CollectProjectMergeConflictsAction__InternalExecute5 {
            get {
                return ResourceManager.GetString("CollectProjectMergeConflictsAction__InternalExecute5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eindeutiger Name Element des gleichen Typs wird geprüft ähnelt.
        /// </summary>
        public static string CollectProjectMergeConflictsAction__InternalExecute6 {
            get {
                return ResourceManager.GetString("CollectProjectMergeConflictsAction__InternalExecute6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eindeutiger Name Element unterschiedlichen Typs wird geprüft ähnelt.
        /// </summary>
        public static string CollectProjectMergeConflictsAction__InternalExecute7 {
            get {
                return ResourceManager.GetString("CollectProjectMergeConflictsAction__InternalExecute7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entity consistency of the items to be merged is checked ähnelt.
        /// </summary>
        public static string CollectProjectMergeConflictsAction__InternalExecute8 {
            get {
                return ResourceManager.GetString("CollectProjectMergeConflictsAction__InternalExecute8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Linkbeziehungen der zusammenzuführenden Datenelemente wird geprüft ähnelt.
        /// </summary>
        public static string CollectProjectMergeConflictsAction__InternalExecute9 {
            get {
                return ResourceManager.GetString("CollectProjectMergeConflictsAction__InternalExecute9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzer-Kommentare werden in Textabsatzform zusammengeführt ähnelt.
        /// </summary>
        public static string CommentsWillBeMergedAsPlainTextWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CommentsWillBeMergedAsPlainTextWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mediendaten werden vorbereitet ähnelt.
        /// </summary>
        public static string ConvertFilesStep__get_ProgressStatusText {
            get {
                return ResourceManager.GetString("ConvertFilesStep__get_ProgressStatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Autor wird erstellt ähnelt.
        /// </summary>
        public static string CreateAuthorStep__get_ProgressStatusText {
            get {
                return ResourceManager.GetString("CreateAuthorStep__get_ProgressStatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Codes werden erstellt ähnelt.
        /// </summary>
        public static string CreateCodesStep__get_ProgressStatusText {
            get {
                return ResourceManager.GetString("CreateCodesStep__get_ProgressStatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokument wird erstellt ähnelt.
        /// </summary>
        public static string CreateDocumentStep__get_ProgressStatusText {
            get {
                return ResourceManager.GetString("CreateDocumentStep__get_ProgressStatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Endnotenlink "{0}" im Endnotenkommentar konnte nicht aufgelöst werden ähnelt.
        /// </summary>
        public static string CreateEndnoteCommentsStep__CreateUrlComment {
            get {
                return ResourceManager.GetString("CreateEndnoteCommentsStep__CreateUrlComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kommentare ähnelt.
        /// </summary>
        public static string CreateEndnoteCommentsStep__CreateUrlComment2 {
            get {
                return ResourceManager.GetString("CreateEndnoteCommentsStep__CreateUrlComment2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gibt an, dass die verlinkte Datei nicht in diesem Projekt ist ähnelt.
        /// </summary>
        public static string CreateEndnoteCommentsStep__CreateUrlComment3 {
            get {
                return ResourceManager.GetString("CreateEndnoteCommentsStep__CreateUrlComment3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gibt an, dass die Datei von diesem Computer ausgewählt wurde. ähnelt.
        /// </summary>
        public static string CreateEndnoteCommentsStep__CreateUrlComment4 {
            get {
                return ResourceManager.GetString("CreateEndnoteCommentsStep__CreateUrlComment4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Endnoten-Kommentare werden erstellt ähnelt.
        /// </summary>
        public static string CreateEndnoteCommentsStep__Execute {
            get {
                return ResourceManager.GetString("CreateEndnoteCommentsStep__Execute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzertyp ähnelt.
        /// </summary>
        public static string CreateEndnoteCommentsStep__Execute2 {
            get {
                return ResourceManager.GetString("CreateEndnoteCommentsStep__Execute2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl ähnelt.
        /// </summary>
        public static string CreateEndnoteCommentsStep__Execute3 {
            get {
                return ResourceManager.GetString("CreateEndnoteCommentsStep__Execute3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppen werden erstellt ähnelt.
        /// </summary>
        public static string CreateGroupsStep__get_ProgressStatusText {
            get {
                return ResourceManager.GetString("CreateGroupsStep__get_ProgressStatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Modelldaten werden extrahiert ähnelt.
        /// </summary>
        public static string CreateModelStep__get_ProgressStatusText {
            get {
                return ResourceManager.GetString("CreateModelStep__get_ProgressStatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Leeres Dokument ähnelt.
        /// </summary>
        public static string CreateNewGISDocumentAction__InternalExecute__action__ctor_CreateDocumentAction {
            get {
                return ResourceManager.GetString("CreateNewGISDocumentAction__InternalExecute__action__ctor_CreateDocumentAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Leeres Dokument ähnelt.
        /// </summary>
        public static string CreateNewTextDocumentAction__InternalExecute__itemsToBeAdded__ctor_ExistingMediaWorkItem {
            get {
                return ResourceManager.GetString("CreateNewTextDocumentAction__InternalExecute__itemsToBeAdded__ctor_ExistingMediaWorkItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Beziehung zwischen einem Arzt und einem Patienten im Laufe der persönlich zusammenarbeiten ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_comment {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Beziehung eines Fahrers mit seinem Auto ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_comment10 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_comment10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Beziehung vom Fahrer mit der Person, in der Anhalter ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_comment11 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_comment11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Anhalter ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_comment12 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_comment12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Beziehung zwischen einer Organisation und einer Person, die es beschäftigt ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_comment2 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_comment2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Beziehung zwischen einem Politiker und seine Wähler ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_comment3 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_comment3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Beziehung von policy die um die Mechanismen, die diese implementieren ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_comment4 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_comment4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Beziehung zwischen einem Film und seinem Regisseur ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_comment5 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_comment5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Beziehung von Video zum Director im in diesem Video ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_comment6 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_comment6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Beziehung zwischen einem Diskussionsteilnehmer und der Diskussion, die er ist ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_comment7 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_comment7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Beziehung zwischen den Diskussionsteilnehmern ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_comment8 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_comment8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Beziehung von einer person, um seiner oder sie Universität/Forschungseinrichtung ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_comment9 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_comment9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Arbeit ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_name {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fahrer von ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_name10 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_name10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Driven By ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_name11 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_name11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verwandter von ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_name12 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_name12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Arbeit für ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_name13 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_name13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Organisationseinheit von ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_name14 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_name14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Monitorgruppe von ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_name15 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_name15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die An ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_name2 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_name2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Von ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_name3 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_name3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aus ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_name4 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_name4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Direktor von ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_name5 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_name5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bilder ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_name6 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_name6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Teil von ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_name7 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_name7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hosts ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_name8 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_name8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Driver of ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_name9 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_name9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EMP ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fahrer von ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName10 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Driven ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName11 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die REL ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName12 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EMPL ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName13 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ORG ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName14 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Er ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName2 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die He ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName3 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die It ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName4 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DIR ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName5 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IMG ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName6 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IC ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName7 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die HOST ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName8 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DRV ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName9 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WORK ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DRIVER_OF ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName10 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DRIVEN_BY ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName11 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RELATIVE ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName12 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EMPL ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName13 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ORGA ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName14 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ON ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName2 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FROM ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName3 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OUT_OF ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName4 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DIRECTOR_OF ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName5 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die INCLUDES ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName6 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PART_OF ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName7 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die HOSTS ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName8 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DRIVER_OF ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName9 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schwarz ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__black__CreateColor_name {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__black__CreateColor_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Leben ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__CreateColor_name {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__CreateColor_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Land ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__CreateColor_name10 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__CreateColor_name10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entdeckung ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__CreateColor_name11 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__CreateColor_name11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Traum ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__CreateColor_name12 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__CreateColor_name12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__CreateColor_name2 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__CreateColor_name2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Frau ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__CreateColor_name3 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__CreateColor_name3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Natur ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__CreateColor_name4 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__CreateColor_name4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tod ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__CreateColor_name5 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__CreateColor_name5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mensch ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__CreateColor_name6 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__CreateColor_name6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ort ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__CreateColor_name7 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__CreateColor_name7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wetter ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__CreateColor_name8 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__CreateColor_name8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stadt ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__CreateColor_name9 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__CreateColor_name9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Frohe Ostern ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__ctor_MemoType_name {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__ctor_MemoType_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Frohe Weihnachten ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__ctor_MemoType_name2 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__ctor_MemoType_name2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Direktmemo ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__project_DefaultMemoType__ctor_MemoType_name {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__project_DefaultMemoType__ctor_MemoType_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Memo to memo LInk ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__project_MemoMemoRelationType__ctor_RelationType {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__project_MemoMemoRelationType__ctor_RelationType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die LINKED_MEMO ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__project_MemoMemoRelationType__ctor_RelationType_symbolicName {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__project_MemoMemoRelationType__ctor_RelationType_symbolicName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Memo to quotation LInk ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__project_MemoQuotationRelationType__ctor_RelationType {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__project_MemoQuotationRelationType__ctor_RelationType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die LINKED_QUOTATION ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__project_MemoQuotationRelationType__ctor_RelationType_symbolicName {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__project_MemoQuotationRelationType__ctor_RelationType_symbolicName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Memo to tag LInk ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__project_MemoTagRelationType__ctor_RelationType {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__project_MemoTagRelationType__ctor_RelationType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die LINKED_TAG ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__project_MemoTagRelationType__ctor_RelationType_symbolicName {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__project_MemoTagRelationType__ctor_RelationType_symbolicName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag to document LInk ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__project_TagDocumentRelationType__ctor_RelationType {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__project_TagDocumentRelationType__ctor_RelationType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die LINKED_DOCUMENT ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__project_TagDocumentRelationType__ctor_RelationType_symbolicName {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__project_TagDocumentRelationType__ctor_RelationType_symbolicName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag to memo LInk ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__project_TagMemoRelationType__ctor_RelationType {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__project_TagMemoRelationType__ctor_RelationType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die LINKED_MEMO ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__project_TagMemoRelationType__ctor_RelationType_symbolicName {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__project_TagMemoRelationType__ctor_RelationType_symbolicName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag to quotation LInk ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__project_TagQuotationRelationType__ctor_RelationType {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__project_TagQuotationRelationType__ctor_RelationType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die LINKED_QUOTATION ähnelt.
        /// </summary>
        public static string CreateProjectAction__AddLibraryDefaults__project_TagQuotationRelationType__ctor_RelationType_symbolicName {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__project_TagQuotationRelationType__ctor_RelationType_symbolicName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zitate werden erstellt ähnelt.
        /// </summary>
        public static string CreateQuotationStep__get_ProgressStatusText {
            get {
                return ResourceManager.GetString("CreateQuotationStep__get_ProgressStatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Smart-Code-Export ({0}) ähnelt.
        /// </summary>
        public static string CreateSmartCodeSnapshotAction__InternalExecute__comment {
            get {
                return ResourceManager.GetString("CreateSmartCodeSnapshotAction__InternalExecute__comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Arbeitsversion ist nicht konsistent ähnelt.
        /// </summary>
        public static string CurrentUserError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CurrentUserError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentzuordnung ähnelt.
        /// </summary>
        public static string DocumentAssociationNamingRule__DefaultName {
            get {
                return ResourceManager.GetString("DocumentAssociationNamingRule__DefaultName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokument ähnelt.
        /// </summary>
        public static string DocumentAssociationNamingRule__DocumentId {
            get {
                return ResourceManager.GetString("DocumentAssociationNamingRule__DocumentId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die angegebene Dokumentsammlung ist leer. ähnelt.
        /// </summary>
        public static string DocumentCollectionIsEmptyError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("DocumentCollectionIsEmptyError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentgruppe verknüpfen ähnelt.
        /// </summary>
        public static string DocumentGroupLinkRule__get_UndoTitle {
            get {
                return ResourceManager.GetString("DocumentGroupLinkRule__get_UndoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tagwolke: {0} ähnelt.
        /// </summary>
        public static string DocumentGroupWordCountAction__CreateWordCloudTitle {
            get {
                return ResourceManager.GetString("DocumentGroupWordCountAction__CreateWordCloudTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} Wortwolke ähnelt.
        /// </summary>
        public static string DocumentGroupWordCountAction__CreateWordCloudTitle2 {
            get {
                return ResourceManager.GetString("DocumentGroupWordCountAction__CreateWordCloudTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentgruppe ähnelt.
        /// </summary>
        public static string DocumentGroupWordCountAction__get_EntityTypeName {
            get {
                return ResourceManager.GetString("DocumentGroupWordCountAction__get_EntityTypeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} ist immer noch für eine oder mehrere Dokumentzuordnungen verwendet. Wählen Sie ein anderes Dokument oder löschen Sie das/die Dokument/e aus {1}. ähnelt.
        /// </summary>
        public static string DocumentUsedInDocumentAssociationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("DocumentUsedInDocumentAssociationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentzuordnung ähnelt.
        /// </summary>
        public static string DocumentUsedInDocumentAssociationError__get_DefaultErrorText__docString {
            get {
                return ResourceManager.GetString("DocumentUsedInDocumentAssociationError__get_DefaultErrorText__docString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} ist immer noch für eine oder mehrere Volltext- oder Eigenschaften-Fragen verwendet {1}. Wählen Sie ein anderes Dokument oder löschen Sie alle Fragen, die das Dokument verwenden. ähnelt.
        /// </summary>
        public static string DocumentUsedInQueryError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("DocumentUsedInQueryError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumente ähnelt.
        /// </summary>
        public static string DocumentUsedInQueryError__get_DefaultErrorText__docString {
            get {
                return ResourceManager.GetString("DocumentUsedInQueryError__get_DefaultErrorText__docString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tagwolke: {0} ähnelt.
        /// </summary>
        public static string DocumentWordCountAction__CreateWordCloudTitle {
            get {
                return ResourceManager.GetString("DocumentWordCountAction__CreateWordCloudTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} Wortwolke ähnelt.
        /// </summary>
        public static string DocumentWordCountAction__CreateWordCloudTitle2 {
            get {
                return ResourceManager.GetString("DocumentWordCountAction__CreateWordCloudTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumente ähnelt.
        /// </summary>
        public static string DocumentWordCountAction__get_EntityTypeName {
            get {
                return ResourceManager.GetString("DocumentWordCountAction__get_EntityTypeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Doppeltes Argument {0} ähnelt.
        /// </summary>
        public static string DuplicateArgumentError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("DuplicateArgumentError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datenelemente haben unterschiedliche Ausgangsspeicherorte: “{0}” vs. “{1}”. ähnelt.
        /// </summary>
        public static string EmptyLocationValidationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("EmptyLocationValidationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl bereits vorhandener Dokumente ähnelt.
        /// </summary>
        public static string EndnoteCheckExistingStep__Execute {
            get {
                return ResourceManager.GetString("EndnoteCheckExistingStep__Execute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Folgende Dokumente sind bereits im Projekt vorhanden: {0}. Bitte löschen Sie diese Dokumente und versuchen es erneut. ähnelt.
        /// </summary>
        public static string EndnoteCheckExistingStep__Execute__message {
            get {
                return ResourceManager.GetString("EndnoteCheckExistingStep__Execute__message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Folgender Endnote-Link existiert im Projekt bereits:{0} Bitte löschen Sie diesen Link und versuchen es erneut. ähnelt.
        /// </summary>
        public static string EndnoteCheckExistingStep__Execute__message2 {
            get {
                return ResourceManager.GetString("EndnoteCheckExistingStep__Execute__message2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinweis:
        ///Es können keine Verknüpfungen zwischen bereits verknüpften Einheiten erstellt werden. ähnelt.
        /// </summary>
        public static string EntitiesAlreadyLinkedError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("EntitiesAlreadyLinkedError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinweis:
        ///Es können jeweils nur zwei Einheiten abhängig vom gewählten Verknüpfungstyp verknüpft werden  - bitte wählen Sie ein andere Verknüpfungstyp oder arbeiten Sie Ihre Verknüpfungen nacheinander ab! ähnelt.
        /// </summary>
        public static string EntitiesNotLinkableError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("EntitiesNotLinkableError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}Daten ähnelt.
        /// </summary>
        public static string EntityNameValidator__ValidateCodeGroupName {
            get {
                return ResourceManager.GetString("EntityNameValidator__ValidateCodeGroupName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Code ähnelt.
        /// </summary>
        public static string EntityNameValidator__ValidateCodeName {
            get {
                return ResourceManager.GetString("EntityNameValidator__ValidateCodeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentgruppe ähnelt.
        /// </summary>
        public static string EntityNameValidator__ValidateDocumentGroupName {
            get {
                return ResourceManager.GetString("EntityNameValidator__ValidateDocumentGroupName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokument ähnelt.
        /// </summary>
        public static string EntityNameValidator__ValidateDocumentName {
            get {
                return ResourceManager.GetString("EntityNameValidator__ValidateDocumentName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Memogruppe ähnelt.
        /// </summary>
        public static string EntityNameValidator__ValidateMemoGroupName {
            get {
                return ResourceManager.GetString("EntityNameValidator__ValidateMemoGroupName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Memo ähnelt.
        /// </summary>
        public static string EntityNameValidator__ValidateMemoName {
            get {
                return ResourceManager.GetString("EntityNameValidator__ValidateMemoName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzwer ähnelt.
        /// </summary>
        public static string EntityNameValidator__ValidateNetworkName {
            get {
                return ResourceManager.GetString("EntityNameValidator__ValidateNetworkName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ungültig ähnelt.
        /// </summary>
        public static string EntityNameValidator__ValidateProjectName__validName {
            get {
                return ResourceManager.GetString("EntityNameValidator__ValidateProjectName__validName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}%%{1} ähnelt.
        /// </summary>
        public static string EvernoteSystemError__CreateErrorDecription__message {
            get {
                return ResourceManager.GetString("EvernoteSystemError__CreateErrorDecription__message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Evernote ungültige Authentifizierung: Bitte geben Sie Ihre Evernote-Anmeldedaten erneut ein. ähnelt.
        /// </summary>
        public static string EvernoteSystemError__CreateErrorDecription__this_EvernoteErrorDecription {
            get {
                return ResourceManager.GetString("EvernoteSystemError__CreateErrorDecription__this_EvernoteErrorDecription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Evernote System Error: ähnelt.
        /// </summary>
        public static string EvernoteSystemError__CreateErrorDecription__this_EvernoteErrorDecription2 {
            get {
                return ResourceManager.GetString("EvernoteSystemError__CreateErrorDecription__this_EvernoteErrorDecription2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Evernote ungültiger Zustand: ähnelt.
        /// </summary>
        public static string EvernoteSystemError__CreateErrorDecription__this_EvernoteErrorDecription3 {
            get {
                return ResourceManager.GetString("EvernoteSystemError__CreateErrorDecription__this_EvernoteErrorDecription3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Evernote ungültige Authentifizierung: Bitte geben Sie Ihre Evernote-Anmeldedaten erneut ein ähnelt.
        /// </summary>
        public static string EvernoteSystemError__this_EvernoteErrorDecription {
            get {
                return ResourceManager.GetString("EvernoteSystemError__this_EvernoteErrorDecription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Evernote-Fehler ähnelt.
        /// </summary>
        public static string EvernoteSystemError__this_EvernoteErrorDecription2 {
            get {
                return ResourceManager.GetString("EvernoteSystemError__this_EvernoteErrorDecription2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler bei der Ausführung „{0}“: {1} ähnelt.
        /// </summary>
        public static string ExecutionError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("ExecutionError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzerdefinierter Beziehungstyp ist erforderlich, benutzerdefinierter Typ ist aber noch nicht angegeben. ähnelt.
        /// </summary>
        public static string ExplicitRelationTypeNotGivenError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("ExplicitRelationTypeNotGivenError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verknüpfter Dokumentenordner wurde nicht erstellt. ähnelt.
        /// </summary>
        public static string FailedToCreateLinkedDocumentsFolder__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("FailedToCreateLinkedDocumentsFolder__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Analyse der zu überprüfenden Tabelle ist fehlgeschlagen.. ähnelt.
        /// </summary>
        public static string FailedToRetrieveTableValidationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("FailedToRetrieveTableValidationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rückgängig ähnelt.
        /// </summary>
        public static string FlushLastENImportStep__Execute__caption {
            get {
                return ResourceManager.GetString("FlushLastENImportStep__Execute__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sie müssen dieses Projekt rückgängig machen, bevor Sie die Evernote-Import-Vorbereitung fortsetzen. ähnelt.
        /// </summary>
        public static string FlushLastENImportStep__Execute__caption2 {
            get {
                return ResourceManager.GetString("FlushLastENImportStep__Execute__caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Folgende Evernote-Notizbücher wurde erfolgreich importiert: {0}. ähnelt.
        /// </summary>
        public static string FlushLastENImportStep__Execute__success {
            get {
                return ResourceManager.GetString("FlushLastENImportStep__Execute__success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der up ist rückgängig machen, um sicherzustellen, dass dieses Projekt auf einem konsistenten Stand ist. Möchten Sie rückgängig? ähnelt.
        /// </summary>
        public static string FlushLastENImportStep__Execute__success2 {
            get {
                return ResourceManager.GetString("FlushLastENImportStep__Execute__success2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Evernote Import ähnelt.
        /// </summary>
        public static string FlushLastENImportStep__Execute__undoText {
            get {
                return ResourceManager.GetString("FlushLastENImportStep__Execute__undoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Evernote Import rückgängig ähnelt.
        /// </summary>
        public static string FlushLastENImportStep__Execute__undoText2 {
            get {
                return ResourceManager.GetString("FlushLastENImportStep__Execute__undoText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gegebenes Tag ist kein Smart-Tag ähnelt.
        /// </summary>
        public static string GivenTagIsNotSmartError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("GivenTagIsNotSmartError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Übersetzung zwischen der Gruppe und dem Code kann nicht automatisch ausgeführt werden, wenn der Code in einem Smart-Code enthalten ist. ähnelt.
        /// </summary>
        public static string GroupInSmartTagError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("GroupInSmartTagError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Gruppe {0} wird an anderer Stelle für Suchen verwendet. Vor der Umwandlung müssen Sie sie an diesem Ort löschen oder auf eine andere Gruppe umstellen. ähnelt.
        /// </summary>
        public static string GroupUsedInQueryEditorError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("GroupUsedInQueryEditorError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Übersetzung zwischen Gruppe und Code kann automatisch geschehen, sobald die Gruppe nur noch aus Codes besteht. ähnelt.
        /// </summary>
        public static string GroupUsedInQueryEditorError__get_DefaultErrorText2 {
            get {
                return ResourceManager.GetString("GroupUsedInQueryEditorError__get_DefaultErrorText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppenübersetzungsfehler ähnelt.
        /// </summary>
        public static string GroupUsedInQueryEditorError__get_DefaultErrorText3 {
            get {
                return ResourceManager.GetString("GroupUsedInQueryEditorError__get_DefaultErrorText3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Übersetzung zwischen Gruppe und Code kann automatisch geschehen, sobald die Gruppe nur noch aus Codes besteht. ähnelt.
        /// </summary>
        public static string GroupUsedInQueryError__get_DefaultErrorText2 {
            get {
                return ResourceManager.GetString("GroupUsedInQueryError__get_DefaultErrorText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Code, der von der Gruppe in dieser Suche verwendet wird, kann nicht in eine Gruppe umgewandelt werden. ähnelt.
        /// </summary>
        public static string GroupUsedInQueryError__ToolTip {
            get {
                return ResourceManager.GetString("GroupUsedInQueryError__ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Gruppe {0} wird für die Einschränkung von Suchen verwendet. Löschen Sie sie aus der Einschränkung bzw. ersetzen Sie sie in der Einschränkung durch eine andere Gruppe. ähnelt.
        /// </summary>
        public static string GroupUsedInScopeError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("GroupUsedInScopeError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Gruppe {0} wird für einen Smart-Code verwendet. ähnelt.
        /// </summary>
        public static string GroupUsedInSmartCodeError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("GroupUsedInSmartCodeError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Übersetzung zwischen Gruppe und Code kann automatisch geschehen, sobald die Gruppe nur noch aus Codes besteht. ähnelt.
        /// </summary>
        public static string GroupUsedInSmartCodeError__get_DefaultErrorText2 {
            get {
                return ResourceManager.GetString("GroupUsedInSmartCodeError__get_DefaultErrorText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Code ähnelt.
        /// </summary>
        public static string ImportCodebookAction__MigrateCode {
            get {
                return ResourceManager.GetString("ImportCodebookAction__MigrateCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Excel-Codebuch ähnelt.
        /// </summary>
        public static string ImportCodebookAction__MigrateCodebook {
            get {
                return ResourceManager.GetString("ImportCodebookAction__MigrateCodebook", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Importieren der Codes... ähnelt.
        /// </summary>
        public static string ImportCodesAction__CreateCodes__this_Client_StatusText {
            get {
                return ResourceManager.GetString("ImportCodesAction__CreateCodes__this_Client_StatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Importieren der Gruppen... ähnelt.
        /// </summary>
        public static string ImportCodesAction__CreateGroups__this_Client_StatusText {
            get {
                return ResourceManager.GetString("ImportCodesAction__CreateGroups__this_Client_StatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Codes werden aus der Tabelle importiert... ähnelt.
        /// </summary>
        public static string ImportCodesAction__InternalExecute__this_Client_StatusText {
            get {
                return ResourceManager.GetString("ImportCodesAction__InternalExecute__this_Client_StatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Version der lokalen Bibliothek {0} ist veraltet. Sie wird automatisch aktualisiert. ähnelt.
        /// </summary>
        public static string IncompatibleLocalLibraryVersionError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("IncompatibleLocalLibraryVersionError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Bibliothek für dieses Projekt {0} wurde von einer höheren Programmversion angelegt. Dieses Projekt kann daher nicht geöffnet werden. ähnelt.
        /// </summary>
        public static string IncompatibleProjectLibraryVersionError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("IncompatibleProjectLibraryVersionError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Übersetzung zwischen Netzwerk- und Visualisierungslinks nicht möglich ähnelt.
        /// </summary>
        public static string IncompatibleRalationTypeError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("IncompatibleRalationTypeError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beide Felder (Benutzername und Kennwort) müssen für einen erfolgreichen Einwahlversuch ausgefüllt werden. ähnelt.
        /// </summary>
        public static string IncompleteAuthentificationDataError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("IncompleteAuthentificationDataError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Freiraumzeichen «_» ist für die Namen von Dokumentzuordnungen nicht zulässig. ähnelt.
        /// </summary>
        public static string InvalidAssociationNameError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("InvalidAssociationNameError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Code '{0}' mit denselben Ecken {1} gefunden. ähnelt.
        /// </summary>
        public static string InvalidCodeNameError__get_DefaultErrorText__term {
            get {
                return ResourceManager.GetString("InvalidCodeNameError__get_DefaultErrorText__term", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Code '{0}' bereits vorhanden mit gleichen Zeichen und Abstand aber unterschiedlicher Gross-/Kleinschreibung ähnelt.
        /// </summary>
        public static string InvalidCodeNameError__get_DefaultErrorText__term2 {
            get {
                return ResourceManager.GetString("InvalidCodeNameError__get_DefaultErrorText__term2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Satz '{0}' bereits als Code angelegt ähnelt.
        /// </summary>
        public static string InvalidCodeNameError__get_DefaultErrorText__term3 {
            get {
                return ResourceManager.GetString("InvalidCodeNameError__get_DefaultErrorText__term3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl der Codes, die als gleich angesehen werden: {0} ähnelt.
        /// </summary>
        public static string InvalidCodeNameError__get_DefaultErrorText__term4 {
            get {
                return ResourceManager.GetString("InvalidCodeNameError__get_DefaultErrorText__term4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Codes '{0}' und '{1}' hatten denselben Namen ähnelt.
        /// </summary>
        public static string InvalidCodeNameError__get_ValidationText__term {
            get {
                return ResourceManager.GetString("InvalidCodeNameError__get_ValidationText__term", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Codes '{0}' und '{1}' hatten denselben Namen, jedoch unterscheidende Groß- und Kleinschreibung. ähnelt.
        /// </summary>
        public static string InvalidCodeNameError__get_ValidationText__term2 {
            get {
                return ResourceManager.GetString("InvalidCodeNameError__get_ValidationText__term2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Code "{0}" und der zusammenzuführende Satz haben denselben Namen. ähnelt.
        /// </summary>
        public static string InvalidCodeNameError__get_ValidationText__term3 {
            get {
                return ResourceManager.GetString("InvalidCodeNameError__get_ValidationText__term3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Anzahl der Codes, zwischen denen Konflikt besteht, liegt bei {0}. ähnelt.
        /// </summary>
        public static string InvalidCodeNameError__get_ValidationText__term4 {
            get {
                return ResourceManager.GetString("InvalidCodeNameError__get_ValidationText__term4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einige dieser Daten sind nicht im richtigen Format {0} ähnelt.
        /// </summary>
        public static string InvalidDocumentMediaTypesError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("InvalidDocumentMediaTypesError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Überlieferungsbehälter  “{0}” ist beschädigt. ähnelt.
        /// </summary>
        public static string InvalidLibraryDirectoryStructureError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("InvalidLibraryDirectoryStructureError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Bibliothek für dieses Projekt, ist beschädigt: {0} ähnelt.
        /// </summary>
        public static string InvalidLocalLibraryError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("InvalidLocalLibraryError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der eingegebene Name ist ungültig ähnelt.
        /// </summary>
        public static string InvalidNameError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("InvalidNameError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht gültiges Passwort. ähnelt.
        /// </summary>
        public static string InValidPasswordError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("InValidPasswordError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Pfad {0} zu den Verweisdokumenten ist ungültig. ähnelt.
        /// </summary>
        public static string InvalidPathError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("InvalidPathError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Format ist ungültig.. ähnelt.
        /// </summary>
        public static string InvalidPointError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("InvalidPointError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Projektlibrary  “{0}” ist beschädigt und kann nicht geöffnet werden. ähnelt.
        /// </summary>
        public static string InvalidProjectFileError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("InvalidProjectFileError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Darf Dateien außerhalb des ausgewählten Projektverzeichnis enthalten ähnelt.
        /// </summary>
        public static string InvalidSetupValidationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("InvalidSetupValidationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es gab ein Problem beim Lesen der Datei.  ähnelt.
        /// </summary>
        public static string IOFailureValidationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("IOFailureValidationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wörterbuch ähnelt.
        /// </summary>
        public static string LemmaWord__this__ToolTipTitle {
            get {
                return ResourceManager.GetString("LemmaWord__this__ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Datenbank wurde bereits geschlossen. Eine lokale Datenbank Arbeitsversion kann nicht ab diesem Punkt geöffnet werden. ähnelt.
        /// </summary>
        public static string LibraryDisposedError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("LibraryDisposedError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wird versucht für dieses Projekt eine lokale Bibliothek anzulegen... ähnelt.
        /// </summary>
        public static string LibraryMissingWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("LibraryMissingWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Bibliothek legt keinen gültigen Speicherort fest: {0} ähnelt.
        /// </summary>
        public static string LibraryPathNotFoundError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("LibraryPathNotFoundError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Projekt fehlt die neue Bibliothek Support-Funktion. ähnelt.
        /// </summary>
        public static string LibraryUpgradeWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("LibraryUpgradeWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} ähnelt.
        /// </summary>
        public static string LicenseError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("LicenseError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} // {1} ähnelt.
        /// </summary>
        public static string LicenseInfo__get_LicenseInformation {
            get {
                return ResourceManager.GetString("LicenseInfo__get_LicenseInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Testlizenz, {0} verbleibende Tage ähnelt.
        /// </summary>
        public static string LicenseInfo__get_LicenseInformation10 {
            get {
                return ResourceManager.GetString("LicenseInfo__get_LicenseInformation10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Lizenz ist seit {0} abgelaufen. ähnelt.
        /// </summary>
        public static string LicenseInfo__get_LicenseInformation11 {
            get {
                return ResourceManager.GetString("LicenseInfo__get_LicenseInformation11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzwerklizenz {0} (max {1}), {2} verbleibende Tage. ähnelt.
        /// </summary>
        public static string LicenseInfo__get_LicenseInformation12 {
            get {
                return ResourceManager.GetString("LicenseInfo__get_LicenseInformation12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzwerklizenz abgelaufen mit Wartungsende {0}. ähnelt.
        /// </summary>
        public static string LicenseInfo__get_LicenseInformation13 {
            get {
                return ResourceManager.GetString("LicenseInfo__get_LicenseInformation13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lizenzinhaber: ähnelt.
        /// </summary>
        public static string LicenseInfo__get_LicenseInformation14 {
            get {
                return ResourceManager.GetString("LicenseInfo__get_LicenseInformation14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die verfallen am {0}. ähnelt.
        /// </summary>
        public static string LicenseInfo__get_LicenseInformation2 {
            get {
                return ResourceManager.GetString("LicenseInfo__get_LicenseInformation2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Publikum Lizenz, abläuft {1}. ähnelt.
        /// </summary>
        public static string LicenseInfo__get_LicenseInformation3 {
            get {
                return ResourceManager.GetString("LicenseInfo__get_LicenseInformation3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die haltbar bis zum {0}). ähnelt.
        /// </summary>
        public static string LicenseInfo__get_LicenseInformation4 {
            get {
                return ResourceManager.GetString("LicenseInfo__get_LicenseInformation4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verkaufsargument Lizenz, abläuft {0}. ähnelt.
        /// </summary>
        public static string LicenseInfo__get_LicenseInformation5 {
            get {
                return ResourceManager.GetString("LicenseInfo__get_LicenseInformation5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sie dürfen diese Software im Zusammenhang mit {0} und seine Datenbanken verwenden. ähnelt.
        /// </summary>
        public static string LicenseInfo__get_LicenseInformation6 {
            get {
                return ResourceManager.GetString("LicenseInfo__get_LicenseInformation6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diese Kopie wurde zum Kaffeesatzlesen im Jahre 9999 registriert. ähnelt.
        /// </summary>
        public static string LicenseInfo__get_LicenseInformation7 {
            get {
                return ResourceManager.GetString("LicenseInfo__get_LicenseInformation7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Testlizenz content auf sechs Berichte und 1000 Material-Dateien pro Rücknahme beschränkt. ähnelt.
        /// </summary>
        public static string LicenseInfo__get_LicenseInformation8 {
            get {
                return ResourceManager.GetString("LicenseInfo__get_LicenseInformation8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die roke Stunden ähnelt.
        /// </summary>
        public static string LicenseInfo__get_LicenseInformation9 {
            get {
                return ResourceManager.GetString("LicenseInfo__get_LicenseInformation9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Notiz: Testversion!ähnelt.
        /// </summary>
        public static string LicenseInfo__ValidateOpenProject__header {
            get {
                return ResourceManager.GetString("LicenseInfo__ValidateOpenProject__header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 
        ///Ihre Testlizenz wird ablaufen am {0}.
        ///
        ///Diese Nachricht erscheint nur, wenn Sie eine Datei speichern oder öffnen. Jederzeit in Zukunft Sie werden erhalten den letzten Tag, um Ihre Testlizenz zu aktualisieren . ähnelt.
        /// </summary>
        public static string LicenseInfo__ValidateSave__footer {
            get {
                return ResourceManager.GetString("LicenseInfo__ValidateSave__footer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Notiz:
        ///Ihre Lizenz hat am {0} ausgelaufen.
        ///
        ///Bitte verlängern Sie Ihre Lizenz, bevor Sie Ihre Vorgänge fortsetzen. ähnelt.
        /// </summary>
        public static string LicenseInfo__ValidateSave__header {
            get {
                return ResourceManager.GetString("LicenseInfo__ValidateSave__header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die
        ///Sie müssen den Lizenzserver erreichen, um diesen Arbeitsschritt zu vollenden. ähnelt.
        /// </summary>
        public static string LicenseInfo__ValidateTransferBundleExport__footer {
            get {
                return ResourceManager.GetString("LicenseInfo__ValidateTransferBundleExport__footer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wichtig:
        ///
        ///Die Lizenzvalidierung ist fehlgeschlagen. ähnelt.
        /// </summary>
        public static string LicenseInfo__ValidateTransferBundleExport__header {
            get {
                return ResourceManager.GetString("LicenseInfo__ValidateTransferBundleExport__header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verknüpfungen wird angelegt ähnelt.
        /// </summary>
        public static string LinkAction__InternalCheckRules__this_UndoTitle {
            get {
                return ResourceManager.GetString("LinkAction__InternalCheckRules__this_UndoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verknüpfungszitate mit codes... ähnelt.
        /// </summary>
        public static string LinkCodesAndQuotationsStep__get_ProgressStatusText {
            get {
                return ResourceManager.GetString("LinkCodesAndQuotationsStep__get_ProgressStatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Arten von Links können nicht umgedreht werden. ähnelt.
        /// </summary>
        public static string LinkNotReversibleError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("LinkNotReversibleError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speicherort ähnelt.
        /// </summary>
        public static string Location {
            get {
                return ResourceManager.GetString("Location", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speicherort (tatsächlich) ähnelt.
        /// </summary>
        public static string Location2 {
            get {
                return ResourceManager.GetString("Location2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speicherort (erwartet): ähnelt.
        /// </summary>
        public static string Location3 {
            get {
                return ResourceManager.GetString("Location3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Erzeugnis ({0}: {1}) ähnelt.
        /// </summary>
        public static string ManageCodeHelper__GetEntityName {
            get {
                return ResourceManager.GetString("ManageCodeHelper__GetEntityName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Typ: {0}, erstellt am {1} von Projekt: {2}, von {3}: {4} ähnelt.
        /// </summary>
        public static string ManageCodeHelper__MergeComments__line {
            get {
                return ResourceManager.GetString("ManageCodeHelper__MergeComments__line", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Memogruppe verknüpfen ähnelt.
        /// </summary>
        public static string MemoGroupLinkRule__get_UndoTitle {
            get {
                return ResourceManager.GetString("MemoGroupLinkRule__get_UndoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Memomemo verknüpfen ähnelt.
        /// </summary>
        public static string MemoMemoLinkRule__get_UndoTitle {
            get {
                return ResourceManager.GetString("MemoMemoLinkRule__get_UndoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tagwortwolke: {0} ähnelt.
        /// </summary>
        public static string MemoQuotationLinkRule__get_UndoTitle {
            get {
                return ResourceManager.GetString("MemoQuotationLinkRule__get_UndoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Memo verknüpfen ähnelt.
        /// </summary>
        public static string MemoTagLinkRule__get_UndoTitle {
            get {
                return ResourceManager.GetString("MemoTagLinkRule__get_UndoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} ist immer noch für einen oder mehrere Suchen verwendet. Löschen Sie diese Suchfragen, dann führen Sie diese Aktion erneut aus. ähnelt.
        /// </summary>
        public static string MergeCodesAction__InternalCheckRules__ctor_TagUsedInQueryError {
            get {
                return ResourceManager.GetString("MergeCodesAction__InternalCheckRules__ctor_TagUsedInQueryError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzer-Metadaten werden zusammengeführt. ähnelt.
        /// </summary>
        public static string MergeProjectAction__InternalExecute {
            get {
                return ResourceManager.GetString("MergeProjectAction__InternalExecute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Glättende Abbildung zwischen zusammenzuführenden Codes wird aufgelöst. ähnelt.
        /// </summary>
        public static string MergeProjectAction__InternalExecute10 {
            get {
                return ResourceManager.GetString("MergeProjectAction__InternalExecute10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlende User-Metadaten werden aufgelöst. ähnelt.
        /// </summary>
        public static string MergeProjectAction__InternalExecute11 {
            get {
                return ResourceManager.GetString("MergeProjectAction__InternalExecute11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Endnote-Kommentare werden erstellt ähnelt.
        /// </summary>
        public static string MergeProjectAction__InternalExecute12 {
            get {
                return ResourceManager.GetString("MergeProjectAction__InternalExecute12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die einige temporäre Objekte werden gelöscht ähnelt.
        /// </summary>
        public static string MergeProjectAction__InternalExecute13 {
            get {
                return ResourceManager.GetString("MergeProjectAction__InternalExecute13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inkompatible Daten wird in den Zielcode bzw. der Zielbeziehung zusammengeführt ähnelt.
        /// </summary>
        public static string MergeProjectAction__InternalExecute14 {
            get {
                return ResourceManager.GetString("MergeProjectAction__InternalExecute14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gegenseitig ausschließende Änderungen an zusammenzuführenden Datenelementen werden aufgelöst ähnelt.
        /// </summary>
        public static string MergeProjectAction__InternalExecute2 {
            get {
                return ResourceManager.GetString("MergeProjectAction__InternalExecute2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verlauf der Änderungen an zusammenzuführenden Datenelementen wird zusammengeführt ähnelt.
        /// </summary>
        public static string MergeProjectAction__InternalExecute3 {
            get {
                return ResourceManager.GetString("MergeProjectAction__InternalExecute3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konflikte in Namen von Datenelementen innerhalb gleichen Typs werden aufgelöst ähnelt.
        /// </summary>
        public static string MergeProjectAction__InternalExecute4 {
            get {
                return ResourceManager.GetString("MergeProjectAction__InternalExecute4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konflikte in Namen von Datenelementen unterschiedlichen Typs werden aufgelöst ähnelt.
        /// </summary>
        public static string MergeProjectAction__InternalExecute5 {
            get {
                return ResourceManager.GetString("MergeProjectAction__InternalExecute5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eindeutige Namensgebung für Datenelemente innerhalb gleichen Typs wird aufgelöst ähnelt.
        /// </summary>
        public static string MergeProjectAction__InternalExecute6 {
            get {
                return ResourceManager.GetString("MergeProjectAction__InternalExecute6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eindeutige Namensgebung für Datenelemente unterschiedlichen Typs wird aufgelöst ähnelt.
        /// </summary>
        public static string MergeProjectAction__InternalExecute7 {
            get {
                return ResourceManager.GetString("MergeProjectAction__InternalExecute7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entity consistency of the items to be merged is resolved ähnelt.
        /// </summary>
        public static string MergeProjectAction__InternalExecute8 {
            get {
                return ResourceManager.GetString("MergeProjectAction__InternalExecute8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Linkbeziehungen der zusammenzuführenden Datenelemente werden aufgelöst ähnelt.
        /// </summary>
        public static string MergeProjectAction__InternalExecute9 {
            get {
                return ResourceManager.GetString("MergeProjectAction__InternalExecute9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datenelement {0} mit Typ {1} angelegt von Person {2}, die mit Typ {3} mit Datenelement {4} mit Typ {5} verknüpft war. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictDataTerm__term {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictDataTerm__term", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, als die Datenelementbeziehung {4} mit Typ {5} gelöscht wurde. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictDataTerm__term10 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictDataTerm__term10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, als {4} mit Typ {5} aus der Gruppe {6} mit Typ {7} entfernt wurde. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictDataTerm__term11 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictDataTerm__term11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, als {4} mit Typ {5} zur Gruppe {6} mit Typ {7} hinzugefügt wurde. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictDataTerm__term12 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictDataTerm__term12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, als die Gruppe {4} mit Typ {5} gelöscht wurde. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictDataTerm__term13 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictDataTerm__term13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}, {1}-{2}-{3} %% {4}: {5} ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictDataTerm__term14 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictDataTerm__term14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}, {1} ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictDataTerm__term15 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictDataTerm__term15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datenelement {0} mit Typ {1} angelegt von mit dem Benutzer {2} mit Typ {3} wurde, als die Datenelementbeziehung {4} mit Typ {5} angelegt von demselben Benutzer angelegt wurde und dasselbe Symbol wie {0} mit Typ {6} verwendet. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictDataTerm__term2 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictDataTerm__term2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, obwohl {4} mit Typ {5} geänderter Zeichenfolge am {6} von {7} mit Typ {8} mit wiederhergestelltem {0}-Objekt mit Typ {9} geändert wurde. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictDataTerm__term3 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictDataTerm__term3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, als die Datenelementbeziehung {4} mit Typ {5} gelöscht wurde. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictDataTerm__term4 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictDataTerm__term4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, als {4} mit Typ {5} zur Gruppe {6} mit Typ {7} hinzugefügt wurde. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictDataTerm__term5 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictDataTerm__term5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, als {4} mit Typ {5} aus der Gruppe {6} mit Typ {7} entfernt wurde. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictDataTerm__term6 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictDataTerm__term6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt {2}, obwohl {3} mit Typ {4} wiederhergestelltem {0}-Objekt mit Typ {5} gelöscht wurde, als {6} mit Typ {7} zur Gruppe {8} mit Typ {9} hinzugefügt wurde. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictDataTerm__term7 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictDataTerm__term7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, als {4} mit Typ {5} aus der Gruppe {6} mit Typ {7} entfernt wurde. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictDataTerm__term8 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictDataTerm__term8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt {2}, obwohl {3} mit Typ {4} wiederhergestelltem {0}-Objekt mit Typ {5} gelöscht wurde, als {6} mit Typ {7} zur Gruppe {8} mit Typ {9} hinzugefügt wurde. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictDataTerm__term9 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictDataTerm__term9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datenelement {0} mit Typ {1} angelegt von mit dem Benutzer {2} mit Typ {3} wurde, als das Datenelement {0} mit Typ {4} umbenannt wurde und denselben Namen wie {5} hat. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictTerm__term {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, als die Daten mit Typ {4} geändert wurden und aus {5} mit Typ {6} erneut verknüpft wurden, aber auch mit {8} mit Typ {9} verknüpft wurden. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictTerm__term10 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, als die Daten mit Typ {4} geändert wurden und aus {5} mit Typ {6} erneut verknüpft wurden, die Daten aber auch mit Video ({7}) verbunden bleiben. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictTerm__term11 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, als die Daten mit Typ {4} geändert wurden und aus {5} mit Typ {6} erneut verknüpft wurden. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictTerm__term12 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, als übersetztes Datenelement mit Typ {4} geändert wurde und aus {5} mit Typ {6} erneut verknüpft wurde. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictTerm__term13 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, als {4} mit Typ {5} aus der Gruppe {6} mit Typ {7} mit umbenennter Gruppe {6} mit Typ 1 4entfernt wurde . ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictTerm__term14 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, als {4} mit Typ {5} aus der Gruppe {6} mit Typ {7} entfernt wurde. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictTerm__term15 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, als ein übersetztes Datenelement mit Typ {4} zur Gruppe {5} mit Typ {6} hinzugefügt wurde. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictTerm__term16 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, als {4} mit Typ {5} zur Gruppe {6} mit Typ {7} hnzugefügt wurde . ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictTerm__term17 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, als {4} mit Typ {5} zur Gruppe {6} mit Typ {7} hinzugefügt wurde. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictTerm__term18 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, als {4} mit Typ {5} aus der Gruppe {6} mit Typ {7} entfernt wurde. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictTerm__term19 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, als ein übersetztes Datenelement mit Typ {4} aus der Gruppe {5} mit Typ {6} entfernt wurde. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictTerm__term2 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, als {4} mit Typ {5} aus der Gruppe {6} mit Typ {7} entfernt wurde. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictTerm__term20 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, als {4} mit Typ {5} aus der Gruppe {6} mit Typ {7} entfernt wurde. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictTerm__term21 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2}, von mit Typ {3} wurde, als die Gruppe {4} mit Typ {5} und die Gruppe {6} mit Typ {7} und denselben Namen hatten. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictTerm__term22 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt {2}, obwohl das Datenelement {0} mit Typ {3} von Datenelement {4} mit Typ {5} gelöscht wurde, als Datenelement {4} mit Typ {6} zur Gruppe {7} mit Typ {8} hinzugefügt wurde. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictTerm__term23 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, als das Datenelement {4} mit Typ {5} aus der Gruppe {6} mit Typ {7} entfernt wurde. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictTerm__term24 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, als das Datenelement {4} mit Typ {5} gelöscht wurde. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictTerm__term25 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term25", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, als {4} mit Typ {5} zur Gruppe {6} mit Typ {7} hinzugefügt wurde. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictTerm__term26 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term26", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, als {4} mit Typ {5} aus der Gruppe {6} mit Typ {7} entfernt wurde. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictTerm__term27 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term27", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, als das Datenelement {4} aus dem Datenelement {5} gelöscht wurde. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictTerm__term3 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, als {4} mit Typ {5} gelöscht wurde. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictTerm__term4 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, als die Gruppe {4} mit Typ {5} gelöscht wurde. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictTerm__term5 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, als {4} mit Typ {5} zur Gruppe {6} mit Typ {7} hinzugefügt wurde. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictTerm__term6 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, als {4} mit Typ {5} aus der Gruppe {6} mit Typ {7} entfernt wurde. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictTerm__term7 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, als das Datenelement {4} mit Typ {5} gelöscht wurde. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictTerm__term8 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} mit Typ {1} angelegt von {2} mit Typ {3} wurde, als das Datenelement {4} mit Typ {5} aus der Gruppe {6} mit Typ {7} entfernt wurde. ähnelt.
        /// </summary>
        public static string MergeResultHelper__CreateConflictTerm__term9 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datenelement ähnelt.
        /// </summary>
        public static string MergeResultHelper__EntityTypeName {
            get {
                return ResourceManager.GetString("MergeResultHelper__EntityTypeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datenelementbeziehung ähnelt.
        /// </summary>
        public static string MergeResultHelper__EntityTypeName__type2 {
            get {
                return ResourceManager.GetString("MergeResultHelper__EntityTypeName__type2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe ähnelt.
        /// </summary>
        public static string MergeResultHelper__EntityTypeName__type3 {
            get {
                return ResourceManager.GetString("MergeResultHelper__EntityTypeName__type3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die User ähnelt.
        /// </summary>
        public static string MergeResultHelper__EntityTypeName__type4 {
            get {
                return ResourceManager.GetString("MergeResultHelper__EntityTypeName__type4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Projekt ähnelt.
        /// </summary>
        public static string MergeResultHelper__EntityTypeName__type5 {
            get {
                return ResourceManager.GetString("MergeResultHelper__EntityTypeName__type5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zitat ähnelt.
        /// </summary>
        public static string MergeResultHelper__EntityTypeName__type6 {
            get {
                return ResourceManager.GetString("MergeResultHelper__EntityTypeName__type6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Code ähnelt.
        /// </summary>
        public static string MergeResultHelper__EntityTypeName__type7 {
            get {
                return ResourceManager.GetString("MergeResultHelper__EntityTypeName__type7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benötigt mindestens eine zusammenzuführende Bibliothek ähnelt.
        /// </summary>
        public static string MergeSourceNotDefinedError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("MergeSourceNotDefinedError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die zusammenzuführenden Bibliotheken dürfen nicht die Zielbibliothek enthalten. ähnelt.
        /// </summary>
        public static string MergeSourcesMustNotIncludeTargetError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("MergeSourcesMustNotIncludeTargetError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzer {0} für Arbeitsversion existiert nicht. ähnelt.
        /// </summary>
        public static string MissingUserError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("MissingUserError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es existiert bereits ein Element namens {0} ähnelt.
        /// </summary>
        public static string NameAlreadyExists__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NameAlreadyExists__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Name der Entität muss eindeutig sein ähnelt.
        /// </summary>
        public static string NameNotUniqueError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NameNotUniqueError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzgruppe verknüpfen ähnelt.
        /// </summary>
        public static string NetworkViewGroupLinkRule__get_UndoTitle {
            get {
                return ResourceManager.GetString("NetworkViewGroupLinkRule__get_UndoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist keine Dokumentzuordnung angegeben. ähnelt.
        /// </summary>
        public static string NoAssociationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NoAssociationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist kein Associationspunkt angegeben. ähnelt.
        /// </summary>
        public static string NoAssociationPointError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NoAssociationPointError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Beziehung für Hyperlink {0} ist ungültig ähnelt.
        /// </summary>
        public static string NoHyperLinkRelationValidationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NoHyperLinkRelationValidationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Quelle für Hyperlink {0} ist ungültig ähnelt.
        /// </summary>
        public static string NoHyperLinkSourceValidationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NoHyperLinkSourceValidationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Ziel für Hyperlink {0} ist nicht verfügbar. ähnelt.
        /// </summary>
        public static string NoHyperLinkTargetValidationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NoHyperLinkTargetValidationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Projekt enthält nicht genügend Dokumente mit {0} Typ angegebenen Dokumenten ähnelt.
        /// </summary>
        public static string NotAllDocumentsFoundInProject__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NotAllDocumentsFoundInProject__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht alle Projektdokumente werden angegeben ähnelt.
        /// </summary>
        public static string NotAllProjectDocumentsAreSpecified__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NotAllProjectDocumentsAreSpecified__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe {0} ist implizit und kann keine Smart-Gruppe sein. ähnelt.
        /// </summary>
        public static string NotAnExplicitGroupError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NotAnExplicitGroupError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diese Datei wird nicht unterstützt: {0}.  ähnelt.
        /// </summary>
        public static string NotASpreadsheetFile__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NotASpreadsheetFile__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht genug {0} Dokumente. ähnelt.
        /// </summary>
        public static string NotEnoughDocumentsError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NotEnoughDocumentsError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auf dem Zielverzeichnis ist nicht ausreichend Speicherplatz vorhanden. Benötigt: {0}, verfügbar: {1}. ähnelt.
        /// </summary>
        public static string NotEnoughSpaceOnTargetValidationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NotEnoughSpaceOnTargetValidationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wird nicht genügend Speicherplatz in diesem Projektverzeichnis bereitgestellt. ähnelt.
        /// </summary>
        public static string NotEnoughValidationSpaceError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NotEnoughValidationSpaceError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diese Datei enthält keinen Text:  ähnelt.
        /// </summary>
        public static string NoTextValidationResultError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NoTextValidationResultError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Textdatei ist leer. ähnelt.
        /// </summary>
        public static string NoTextValidationResultError__this_Reason {
            get {
                return ResourceManager.GetString("NoTextValidationResultError__this_Reason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text enthältt Sonderzeichenfolgen. ähnelt.
        /// </summary>
        public static string NoTextValidationResultError__this_Reason2 {
            get {
                return ResourceManager.GetString("NoTextValidationResultError__this_Reason2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Textdatei hat eine whr kleine Datei Pixelzeilen. ähnelt.
        /// </summary>
        public static string NoTextValidationResultError__this_Reason3 {
            get {
                return ResourceManager.GetString("NoTextValidationResultError__this_Reason3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Textdatei hat eine whr kurz Pixelzeilen. ähnelt.
        /// </summary>
        public static string NoTextValidationResultError__this_Reason4 {
            get {
                return ResourceManager.GetString("NoTextValidationResultError__this_Reason4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Textdatei enthält keine Satzzeichen ähnelt.
        /// </summary>
        public static string NoTextValidationResultError__this_Reason5 {
            get {
                return ResourceManager.GetString("NoTextValidationResultError__this_Reason5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Datei unterstützt keine Symbole: {0}. ähnelt.
        /// </summary>
        public static string NotTextDocumentError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NotTextDocumentError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eine höhere Version lokale Bibliothek wurde erstellt: {0}. Bitte aktualisieren Sie das Programm ständig. ähnelt.
        /// </summary>
        public static string NoVersion8Library__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NoVersion8Library__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Online-Funktion wurde nicht ausgewählt und kann nicht ausgeführt werden. ähnelt.
        /// </summary>
        public static string OfflineError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("OfflineError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Textkennung ähnelt.
        /// </summary>
        public static string ProductInfo__TextualCreatorId {
            get {
                return ResourceManager.GetString("ProductInfo__TextualCreatorId", resourceCulture);
            }
        }
        
        public static string ProductInfo__TextualCreatorId2 {
            get {
                return ResourceManager.GetString("ProductInfo__TextualCreatorId2", resourceCulture);
            }
        }
        
        public static string ProductInfo__TextualCreatorId3 {
            get {
                return ResourceManager.GetString("ProductInfo__TextualCreatorId3", resourceCulture);
            }
        }
        
        public static string ProductInfo__TextualCreatorId4 {
            get {
                return ResourceManager.GetString("ProductInfo__TextualCreatorId4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Links werden erstellt... ähnelt.
        /// </summary>
        public static string ProjectLibrary__BulkAddLinks__workClient_StatusText {
            get {
                return ResourceManager.GetString("ProjectLibrary__BulkAddLinks__workClient_StatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Links werden erstellt... ähnelt.
        /// </summary>
        public static string ProjectLibrary__BulkAddLinks__workClient_StatusText2 {
            get {
                return ResourceManager.GetString("ProjectLibrary__BulkAddLinks__workClient_StatusText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Analysieren der Projektbibliothek ähnelt.
        /// </summary>
        public static string ProjectLibraryAnalysis__Analyze__client_StatusText {
            get {
                return ResourceManager.GetString("ProjectLibraryAnalysis__Analyze__client_StatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Analysieren der Projektbibliothek ähnelt.
        /// </summary>
        public static string ProjectLibraryAnalysis__Analyze__client_StatusText2 {
            get {
                return ResourceManager.GetString("ProjectLibraryAnalysis__Analyze__client_StatusText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Projektnamen existieren bereits ähnelt.
        /// </summary>
        public static string ProjectNameNotUniqueError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("ProjectNameNotUniqueError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diese Verknüpfung existiert bereits {0} ähnelt.
        /// </summary>
        public static string QuotationAlreadyExistsValidationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("QuotationAlreadyExistsValidationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zitat-Zitat LInk ähnelt.
        /// </summary>
        public static string QuotationQuotationLinkRule__get_UndoTitle {
            get {
                return ResourceManager.GetString("QuotationQuotationLinkRule__get_UndoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tagwolke: {0} ähnelt.
        /// </summary>
        public static string QuotationWordCountAction__CreateWordCloudTitle {
            get {
                return ResourceManager.GetString("QuotationWordCountAction__CreateWordCloudTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} Wortwolke ähnelt.
        /// </summary>
        public static string QuotationWordCountAction__CreateWordCloudTitle2 {
            get {
                return ResourceManager.GetString("QuotationWordCountAction__CreateWordCloudTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zitat ähnelt.
        /// </summary>
        public static string QuotationWordCountAction__get_EntityTypeName {
            get {
                return ResourceManager.GetString("QuotationWordCountAction__get_EntityTypeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Suche auf mehrfachverschlüsseltes Material ähnelt.
        /// </summary>
        public static string RedundantCodingsDetectAction__GetRedundantCodingPairs__workClient_StatusText {
            get {
                return ResourceManager.GetString("RedundantCodingsDetectAction__GetRedundantCodingPairs__workClient_StatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ungültiges Format oder Ungültiges Transkriptformat ähnelt.
        /// </summary>
        public static string RejectTranscriptUnsuportedFileStep__get_Reason {
            get {
                return ResourceManager.GetString("RejectTranscriptUnsuportedFileStep__get_Reason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  Überprüfung von unbekannten Dateien ähnelt.
        /// </summary>
        public static string RejectUnrecognizedFilesSteps__get_ProgressStatusText {
            get {
                return ResourceManager.GetString("RejectUnrecognizedFilesSteps__get_ProgressStatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die reject unrecognized files step ähnelt.
        /// </summary>
        public static string RejectUnrecognizedFilesSteps__RejectUnrecognizedFiles {
            get {
                return ResourceManager.GetString("RejectUnrecognizedFilesSteps__RejectUnrecognizedFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überprüfung nach nicht unterstützten Endnote-Dateien ähnelt.
        /// </summary>
        public static string RejectUnsupportedEndnoteFilesStep__Execute {
            get {
                return ResourceManager.GetString("RejectUnsupportedEndnoteFilesStep__Execute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überprüfung nach nicht unterstützten Formaten ähnelt.
        /// </summary>
        public static string RejectUnsupportedFilesStep__Execute {
            get {
                return ResourceManager.GetString("RejectUnsupportedFilesStep__Execute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die an der Beziehung beteiligten Beziehungstypen müssen die gleiche Kategorie haben. ähnelt.
        /// </summary>
        public static string RelationTypeNotOfSameCategoryError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("RelationTypeNotOfSameCategoryError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} - {1} ähnelt.
        /// </summary>
        public static string RemoveDocumentsFromDocumentGroupAction__get_ItemNotInGroupText {
            get {
                return ResourceManager.GetString("RemoveDocumentsFromDocumentGroupAction__get_ItemNotInGroupText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} - {1} ähnelt.
        /// </summary>
        public static string RemoveMemosFromMemoGroupAction__get_ItemNotInGroupText {
            get {
                return ResourceManager.GetString("RemoveMemosFromMemoGroupAction__get_ItemNotInGroupText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} - {1} ähnelt.
        /// </summary>
        public static string RemoveNetworkViewsFromNetworkViewGroupAction__get_ItemNotInGroupText {
            get {
                return ResourceManager.GetString("RemoveNetworkViewsFromNetworkViewGroupAction__get_ItemNotInGroupText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} - {1} ähnelt.
        /// </summary>
        public static string RemoveTagsFromTagGroupAction__get_ItemNotInGroupText {
            get {
                return ResourceManager.GetString("RemoveTagsFromTagGroupAction__get_ItemNotInGroupText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wurde kein gültiger Speicherort für die Quelle angegeben: {0} ähnelt.
        /// </summary>
        public static string RepairLinkedDocumentSourceInvalidParametersError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("RepairLinkedDocumentSourceInvalidParametersError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Datei "{0}" wurde am Speicherort der Quelle nicht gefunden. ähnelt.
        /// </summary>
        public static string RepairLinkedDocumentSourceTargetAbsentError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("RepairLinkedDocumentSourceTargetAbsentError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Zieldatei "{0}" kann nicht für die Quelle "{1}" verwendet werden. ähnelt.
        /// </summary>
        public static string RepairLinkedDocumentSourceTargetMismatchError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("RepairLinkedDocumentSourceTargetMismatchError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Auflösen der Endnoten {0} ähnelt.
        /// </summary>
        public static string ResolveEndnoteStep__CreateFailedWorkItem__title {
            get {
                return ResourceManager.GetString("ResolveEndnoteStep__CreateFailedWorkItem__title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text: {0} ähnelt.
        /// </summary>
        public static string ResolveEndnoteStep__CreateTextUrl {
            get {
                return ResourceManager.GetString("ResolveEndnoteStep__CreateTextUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Endnoten-Links sind werden aufgelöst... ähnelt.
        /// </summary>
        public static string ResolveEndnoteStep__Execute {
            get {
                return ResourceManager.GetString("ResolveEndnoteStep__Execute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Auflösen der Endnoten-Links ist fehlgeschlagen. Meistens liegt der Fehler darin, dass die Endnoten-Bibliothek nicht installiert ist. ähnelt.
        /// </summary>
        public static string ResolveEndnoteStep__Execute2 {
            get {
                return ResourceManager.GetString("ResolveEndnoteStep__Execute2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorgänge mit Evernote-Notes ähnelt.
        /// </summary>
        public static string ResolveEvernoteStep__Execute {
            get {
                return ResourceManager.GetString("ResolveEvernoteStep__Execute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Importieren aus dem Evernote-Konto ist fehlgeschlagen.  ähnelt.
        /// </summary>
        public static string ResolveEvernoteStep__Execute2 {
            get {
                return ResourceManager.GetString("ResolveEvernoteStep__Execute2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löse gefundene Evernote-Notes auf... ähnelt.
        /// </summary>
        public static string ResolveEvernoteStep__get_ProgressStatusText {
            get {
                return ResourceManager.GetString("ResolveEvernoteStep__get_ProgressStatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Media folder was created as child of source folder ähnelt.
        /// </summary>
        public static string ResolveFoldersStep__Execute {
            get {
                return ResourceManager.GetString("ResolveFoldersStep__Execute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} ähnelt.
        /// </summary>
        public static string ResolveFoldersStep__Execute__addDocItem_PreferredName {
            get {
                return ResourceManager.GetString("ResolveFoldersStep__Execute__addDocItem_PreferredName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ziele werden aufgelöst... ähnelt.
        /// </summary>
        public static string ResolveItemsStep__get_ProgressStatusText {
            get {
                return ResourceManager.GetString("ResolveItemsStep__get_ProgressStatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Links zu externen Medien werden aufgelöst... ähnelt.
        /// </summary>
        public static string ResolveShortcutsStep__get_ProgressStatusText {
            get {
                return ResourceManager.GetString("ResolveShortcutsStep__get_ProgressStatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Arbeitsversion muss identisch mit der Quellbibliothek übereinstimmen ähnelt.
        /// </summary>
        public static string RootUserMismatchError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("RootUserMismatchError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die In der Suchanfrage ist doppelt zum selben Begriff eine verschiedene Verknüpfung zugewiesen ähnelt.
        /// </summary>
        public static string SameTermOperatorTypeWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("SameTermOperatorTypeWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschränken Sie die aktuelle Ansicht auf ähnelt.
        /// </summary>
        public static string SetDocumentFilterAction__this_Criterion {
            get {
                return ResourceManager.GetString("SetDocumentFilterAction__this_Criterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Filtern Sie die aktuelle Ansicht nach ähnelt.
        /// </summary>
        public static string SetDocumentFilterAction__this_Criterion2 {
            get {
                return ResourceManager.GetString("SetDocumentFilterAction__this_Criterion2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschränken Sie Suchen auf ähnelt.
        /// </summary>
        public static string SetDocumentFilterAction__this_Criterion3 {
            get {
                return ResourceManager.GetString("SetDocumentFilterAction__this_Criterion3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschränken Sie die aktuelle Ansicht auf ausgewählte Dokumente ähnelt.
        /// </summary>
        public static string SetDocumentFilterAction__this_QuotationCriterion {
            get {
                return ResourceManager.GetString("SetDocumentFilterAction__this_QuotationCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Filtern Sie die aktuelle Ansicht nach ausgewählten Dokumenten ähnelt.
        /// </summary>
        public static string SetDocumentFilterAction__this_QuotationCriterion2 {
            get {
                return ResourceManager.GetString("SetDocumentFilterAction__this_QuotationCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschränken Sie Suchen auf ausgewählte Dokumente ähnelt.
        /// </summary>
        public static string SetDocumentFilterAction__this_QuotationCriterion3 {
            get {
                return ResourceManager.GetString("SetDocumentFilterAction__this_QuotationCriterion3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellen des Dokumentnamens ähnelt.
        /// </summary>
        public static string SetDocumentNamesStep__SetDocumentName__item_DocumentName {
            get {
                return ResourceManager.GetString("SetDocumentNamesStep__SetDocumentName__item_DocumentName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Titel: {0} ähnelt.
        /// </summary>
        public static string SetEndnoteDocumentNamesStep__SetDocumentName__workItem_DocumentName {
            get {
                return ResourceManager.GetString("SetEndnoteDocumentNamesStep__SetDocumentName__workItem_DocumentName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warnung:
        ///Der Titel wurde nicht aufgelöst. Es wird stattdessen eine pdf-Datei angelegt. ähnelt.
        /// </summary>
        public static string SetEndnoteDocumentNamesStep__TitlePart__title {
            get {
                return ResourceManager.GetString("SetEndnoteDocumentNamesStep__TitlePart__title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorbereitung der Titel ähnelt.
        /// </summary>
        public static string SetEndnoteDocumentNamesStep__TitlePart__title2 {
            get {
                return ResourceManager.GetString("SetEndnoteDocumentNamesStep__TitlePart__title2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschränken Sie die aktuelle Ansicht auf ähnelt.
        /// </summary>
        public static string SetMemoFilterAction__this_Criterion {
            get {
                return ResourceManager.GetString("SetMemoFilterAction__this_Criterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Filtern Sie die aktuelle Ansicht nach ähnelt.
        /// </summary>
        public static string SetMemoFilterAction__this_Criterion2 {
            get {
                return ResourceManager.GetString("SetMemoFilterAction__this_Criterion2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschränken Sie Suchen auf ähnelt.
        /// </summary>
        public static string SetMemoFilterAction__this_Criterion3 {
            get {
                return ResourceManager.GetString("SetMemoFilterAction__this_Criterion3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschränken Sie die aktuelle Ansicht auf ähnelt.
        /// </summary>
        public static string SetNetworkViewFilterAction__this_Criterion {
            get {
                return ResourceManager.GetString("SetNetworkViewFilterAction__this_Criterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Filtern Sie die aktuelle Ansicht nach ähnelt.
        /// </summary>
        public static string SetNetworkViewFilterAction__this_Criterion2 {
            get {
                return ResourceManager.GetString("SetNetworkViewFilterAction__this_Criterion2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschränken Sie Suchen auf ähnelt.
        /// </summary>
        public static string SetNetworkViewFilterAction__this_Criterion3 {
            get {
                return ResourceManager.GetString("SetNetworkViewFilterAction__this_Criterion3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschränken Sie die aktuelle Ansicht auf ähnelt.
        /// </summary>
        public static string SetQuotationFilterAction__this_Criterion {
            get {
                return ResourceManager.GetString("SetQuotationFilterAction__this_Criterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Filtern Sie die aktuelle Ansicht nach ähnelt.
        /// </summary>
        public static string SetQuotationFilterAction__this_Criterion2 {
            get {
                return ResourceManager.GetString("SetQuotationFilterAction__this_Criterion2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschränken Sie Suchen auf ähnelt.
        /// </summary>
        public static string SetQuotationFilterAction__this_Criterion3 {
            get {
                return ResourceManager.GetString("SetQuotationFilterAction__this_Criterion3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschränken Sie die aktuelle Ansicht auf ähnelt.
        /// </summary>
        public static string SetTagFilterAction__this_Criterion {
            get {
                return ResourceManager.GetString("SetTagFilterAction__this_Criterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Filtern Sie die aktuelle Ansicht nach ähnelt.
        /// </summary>
        public static string SetTagFilterAction__this_Criterion2 {
            get {
                return ResourceManager.GetString("SetTagFilterAction__this_Criterion2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschränken Sie Suchen auf ähnelt.
        /// </summary>
        public static string SetTagFilterAction__this_Criterion3 {
            get {
                return ResourceManager.GetString("SetTagFilterAction__this_Criterion3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {width = {0}, height={1}} ähnelt.
        /// </summary>
        public static string Size__ToString {
            get {
                return ResourceManager.GetString("Size__ToString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {width = {0}, height={1}} ähnelt.
        /// </summary>
        public static string SizeF__ToString {
            get {
                return ResourceManager.GetString("SizeF__ToString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {Name} ({Index}) ähnelt.
        /// </summary>
        public static string SmartCodeSnapshotNamingRule__get_UniqueNamePattern {
            get {
                return ResourceManager.GetString("SmartCodeSnapshotNamingRule__get_UniqueNamePattern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die angegebene Gruppe {0} existiert als Smart-Gruppe. W·hlen Sie eine andere Gruppe oder weisen Sie der Gruppe {0} eine andere Eigenschaft zu. ähnelt.
        /// </summary>
        public static string SpecifiedGroupExistsAsSmartGroupValidationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("SpecifiedGroupExistsAsSmartGroupValidationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erzeuge Tabellenscriptdatei ähnelt.
        /// </summary>
        public static string SPSSExportGenerator__WriteSPSSJob__this_Client_StatusText {
            get {
                return ResourceManager.GetString("SPSSExportGenerator__WriteSPSSJob__this_Client_StatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erzeuge Tabellenscriptdatei ähnelt.
        /// </summary>
        public static string SPSSExportGenerator__WriteSPSSJob__this_Client_StatusText2 {
            get {
                return ResourceManager.GetString("SPSSExportGenerator__WriteSPSSJob__this_Client_StatusText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Statistik auf all stopwords ähnelt.
        /// </summary>
        public static string StopWordFilter__AllStopwordsUsed {
            get {
                return ResourceManager.GetString("StopWordFilter__AllStopwordsUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Verknüpfung ist symmetrisch und ist daher auch umkehrbar. Aus diesem Grund wird die Verknüpfung für beide Verbindungsrichtungen hergestellt. ähnelt.
        /// </summary>
        public static string SymmetricLinkPointlessReverseWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("SymmetricLinkPointlessReverseWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bewertung der zu überprüfenden Tabelle ergab doppelte Dokumentennamen ähnelt.
        /// </summary>
        public static string TableContainsDuplicateDocumentNamesValidationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("TableContainsDuplicateDocumentNamesValidationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die zu überprüfenden Tabellendaten enthalten doppelte Gruppennamen. ähnelt.
        /// </summary>
        public static string TableContainsDuplicateGroupNamesValidationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("TableContainsDuplicateGroupNamesValidationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag zu Dokument verknüpfen ähnelt.
        /// </summary>
        public static string TagDocumentLinkRule__get_UndoTitle {
            get {
                return ResourceManager.GetString("TagDocumentLinkRule__get_UndoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Taggruppe verknüpfen ähnelt.
        /// </summary>
        public static string TagGroupLinkRule__get_UndoTitle {
            get {
                return ResourceManager.GetString("TagGroupLinkRule__get_UndoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tagwolke: {0} ähnelt.
        /// </summary>
        public static string TagGroupWordCountAction__CreateWordCloudTitle {
            get {
                return ResourceManager.GetString("TagGroupWordCountAction__CreateWordCloudTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} Wortwolke ähnelt.
        /// </summary>
        public static string TagGroupWordCountAction__CreateWordCloudTitle2 {
            get {
                return ResourceManager.GetString("TagGroupWordCountAction__CreateWordCloudTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Code-Gruppe ähnelt.
        /// </summary>
        public static string TagGroupWordCountAction__get_EntityTypeName {
            get {
                return ResourceManager.GetString("TagGroupWordCountAction__get_EntityTypeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tagmemo verknüpfen ähnelt.
        /// </summary>
        public static string TagMemoLinkRule__get_UndoTitle {
            get {
                return ResourceManager.GetString("TagMemoLinkRule__get_UndoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kommentarzitat verknüpfen ähnelt.
        /// </summary>
        public static string TagQuotationLinkRule__get_UndoTitle {
            get {
                return ResourceManager.GetString("TagQuotationLinkRule__get_UndoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tagtag LInk ähnelt.
        /// </summary>
        public static string TagTagLinkRule__get_UndoTitle {
            get {
                return ResourceManager.GetString("TagTagLinkRule__get_UndoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} ist immer noch für eine oder mehrere Fragen verwendet. Löschen Sie alle Fragen, die mit der {0} arbeiten, und probieren Sie es erneut. ähnelt.
        /// </summary>
        public static string TagUsedInQueryError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("TagUsedInQueryError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} ist bereits in einen Code umgewandelt. ähnelt.
        /// </summary>
        public static string TagUsedInQueryError__get_DefaultErrorText3 {
            get {
                return ResourceManager.GetString("TagUsedInQueryError__get_DefaultErrorText3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppen können nicht in Codes konvertiert werden, die von einer Suche abhängen. ähnelt.
        /// </summary>
        public static string TagUsedInQueryError__ToolTip {
            get {
                return ResourceManager.GetString("TagUsedInQueryError__ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tagwolke: {0} ähnelt.
        /// </summary>
        public static string TagWordCountAction__CreateWordCloudTitle {
            get {
                return ResourceManager.GetString("TagWordCountAction__CreateWordCloudTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} Wortwolke ähnelt.
        /// </summary>
        public static string TagWordCountAction__CreateWordCloudTitle2 {
            get {
                return ResourceManager.GetString("TagWordCountAction__CreateWordCloudTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tagwolke: {0} - {1} ähnelt.
        /// </summary>
        public static string TagWordCountAction__CreateWordCloudTitle3 {
            get {
                return ResourceManager.GetString("TagWordCountAction__CreateWordCloudTitle3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} Wortwolke - {1} ähnelt.
        /// </summary>
        public static string TagWordCountAction__CreateWordCloudTitle4 {
            get {
                return ResourceManager.GetString("TagWordCountAction__CreateWordCloudTitle4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Code ähnelt.
        /// </summary>
        public static string TagWordCountAction__get_EntityTypeName {
            get {
                return ResourceManager.GetString("TagWordCountAction__get_EntityTypeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unverträgliche Verknüpfungsart mit nachfolgendem Operanden ähnelt.
        /// </summary>
        public static string TermOperatorIncompatibleError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("TermOperatorIncompatibleError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Suchmuster ist komplex genug, um sich rekursiv zu wiederholen. ähnelt.
        /// </summary>
        public static string TermRecursionError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("TermRecursionError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Transfer Bundle ähnelt.
        /// </summary>
        public static string TransferBundleNamingRule__get_BundleName {
            get {
                return ResourceManager.GetString("TransferBundleNamingRule__get_BundleName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Durchsuchen nach hausversion %3 ähnelt.
        /// </summary>
        public static string TransferBundleNamingRule__OpenFileDialogTitle {
            get {
                return ResourceManager.GetString("TransferBundleNamingRule__OpenFileDialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Transferbundle speichern unter ähnelt.
        /// </summary>
        public static string TransferBundleNamingRule__SaveFileDialogTitle {
            get {
                return ResourceManager.GetString("TransferBundleNamingRule__SaveFileDialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maximale Zahl von methoden entities-Schalter text-Dokumente mit mehr als ähnelt.
        /// </summary>
        public static string TrialLicenseLimitations__BuildFailTerm {
            get {
                return ResourceManager.GetString("TrialLicenseLimitations__BuildFailTerm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maximale Anzahl methoden Surveyfälle zu Schalter % ähnelt.
        /// </summary>
        public static string TrialLicenseLimitations__BuildFailTerm2 {
            get {
                return ResourceManager.GetString("TrialLicenseLimitations__BuildFailTerm2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maximale Anzahl von methoden Kommentare auf Objekte von % ähnelt.
        /// </summary>
        public static string TrialLicenseLimitations__BuildFailTerm3 {
            get {
                return ResourceManager.GetString("TrialLicenseLimitations__BuildFailTerm3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maximale Anzahl von methoden Links innerhalb einer Rete ähnelt.
        /// </summary>
        public static string TrialLicenseLimitations__BuildFailTerm4 {
            get {
                return ResourceManager.GetString("TrialLicenseLimitations__BuildFailTerm4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Methode ähnelt.
        /// </summary>
        public static string TrialLicenseLimitations__BuildFailTerm5 {
            get {
                return ResourceManager.GetString("TrialLicenseLimitations__BuildFailTerm5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 
        ///Diese Fähigkeit ist nur in der Vollversion der Software verfügbar. ähnelt.
        /// </summary>
        public static string TrialLicenseLimitations__ValidateOpenProject__footer {
            get {
                return ResourceManager.GetString("TrialLicenseLimitations__ValidateOpenProject__footer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wurde kein gültiger Ordner für verknüpfte Dokumente angegeben. ähnelt.
        /// </summary>
        public static string UnspecifiedLinkedDocumentsFolder__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("UnspecifiedLinkedDocumentsFolder__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}Daten ähnelt.
        /// </summary>
        public static string UpdateInfo_ComponentInfo__ToString {
            get {
                return ResourceManager.GetString("UpdateInfo_ComponentInfo__ToString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erzeugung der Farbe für Identität der Erwähnung des Erstellers ähnelt.
        /// </summary>
        public static string UpdateTwitterDefaultsAction__InternalExecute__creatorMentionRoleIdentityColor__GetOrInitializeColor_name {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__creatorMentionRoleIdentityColor__GetOrInitializeColor_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erzeugung der Farbe für Rolle 2 Identität ähnelt.
        /// </summary>
        public static string UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeColor_name {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeColor_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erzeugung der Farbe für Rolle 1 Identität ähnelt.
        /// </summary>
        public static string UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeColor_name2 {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeColor_name2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstellung des Beziehungstyps twofer ähnelt.
        /// </summary>
        public static string UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_name {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anwendung von Lake mit einem booleanen Bußbehörde bereit ähnelt.
        /// </summary>
        public static string UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_name2 {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_name2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstellung des Beziehungstyps Ansprechen ähnelt.
        /// </summary>
        public static string UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_name3 {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_name3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstellung des Beziehungstyps erwähnt ähnelt.
        /// </summary>
        public static string UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_name4 {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_name4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 2fer ähnelt.
        /// </summary>
        public static string UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_shortName {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_shortName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die BBA ähnelt.
        /// </summary>
        public static string UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_shortName2 {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_shortName2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ANDRS ähnelt.
        /// </summary>
        public static string UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_shortName3 {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_shortName3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MNTN ähnelt.
        /// </summary>
        public static string UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_shortName4 {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_shortName4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die __2fer ähnelt.
        /// </summary>
        public static string UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_symbolicName {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_symbolicName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die __BBA ähnelt.
        /// </summary>
        public static string UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_symbolicName2 {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_symbolicName2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ANDRE ähnelt.
        /// </summary>
        public static string UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_symbolicName3 {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_symbolicName3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MENTIONED_IN ähnelt.
        /// </summary>
        public static string UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_symbolicName4 {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_symbolicName4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erzeugung der Farbe für Ortsmarkierung ähnelt.
        /// </summary>
        public static string UpdateTwitterDefaultsAction__InternalExecute__locationColor__GetOrInitializeColor_name {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__locationColor__GetOrInitializeColor_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erzeugung der Farbe für Erwähnung Identität ähnelt.
        /// </summary>
        public static string UpdateTwitterDefaultsAction__InternalExecute__menticonColor__GetOrInitializeColor_name {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__menticonColor__GetOrInitializeColor_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} erzeugt zuerst und macht dann die lokale Arbeitsversion konsistent ähnelt.
        /// </summary>
        public static string UserAuthorshipError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("UserAuthorshipError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Aktion wurde vom Teilnehmer abgebrochen ähnelt.
        /// </summary>
        public static string UserCanceledError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("UserCanceledError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} aktualisiert und erstellt dann die Verweisteilnehmervariable. ähnelt.
        /// </summary>
        public static string UserOwnershipError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("UserOwnershipError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  Nach der Überprüfung von Dateien ähnelt.
        /// </summary>
        public static string ValidateAfterRejectStep__Execute {
            get {
                return ResourceManager.GetString("ValidateAfterRejectStep__Execute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} ist als eine höhere Programmversion deklariert. Dies verbietet den Zugriff für alle anderen Personen. ähnelt.
        /// </summary>
        public static string Version8RunningError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("Version8RunningError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wörterbuch ähnelt.
        /// </summary>
        public static string Word__this__ToolTipTitle {
            get {
                return ResourceManager.GetString("Word__this__ToolTipTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Daten ähnelt.
        /// </summary>
        public static string WordCountAction__get_EntityTypeName {
            get {
                return ResourceManager.GetString("WordCountAction__get_EntityTypeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sheet{0} ähnelt.
        /// </summary>
        public static string WorkSheet__CreateSheetName {
            get {
                return ResourceManager.GetString("WorkSheet__CreateSheetName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Idee zu ähnelt.
        /// </summary>
        public static string XHtmlReportGenerator__AddCommentAttribute__commentHeader {
            get {
                return ResourceManager.GetString("XHtmlReportGenerator__AddCommentAttribute__commentHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inhalt ähnelt.
        /// </summary>
        public static string XHtmlReportGenerator__AddContentAttribute {
            get {
                return ResourceManager.GetString("XHtmlReportGenerator__AddContentAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Bericht wurde über Filter generiert {0} ähnelt.
        /// </summary>
        public static string XHtmlReportGenerator__AddFilterDescriptions {
            get {
                return ResourceManager.GetString("XHtmlReportGenerator__AddFilterDescriptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &lt;?xml version="1.0"?&gt; ähnelt.
        /// </summary>
        public static string XMLCodeListExportGenerator__WriteHeader {
            get {
                return ResourceManager.GetString("XMLCodeListExportGenerator__WriteHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe für Wort
        ///Codes:
        /// ähnelt.
        /// </summary>
        public static string XMLCodeListExportGenerator__WriteHeader__groupHeader {
            get {
                return ResourceManager.GetString("XMLCodeListExportGenerator__WriteHeader__groupHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die XmlHolder
        /// ähnelt.
        /// </summary>
        public static string XMLCodeListExportGenerator__WriteHeader2 {
            get {
                return ResourceManager.GetString("XMLCodeListExportGenerator__WriteHeader2", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
