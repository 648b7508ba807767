namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_zh {
        
        public static string FloatingWindowRibbon__QuickAccessMenuItem__Quick_RedoButton__FallbackValue {
            get {
                return ResourceManager.GetString("FloatingWindowRibbon__QuickAccessMenuItem__Quick_RedoButton__FallbackValue", resourceCulture);
            }
        }
        
        public static string FloatingWindowRibbon__QuickAccessMenuItem__Quick_UndoButton__FallbackValue {
            get {
                return ResourceManager.GetString("FloatingWindowRibbon__QuickAccessMenuItem__Quick_UndoButton__FallbackValue", resourceCulture);
            }
        }
        
        public static string FloatingWindowRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_RedoButton {
            get {
                return ResourceManager.GetString("FloatingWindowRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_RedoButton", resourceCulture);
            }
        }
        
        public static string FloatingWindowRibbon__TheRibbon__Ribbon_ToolBarItems__Button_ToolTip__ScreenTip__Text {
            get {
                return ResourceManager.GetString("FloatingWindowRibbon__TheRibbon__Ribbon_ToolBarItems__Button_ToolTip__ScreenTip__Text", resourceCulture);
            }
        }
        
        public static string FloatingWindowRibbon__TheRibbon__Ribbon_ToolBarItems__Button_ToolTip__ScreenTip__Title {
            get {
                return ResourceManager.GetString("FloatingWindowRibbon__TheRibbon__Ribbon_ToolBarItems__Button_ToolTip__ScreenTip__Title", resourceCulture);
            }
        }
        
        public static string FloatingWindowRibbon_Ribbon_Ribbon_QuickAccessItems_QuickAccessMenuItem_SplitButton2 {
            get {
                return ResourceManager.GetString("FloatingWindowRibbon_Ribbon_Ribbon_QuickAccessItems_QuickAccessMenuItem_SplitButton2", resourceCulture);
            }
        }
        
        public static string FocusGroupdataAutoCodingDialog__NormalDialog__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingDialog__NormalDialog__Grid__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string FocusGroupdataAutoCodingDialog__NormalDialog__Grid__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingDialog__NormalDialog__Grid__StackPanel__TextBlock2", resourceCulture);
            }
        }
        
        public static string FocusGroupdataAutoCodingDialog__NormalDialog__Grid__StackPanel__TextBlock3 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingDialog__NormalDialog__Grid__StackPanel__TextBlock3", resourceCulture);
            }
        }
        
        public static string FrequenciesControl__ThisContol__ThisGrid__TextBlock {
            get {
                return ResourceManager.GetString("FrequenciesControl__ThisContol__ThisGrid__TextBlock", resourceCulture);
            }
        }
        
        public static string FrequenciesControl__ThisContol__ThisGrid__TextBlock2 {
            get {
                return ResourceManager.GetString("FrequenciesControl__ThisContol__ThisGrid__TextBlock2", resourceCulture);
            }
        }
        
        public static string FrequenciesControl__ThisContol__UserControl_ToolTip__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("FrequenciesControl__ThisContol__UserControl_ToolTip__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string FrequenciesControl__ThisContol__UserControl_ToolTip__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("FrequenciesControl__ThisContol__UserControl_ToolTip__StackPanel__TextBlock2", resourceCulture);
            }
        }
        
        public static string Generic__AddCodersHint__Run__Text {
            get {
                return ResourceManager.GetString("Generic__AddCodersHint__Run__Text", resourceCulture);
            }
        }
        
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
        
        public static string Generic__CodingSingleCodeSemanticDomainWarning__Text {
            get {
                return ResourceManager.GetString("Generic__CodingSingleCodeSemanticDomainWarning__Text", resourceCulture);
            }
        }
        
        public static string Generic__CompactDocumentViewTemplate__ControlTemplate_Triggers__DataTrigger__Setter__Value {
            get {
                return ResourceManager.GetString("Generic__CompactDocumentViewTemplate__ControlTemplate_Triggers__DataTrigger__Setter__Value", resourceCulture);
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
        
        public static string Generic__FullDocumentViewTemplate__ControlTemplate_Triggers__DataTrigger__Setter__Value {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate__ControlTemplate_Triggers__DataTrigger__Setter__Value", resourceCulture);
            }
        }
        
        public static string Generic__FullDocumentViewTemplate__Grid__GroupBox__Grid__ItemsControl_Resources__DataTemplate__Grid__NoChromeButton__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate__Grid__GroupBox__Grid__ItemsControl_Resources__DataTemplate__Grid__NoChromeButton__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string Generic__FullDocumentViewTemplate2__ControlTemplate_Triggers__DataTrigger__Setter__Value {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__ControlTemplate_Triggers__DataTrigger__Setter__Value", resourceCulture);
            }
        }
        
        public static string Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox__Grid__MetricView__Title {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox__Grid__MetricView__Title", resourceCulture);
            }
        }
        
        public static string Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox__Grid__MetricView__Title2 {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox__Grid__MetricView__Title2", resourceCulture);
            }
        }
        
        public static string Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu", resourceCulture);
            }
        }
        
        public static string Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header", resourceCulture);
            }
        }
        
        public static string Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header2", resourceCulture);
            }
        }
        
        public static string Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header3 {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header3", resourceCulture);
            }
        }
        
        public static string Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header4 {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header4", resourceCulture);
            }
        }
        
        public static string Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header5 {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header5", resourceCulture);
            }
        }
        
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
        
        public static string Generic__ResourceDictionary__Header__DataTemplate__StackPanel__Expander {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__DataTemplate__StackPanel__Expander", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem2", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem3", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem4 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem4", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem5 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem5", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem6 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem6", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem7 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem7", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem8 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem8", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem9 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__Grid_ContextMenu__MenuItem9", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox__DockPanel__ItemsControl_Resources__DataTemplate__ContentContainer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox__DockPanel__ItemsControl_Resources__DataTemplate__ContentContainer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header2", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header3", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header4 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header4", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header5 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header5", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header6 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header6", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header7 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header7", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header8 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header8", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header2", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header3", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header4 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header4", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__DockPanel__CodesList__ItemsControl_Resources__DataTemplate__ContentContainer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__DockPanel__CodesList__ItemsControl_Resources__DataTemplate__ContentContainer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header2", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header3", resourceCulture);
            }
        }
    }
}
