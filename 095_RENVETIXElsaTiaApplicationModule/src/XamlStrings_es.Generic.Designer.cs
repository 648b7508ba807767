namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_es {

        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header4 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header4", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__MatrixList__ItemsControl_ItemTemplate__DataTemplate__PART_MatrixContainer__Totals__TextBlock_Text {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__MatrixList__ItemsControl_ItemTemplate__DataTemplate__PART_MatrixContainer__Totals__TextBlock_Text", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__NoContentMessage__Style__Setter_Value__ControlTemplate__Grid__CommentaryControl {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__NoContentMessage__Style__Setter_Value__ControlTemplate__Grid__CommentaryControl", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__NoContentMessage__Style__Setter_Value__ControlTemplate__Grid__PART_Details__PART_Comments {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__NoContentMessage__Style__Setter_Value__ControlTemplate__Grid__PART_Details__PART_Comments", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__NoContentMessage__Style__Setter_Value__ControlTemplate__Grid__QuotationsPane__Grid__CommentaryControl {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__NoContentMessage__Style__Setter_Value__ControlTemplate__Grid__QuotationsPane__Grid__CommentaryControl", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__NoContentMessage__Style__Setter_Value__ControlTemplate__Grid__QuotationsPane__Grid__QuotationPreviewer {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__NoContentMessage__Style__Setter_Value__ControlTemplate__Grid__QuotationsPane__Grid__QuotationPreviewer", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__StringFormat__Style__Setter_Value__ControlTemplate__Grid__CodingsList__ItemsControl_ItemTemplate__DataTemplate__Grid_ToolTip__TextBlock_Text__MultiBinding {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__StringFormat__Style__Setter_Value__ControlTemplate__Grid__CodingsList__ItemsControl_ItemTemplate__DataTemplate__Grid_ToolTip__TextBlock_Text__MultiBinding", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__StringFormat__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__PART_OverlayTitle__DockPanel__TextBlock_Text__MultiBinding {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__StringFormat__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__PART_OverlayTitle__DockPanel__TextBlock_Text__MultiBinding", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate__DropDownButton {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate__DropDownButton", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate__DropDownButton2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate__DropDownButton2", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate__DropDownButton3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate__DropDownButton3", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate__DropDownButton4 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate__DropDownButton4", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate10 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate10", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate2", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate3", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate4 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate4", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate5 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate5", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate7 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate7", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate8 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate8", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate9 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate9", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Style__Style_Resources__StatusBar__StatusBarItem {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Style__Style_Resources__StatusBar__StatusBarItem", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Style__Style_Resources__StatusBar__StatusBarItem2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Style__Style_Resources__StatusBar__StatusBarItem2", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Text__DataTemplate__Grid__DockPanel__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__DataTemplate__Grid__DockPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Text__DataTemplate__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__DataTemplate__Grid__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Text__DataTemplate__StackPanel__DockPanel__Header {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__DataTemplate__StackPanel__DockPanel__Header", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Text__DataTemplate__StackPanel__DockPanel__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__DataTemplate__StackPanel__DockPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Text__DataTemplate__StackPanel__DockPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__DataTemplate__StackPanel__DockPanel__TextBlock2", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Text__DataTemplate__StackPanel__Header {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__DataTemplate__StackPanel__Header", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Text__DataTemplate__StackPanel__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__DataTemplate__StackPanel__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Text__DataTemplate__StackPanel__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__DataTemplate__StackPanel__StackPanel__TextBlock2", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__MatrixList__ItemsControl_ItemTemplate__DataTemplate__PART_MatrixContainer__TextBlock_ToolTip {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__MatrixList__ItemsControl_ItemTemplate__DataTemplate__PART_MatrixContainer__TextBlock_ToolTip", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Metrics__Border__DockPanel__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Metrics__Border__DockPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Metrics__Border__DockPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Metrics__Border__DockPanel__TextBlock2", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Metrics__Border__DockPanel__TextBlock3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Metrics__Border__DockPanel__TextBlock3", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Metrics__Border__DockPanel__TextBlock4 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Metrics__Border__DockPanel__TextBlock4", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Metrics__Border__DockPanel__TextBlock5 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Metrics__Border__DockPanel__TextBlock5", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_Header__Grid__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_Header__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_Header__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_Header__Grid__TextBlock2", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__GroupBox__ItemsControl_Resources__DataTemplate__Grid__AddCoderButton__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__GroupBox__ItemsControl_Resources__DataTemplate__Grid__AddCoderButton__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__GroupBox_Header__Grid__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__GroupBox_Header__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ItemsControl_Resources__DataTemplate__Grid__AddDocumentButton__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ItemsControl_Resources__DataTemplate__Grid__AddDocumentButton__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__DockPanel__CodesList__ItemsControl_Resources__DataTemplate__Grid__AddCodeButton__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__DockPanel__CodesList__ItemsControl_Resources__DataTemplate__Grid__AddCodeButton__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox__DockPanel__ItemsControl_Resources__DataTemplate__ContentContainer__Grid_ContextMenu__TitledContextMenu {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox__DockPanel__ItemsControl_Resources__DataTemplate__ContentContainer__Grid_ContextMenu__TitledContextMenu", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu2", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu3", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid_ContextMenu__TitledContextMenu {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid_ContextMenu__TitledContextMenu", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__DockPanel__CodesList__ItemsControl_Resources__DataTemplate__ContentContainer__Grid_ContextMenu__TitledContextMenu {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__DockPanel__CodesList__ItemsControl_Resources__DataTemplate__ContentContainer__Grid_ContextMenu__TitledContextMenu", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__Grid__CodingMetric__Title {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__Grid__CodingMetric__Title", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__Grid__IdentificationMetric__Title {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__Grid__IdentificationMetric__Title", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__ToolTip__DataTemplate__Grid__DockPanel__Button {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__ToolTip__DataTemplate__Grid__DockPanel__Button", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__ToolTip__DataTemplate__StackPanel__DockPanel__Button {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__ToolTip__DataTemplate__StackPanel__DockPanel__Button", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__ToolTip__DataTemplate__StackPanel__DockPanel__Button2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__ToolTip__DataTemplate__StackPanel__DockPanel__Button2", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__ToolTip__DataTemplate__StackPanel__DockPanel__Button3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__ToolTip__DataTemplate__StackPanel__DockPanel__Button3", resourceCulture);
            }
        }
        
        public static string Generic__ResourceDictionary__ToolTip__Style__Setter_Value__ControlTemplate__Grid__PART_MatrixButton__ToolTip {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__ToolTip__Style__Setter_Value__ControlTemplate__Grid__PART_MatrixButton__ToolTip", resourceCulture);
            }
        }
        
        public static string Generic__SemanticDomainIdentificationInfo__Text {
            get {
                return ResourceManager.GetString("Generic__SemanticDomainIdentificationInfo__Text", resourceCulture);
            }
        }
        
        public static string Generic__SemanticDomainsInfo__Text {
            get {
                return ResourceManager.GetString("Generic__SemanticDomainsInfo__Text", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Content_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Content_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Content_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid2 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Content_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid2", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton10 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton10", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton11 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton11", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton12 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton12", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton2 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton2", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton3 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton3", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton4 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton4", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton5 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton5", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton6 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton6", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton7 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton7", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton8 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton8", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton9 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton9", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid2 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid2", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid3 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid3", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid4 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid4", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid5 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid5", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid6 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid6", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton2 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton2", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton3 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton3", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton4 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton4", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton5 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton5", resourceCulture);
            }
        }
        
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton6 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton6", resourceCulture);
            }
        }
    }
}
