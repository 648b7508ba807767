/*
 * Serves user-interface strings: each public static property returns one text by passing its own
 * fixed key, together with resourceCulture, to ResourceManager.GetString. Nothing is cached, so
 * each read does a fresh lookup and reflects the resource data and culture in effect at that
 * moment. The properties are independent of one another and need no call order. The only state
 * they share is ResourceManager and resourceCulture, which they read and never assign. Each key
 * literal spells its property name exactly, so renaming one without the other makes the lookup
 * miss.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N
{
    using System.CodeDom.Compiler;
    using System.Resources;
    
    
    public partial class XamlStrings_es
    {

        /// <summary>
        /// Reads one ScreenTip body text. The getter holds no field and makes no null check, so
        /// whatever the lookup produces, including null, goes straight to the caller. Reading the
        /// property twice performs two lookups.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Ribbon_Menu__BackstageTabControl__SaveBackstageButton__ToolTip__ScreenTip_Text {
            get {
                // With the System.Resources lookup, a key absent from the resources for
                // resourceCulture is retried in its parent culture and then in the neutral
                // resources. Only when none of them has it does the call return null. If
                // resourceCulture is null, the calling thread's current UI culture is used
                // instead, so the same property can yield different texts on different threads.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Ribbon_Menu__BackstageTabControl__SaveBackstageButton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title half of the pair opened by the previous property. The two keys share every segment
        /// except the final one, and they are fetched by separate lookups that fall back
        /// independently. For example, a translated title can appear over a neutral-language body.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Ribbon_Menu__BackstageTabControl__SaveBackstageButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Ribbon_Menu__BackstageTabControl__SaveBackstageButton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Its key differs from the backstage pair above in the middle segments, so it is a
        /// separate resource entry. Translating one of the two save tooltips leaves the other
        /// unchanged.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Ribbon_QuickAccessItems__Quick_SaveButton__ToolTip__ScreenTip_Text {
            get {
                // The literal is split across two lines, and C# joins adjacent constant literals
                // with + at compile time, so the key is still one constant with no runtime
                // concatenation. The break falls inside a word (Quick_Sav + eButton). An edit that
                // adds a space or drops a character at the seam changes the key, and the lookup
                // then returns fallback text or null.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Ribbon_QuickAccessItems__Quick_Sav" +
                        "eButton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Ribbon_QuickAccessItems__Quick_SaveButton__ToolTip__ScreenTip_Title {
            get {
                // Same split as the text key above. The two literals share their first part, and
                // only the last segment tells the Title entry from the Text entry.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Ribbon_QuickAccessItems__Quick_Sav" +
                        "eButton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header for the Search element. Resource keys are flat strings, so although the
        /// SearchAndCode keys below begin with the same letters, their lookups have nothing to do
        /// with this one.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Search__Header {
            get {
                // If the resources hold a non-string object under this key, GetString throws
                // InvalidOperationException instead of returning. If no resources can be found
                // even for the neutral culture, it throws MissingManifestResourceException.
                // Neither case is caught in any getter here, so the exception reaches whoever
                // reads the property.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Search__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// Opens the first Header, ScreenTip Text and ScreenTip Title triple for a button in this
        /// group. Each member of a triple is fetched by its own call and can be present or absent
        /// independently.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__EntityRecognitionButton__Header {
            get {
                // Split mid-word at EntityRecognitionBut + ton. A plain text search for the full
                // key will not match this line because of the seam, so search for the property
                // name instead when tracing where a key is used.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__EntityRecognitionBut" +
                        "ton__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__EntityRecognitionButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__EntityRecognitionBut" +
                        "ton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__EntityRecognitionButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__EntityRecognitionBut" +
                        "ton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header of the SearchAndCode group itself, listed among its button keys. Position in the
        /// class has no effect on lookup, since each getter resolves only its own key.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// Regex search button label. Like every getter here, it returns null when the key is
        /// absent from all cultures in the fallback chain, so code that concatenates or measures
        /// the result must allow for null.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__RegexSearchButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__RegexSearchButton__H" +
                        "eader", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__RegexSearchButton__ToolTip__ScreenTip_Text {
            get {
                // Split at __T + oolTip. The seam position differs from key to key and carries no
                // meaning; only the joined text matters.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__RegexSearchButton__T" +
                        "oolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__RegexSearchButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__RegexSearchButton__T" +
                        "oolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sentiment analysis button label. Its Header, Text and Title keys differ only in their
        /// final segments, so renaming the button segment means changing all three literals and all
        /// three property names together.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__SentimentAnalysisButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__SentimentAnalysisButt" +
                        "on__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__SentimentAnalysisButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__SentimentAnalysisButt" +
                        "on__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__SentimentAnalysisButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__SentimentAnalysisButt" +
                        "on__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text search button label, the fourth triple in this group, laid out like the regex,
        /// entity and sentiment triples above.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__TextSearchButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__TextSearchButton__He" +
                        "ader", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__TextSearchButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__TextSearchButton__To" +
                        "olTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__TextSearchButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__SearchAndCode__TextSearchButton__To" +
                        "olTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header for Codings under ToolsSupport. A null result with a non-null resourceCulture
        /// means the neutral resources also lacked the key, which is the first case to check when a
        /// label shows up empty.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__Codings__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__Codings__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header of the ToolsSupport element. Like the SearchAndCode header, it sits beside its
        /// children's keys but is fetched independently of them.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__Header", resourceCulture);
            }
        }

        /// <summary>
        /// Header of the project group, one segment deeper under ToolsSupport than the header
        /// above.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__ProjectGroup__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__ProjectGroup__Header", resourceCulture);
            }
        }

        public static string ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__ProjectGroup__ProjectSearchButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__ProjectGroup__Project" +
                        "SearchButton__Header", resourceCulture);
            }
        }

        /// <summary>
        /// Unlike the button triples above, this key ends at ToolTip with no ScreenTip_Text or
        /// ScreenTip_Title segment. The button's tooltip is therefore a single string, and there is
        /// no separate title to look up.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__ProjectGroup__ProjectSearchButton__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__ToolsSupport__ProjectGroup__Project" +
                        "SearchButton__ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key from a report presenter window rather than the main ribbon. The class collects
        /// strings from several views, and all of them resolve against the same resourceCulture.
        /// </summary>
        public static string ApplicationModules_Common_Reports_ReportPresenterWindow__Grid__ProgressText {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Reports_ReportPresenterWindow__Grid__ProgressText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The trailing 2 belongs to the key. It separates this entry from one that would otherwise
        /// share the same element path, so dropping or changing the digit points the property at a
        /// different entry.
        /// </summary>
        public static string ApplicationModules_Common_WordCruncher_WordCloud__PrimaryContentUserControl_RibbonTemplates__FilterTemplate__Grid__CheckBox__Header2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_WordCruncher_WordCloud__PrimaryContentUserControl_Ribbon" +
                        "Templates__FilterTemplate__Grid__CheckBox__Header2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same element path as the previous property except for the view segment, WordListView
        /// instead of WordCloud. The two check box headers are therefore separate entries that can
        /// be translated differently.
        /// </summary>
        public static string ApplicationModules_Common_WordCruncher_WordListView__PrimaryContentUserControl_RibbonTemplates__FilterTemplate__Grid__CheckBox__Header2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_WordCruncher_WordListView__PrimaryContentUserControl_Ribbo" +
                        "nTemplates__FilterTemplate__Grid__CheckBox__Header2", resourceCulture);
            }
        }
        
        /// <summary>
        /// First of two combo box item texts whose keys differ only by the trailing 2 on the next
        /// one. Swapping the two literals would swap the texts shown for the two items without any
        /// error.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_GIS_GISDocumentRibbonTemplates__GISMapType__Grid__ComboBoxItem__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_GIS_GISDocumentRibbonTemplates__GISMapType__Grid_" +
                        "_ComboBoxItem__Content", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_GIS_GISDocumentRibbonTemplates__GISMapType__Grid__ComboBoxItem__Content2 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_GIS_GISDocumentRibbonTemplates__GISMapType__Grid_" +
                        "_ComboBoxItem__Content2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tab header for the graphics viewer. The key has a single segment after the view prefix,
        /// like the PDF and text viewer tab headers further down.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Graphics_GraphicsDocumentRibbonTabs__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Graphics_GraphicsDocumentRibbonTabs__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// Link text for the first action of an empty-state control. Action1 is part of the key as
        /// written, so another action would need its own key and property.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_NoContent_MissingContentDocumentViewer__Grid__EmptyStatesControl__Action1LinkText {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_NoContent_MissingContentDocumentViewer__Grid__Emp" +
                        "tyStatesControl__Action1LinkText", resourceCulture);
            }
        }
        
        /// <summary>
        /// PDF viewer tab header, read the same way as the graphics tab header above.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_PDF_PDFDocumentRibbonTabs__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_PDF_PDFDocumentRibbonTabs__Header", resourceCulture);
            }
        }

        /// <summary>
        /// Text viewer tab header. The TextEdit keys that follow extend this same prefix.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// First of seven ribbon group headers that share one path and differ only by suffix: none
        /// here, then 2 through 7. The suffix is the only thing telling the seven apart, so adding
        /// a group means adding a key with the next free number and a matching property.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGrou" +
                        "p__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header2 differs from the key above only by its trailing digit. The literal is split at
        /// the same place, before p__Header2.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__Header2 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGrou" +
                        "p__Header2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__Header3 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGrou" +
                        "p__Header3", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__Header4 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGrou" +
                        "p__Header4", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__Header5 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGrou" +
                        "p__Header5", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__Header6 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGrou" +
                        "p__Header6", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header7 is the last numbered group header. The seven getters are independent, so one
        /// absent entry gives null for that group alone.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGroup__Header7 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTabs__TextEdit__RibbonGrou" +
                        "p__Header7", resourceCulture);
            }
        }
        
        /// <summary>
        /// Exit-edit-mode button label, opening another Header, Text, Title triple. In this
        /// template section the key path names a command segment before the control type
        /// (ExitEditModeCommand, then Button).
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ExitEditModeCommand__Button__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ExitEditModeComm" +
                        "and__Button__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ExitEditModeCommand__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ExitEditModeComm" +
                        "and__Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ExitEditModeCommand__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ExitEditModeComm" +
                        "and__Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Label of a drop-down print button. The two MenuItem header keys after it nest under the
        /// same DropDownButton segment, and its own ScreenTip pair follows them.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__DropDownButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__D" +
                        "ropDownButton__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// First menu item header under the print drop-down. Header and Header2 follow the same
        /// numbering rule as the group headers above.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__DropDownButton__MenuItem__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__D" +
                        "ropDownButton__MenuItem__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__DropDownButton__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__D" +
                        "ropDownButton__MenuItem__Header2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__DropDownButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__D" +
                        "ropDownButton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__DropDownButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocument__D" +
                        "ropDownButton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }

        /// <summary>
        /// Label for the print-only button. This key is separate from the drop-down's menu item
        /// keys, so equal wording in the menu and on a button needs two entries.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentOnly__Button__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentOnl" +
                        "y__Button__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentOnly__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentOnl" +
                        "y__Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentOnly__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentOnl" +
                        "y__Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentWithMargin__Button__Header {
            get {
                // Split at PrintDocumentWith + Margin, so searching for the full key text will
                // miss this line.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentWith" +
                        "Margin__Button__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentWithMargin__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentWith" +
                        "Margin__Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentWithMargin__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__PrintDocumentWith" +
                        "Margin__Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Toggle button label for paragraph numbers. Only text is returned, since every property
        /// here is a string lookup and none carries state.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ShowParagraphNumbers__ToggleButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ShowParagraphNumb" +
                        "ers__ToggleButton__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ShowParagraphNumbers__ToggleButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ShowParagraphNumb" +
                        "ers__ToggleButton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ShowParagraphNumbers__ToggleButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ShowParagraphNumb" +
                        "ers__ToggleButton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Copy button label. The key pairs a TextEditor_Copy section with a CopyBtn control, and
        /// ResourceManager matches names case-sensitively unless its IgnoreCase is set, so letter
        /// case must agree with the resource entry.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Copy__CopyBtn__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Copy_" +
                        "_CopyBtn__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Copy__CopyBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Copy_" +
                        "_CopyBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Copy__CopyBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Copy_" +
                        "_CopyBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Cut__CutBtn__Header {
            get {
                // Split after Cut__, so the seam sits on a segment boundary here, unlike the Copy
                // keys, whose break falls one character earlier.
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Cut__" +
                        "CutBtn__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Cut__CutBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Cut__" +
                        "CutBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Cut__CutBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Cut__" +
                        "CutBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Bold button ScreenTip text. This button has a ScreenTip pair but no Header key among
        /// these properties.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__BoldBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                        "ols__RibbonToolBar__BoldBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__BoldBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                        "ols__RibbonToolBar__BoldBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Clear-format button label, followed by its ScreenTip pair, unlike the bold button above.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__ClearFormatBtn__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                        "ols__RibbonToolBar__ClearFormatBtn__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__ClearFormatBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                        "ols__RibbonToolBar__ClearFormatBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__ClearFormatBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                        "ols__RibbonToolBar__ClearFormatBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Font color button label. The next two properties give its ScreenTip text and title.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__FontColorBtn__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                        "ols__RibbonToolBar__FontColorBtn__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__FontColorBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                        "ols__RibbonToolBar__FontColorBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__FontColorBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                        "ols__RibbonToolBar__FontColorBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Font family ScreenTip text. Like the bold button, the font family control has only a
        /// ScreenTip pair here.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__FontFamily__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                        "ols__RibbonToolBar__FontFamily__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__FontFamily__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                        "ols__RibbonToolBar__FontFamily__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Font size ScreenTip text, with the same tooltip-only shape as font family.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__FontSize__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                        "ols__RibbonToolBar__FontSize__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__FontSize__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                        "ols__RibbonToolBar__FontSize__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Highlight color button label with its ScreenTip pair after it, the same triple shape as
        /// the font color button.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__HighlightColorBtn__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                        "ols__RibbonToolBar__HighlightColorBtn__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__HighlightColorBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                        "ols__RibbonToolBar__HighlightColorBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__HighlightColorBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                        "ols__RibbonToolBar__HighlightColorBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Italic button ScreenTip text, tooltip-only like bold.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__ItalicBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                        "ols__RibbonToolBar__ItalicBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__ItalicBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                        "ols__RibbonToolBar__ItalicBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Strikethrough ScreenTip text, tooltip-only, with its title in the next property.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__StrikethroughBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                        "ols__RibbonToolBar__StrikethroughBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__StrikethroughBtn__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                        "ols__RibbonToolBar__StrikethroughBtn__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Subscript ScreenTip text, the last property. A new string follows the same pattern: a
        /// public static getter whose name and key literal are the same text, passed with
        /// resourceCulture to ResourceManager.GetString.
        /// </summary>
        public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTools__RibbonToolBar__SubscriptBtn__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_FontTo" +
                        "ols__RibbonToolBar__SubscriptBtn__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
    }
}
