/*
 * Serves localized user-interface strings as read-only static properties, each of which passes one
 * fixed key and resourceCulture to the class's ResourceManager member. Both of those members are
 * declared in another part of this partial class. Nothing is stored here, so every property read
 * runs a fresh lookup and returns whatever text the resources hold for that key under the chosen
 * culture. Each key is a constant string, sometimes split with + across two literals, and it is
 * spelled exactly like its property name. Changing the text therefore means editing the resource
 * data, not this code.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Dieses Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um ein Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class XamlStrings_ts {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Home__New__AddDocuments__MenuItem__ToolTip__ScreenTip_Text {
            get {
                // The compiler joins the two literals into one constant key, so the split point
                // costs nothing at run time. The key sent to GetString matches this property's
                // name character for character.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Home__New__AddDocuments__MenuIt" +
                    "em__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Home__New__AddDocuments__MenuItem__ToolTip__ScreenTip_Title {
            get {
                // This is looked up separately from the _Text entry above it, so a resource file
                // can hold one half of the pair without the other. Each read queries the manager
                // again with resourceCulture.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Home__New__AddDocuments__MenuIt" +
                    "em__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Ribbon_Menu__BackstageTabControl__SaveBackstageButton__ToolTip__ScreenTip_Text {
            get {
                // Renaming only the property leaves this lookup working. Editing only the key
                // literal makes GetString ask for an entry the resources may not contain, and a
                // standard ResourceManager then returns null rather than throwing.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Ribbon_Menu__BackstageTabContro" +
                    "l__SaveBackstageButton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Ribbon_Menu__BackstageTabControl__SaveBackstageButton__ToolTip__ScreenTip_Title {
            get {
                // The key differs from the previous property's key only in its last segment. If
                // one is copied to make the other without changing that segment, both properties
                // return the same text.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Ribbon_Menu__BackstageTabContro" +
                    "l__SaveBackstageButton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Ribbon_QuickAccessItems__Quick_SaveButton__ToolTip__ScreenTip_Text {
            get {
                // With a standard ResourceManager, when the culture in resourceCulture has no
                // entry for this key, the lookup moves to the parent culture and then to the
                // neutral resources before it returns null.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Ribbon_QuickAccessItems__Quick_" +
                    "SaveButton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Ribbon_QuickAccessItems__Quick_SaveButton__ToolTip__ScreenTip_Title {
            get {
                // This getter caches nothing. If resourceCulture changes between two reads, the
                // two reads can return text for different cultures.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Ribbon_QuickAccessItems__Quick_" +
                    "SaveButton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Search__Header {
            // The property has only a getter, so callers cannot assign a value. The displayed text
            // comes solely from the resource entry named below.
            get {
                // This key fits in one literal and is not split. The lookup behaves exactly like
                // the split keys elsewhere in the class.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Search__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__EntityRecognitionButton__Header {
            get {
                // The break inside the word "Button" is only where the literal was wrapped. After
                // compile-time concatenation the key reads EntityRecognitionButton__Header,
                // identical to the property name.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__EntityRecognitionBut" +
                    "ton__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__EntityRecognitionButton__ToolTip__ScreenTip_Text {
            get {
                // The ScreenTip text for the same control as the header above comes from its own
                // key. The header and the tooltip can therefore be translated independently.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__EntityRecognitionBut" +
                    "ton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__EntityRecognitionButton__ToolTip__ScreenTip_Title {
            get {
                // This is the Title half of the EntityRecognitionButton tooltip pair. A resource
                // entry missing under this key leaves only this string null, not its _Text
                // sibling.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__EntityRecognitionBut" +
                    "ton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__Header {
            get {
                // This is a single-literal key naming the SearchAndCode header itself, separate
                // from the button keys that share its prefix. A shared prefix creates no lookup
                // relationship between entries.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__RegexSearchButton__Header {
            get {
                // The literals split directly after a double underscore, so the joined key keeps
                // "__Header" intact. A maintainer who rejoins these pieces must not drop or add an
                // underscore.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__RegexSearchButton__" +
                    "Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__RegexSearchButton__ToolTip__ScreenTip_Text {
            get {
                // The tooltip text for the RegexSearchButton is kept apart from its header so that
                // a longer explanatory sentence can sit in the resources without changing the
                // button caption.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__RegexSearchButton__" +
                    "ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__RegexSearchButton__ToolTip__ScreenTip_Title {
            get {
                // This is the Title counterpart of the preceding tooltip text. The only difference
                // between the two keys is the final word, and GetString treats them as wholly
                // unrelated entries.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__RegexSearchButton__" +
                    "ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__SentimentAnalysisButton__Header {
            get {
                // The split falls inside "SentimentAnalysisButton". The joined constant still
                // equals the property name, which is the only link between this accessor and the
                // resource entry.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__SentimentAnalysisB" +
                    "utton__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__SentimentAnalysisButton__ToolTip__ScreenTip_Text {
            get {
                // Each call goes through ResourceManager.GetString with the same culture argument
                // as every other accessor here. Switching the culture therefore affects this
                // tooltip and all its neighbours together.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__SentimentAnalysisB" +
                    "utton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__SentimentAnalysisButton__ToolTip__ScreenTip_Title {
            get {
                // This returns the title line of the SentimentAnalysisButton tooltip. A null
                // result means the key was not found in any culture the manager checked.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__SentimentAnalysisB" +
                    "utton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__TextSearchButton__Header {
            get {
                // This is the TextSearchButton header lookup, completed on the next line by the
                // literal "Header". The key is fixed at compile time and is not built from any
                // runtime value.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__TextSearchButton__" +
                    "Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__TextSearchButton__ToolTip__ScreenTip_Text {
            get {
                // The ScreenTip text for TextSearchButton is fetched on demand. A resource change
                // takes effect the next time the property is read, as far as the manager's own
                // loading allows.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__TextSearchButton__" +
                    "ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__TextSearchButton__ToolTip__ScreenTip_Title {
            get {
                // This title entry completes the three TextSearchButton strings: header, tooltip
                // text and tooltip title. These are three independent lookups with no shared
                // state.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__TextSearchButton__" +
                    "ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__Codings__Header {
            get {
                // The joined key is exactly the property name ending in Codings__Header. The
                // resource entry must use that spelling for the lookup to succeed.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__Codings__Header" +
                    "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__Header {
            get {
                // This is a short single-literal key for the ToolsSupport header. It is requested
                // with resourceCulture like every other key, so it follows the same culture
                // fallback.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__ProjectGroup__Header {
            get {
                // Split as "Head" and "er", the pieces rejoin into ProjectGroup__Header. Searching
                // the source for the full key text will not find this line because of the break.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__ProjectGroup__Head" +
                    "er", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__ProjectGroup__ProjectSearchButton__Header {
            get {
                // This is the ProjectSearchButton caption. Its key shares the ProjectGroup prefix
                // with the group header above but is fetched as a separate entry.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__ProjectGroup__Proje" +
                    "ctSearchButton__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__ProjectGroup__ProjectSearchButton__ToolTip {
            // Unlike most controls here, this button has a single ToolTip string and no ScreenTip
            // Text and Title pair.
            get {
                // Because the key ends in "__ToolTip" with no further segment, an entry named with
                // a ScreenTip suffix would not be found by this getter.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__ProjectGroup__Proje" +
                    "ctSearchButton__ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_Common_Reports_ReportPresenterWindow__Grid__ProgressText {
            get {
                // The progress text for the report presenter window is a single-literal key. If
                // the entry is absent, the getter returns null and the caller receives no text.
                return ResourceManager.GetString("ApplicationModules_Common_Reports_ReportPresenterWindow__Grid__ProgressText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_Common_WordCruncher_WordCloud__PrimaryContentUserControl_RibbonTemplates__FilterTemplate__Grid__CheckBox__Header2 {
            get {
                // The key ends in Header2. The numeric suffix makes it a separate entry from any
                // Header key, and the lookup never falls back from Header2 to Header.
                return ResourceManager.GetString("ApplicationModules_Common_WordCruncher_WordCloud__PrimaryContentUserControl_Ribb" +
                    "onTemplates__FilterTemplate__Grid__CheckBox__Header2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_Common_WordCruncher_WordListView__PrimaryContentUserControl_RibbonTemplates__FilterTemplate__Grid__CheckBox__Header2 {
            get {
                // This key has the same tail as the WordCloud key above but a different view
                // segment. The two checkbox headers can therefore carry different translations.
                return ResourceManager.GetString("ApplicationModules_Common_WordCruncher_WordListView__PrimaryContentUserControl_Ribb" +
                    "onTemplates__FilterTemplate__Grid__CheckBox__Header2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_GIS_GISDocumentRibbonTemplates__GISMapType__Grid__ComboBoxItem__Content {
            get {
                // This is the first ComboBoxItem content string for the GIS map type selector. The
                // split inside "Grid" is cosmetic and vanishes in the constant.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_GIS_GISDocumentRibbonTemplates__GISMapType__Gr" +
                    "id__ComboBoxItem__Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_GIS_GISDocumentRibbonTemplates__GISMapType__Grid__ComboBoxItem__Content2 {
            get {
                // The Content2 entry is distinct from Content. Each item text is looked up on its
                // own, and neither supplies a default for the other.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_GIS_GISDocumentRibbonTemplates__GISMapType__Gr" +
                    "id__ComboBoxItem__Content2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_NoContent_MissingContentDocumentViewer__Grid__EmptyStatesControl__Action1LinkText {
            get {
                // This is the link text for the first action of the empty-state control. Its key,
                // including "Action1LinkText", must match the resource entry exactly.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_NoContent_MissingContentDocumentViewer__Grid__" +
                    "EmptyStatesControl__Action1LinkText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__Header {
            get {
                // This is the header for the text document ribbon tabs, held in one literal.
                // Reading it twice performs two lookups, because this class does not store the
                // result.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__Header {
            // This is a read-only accessor for the TextEdit header. The key ends in
            // TextEdit__Header and matches the property name exactly.
            get {
                // Only the literal text of the key matters to GetString. The way the constant is
                // broken across the source line changes nothing in the lookup.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__Header" +
                    "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__Header {
            get {
                // This is the first of several RibbonGroup header entries. Each numbered variant
                // that follows is its own key rather than an index into a list.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGr" +
                    "oup__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__Header2 {
            get {
                // The Header2 entry is fetched independently. Removing it from the resources
                // affects only this property's result, not the unnumbered header.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGr" +
                    "oup__Header2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__Header3 {
            get {
                // The suffix 3 belongs to the key text itself. This code treats it as an opaque
                // part of the name, with no numeric meaning or ordering.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGr" +
                    "oup__Header3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__Header4 {
            get {
                // This is the Header4 lookup, built the same way as its siblings. Only the last
                // character of the key distinguishes it from them.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGr" +
                    "oup__Header4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__Header5 {
            get {
                // Any change to the set of numbered headers means adding or removing a matching
                // property and resource entry together, since neither is generated from the other
                // at run time.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGr" +
                    "oup__Header5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__Header6 {
            get {
                // This resolves the Header6 entry through the shared ResourceManager with
                // resourceCulture as the culture argument.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGr" +
                    "oup__Header6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__Header7 {
            get {
                // This is the last numbered RibbonGroup header in this class. It returns null
                // under a standard ResourceManager if no culture checked holds the key.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGr" +
                    "oup__Header7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ExitEditModeCommand__Button__Header {
            get {
                // This is the caption for the button bound to the exit-edit-mode command. The key
                // splits inside "ExitEditModeCommand" and rejoins into the exact property name.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ExitEditModeCo" +
                    "mmand__Button__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ExitEditModeCommand__Button__ToolTip__ScreenTip_Text {
            get {
                // The ScreenTip text for the same exit-edit-mode button is a separate entry, so
                // the caption and its explanation can differ in length and wording.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ExitEditModeCo" +
                    "mmand__Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ExitEditModeCommand__Button__ToolTip__ScreenTip_Title {
            get {
                // This title line pairs with the text line above. Both read from the same manager
                // and culture, so they switch language together.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ExitEditModeCo" +
                    "mmand__Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__DropDownButton__Header {
            get {
                // This is the header of the print drop-down button. The key continues on the next
                // literal with "ropDownButton", which completes "DropDownButton".
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__D" +
                    "ropDownButton__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__DropDownButton__MenuItem__Header {
            get {
                // The first menu item inside the print drop-down has its own key. The menu text is
                // not derived from the drop-down header.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__D" +
                    "ropDownButton__MenuItem__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__DropDownButton__MenuItem__Header2 {
            get {
                // This is the second menu item's header. The trailing 2 separates it from the
                // first item's key, and each is resolved on its own.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__D" +
                    "ropDownButton__MenuItem__Header2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__DropDownButton__ToolTip__ScreenTip_Text {
            get {
                // This is the tooltip body for the print drop-down. It is fetched per read and is
                // unaffected by the menu item entries above.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__D" +
                    "ropDownButton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__DropDownButton__ToolTip__ScreenTip_Title {
            get {
                // This is the tooltip title for the print drop-down. A key mismatch here yields
                // null for the title while the body can still resolve.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__D" +
                    "ropDownButton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentOnly__Button__Header {
            get {
                // The PrintDocumentOnly button caption is looked up under a key that differs from
                // the PrintDocument keys by the "Only" segment, so these are unrelated entries.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentOnly__" +
                    "Button__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentOnly__Button__ToolTip__ScreenTip_Text {
            get {
                // This is the ScreenTip text for the print-document-only button, read fresh on
                // each access through the class's shared resource members.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentOnly__" +
                    "Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentOnly__Button__ToolTip__ScreenTip_Title {
            get {
                // This is the matching ScreenTip title for the print-document-only button. It is
                // the third of three strings tied to that control.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentOnly__" +
                    "Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentWithMargin__Button__Header {
            get {
                // The key is split inside "PrintDocumentWithMargin" and yields the exact property
                // name when joined. This is the caption for the with-margin print button.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentWithM" +
                    "argin__Button__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentWithMargin__Button__ToolTip__ScreenTip_Text {
            get {
                // The tooltip text for the with-margin print button lives under its own key, so
                // the wording can explain the margin option separately from the caption.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentWithM" +
                    "argin__Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentWithMargin__Button__ToolTip__ScreenTip_Title {
            get {
                // This is the tooltip title for the with-margin print button. It is looked up
                // independently, like every accessor in this class.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentWithM" +
                    "argin__Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ShowParagraphNumbers__ToggleButton__Header {
            get {
                // This is the toggle button caption for showing paragraph numbers. The split
                // occurs inside "ParagraphNumbers", and the constant key is rejoined by the
                // compiler.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ShowParagraphNu" +
                    "mbers__ToggleButton__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ShowParagraphNumbers__ToggleButton__ToolTip__ScreenTip_Text {
            get {
                // A toggle button uses the same Text and Title tooltip scheme as ordinary buttons
                // here. This line fetches the text part.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ShowParagraphNu" +
                    "mbers__ToggleButton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ShowParagraphNumbers__ToggleButton__ToolTip__ScreenTip_Title {
            get {
                // This fetches the title part of the paragraph-numbers tooltip. It shares the
                // manager and culture with all other lookups in the class.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ShowParagraphNu" +
                    "mbers__ToggleButton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Copy__CopyBtn__Header {
            get {
                // This is the caption of the copy button in the text editor template. The literal
                // break inside "CopyBtn" has no effect on the key.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Copy__Co" +
                    "pyBtn__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Copy__CopyBtn__ToolTip__ScreenTip_Text {
            get {
                // This is the copy button's ScreenTip text. If only this entry is absent, the copy
                // caption and title still resolve.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Copy__Co" +
                    "pyBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Copy__CopyBtn__ToolTip__ScreenTip_Title {
            get {
                // This is the copy button's ScreenTip title. The three copy strings are three
                // separate calls with no shared result.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Copy__Co" +
                    "pyBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Cut__CutBtn__Header {
            get {
                // This is the cut button caption. Its key mirrors the copy key's structure but
                // differs in the TextEditor_Cut and CutBtn segments.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Cut__Cu" +
                    "tBtn__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Cut__CutBtn__ToolTip__ScreenTip_Text {
            get {
                // This is the cut button's ScreenTip text, resolved per read through
                // resourceCulture.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Cut__Cu" +
                    "tBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Cut__CutBtn__ToolTip__ScreenTip_Title {
            get {
                // This is the cut button's ScreenTip title, the final one of its three entries.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Cut__Cu" +
                    "tBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__BoldBtn__ToolTip__ScreenTip_Text {
            get {
                // The bold button has tooltip Text and Title keys but no Header key in this class.
                // Its caption, if any, does not come from here.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                    "ols__RibbonToolBar__BoldBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__BoldBtn__ToolTip__ScreenTip_Title {
            get {
                // This is the title of the bold button's tooltip. Its key shares the long
                // FontTools prefix that is split at "FontTo" and "ols".
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                    "ols__RibbonToolBar__BoldBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__ClearFormatBtn__Header {
            get {
                // This is the caption for the clear-format button, which unlike bold has a header
                // entry here. It is looked up under the ClearFormatBtn__Header key.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                    "ols__RibbonToolBar__ClearFormatBtn__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__ClearFormatBtn__ToolTip__ScreenTip_Text {
            get {
                // This is the clear-format tooltip text. Each read repeats the lookup rather than
                // reusing an earlier value.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                    "ols__RibbonToolBar__ClearFormatBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__ClearFormatBtn__ToolTip__ScreenTip_Title {
            get {
                // This is the clear-format tooltip title, resolved independently of its text and
                // caption.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                    "ols__RibbonToolBar__ClearFormatBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__FontColorBtn__Header {
            get {
                // This is the caption for the font color button. The key must keep "FontColorBtn"
                // spelled exactly as it appears in the resource data.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                    "ols__RibbonToolBar__FontColorBtn__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__FontColorBtn__ToolTip__ScreenTip_Text {
            get {
                // This is the tooltip text for the font color button, looked up on demand with the
                // shared culture argument.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                    "ols__RibbonToolBar__FontColorBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__FontColorBtn__ToolTip__ScreenTip_Title {
            get {
                // This is the tooltip title for the font color button. Its key differs from the
                // previous one only in the final segment.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                    "ols__RibbonToolBar__FontColorBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__FontFamily__ToolTip__ScreenTip_Text {
            get {
                // The font family control has tooltip Text and Title here but no header key. This
                // line returns the text part.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                    "ols__RibbonToolBar__FontFamily__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__FontFamily__ToolTip__ScreenTip_Title {
            get {
                // This returns the title for the font family tooltip. It is null under a standard
                // ResourceManager if no checked culture contains it.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                    "ols__RibbonToolBar__FontFamily__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__FontSize__ToolTip__ScreenTip_Text {
            get {
                // This is the tooltip text for the font size control, following the same FontTools
                // key prefix as the font family entries.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                    "ols__RibbonToolBar__FontSize__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__FontSize__ToolTip__ScreenTip_Title {
            get {
                // This is the tooltip title for the font size control, fetched as a separate entry
                // from its text.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                    "ols__RibbonToolBar__FontSize__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__HighlightColorBtn__Header {
            get {
                // This is the highlight color button caption. Like font color, it has a header key
                // in addition to the tooltip pair.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                    "ols__RibbonToolBar__HighlightColorBtn__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__HighlightColorBtn__ToolTip__ScreenTip_Text {
            get {
                // This is the highlight color tooltip text. The lookup depends only on this
                // constant key and resourceCulture.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                    "ols__RibbonToolBar__HighlightColorBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__HighlightColorBtn__ToolTip__ScreenTip_Title {
            get {
                // This is the highlight color tooltip title. Editing the highlight strings means
                // editing the resource entries under these three keys.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                    "ols__RibbonToolBar__HighlightColorBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__ItalicBtn__ToolTip__ScreenTip_Text {
            get {
                // The italic button, like bold, has only tooltip keys in this class. This line
                // returns the tooltip text.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                    "ols__RibbonToolBar__ItalicBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__ItalicBtn__ToolTip__ScreenTip_Title {
            get {
                // This returns the italic tooltip title, resolved through the same manager and
                // culture as the bold entries.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                    "ols__RibbonToolBar__ItalicBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__StrikethroughBtn__ToolTip__ScreenTip_Text {
            get {
                // This is the strikethrough button's tooltip text, read anew through GetString on
                // each access.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                    "ols__RibbonToolBar__StrikethroughBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__StrikethroughBtn__ToolTip__ScreenTip_Title {
            get {
                // This is the strikethrough button's tooltip title. It is the last strikethrough
                // entry in this class.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                    "ols__RibbonToolBar__StrikethroughBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__SubscriptBtn__ToolTip__ScreenTip_Text {
            get {
                // This is the subscript button's tooltip text and the final accessor in this part
                // of the class. It follows the same single GetString call pattern as every
                // property above.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                    "ols__RibbonToolBar__SubscriptBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
    }
}
