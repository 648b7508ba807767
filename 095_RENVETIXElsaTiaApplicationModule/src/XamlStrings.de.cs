namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die ".ResX"-Datei und führen dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public partial class XamlStrings_de {
        
        /// <summary>
        /// This stays null until the ResourceManager getter first runs. Code inside this class
        /// should go through that getter rather than this field.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// A null value here means each lookup uses the calling thread's CurrentUICulture. This
        /// field is static, so one value applies to every thread and every property of this class.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal XamlStrings_de() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is created on first use and then reused for every property below. It
                // is not built in a static constructor, so merely loading the type does no
                // resource work.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource's manifest name exactly,
                    // including the ".de" part. If the .resx file or its namespace is renamed
                    // without changing this string, the first GetString call throws
                    // MissingManifestResourceException instead of returning text.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENVETIX.ATLASti.ApplicationModules.I18N.I18N.XamlStrings.de", typeof(XamlStrings_de).Assembly);
                    // This is assigned only after construction, so the field is either null or a
                    // fully built manager.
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
                // This returns only the override. It gives null, not the effective culture, when
                // no override has been set.
                return resourceCulture;
            }
            set {
                // Setting this changes the culture for all later lookups through this class,
                // process-wide, not only for the calling thread. Assigning null restores
                // per-thread CurrentUICulture lookup.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Über Schließen ähnelt.
        /// </summary>
        public static string AboutAtlasControl__EmbeddedDialog__Grid__Button {
            get {
                // Every property follows this pattern: the key string is the property's name.
                // Renaming a property without renaming the .resx entry, or the reverse, makes
                // GetString return null for that text.
                return ResourceManager.GetString("AboutAtlasControl__EmbeddedDialog__Grid__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge mit Anwendungsname und Version.
        /// </summary>
        public static string AboutAtlasControl__EmbeddedDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("AboutAtlasControl__EmbeddedDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Über ähnelt.
        /// </summary>
        public static string AboutAtlasControl_EmbeddedDialog_Grid_Grid_TextBlock {
            get {
                return ResourceManager.GetString("AboutAtlasControl_EmbeddedDialog_Grid_Grid_TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wählen Sie eine Aktion aus: ähnelt.
        /// </summary>
        public static string ActionPageView__UserControl__Grid__RadioButton {
            get {
                // The radio-button keys carry numeric suffixes (2, 3) only to keep them distinct.
                // The suffix does not imply an order of use.
                return ResourceManager.GetString("ActionPageView__UserControl__Grid__RadioButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neues ATLAS.ti Konto erstellen. ähnelt.
        /// </summary>
        public static string ActionPageView__UserControl__Grid__RadioButton2 {
            get {
                return ResourceManager.GetString("ActionPageView__UserControl__Grid__RadioButton2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Passwort für ATLAS.ti Konto ändern ähnelt.
        /// </summary>
        public static string ActionPageView__UserControl__Grid__RadioButton3 {
            get {
                return ResourceManager.GetString("ActionPageView__UserControl__Grid__RadioButton3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neues Konto oder Passwort ändern ähnelt.
        /// </summary>
        public static string ActionPageView__UserControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ActionPageView__UserControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen ähnelt.
        /// </summary>
        public static string AddCodeDialog__NormalDialog__Grid__Button__TextBlock {
            get {
                // Several dialogs have their own key even where the German text matches. This lets
                // each translation diverge without touching the others.
                return ResourceManager.GetString("AddCodeDialog__NormalDialog__Grid__Button__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Code hinzufügen ähnelt.
        /// </summary>
        public static string AddCodeDialog__NormalDialog__Grid__Title {
            get {
                return ResourceManager.GetString("AddCodeDialog__NormalDialog__Grid__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nur gefilterte Elemente anzeigen ähnelt.
        /// </summary>
        public static string AddCodeDialog__NormalDialog__SelectDialogContents__ShowOnlyFilteredItemsText {
            get {
                return ResourceManager.GetString("AddCodeDialog__NormalDialog__SelectDialogContents__ShowOnlyFilteredItemsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen ähnelt.
        /// </summary>
        public static string AddCodeGroupDialog__NormalDialog__Grid__Button__TextBlock {
            get {
                return ResourceManager.GetString("AddCodeGroupDialog__NormalDialog__Grid__Button__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Codegruppe hinzufügen ähnelt.
        /// </summary>
        public static string AddCodeGroupDialog__NormalDialog__Grid__Title {
            get {
                return ResourceManager.GetString("AddCodeGroupDialog__NormalDialog__Grid__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auswahl bestätigen, um den neuen Titel zu erhalten ähnelt.
        /// </summary>
        public static string AddDocumentControl__UserControl__AddDocumentControlGrid__Border__DocumentPreviewer {
            get {
                return ResourceManager.GetString("AddDocumentControl__UserControl__AddDocumentControlGrid__Border__DocumentPreviewer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen ähnelt.
        /// </summary>
        public static string AddDocumentDialog__NormalDialog__Button__TextBlock {
            get {
                return ResourceManager.GetString("AddDocumentDialog__NormalDialog__Button__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen ähnelt.
        /// </summary>
        public static string AddDocumentDialog__NormalDialog__Grid__Button__TextBlock {
            get {
                return ResourceManager.GetString("AddDocumentDialog__NormalDialog__Grid__Button__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokument hinzufügen ähnelt.
        /// </summary>
        public static string AddDocumentDialog__NormalDialog__Grid__Title {
            get {
                return ResourceManager.GetString("AddDocumentDialog__NormalDialog__Grid__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nur gefilterte Elemente anzeigen ähnelt.
        /// </summary>
        public static string AddDocumentDialog__NormalDialog__SelectDialogContents__ShowOnlyFilteredItemsText {
            get {
                return ResourceManager.GetString("AddDocumentDialog__NormalDialog__SelectDialogContents__ShowOnlyFilteredItemsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumente hinzufügen ähnelt.
        /// </summary>
        public static string AddDocumentDialog__NormalDialog__Title {
            get {
                return ResourceManager.GetString("AddDocumentDialog__NormalDialog__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen ähnelt.
        /// </summary>
        public static string AddDocumentGroupDialog__NormalDialog__Button__TextBlock {
            get {
                return ResourceManager.GetString("AddDocumentGroupDialog__NormalDialog__Button__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentgruppe hinzufügen ähnelt.
        /// </summary>
        public static string AddDocumentGroupDialog__NormalDialog__Title {
            get {
                return ResourceManager.GetString("AddDocumentGroupDialog__NormalDialog__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} Dokument(e) erfolgreich hinzugefügt ähnelt.
        /// </summary>
        public static string AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_Grid_TextBlock_TextBlock_Text_Binding_Binding_StringFormat {
            get {
                // This text is a composite format with one placeholder, {0}, for a document count.
                // A binding or String.Format call must supply exactly one argument. For example,
                // with 3 the caller gets the count 3 substituted into the German sentence.
                return ResourceManager.GetString("AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_Grid_TextBlock_TextBlock_Text_Binding_Binding_StringFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} Dokument(e) übersprungen, da dasselbe Dokument bereits in der Hauptliste vorhanden ist ähnelt.
        /// </summary>
        public static string AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_Grid_TextBlock_TextBlock_Text_Binding_Binding_StringFormat2 {
            get {
                // This is a format string with a single {0} count placeholder, like the previous
                // one. Passing no argument leaves the literal "{0}" in bindings, and String.Format
                // throws FormatException.
                return ResourceManager.GetString("AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_Grid_TextBlock_TextBlock_Text_Binding_Binding_StringFormat2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} Dokument(e) wurden nicht hinzugefügt, weil es Leseprobleme gab ähnelt.
        /// </summary>
        public static string AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_Grid_TextBlock_TextBlock_Text_Binding_Binding_StringFormat3 {
            get {
                // This is a format string with a single {0} count placeholder for the documents
                // that were not added.
                return ResourceManager.GetString("AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_Grid_TextBlock_TextBlock_Text_Binding_Binding_StringFormat3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ergebnis ähnelt.
        /// </summary>
        public static string AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_TextBlock {
            get {
                return ResourceManager.GetString("AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Jedes Element in der Liste auflisten ähnelt.
        /// </summary>
        public static string AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_TextBlock_TextBlock_Style_Style {
            get {
                return ResourceManager.GetString("AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_TextBlock_TextBlock_Style_Style", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nur eine allgemeine Nachricht anzeigen ähnelt.
        /// </summary>
        public static string AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_TextBlock_TextBlock_Style_Style_Style_Triggers_DataTrigger {
            get {
                // The two literals are joined at compile time into one constant key. The split
                // changes nothing about which resource entry is looked up.
                return ResourceManager.GetString("AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_TextBlock_TextBlock_Style_Style_Style" +
                        "_Triggers_DataTrigger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen ähnelt.
        /// </summary>
        public static string AddMemoDialog__NormalDialog__Button__TextBlock {
            get {
                return ResourceManager.GetString("AddMemoDialog__NormalDialog__Button__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Memo hinzufügen ähnelt.
        /// </summary>
        public static string AddMemoDialog__NormalDialog__Title {
            get {
                return ResourceManager.GetString("AddMemoDialog__NormalDialog__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen ähnelt.
        /// </summary>
        public static string AddMemoGroupDialog__NormalDialog__Button__TextBlock {
            get {
                return ResourceManager.GetString("AddMemoGroupDialog__NormalDialog__Button__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Memogruppe hinzufügen ähnelt.
        /// </summary>
        public static string AddMemoGroupDialog__NormalDialog__Title {
            get {
                return ResourceManager.GetString("AddMemoGroupDialog__NormalDialog__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen ähnelt.
        /// </summary>
        public static string AddNetworkDialog__NormalDialog__Button__TextBlock {
            get {
                return ResourceManager.GetString("AddNetworkDialog__NormalDialog__Button__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzwerk hinzufügen ähnelt.
        /// </summary>
        public static string AddNetworkDialog__NormalDialog__Title {
            get {
                return ResourceManager.GetString("AddNetworkDialog__NormalDialog__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen ähnelt.
        /// </summary>
        public static string AddNetworkViewGroupDialog__NormalDialog__Button__TextBlock {
            get {
                return ResourceManager.GetString("AddNetworkViewGroupDialog__NormalDialog__Button__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzwerkgruppe hinzufügen ähnelt.
        /// </summary>
        public static string AddNetworkViewGroupDialog__NormalDialog__Title {
            get {
                return ResourceManager.GetString("AddNetworkViewGroupDialog__NormalDialog__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen ähnelt.
        /// </summary>
        public static string AddNodesControl__UserControl__AddNodesControlGrid__Button__TextBlock {
            get {
                return ResourceManager.GetString("AddNodesControl__UserControl__AddNodesControlGrid__Button__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auswahl bestätigen, um den neuen Titel zu erhalten ähnelt.
        /// </summary>
        public static string AddQuotationControl__UserControl__AddQoutationControlGrid__Border__QuotationPreviewer {
            get {
                // The key spells "AddQoutationControlGrid" as the resource entry does. Correcting
                // the spelling here alone would break the lookup.
                return ResourceManager.GetString("AddQuotationControl__UserControl__AddQoutationControlGrid__Border__QuotationPreviewer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen ähnelt.
        /// </summary>
        public static string AddQuotationDialog__NormalDialog__Button__TextBlock {
            get {
                return ResourceManager.GetString("AddQuotationDialog__NormalDialog__Button__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zitat hinzufügen ähnelt.
        /// </summary>
        public static string AddQuotationDialog__NormalDialog__Title {
            get {
                return ResourceManager.GetString("AddQuotationDialog__NormalDialog__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen ähnelt.
        /// </summary>
        public static string AddTagDialog__NormalDialog__Button__TextBlock {
            get {
                return ResourceManager.GetString("AddTagDialog__NormalDialog__Button__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag hinzufügen ähnelt.
        /// </summary>
        public static string AddTagDialog__NormalDialog__Title {
            get {
                return ResourceManager.GetString("AddTagDialog__NormalDialog__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen ähnelt.
        /// </summary>
        public static string AddTagGroupDialog__NormalDialog__Button__TextBlock {
            get {
                return ResourceManager.GetString("AddTagGroupDialog__NormalDialog__Button__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag-Gruppe hinzufügen ähnelt.
        /// </summary>
        public static string AddTagGroupDialog__NormalDialog__Title {
            get {
                return ResourceManager.GetString("AddTagGroupDialog__NormalDialog__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen ähnelt.
        /// </summary>
        public static string AddUserDialog__NormalDialog__Grid__Button__TextBlock {
            get {
                return ResourceManager.GetString("AddUserDialog__NormalDialog__Grid__Button__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benedzer hinzufügen ähnelt.
        /// </summary>
        public static string AddUserDialog__NormalDialog__Grid__Title {
            get {
                // The returned text comes from the resource file, so changing the wording there
                // needs no change to this property.
                return ResourceManager.GetString("AddUserDialog__NormalDialog__Grid__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mindestens eine Ergebnisberichtzeile erforderlich ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__MainGrid__Results__ResultQuotations__Grid__EmptyStatesControl__Title {
            get {
                // The key is split across literals only for line length; the concatenated value
                // must still equal the resource name exactly. A missing or extra character at the
                // join yields a null string.
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "MainGrid__Results__ResultQuotations__Grid__EmptyStatesControl__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mindestens eine Ergebnisliste erforderlich ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__MainGrid__Results__ResultQuotations__Grid__EmptyStatesControl__Title2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "MainGrid__Results__ResultQuotations__Grid__EmptyStatesControl__Title2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wählen Sie einen Code aus oder ziehen Sie ihn aus dem Code-Manager. ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__OverlayGrid__MainGrid__CodeLists__ColumnCodeList__EmptyStatesControl__Description {
            get {
                // The split here falls inside the word "Description", so edits must keep the
                // pieces contiguous to match the resource key.
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "OverlayGrid__MainGrid__CodeLists__ColumnCodeList__EmptyStatesControl__Descriptio" +
                        "n", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mindestens ein Code erforderlich ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__OverlayGrid__MainGrid__CodeLists__ColumnCodeList__EmptyStatesControl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "OverlayGrid__MainGrid__CodeLists__ColumnCodeList__EmptyStatesControl__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wählen Sie einen Code aus oder ziehen Sie ihn aus dem Code-Manager. ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__OverlayGrid__MainGrid__CodeLists__RowCodeList__EmptyStatesControl__Description {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "OverlayGrid__MainGrid__CodeLists__RowCodeList__EmptyStatesControl__Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mindestens ein Code erforderlich ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__OverlayGrid__MainGrid__CodeLists__RowCodeList__EmptyStatesControl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "OverlayGrid__MainGrid__CodeLists__RowCodeList__EmptyStatesControl__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sobald Sie ein oder mehrere Codes in den entsprechenden Feldern auf der linken Seite auswählen, wird die Ergebnisliste hier gefüllt. ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__OverlayGrid__MainGrid__Results__Grid__EmptyStatesControl__Description {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "OverlayGrid__MainGrid__Results__Grid__EmptyStatesControl__Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wie man eine Ergebnisliste erstellt ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__OverlayGrid__MainGrid__Results__Grid__EmptyStatesControl__HelpLinkText {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "OverlayGrid__MainGrid__Results__Grid__EmptyStatesControl__HelpLinkText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sobald Sie ein ODER oder UND Code-Co-Occurence-Diagramm erstellt haben, wird es hier angezeigt. ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__EmptyStatesControl__Description {
            get {
                // The split falls inside "Description"; the pieces must still join to the exact
                // key.
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "OverlayGrid__MainGrid__Results__Grid__ResultQuotations__EmptyStatesControl__Desc" +
                        "ription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sobald Sie mindestens ein Code in jeder der beiden Listen auswählen, wird die Liste hier angezeigt ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__EmptyStatesControl__Description2 {
            get {
                // The split falls inside "Description2"; the pieces must still join to the exact
                // key.
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "OverlayGrid__MainGrid__Results__Grid__ResultQuotations__EmptyStatesControl__Desc" +
                        "ription2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Visualisierung ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTabs__Main__Visualisation__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "PrimaryContentUserControl_RibbonTabs__Main__Visualisation__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drucken ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTabs__Main__Visualisation__Print__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "PrimaryContentUserControl_RibbonTabs__Main__Visualisation__Print__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drehung ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTabs__Main__Visualisation__RotateDiagram__Header {
            get {
                // The split falls inside "Header"; the pieces must still join to the exact key.
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "PrimaryContentUserControl_RibbonTabs__Main__Visualisation__RotateDiagram__Heade" +
                        "r", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fluss-Diagramm ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTabs__Sankey__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "PrimaryContentUserControl_RibbonTabs__Sankey__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UND ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ANDOperator__CheckBox__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "PrimaryContentUserControl_RibbonTemplates__ANDOperator__CheckBox__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wenn nicht markiert, wird ODER verwendet ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ANDOperator__CheckBox__ToolTip__ScreenTip_Text {
            get {
                // The split falls inside "ScreenTip"; the pieces must still join to the exact key.
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "PrimaryContentUserControl_RibbonTemplates__ANDOperator__CheckBox__ToolTip__Scre" +
                        "enTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UND ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ANDOperator__CheckBox__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "PrimaryContentUserControl_RibbonTemplates__ANDOperator__CheckBox__ToolTip__Scree" +
                        "nTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die In Fenster anpassen ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__FitToWindow__Button__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "PrimaryContentUserControl_RibbonTemplates__FitToWindow__Button__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zoomt den Fluss, damit genug Platz vorhanden ist, um in das Fenster zu passen. ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__FitToWindow__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "PrimaryContentUserControl_RibbonTemplates__FitToWindow__Button__ToolTip__Screen" +
                        "Tip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die In Fenster anpassen ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__FitToWindow__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "PrimaryContentUserControl_RibbonTemplates__FitToWindow__Button__ToolTip__Screen" +
                        "Tip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beide ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Both__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__Split" +
                        "Button__Both__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Linien werden in grün (Quelle In = grün) / blau (Ziel In = blau) umgefärbt und der eingegrenzte Bereich wird ausgefüllt. ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Both__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__Split" +
                        "Button__Both__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beide ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Both__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__Split" +
                        "Button__Both__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Grau ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Gray__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__Split" +
                        "Button__Gray__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Linien und Bereiche sind Grau. ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Gray__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__Split" +
                        "Button__Gray__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Grau ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Gray__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__Split" +
                        "Button__Gray__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Linienfarbe ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__Split" +
                        "Button__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Grün ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Source__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__Split" +
                        "Button__Source__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle linken Codes In-Linien und Quellbereiche sind Grün. ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Source__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__Split" +
                        "Button__Source__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Grün ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Source__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__Split" +
                        "Button__Source__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Blau ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Target__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__Split" +
                        "Button__Target__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle linken Codes In-Linien und Zielbereiche sind Blau. ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Target__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__Split" +
                        "Button__Target__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Blau ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Target__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__Split" +
                        "Button__Target__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Linien und Bereiche sind Grau. ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__ToolTip {
            get {
                // This key has no ScreenTip suffix and is a separate entry from the ScreenTip Text
                // and Title keys below. Those return different text.
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__Split" +
                        "Button__ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Grau ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__Split" +
                        "Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Grau ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__Split" +
                        "Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drucken ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__Print__Button__Header {
            get {
                // This ribbon button has its own key, distinct from the Visualisation Print header
                // above, even though both currently return the same text.
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__" +
                        "PrimaryContentUserControl_RibbonTemplates__Print__Button__Header", resourceCulture);
            }
        }
    }
}
