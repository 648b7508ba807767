/*
 * Serves culture-specific text for ribbon controls and empty-state panels of two analysis views, a
 * code co-occurrence table and a tag-document table, as static read-only string properties. Every
 * getter passes its own property name, written out as a string literal, to
 * ResourceManager.GetString together with resourceCulture, and returns the result. The property
 * name and the resource key therefore have to stay identical. Nothing is cached, so each read does
 * a new lookup and picks up the current value of resourceCulture. The properties share no state
 * beyond ResourceManager and resourceCulture, and no call order is required between them.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_id {
        
        /// <summary>
        /// Tooltip text for the Print button of the CodeCooccurrenceTable ribbon templates. The
        /// double underscores in the key split it into segments: view, ribbon templates, control
        /// name, control type, then tooltip part. For example, the key ending
        /// "__Print__Button__ToolTip__ScreenTip_Text" breaks down to control Print, type Button and
        /// part ScreenTip_Text.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__Print__Button__ToolTip__ScreenTip_Text {
            get {
                // The key is a plain string literal, so the compiler cannot check it against the
                // property name or the resource data. A typo still compiles but looks up a
                // different key, and the property then returns whatever GetString gives for that
                // key instead of the intended text.
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__Print__Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title and Text belong to the same tooltip and differ only in the last key segment.
        /// Renaming the control means changing both keys and both property names together, or the
        /// pair will resolve to different controls.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__Print__Button__ToolTip__ScreenTip_Title {
            get {
                // resourceCulture is passed on every call instead of being fixed once. Changing it
                // between two reads of this property can return two different translations of the
                // same key.
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__Print__Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// ReLayout follows the pattern most controls here use: a Header key plus ScreenTip_Text
        /// and ScreenTip_Title keys for the tooltip. That gives three properties per control, all
        /// built from the same prefix.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ReLayout__Button__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ReLayout__Button__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// Apart from the control-name segment, this key is identical to the Print tooltip text key
        /// above. That is why copying a neighbouring property to add a control needs the control
        /// segment changed in both the name and the literal.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ReLayout__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ReLayout__Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ReLayout__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ReLayout__Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The control type is part of the key, ToggleButton here and Button for ReLayout. A
        /// control of the same name but a different type would therefore need separate resource
        /// entries.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__RotateDiagram__ToggleButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__RotateDiagram__ToggleButton__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only the final segment separates this tooltip text from the RotateDiagram Header above.
        /// All three RotateDiagram lookups are independent and can succeed or fail separately.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__RotateDiagram__ToggleButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__RotateDiagram__ToggleButton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__RotateDiagram__ToggleButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__RotateDiagram__ToggleButton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// For SelectColor the key runs through DropDownButton and then MenuItem, so these three
        /// strings are keyed to the menu item inside the drop-down. None of these properties is
        /// keyed to the drop-down button by itself.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__MenuItem__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__MenuItem__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__MenuItem__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__MenuItem__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__MenuItem__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__MenuItem__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// ShowDiagram and ShowTable are CheckBox entries with a Header key only. Neither has
        /// tooltip Text or Title properties next to it.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ShowDiagram__CheckBox__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ShowDiagram__CheckBox__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ShowTable__CheckBox__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ShowTable__CheckBox__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// ToggleAutoLayout, ToggleDisplayIconsTemplate and ToggleLayoutMode each have the Header,
        /// Text and Title trio under the ToggleButton type segment.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleAutoLayout__ToggleButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleAutoLayout__ToggleButton__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleAutoLayout__ToggleButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleAutoLayout__ToggleButton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleAutoLayout__ToggleButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleAutoLayout__ToggleButton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The control segment keeps the name ToggleDisplayIconsTemplate exactly as written,
        /// including the Template suffix. A shortened form would be a different key.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleDisplayIconsTemplate__ToggleButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleDisplayIconsTemplate__ToggleButton__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleDisplayIconsTemplate__ToggleButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleDisplayIconsTemplate__ToggleButton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleDisplayIconsTemplate__ToggleButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleDisplayIconsTemplate__ToggleButton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// ToggleLayoutMode is the last entry under the CodeCooccurrenceTable prefix. After its
        /// tooltip Title, the keys switch to the TagsDocumentsTables prefix.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleLayoutMode__ToggleButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleLayoutMode__ToggleButton__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleLayoutMode__ToggleButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleLayoutMode__ToggleButton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleLayoutMode__ToggleButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleLayoutMode__ToggleButton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Empty-state titles for the tag-document table's selection grid. There are four keys that
        /// differ only in the segment before EmptyStatesCtrl: Document, DocumentGroup, Tag and
        /// TagGroup.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__LeftRightGrid__SelectionGrid__DocumentEmptyStatesCtrl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__LeftRightGrid__SelectionGrid__DocumentEmptyStatesCtrl__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// DocumentGroup sorts after Document because the keys are ordered by ordinal character
        /// comparison: "DocumentE" comes before "DocumentG".
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__LeftRightGrid__SelectionGrid__DocumentGroupEmptyStatesCtrl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__LeftRightGrid__SelectionGrid__DocumentGroupEmptyStatesCtrl__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__LeftRightGrid__SelectionGrid__TagEmptyStatesCtrl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__LeftRightGrid__SelectionGrid__TagEmptyStatesCtrl__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys under SelectionGrid use the segment EmptyStatesCtrl, while keys under TableGrid use
        /// EmptyStatesControl. A new key must copy the exact spelling of its neighbours, because
        /// lookup matches the literal character for character.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__LeftRightGrid__SelectionGrid__TagGroupEmptyStatesCtrl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__LeftRightGrid__SelectionGrid__TagGroupEmptyStatesCtrl__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The table grid has two Description keys. This one passes through the Border and Grid
        /// segments and the next one does not, so they resolve to separate entries and can carry
        /// different text.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__LeftRightGrid__TableGrid__Border__Grid__EmptyStatesControl__Description {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__LeftRightGrid__TableGrid__Border__Grid__EmptyStatesControl__Description", resourceCulture);
            }
        }
        
        /// <summary>
        /// This Description sits directly under TableGrid. It sorts after the Border variant
        /// because "Border" comes before "EmptyStatesControl" in ordinal order.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__LeftRightGrid__TableGrid__EmptyStatesControl__Description {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__LeftRightGrid__TableGrid__EmptyStatesControl__Description", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only the text is looked up here. The property returns a single string and carries no
        /// other data about the help link.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__LeftRightGrid__TableGrid__EmptyStatesControl__HelpLinkText {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__LeftRightGrid__TableGrid__EmptyStatesControl__HelpLinkText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header2 is a key of its own, distinct from any plain Header key. The trailing digit is
        /// part of the literal and must appear exactly so in the resource data.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTabs__Main__Visualisation__Header2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTabs__Main__Visualisation__Header2", resourceCulture);
            }
        }
        
        /// <summary>
        /// These RibbonTabs keys under Main__Visualisation are separate from the RibbonTemplates
        /// entries with the same control names further down. A tab header and a template button
        /// header can therefore be translated independently.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTabs__Main__Visualisation__Print__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTabs__Main__Visualisation__Print__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTabs__Main__Visualisation__RotateDiagram__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTabs__Main__Visualisation__RotateDiagram__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sankey has a single Header key placed directly under RibbonTabs, without the
        /// Main__Visualisation segments that the neighbouring tab keys carry.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTabs__Sankey__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTabs__Sankey__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// Among these properties, FitToWindow appears only under the TagDocumentTable prefix. Its
        /// three keys follow the Header, Text and Title pattern.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__FitToWindow__Button__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__FitToWindow__Button__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__FitToWindow__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__FitToWindow__Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__FitToWindow__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__FitToWindow__Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The LinkColoringModeSwitchTemplate split button has four option segments, Both, Gray,
        /// Source and Target, placed between SplitButton and the part name. Each option has its own
        /// Header and tooltip pair, as in "...__SplitButton__Both__Header".
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Both__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Both__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Both__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Both__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Both__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Both__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Gray follows the same three-key layout as Both. Only the option segment changes, so a
        /// missing Gray entry does not affect the Both lookups.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Gray__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Gray__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Gray__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Gray__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Gray__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Gray__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the split button's own Header, with no option segment. It sits between Gray and
        /// Source because the properties are ordered by key in ordinal order (Both, Gray, Header,
        /// Source, Target, ToolTip). The order only helps in finding entries and has no effect at
        /// run time.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// Source and Target are looked up with different keys. Even identical wording would need
        /// two resource entries.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Source__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Source__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Source__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Source__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Source__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Source__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Target__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Target__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Target__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Target__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Target__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Target__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The split button's own tooltip keys continue straight from SplitButton to ToolTip, with
        /// no option segment. That keeps them distinct from the Both, Gray, Source and Target
        /// tooltips above.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// This Print entry has Header, Text and Title keys under the TagDocumentTable prefix. The
        /// CodeCooccurrenceTable Print entries are separate keys, so the two views can show
        /// different text for controls with the same name.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__Print__Button__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__Print__Button__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__Print__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__Print__Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__Print__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__Print__Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// ReLayout repeats under this view's prefix with the same three parts. Editing the
        /// CodeCooccurrenceTable ReLayout text does not change these strings.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ReLayout__Button__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ReLayout__Button__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ReLayout__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ReLayout__Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ReLayout__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ReLayout__Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// RotateDiagram here is a ToggleButton under RibbonTemplates. The RibbonTabs RotateDiagram
        /// Header above is a separate entry, so changing one text leaves the other as it was.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__RotateDiagram__ToggleButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__RotateDiagram__ToggleButton__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__RotateDiagram__ToggleButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__RotateDiagram__ToggleButton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter in this class, this one adds no fallback or formatting and returns
        /// GetString's result unchanged. Any placeholder or escaping in the stored text is left for
        /// the caller to handle.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__RotateDiagram__ToggleButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__RotateDiagram__ToggleButton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
    }
}
