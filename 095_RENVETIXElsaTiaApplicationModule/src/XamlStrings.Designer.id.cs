/*
 * Exposes localized UI strings as static get-only properties, one per resource key. Each getter
 * passes a fixed key literal and the class's shared resourceCulture to ResourceManager.GetString
 * and returns the result unchanged. The getters keep no state of their own, so every read does a
 * fresh lookup and reflects whatever resourceCulture holds at that moment. In each getter here the
 * key literal spells out exactly the property's own name, even where the literal is split across
 * lines with +. The property name and the stored key are therefore tied only by this literal, and
 * the two must be kept in step by hand.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class XamlStrings_id {

        /// <summary>
        /// Looks the value up through ResourceManager with resourceCulture on every read. There is
        /// no null check, default or trimming here, so whatever GetString yields is what the caller
        /// receives.
        /// </summary>
        public static string ExportControl_UserControl_Grid_StackPanel_TextBlock2 {
            get {
                // The literal, not the property name, decides which entry is read. Renaming the
                // property leaves the lookup untouched, while editing this string points the
                // getter at a different entry.
                return ResourceManager.GetString("ExportControl_UserControl_Grid_StackPanel_TextBlock2", resourceCulture);
            }
        }

        /// <summary>
        /// This key has no numeric suffix and is a different key from the one ending in TextBlock2
        /// above. Each has its own lookup, so changing one entry never changes the other.
        /// </summary>
        public static string ExportControl_UserControl_Grid_TextBlock {
            get {
                return ResourceManager.GetString("ExportControl_UserControl_Grid_TextBlock", resourceCulture);
            }
        }

        /// <summary>
        /// The runs of double underscores are part of the key text. They must be kept exactly as
        /// written, because the getter passes this literal straight to GetString with no
        /// normalising.
        /// </summary>
        public static string FloatingWindowRibbon__QuickAccessMenuItem__Quick_RedoButton__FallbackValue {
            get {
                // The result depends on resourceCulture at call time. A caller that stores the
                // returned string keeps the old text after a culture change and must read the
                // property again to get the current one.
                return ResourceManager.GetString("FloatingWindowRibbon__QuickAccessMenuItem__Quick_RedoButton__FallbackValue", resourceCulture);
            }
        }

        /// <summary>
        /// This is paired with the Redo fallback entry above. Both follow the same lookup path but
        /// use different keys, so each can be edited or translated on its own.
        /// </summary>
        public static string FloatingWindowRibbon__QuickAccessMenuItem__Quick_UndoButton__FallbackValue {
            get {
                return ResourceManager.GetString("FloatingWindowRibbon__QuickAccessMenuItem__Quick_UndoButton__FallbackValue", resourceCulture);
            }
        }

        /// <summary>
        /// The key matches the property name in full, for example the segment "__Quick_RedoButton"
        /// at its end. Changing either without the other breaks that correspondence, and nothing in
        /// the code checks it.
        /// </summary>
        public static string FloatingWindowRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_RedoButton {
            get {
                return ResourceManager.GetString("FloatingWindowRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_RedoButton", resourceCulture);
            }
        }

        /// <summary>
        /// The Text and Title entries for the same tooltip are separate keys read by separate
        /// calls, so a caller that needs both makes two independent lookups.
        /// </summary>
        public static string FloatingWindowRibbon__TheRibbon__Ribbon_ToolBarItems__Button_ToolTip__ScreenTip__Text {
            get {
                return ResourceManager.GetString("FloatingWindowRibbon__TheRibbon__Ribbon_ToolBarItems__Button_ToolTip__ScreenTip__Text", resourceCulture);
            }
        }

        /// <summary>
        /// Reading this property does not touch the Text entry above. Each property performs only
        /// its own single GetString call.
        /// </summary>
        public static string FloatingWindowRibbon__TheRibbon__Ribbon_ToolBarItems__Button_ToolTip__ScreenTip__Title {
            get {
                return ResourceManager.GetString("FloatingWindowRibbon__TheRibbon__Ribbon_ToolBarItems__Button_ToolTip__ScreenTip__Title", resourceCulture);
            }
        }

        /// <summary>
        /// The name ends in a single underscore before "SplitButton2", unlike the double-underscore
        /// names around it. The literal below follows that same spelling, so the key still matches.
        /// </summary>
        public static string FloatingWindowRibbon_Ribbon_Ribbon_QuickAccessItems_QuickAccessMenuItem_SplitButton2 {
            get {
                // Both parts are string constants, so the + joins them once into a single constant
                // key. For example, "..._SplitBut" + "ton2" gives
                // "..._QuickAccessMenuItem_SplitButton2", the same text as the property name. The
                // split is only a line wrap.
                return ResourceManager.GetString("FloatingWindowRibbon_Ribbon_Ribbon_QuickAccessItems_QuickAccessMenuItem_SplitBut" +
                        "ton2", resourceCulture);
            }
        }

        /// <summary>
        /// This is the first of three keys that differ only by a trailing number. The unsuffixed
        /// key is distinct from TextBlock2 and TextBlock3, and each is read on its own.
        /// </summary>
        public static string FocusGroupdataAutoCodingDialog__NormalDialog__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingDialog__NormalDialog__Grid__StackPanel__TextBlock", resourceCulture);
            }
        }

        /// <summary>
        /// The suffix 2 is part of the key string, so this getter reads a different entry from the
        /// unsuffixed TextBlock key above, even though the rest of the path is identical.
        /// </summary>
        public static string FocusGroupdataAutoCodingDialog__NormalDialog__Grid__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingDialog__NormalDialog__Grid__StackPanel__TextBlock2", resourceCulture);
            }
        }

        /// <summary>
        /// Third in the series, with suffix 3. Adding a fourth would need both a new property here
        /// and an entry whose key matches its literal exactly.
        /// </summary>
        public static string FocusGroupdataAutoCodingDialog__NormalDialog__Grid__StackPanel__TextBlock3 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingDialog__NormalDialog__Grid__StackPanel__TextBlock3", resourceCulture);
            }
        }

        /// <summary>
        /// The key is used exactly as written, including the "ThisContol" segment. The literal and
        /// the stored entry must agree on that spelling for the lookup to find it.
        /// </summary>
        public static string FrequenciesControl__ThisContol__ThisGrid__TextBlock {
            get {
                return ResourceManager.GetString("FrequenciesControl__ThisContol__ThisGrid__TextBlock", resourceCulture);
            }
        }

        /// <summary>
        /// This pairs with the unsuffixed TextBlock key above under the same path. The two keys are
        /// read through separate calls with the same culture.
        /// </summary>
        public static string FrequenciesControl__ThisContol__ThisGrid__TextBlock2 {
            get {
                return ResourceManager.GetString("FrequenciesControl__ThisContol__ThisGrid__TextBlock2", resourceCulture);
            }
        }

        /// <summary>
        /// The ToolTip keys form their own pair, separate from the ThisGrid pair above, even though
        /// all four share the "FrequenciesControl__ThisContol__" prefix.
        /// </summary>
        public static string FrequenciesControl__ThisContol__UserControl_ToolTip__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("FrequenciesControl__ThisContol__UserControl_ToolTip__StackPanel__TextBlock", resourceCulture);
            }
        }

        /// <summary>
        /// The suffix 2 marks a second entry under the same tooltip path. Like every getter here,
        /// it performs one lookup per read and caches nothing.
        /// </summary>
        public static string FrequenciesControl__ThisContol__UserControl_ToolTip__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("FrequenciesControl__ThisContol__UserControl_ToolTip__StackPanel__TextBlock2", resourceCulture);
            }
        }

        /// <summary>
        /// This starts the group of keys with the "Generic__" prefix. The prefix is only part of
        /// the key text and has no effect on how the lookup runs.
        /// </summary>
        public static string Generic__AddCodersHint__Run__Text {
            get {
                return ResourceManager.GetString("Generic__AddCodersHint__Run__Text", resourceCulture);
            }
        }

        /// <summary>
        /// The key differs from the AddCodersHint key above by a single word. The lookup matches
        /// the whole literal, so near-identical keys stay independent.
        /// </summary>
        public static string Generic__AddCodesHint__Run__Text {
            get {
                return ResourceManager.GetString("Generic__AddCodesHint__Run__Text", resourceCulture);
            }
        }

        public static string Generic__AddCodesToSemanticDomainHint__Run__Text {
            get {
                return ResourceManager.GetString("Generic__AddCodesToSemanticDomainHint__Run__Text", resourceCulture);
            }
        }

        /// <summary>
        /// The long path-like name is still a single flat key. The lookup does no parsing of its
        /// segments.
        /// </summary>
        public static string Generic__AddCodeTemplate__Grid__NoChromeButton__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("Generic__AddCodeTemplate__Grid__NoChromeButton__StackPanel__TextBlock", resourceCulture);
            }
        }

        public static string Generic__AddDocumentsHint__Run__Text {
            get {
                return ResourceManager.GetString("Generic__AddDocumentsHint__Run__Text", resourceCulture);
            }
        }

        /// <summary>
        /// The Short variant is its own key, separate from AddDocumentsHint above. Changing one
        /// entry does not change the other.
        /// </summary>
        public static string Generic__AddDocumentsShortHint__Run__Text {
            get {
                return ResourceManager.GetString("Generic__AddDocumentsShortHint__Run__Text", resourceCulture);
            }
        }

        public static string Generic__AddSemanticDomainsHint__Run__Text {
            get {
                return ResourceManager.GetString("Generic__AddSemanticDomainsHint__Run__Text", resourceCulture);
            }
        }

        /// <summary>
        /// Returns the stored text as is. Any placeholders or formatting inside the value are not
        /// filled in by this getter.
        /// </summary>
        public static string Generic__AgreementMetricsInfo__Text {
            get {
                return ResourceManager.GetString("Generic__AgreementMetricsInfo__Text", resourceCulture);
            }
        }

        public static string Generic__AllSemanticDomainsInfo__Text {
            get {
                return ResourceManager.GetString("Generic__AllSemanticDomainsInfo__Text", resourceCulture);
            }
        }

        public static string Generic__CodersInfo__Text {
            get {
                return ResourceManager.GetString("Generic__CodersInfo__Text", resourceCulture);
            }
        }

        public static string Generic__CodingInfo__Text {
            get {
                return ResourceManager.GetString("Generic__CodingInfo__Text", resourceCulture);
            }
        }

        /// <summary>
        /// The warning and info keys in this group all use the same GetString path. None of them
        /// adds handling for a missing value.
        /// </summary>
        public static string Generic__CodingSingleCodeSemanticDomainWarning__Text {
            get {
                return ResourceManager.GetString("Generic__CodingSingleCodeSemanticDomainWarning__Text", resourceCulture);
            }
        }

        /// <summary>
        /// The key literal below is split across two lines. The joined text still equals this
        /// property name.
        /// </summary>
        public static string Generic__CompactDocumentViewTemplate__ControlTemplate_Triggers__DataTrigger__Setter__Value {
            get {
                // The two constants join into "...DataTrigger__Setter__Value". The break falls
                // before "__Value", and the double underscore is kept intact across the join.
                return ResourceManager.GetString("Generic__CompactDocumentViewTemplate__ControlTemplate_Triggers__DataTrigger__Setter" +
                        "__Value", resourceCulture);
            }
        }

        public static string Generic__DefineSemanticDomainsHint__Run__Text {
            get {
                return ResourceManager.GetString("Generic__DefineSemanticDomainsHint__Run__Text", resourceCulture);
            }
        }

        public static string Generic__DiversifyingOnlyOneSemanticDomain__Text {
            get {
                return ResourceManager.GetString("Generic__DiversifyingOnlyOneSemanticDomain__Text", resourceCulture);
            }
        }

        /// <summary>
        /// This is the full-view counterpart of the Compact template key above. The two keys share
        /// the tail "ControlTemplate_Triggers__DataTrigger__Setter__Value" but are different
        /// strings.
        /// </summary>
        public static string Generic__FullDocumentViewTemplate__ControlTemplate_Triggers__DataTrigger__Setter__Value {
            get {
                // The split falls inside a word: "...Setter__V" + "alue" joins into
                // "...Setter__Value". When re-wrapping such a literal, keep every character,
                // because a lost or extra character changes the key.
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate__ControlTemplate_Triggers__DataTrigger__Setter__V" +
                        "alue", resourceCulture);
            }
        }

        public static string Generic__FullDocumentViewTemplate__Grid__GroupBox__Grid__ItemsControl_Resources__DataTemplate__Grid__NoChromeButton__StackPanel__TextBlock {
            get {
                // The literal breaks mid-word again: "...ItemsControl_Resources__D" +
                // "ataTemplate__Grid__..." gives
                // "...ItemsControl_Resources__DataTemplate__Grid__...". The joined string matches
                // the property name.
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate__Grid__GroupBox__Grid__ItemsControl_Resources__D" +
                        "ataTemplate__Grid__NoChromeButton__StackPanel__TextBlock", resourceCulture);
            }
        }

        /// <summary>
        /// The 2 sits inside the key, after "FullDocumentViewTemplate", not at its end. This makes
        /// it a different key from the one at the previous property despite the otherwise identical
        /// tail.
        /// </summary>
        public static string Generic__FullDocumentViewTemplate2__ControlTemplate_Triggers__DataTrigger__Setter__Value {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__ControlTemplate_Triggers__DataTrigger__Setter__" +
                        "Value", resourceCulture);
            }
        }

        /// <summary>
        /// This is the first of two MetricView title keys. The one below differs only by a trailing
        /// 2.
        /// </summary>
        public static string Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox__Grid__MetricView__Title {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox__Grid__MetricView__Title" +
                        "", resourceCulture);
            }
        }

        public static string Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox__Grid__MetricView__Title2 {
            get {
                // The two constants join as "...MetricView__Title" + "2" into
                // "...MetricView__Title2". This is a separate entry from the Title key just above.
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox__Grid__MetricView__Title" +
                        "2", resourceCulture);
            }
        }

        /// <summary>
        /// The break "TitledContex" + "tMenu" below joins into "TitledContextMenu". This key has no
        /// MenuItem segment, so it is distinct from the MenuItem header keys that follow.
        /// </summary>
        public static string Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContex" +
                        "tMenu", resourceCulture);
            }
        }

        /// <summary>
        /// This starts a run of menu header keys numbered unsuffixed, then 2 to 5. Each is fetched
        /// by its own GetString call with the same culture.
        /// </summary>
        public static string Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContex" +
                        "tMenu__MenuItem__Header", resourceCulture);
            }
        }

        public static string Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContex" +
                        "tMenu__MenuItem__Header2", resourceCulture);
            }
        }

        /// <summary>
        /// The suffix 3 places this third in the run. The number is only part of the key string,
        /// and nothing here orders or groups the entries.
        /// </summary>
        public static string Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header3 {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContex" +
                        "tMenu__MenuItem__Header3", resourceCulture);
            }
        }

        public static string Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header4 {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContex" +
                        "tMenu__MenuItem__Header4", resourceCulture);
            }
        }

        /// <summary>
        /// This is the last of the five header keys for this context menu. Adding another means a
        /// new property whose literal matches its new entry exactly.
        /// </summary>
        public static string Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header5 {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContex" +
                        "tMenu__MenuItem__Header5", resourceCulture);
            }
        }

        /// <summary>
        /// This is a short key with no path segments. It is looked up the same way as the long
        /// ones.
        /// </summary>
        public static string Generic__KrippendorffMetricTextToolTip {
            get {
                return ResourceManager.GetString("Generic__KrippendorffMetricTextToolTip", resourceCulture);
            }
        }

        public static string Generic__ListModeCloud__ManualRibbonToggleButton__Header {
            get {
                return ResourceManager.GetString("Generic__ListModeCloud__ManualRibbonToggleButton__Header", resourceCulture);
            }
        }

        /// <summary>
        /// The ScreenTip Text and Title below are separate keys, each needing its own read. They
        /// use a single underscore before Text and Title, unlike the ribbon ScreenTip keys near the
        /// top of the class, which use a double one.
        /// </summary>
        public static string Generic__ListModeCloud__ManualRibbonToggleButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("Generic__ListModeCloud__ManualRibbonToggleButton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }

        public static string Generic__ListModeCloud__ManualRibbonToggleButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("Generic__ListModeCloud__ManualRibbonToggleButton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }

        /// <summary>
        /// The getter returns the text only. Any composing or formatting of the value is left to
        /// whoever reads this property.
        /// </summary>
        public static string Generic__MultiMediaStatusBar__StatusBarItem__TextBlock {
            get {
                return ResourceManager.GetString("Generic__MultiMediaStatusBar__StatusBarItem__TextBlock", resourceCulture);
            }
        }

        public static string Generic__OverlappedCodesInCodeDomainWarning__Text {
            get {
                return ResourceManager.GetString("Generic__OverlappedCodesInCodeDomainWarning__Text", resourceCulture);
            }
        }

        public static string Generic__RelevanceInfo__Text {
            get {
                return ResourceManager.GetString("Generic__RelevanceInfo__Text", resourceCulture);
            }
        }

        /// <summary>
        /// This starts a numbered trio of DockPanel button keys. The unsuffixed key, 2 and 3 are
        /// three distinct entries.
        /// </summary>
        public static string Generic__ResourceDictionary__Content__DataTemplate__StackPanel__DockPanel__Button {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Content__DataTemplate__StackPanel__DockPanel__Button", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__Content__DataTemplate__StackPanel__DockPanel__Button2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Content__DataTemplate__StackPanel__DockPanel__Button2", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__Content__DataTemplate__StackPanel__DockPanel__Button3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Content__DataTemplate__StackPanel__DockPanel__Button3", resourceCulture);
            }
        }

        /// <summary>
        /// The DataTrigger keys run from unsuffixed up to 7. Each has its own property and a
        /// literal that ends in the matching number.
        /// </summary>
        public static string Generic__ResourceDictionary__DataTemplate__DataTemplate_Triggers__DataTrigger {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__DataTemplate__DataTemplate_Triggers__DataTrigger", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__DataTemplate__DataTemplate_Triggers__DataTrigger2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__DataTemplate__DataTemplate_Triggers__DataTrigger2", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__DataTemplate__DataTemplate_Triggers__DataTrigger3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__DataTemplate__DataTemplate_Triggers__DataTrigger3", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__DataTemplate__DataTemplate_Triggers__DataTrigger4 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__DataTemplate__DataTemplate_Triggers__DataTrigger4", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__DataTemplate__DataTemplate_Triggers__DataTrigger5 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__DataTemplate__DataTemplate_Triggers__DataTrigger5", resourceCulture);
            }
        }

        /// <summary>
        /// The suffix 6 is sixth in the DataTrigger run. Nothing links these keys beyond the shared
        /// prefix in their text.
        /// </summary>
        public static string Generic__ResourceDictionary__DataTemplate__DataTemplate_Triggers__DataTrigger6 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__DataTemplate__DataTemplate_Triggers__DataTrigger6", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__DataTemplate__DataTemplate_Triggers__DataTrigger7 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__DataTemplate__DataTemplate_Triggers__DataTrigger7", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__DataTemplate__Grid__DockPanel__Button {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__DataTemplate__Grid__DockPanel__Button", resourceCulture);
            }
        }

        /// <summary>
        /// The Grid Expander keys below are distinct from the StackPanel Expander keys further
        /// down. They differ in the "Grid" and "StackPanel" segments of the text.
        /// </summary>
        public static string Generic__ResourceDictionary__DataTemplate__Grid__Expander {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__DataTemplate__Grid__Expander", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__DataTemplate__Grid__Expander2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__DataTemplate__Grid__Expander2", resourceCulture);
            }
        }

        /// <summary>
        /// The StackPanel Expander keys run from unsuffixed to 8. Each getter here calls GetString
        /// once with its own literal.
        /// </summary>
        public static string Generic__ResourceDictionary__DataTemplate__StackPanel__Expander {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__DataTemplate__StackPanel__Expander", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__DataTemplate__StackPanel__Expander2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__DataTemplate__StackPanel__Expander2", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__DataTemplate__StackPanel__Expander3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__DataTemplate__StackPanel__Expander3", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__DataTemplate__StackPanel__Expander4 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__DataTemplate__StackPanel__Expander4", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__DataTemplate__StackPanel__Expander5 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__DataTemplate__StackPanel__Expander5", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__DataTemplate__StackPanel__Expander6 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__DataTemplate__StackPanel__Expander6", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__DataTemplate__StackPanel__Expander7 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__DataTemplate__StackPanel__Expander7", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__DataTemplate__StackPanel__Expander8 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__DataTemplate__StackPanel__Expander8", resourceCulture);
            }
        }

        /// <summary>
        /// The StackPanel__StackPanel keys, unsuffixed through 5, are a separate series from the
        /// Expander series above.
        /// </summary>
        public static string Generic__ResourceDictionary__DataTemplate__StackPanel__StackPanel {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__DataTemplate__StackPanel__StackPanel", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__DataTemplate__StackPanel__StackPanel2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__DataTemplate__StackPanel__StackPanel2", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__DataTemplate__StackPanel__StackPanel3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__DataTemplate__StackPanel__StackPanel3", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__DataTemplate__StackPanel__StackPanel4 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__DataTemplate__StackPanel__StackPanel4", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__DataTemplate__StackPanel__StackPanel5 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__DataTemplate__StackPanel__StackPanel5", resourceCulture);
            }
        }

        /// <summary>
        /// The "Header__" segment makes this key different from the similarly named key in the
        /// DataTemplate__StackPanel__Expander series. The two are looked up separately.
        /// </summary>
        public static string Generic__ResourceDictionary__Header__DataTemplate__StackPanel__Expander {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__DataTemplate__StackPanel__Expander", resourceCulture);
            }
        }

        /// <summary>
        /// This starts nine MenuItem keys, unsuffixed through 9. Each literal below is split as
        /// "...PART_Main" + "Grid__..." to form "...PART_MainGrid__...".
        /// </summary>
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem {
            get {
                // The two constants join into one key that equals this property name. The split
                // after "PART_Main" repeats in each getter of this series.
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_Main" +
                        "Grid__PART_ContentContainer__Grid_ContextMenu__MenuItem", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_Main" +
                        "Grid__PART_ContentContainer__Grid_ContextMenu__MenuItem2", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_Main" +
                        "Grid__PART_ContentContainer__Grid_ContextMenu__MenuItem3", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem4 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_Main" +
                        "Grid__PART_ContentContainer__Grid_ContextMenu__MenuItem4", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem5 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_Main" +
                        "Grid__PART_ContentContainer__Grid_ContextMenu__MenuItem5", resourceCulture);
            }
        }

        /// <summary>
        /// The suffix 6 in this series is part of the second literal, "...MenuItem6". Keep it on
        /// that part when editing, so the joined key still ends in 6.
        /// </summary>
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem6 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_Main" +
                        "Grid__PART_ContentContainer__Grid_ContextMenu__MenuItem6", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem7 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_Main" +
                        "Grid__PART_ContentContainer__Grid_ContextMenu__MenuItem7", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem8 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_Main" +
                        "Grid__PART_ContentContainer__Grid_ContextMenu__MenuItem8", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ninth and last MenuItem key in the PART_MainGrid series.
        /// </summary>
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem9 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_Main" +
                        "Grid__PART_ContentContainer__Grid_ContextMenu__MenuItem9", resourceCulture);
            }
        }

        /// <summary>
        /// The key is built from three constants joined with +. "...ScrollVie" +
        /// "wer__Grid__...DataTemplate__" + "ContentContainer__..." forms one string identical to
        /// this property name.
        /// </summary>
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox__DockPanel__ItemsControl_Resources__DataTemplate__ContentContainer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollVie" +
                        "wer__Grid__ExpanderGroupBox__DockPanel__ItemsControl_Resources__DataTemplate__" +
                        "ContentContainer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header", resourceCulture);
            }
        }

        /// <summary>
        /// This starts the ExpanderGroupBox_ContextMenu header keys, unsuffixed through 8. The
        /// "_ContextMenu" segment makes each of them differ from the ItemsControl key above.
        /// </summary>
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollVie" +
                        "wer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollVie" +
                        "wer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header2", resourceCulture);
            }
        }

        /// <summary>
        /// The literal below breaks after "ScrollVie", as in the rest of this series, and joins
        /// into "...ScrollViewer__Grid__...Header3".
        /// </summary>
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollVie" +
                        "wer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header3", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header4 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollVie" +
                        "wer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header4", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header5 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollVie" +
                        "wer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header5", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header6 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollVie" +
                        "wer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header6", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header7 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollVie" +
                        "wer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header7", resourceCulture);
            }
        }

        /// <summary>
        /// This is the eighth and last header in the ExpanderGroupBox series.
        /// </summary>
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header8 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollVie" +
                        "wer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header8", resourceCulture);
            }
        }

        /// <summary>
        /// These Grid_ContextMenu header keys, unsuffixed through 4, drop the ExpanderGroupBox
        /// segment, so they are separate from the series above.
        /// </summary>
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollVie" +
                        "wer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollVie" +
                        "wer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header2", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollVie" +
                        "wer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header3", resourceCulture);
            }
        }

        /// <summary>
        /// This is the fourth and last header in the Grid_ContextMenu series.
        /// </summary>
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header4 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollVie" +
                        "wer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header4", resourceCulture);
            }
        }

        /// <summary>
        /// This is another key built from three constants: "...Semantic" +
        /// "DomainGroupBox__...DataTemplate__Con" + "tentContainer__..." joins into
        /// "...SemanticDomainGroupBox__...ContentContainer__...". The result equals the property
        /// name.
        /// </summary>
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__DockPanel__CodesList__ItemsControl_Resources__DataTemplate__ContentContainer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__Semantic" +
                        "DomainGroupBox__DockPanel__CodesList__ItemsControl_Resources__DataTemplate__Con" +
                        "tentContainer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header", resourceCulture);
            }
        }

        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header {
            get {
                // The last part is just "er", so the joined key ends in "...MenuItem__Header".
                // Dropping that short line when editing would change the key to one ending in
                // "Head".
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__Semantic" +
                        "DomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Head" +
                        "er", resourceCulture);
            }
        }

        /// <summary>
        /// This is the final getter. It differs from the one above only by the trailing 2, which
        /// sits on the last literal as "er2".
        /// </summary>
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header2 {
            get {
                // The three parts join into
                // "...SemanticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header2".
                // It is looked up with the same resourceCulture as every other getter here.
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__Semantic" +
                        "DomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Head" +
                        "er2", resourceCulture);
            }
        }
    }
}
