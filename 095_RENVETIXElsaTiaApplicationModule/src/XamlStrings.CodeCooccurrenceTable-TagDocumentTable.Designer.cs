namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings {
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__Print__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__Print__Button__ToolTip__ScreenTip_Te" +
                        "xt", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__Print__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__Print__Button__ToolTip__ScreenTip_Ti" +
                        "tle", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ReLayout__Button__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__ReLayout__Button__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ReLayout__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__ReLayout__Button__ToolTip__ScreenTip" +
                        "_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ReLayout__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__ReLayout__Button__ToolTip__ScreenTip" +
                        "_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__RotateDiagram__ToggleButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__RotateDiagram__ToggleButton__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__RotateDiagram__ToggleButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__RotateDiagram__ToggleButton__ToolTip_" +
                        "_ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__RotateDiagram__ToggleButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__RotateDiagram__ToggleButton__ToolTip__" +
                        "ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__MenuItem__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__MenuItem" +
                        "__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__MenuItem__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__MenuItem" +
                        "__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__MenuItem__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__MenuItem" +
                        "__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ShowDiagram__CheckBox__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__ShowDiagram__CheckBox__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ShowTable__CheckBox__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__ShowTable__CheckBox__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleAutoLayout__ToggleButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__ToggleAutoLayout__ToggleButton__Header" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleAutoLayout__ToggleButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__ToggleAutoLayout__ToggleButton__ToolT" +
                        "ip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleAutoLayout__ToggleButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__ToggleAutoLayout__ToggleButton__ToolT" +
                        "ip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleDisplayIconsTemplate__ToggleButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__ToggleDisplayIconsTemplate__ToggleBut" +
                        "ton__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleDisplayIconsTemplate__ToggleButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__ToggleDisplayIconsTemplate__ToggleBut" +
                        "ton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleDisplayIconsTemplate__ToggleButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__ToggleDisplayIconsTemplate__ToggleBut" +
                        "ton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleLayoutMode__ToggleButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__ToggleLayoutMode__ToggleButton__Heade" +
                        "r", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleLayoutMode__ToggleButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__ToggleLayoutMode__ToggleButton__ToolT" +
                        "ip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleLayoutMode__ToggleButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__ToggleLayoutMode__ToggleButton__ToolT" +
                        "ip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__LeftRightGrid__SelectionGrid__DocumentEmptyStatesCtrl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__LeftRigh" +
                        "tGrid__SelectionGrid__DocumentEmptyStatesCtrl__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__LeftRightGrid__SelectionGrid__DocumentGroupEmptyStatesCtrl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__LeftRigh" +
                        "tGrid__SelectionGrid__DocumentGroupEmptyStatesCtrl__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__LeftRightGrid__SelectionGrid__TagEmptyStatesCtrl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__LeftRigh" +
                        "tGrid__SelectionGrid__TagEmptyStatesCtrl__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__LeftRightGrid__SelectionGrid__TagGroupEmptyStatesCtrl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__LeftRigh" +
                        "tGrid__SelectionGrid__TagGroupEmptyStatesCtrl__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__LeftRightGrid__TableGrid__Border__Grid__EmptyStatesControl__Description {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__LeftRigh" +
                        "tGrid__TableGrid__Border__Grid__EmptyStatesControl__Description", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__LeftRightGrid__TableGrid__EmptyStatesControl__Description {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__LeftRigh" +
                        "tGrid__TableGrid__EmptyStatesControl__Description", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__LeftRightGrid__TableGrid__EmptyStatesControl__HelpLinkText {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__LeftRigh" +
                        "tGrid__TableGrid__EmptyStatesControl__HelpLinkText", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTabs__Main__Visualisation__Header2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__Primary" +
                        "ContentUserControl_RibbonTabs__Main__Visualisation__Header2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTabs__Main__Visualisation__Print__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__Primary" +
                        "ContentUserControl_RibbonTabs__Main__Visualisation__Print__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTabs__Main__Visualisation__RotateDiagram__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__Primary" +
                        "ContentUserControl_RibbonTabs__Main__Visualisation__RotateDiagram__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTabs__Sankey__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__Primary" +
                        "ContentUserControl_RibbonTabs__Sankey__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__FitToWindow__Button__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__Primary" +
                        "ContentUserControl_RibbonTemplates__FitToWindow__Button__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__FitToWindow__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__Primary" +
                        "ContentUserControl_RibbonTemplates__FitToWindow__Button__ToolTip__ScreenTip_Tex" +
                        "t", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__FitToWindow__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__Primary" +
                        "ContentUserControl_RibbonTemplates__FitToWindow__Button__ToolTip__ScreenTip_Tit" +
                        "le", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Both__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__Primary" +
                        "ContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton_" +
                        "_Both__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Both__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__Primary" +
                        "ContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton_" +
                        "_Both__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Both__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__Primary" +
                        "ContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton_" +
                        "_Both__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Gray__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__Primary" +
                        "ContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton_" +
                        "_Gray__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Gray__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__Primary" +
                        "ContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton_" +
                        "_Gray__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Gray__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__Primary" +
                        "ContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton_" +
                        "_Gray__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__Primary" +
                        "ContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton_" +
                        "_Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Source__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__Primary" +
                        "ContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton_" +
                        "_Source__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Source__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__Primary" +
                        "ContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton_" +
                        "_Source__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Source__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__Primary" +
                        "ContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton_" +
                        "_Source__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Target__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__Primary" +
                        "ContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton_" +
                        "_Target__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Target__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__Primary" +
                        "ContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton_" +
                        "_Target__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Target__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__Primary" +
                        "ContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton_" +
                        "_Target__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__Primary" +
                        "ContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton_" +
                        "_ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__Primary" +
                        "ContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton_" +
                        "_ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__Print__Button__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__Primary" +
                        "ContentUserControl_RibbonTemplates__Print__Button__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__Print__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__Primary" +
                        "ContentUserControl_RibbonTemplates__Print__Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__Print__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__Primary" +
                        "ContentUserControl_RibbonTemplates__Print__Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ReLayout__Button__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__Primary" +
                        "ContentUserControl_RibbonTemplates__ReLayout__Button__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ReLayout__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__Primary" +
                        "ContentUserControl_RibbonTemplates__ReLayout__Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ReLayout__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__Primary" +
                        "ContentUserControl_RibbonTemplates__ReLayout__Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__RotateDiagram__ToggleButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__Primary" +
                        "ContentUserControl_RibbonTemplates__RotateDiagram__ToggleButton__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__RotateDiagram__ToggleButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__Primary" +
                        "ContentUserControl_RibbonTemplates__RotateDiagram__ToggleButton__ToolTip__Scree" +
                        "nTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__RotateDiagram__ToggleButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__Primary" +
                        "ContentUserControl_RibbonTemplates__RotateDiagram__ToggleButton__ToolTip__Scree" +
                        "nTip_Title", resourceCulture);
            }
        }
    }
}
