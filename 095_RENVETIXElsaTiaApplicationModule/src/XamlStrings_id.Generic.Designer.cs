namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_id {
        
        /// <summary>
        ///   Looks up a localized string similar to Head3.
        /// </summary>
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__Sema" +
                        "nticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__" +
                        "Header3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Head4.
        /// </summary>
        public static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header4 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__Sema" +
                        "nticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__" +
                        "Header4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total.
        /// </summary>
        public static string Generic__ResourceDictionary__MatrixList__ItemsControl_ItemTemplate__DataTemplate__PART_MatrixContainer__Totals__TextBlock_Text {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__MatrixList__ItemsControl_ItemTemplate__DataTemplate" +
                        "__PART_MatrixContainer__Totals__TextBlock_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} does not contains any comments.\r\n\r\nYou can add comments to {0} using the commentary area.
        /// </summary>
        public static string Generic__ResourceDictionary__NoContentMessage__Style__Setter_Value__ControlTemplate__Grid__CommentaryControl {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__NoContentMessage__Style__Setter_Value__ControlTempl" +
                        "ate__Grid__CommentaryControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} does not contains any comments.\r\n\r\nYou can add comments to {0} using the &quot;Comments&quot; tab.
        /// </summary>
        public static string Generic__ResourceDictionary__NoContentMessage__Style__Setter_Value__ControlTemplate__Grid__PART_Details__PART_Comments {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__NoContentMessage__Style__Setter_Value__ControlTempl" +
                        "ate__Grid__PART_Details__PART_Comments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} does not contains any comments.\r\n\r\nYou can add comments to {0} using the commentary area.
        /// </summary>
        public static string Generic__ResourceDictionary__NoContentMessage__Style__Setter_Value__ControlTemplate__Grid__QuotationsPane__Grid__CommentaryControl {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__NoContentMessage__Style__Setter_Value__ControlTempl" +
                        "ate__Grid__QuotationsPane__Grid__CommentaryControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} does not contains any content.\r\n\r\nYou can add content to {0} highlighting any piece of text using the document quotation editor on the left.
        /// </summary>
        public static string Generic__ResourceDictionary__NoContentMessage__Style__Setter_Value__ControlTemplate__Grid__QuotationsPane__Grid__QuotationPreviewer {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__NoContentMessage__Style__Setter_Value__ControlTempl" +
                        "ate__Grid__QuotationsPane__Grid__QuotationPreviewer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}\r\n{1} - {2} - {3} - {4} Quotations(s).\r\nCreated {5} by {6}\r\nModified {7} by {8}.
        /// </summary>
        public static string Generic__ResourceDictionary__StringFormat__Style__Setter_Value__ControlTemplate__Grid__CodingsList__ItemsControl_ItemTemplate__DataTemplate__Grid_ToolTip__TextBlock_Text__MultiBinding {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__StringFormat__Style__Setter_Value__ControlTemplate__" +
                        "Grid__CodingsList__ItemsControl_ItemTemplate__DataTemplate__Grid_ToolTip__TextB" +
                        "lock_Text__MultiBinding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} - [{1}] with type {2}{3}.
        /// </summary>
        public static string Generic__ResourceDictionary__StringFormat__Style__Setter_Value__ControlTemplate__PART_MainGrid__PART_ContentContainer__PART_OverlayTitle__DockPanel__TextBlock_Text__MultiBinding {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__StringFormat__Style__Setter_Value__ControlTemplate_" +
                        "_PART_MainGrid__PART_ContentContainer__PART_OverlayTitle__DockPanel__TextBlock_" +
                        "Text__MultiBinding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to А.
        /// </summary>
        public static string Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollectio" +
                        "n__ControlTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PART_DropDownButton.
        /// </summary>
        public static string Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate__DropDownButton {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollectio" +
                        "n__ControlTemplate__DropDownButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PART_DropDownButton.
        /// </summary>
        public static string Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate__DropDownButton2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollectio" +
                        "n__ControlTemplate__DropDownButton2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PART_DropDownButton.
        /// </summary>
        public static string Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate__DropDownButton3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollectio" +
                        "n__ControlTemplate__DropDownButton3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PART_DropDownButton.
        /// </summary>
        public static string Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate__DropDownButton4 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollectio" +
                        "n__ControlTemplate__DropDownButton4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to А.
        /// </summary>
        public static string Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate10 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollectio" +
                        "n__ControlTemplate10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to А.
        /// </summary>
        public static string Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollectio" +
                        "n__ControlTemplate2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to А.
        /// </summary>
        public static string Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollectio" +
                        "n__ControlTemplate3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to xxx.
        /// </summary>
        public static string Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate4 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollectio" +
                        "n__ControlTemplate4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Э.
        /// </summary>
        public static string Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate5 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollectio" +
                        "n__ControlTemplate5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ի.
        /// </summary>
        public static string Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate7 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollectio" +
                        "n__ControlTemplate7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ի.
        /// </summary>
        public static string Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate8 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollectio" +
                        "n__ControlTemplate8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ñ.
        /// </summary>
        public static string Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollection__ControlTemplate9 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Style__Setter__Setter_Value__RibbonTemplateCollectio" +
                        "n__ControlTemplate9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to → 123.
        /// </summary>
        public static string Generic__ResourceDictionary__Style__Style_Resources__StatusBar__StatusBarItem {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Style__Style_Resources__StatusBar__StatusBarItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 456 →.
        /// </summary>
        public static string Generic__ResourceDictionary__Style__Style_Resources__StatusBar__StatusBarItem2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Style__Style_Resources__StatusBar__StatusBarItem2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SomeText.
        /// </summary>
        public static string Generic__ResourceDictionary__Text__DataTemplate__Grid__DockPanel__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__DataTemplate__Grid__DockPanel__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SomeText.
        /// </summary>
        public static string Generic__ResourceDictionary__Text__DataTemplate__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__DataTemplate__Grid__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Header.
        /// </summary>
        public static string Generic__ResourceDictionary__Text__DataTemplate__StackPanel__DockPanel__Header {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__DataTemplate__StackPanel__DockPanel__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TextBlock.
        /// </summary>
        public static string Generic__ResourceDictionary__Text__DataTemplate__StackPanel__DockPanel__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__DataTemplate__StackPanel__DockPanel__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} times.
        /// </summary>
        public static string Generic__ResourceDictionary__Text__DataTemplate__StackPanel__DockPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__DataTemplate__StackPanel__DockPanel__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SomeText.
        /// </summary>
        public static string Generic__ResourceDictionary__Text__DataTemplate__StackPanel__Header {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__DataTemplate__StackPanel__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TextBlock.
        /// </summary>
        public static string Generic__ResourceDictionary__Text__DataTemplate__StackPanel__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__DataTemplate__StackPanel__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} times.
        /// </summary>
        public static string Generic__ResourceDictionary__Text__DataTemplate__StackPanel__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__DataTemplate__StackPanel__StackPanel__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Re-ordering this matrix might change the order of the groups of codes in this document..
        /// </summary>
        public static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__MatrixList__ItemsControl_ItemTemplate__DataTemplate__PART_MatrixContainer__TextBlock_ToolTip {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Ma" +
                        "trixList__ItemsControl_ItemTemplate__DataTemplate__PART_MatrixContainer__TextB" +
                        "lock_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SummaryTitle.
        /// </summary>
        public static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Metrics__Border__DockPanel__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Met" +
                        "rics__Border__DockPanel__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SummaryTitle2.
        /// </summary>
        public static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Metrics__Border__DockPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Met" +
                        "rics__Border__DockPanel__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SomeText.
        /// </summary>
        public static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Metrics__Border__DockPanel__TextBlock3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Met" +
                        "rics__Border__DockPanel__TextBlock3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 100 / 1000.
        /// </summary>
        public static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Metrics__Border__DockPanel__TextBlock4 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Met" +
                        "rics__Border__DockPanel__TextBlock4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 999.999.
        /// </summary>
        public static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Metrics__Border__DockPanel__TextBlock5 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Met" +
                        "rics__Border__DockPanel__TextBlock5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SomeTextBlock.
        /// </summary>
        public static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_Header__Grid__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollVi" +
                        "ewer__Grid__ExpanderGroupBox_Header__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (({0})).
        /// </summary>
        public static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_Header__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollVi" +
                        "ewer__Grid__ExpanderGroupBox_Header__Grid__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Coder.
        /// </summary>
        public static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__GroupBox__ItemsControl_Resources__DataTemplate__Grid__AddCoderButton__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollVi" +
                        "ewer__Grid__GroupBox__ItemsControl_Resources__DataTemplate__Grid__AddCoderButto" +
                        "n__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (({0})).
        /// </summary>
        public static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__GroupBox_Header__Grid__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollVi" +
                        "ewer__Grid__GroupBox_Header__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New document.
        /// </summary>
        public static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ItemsControl_Resources__DataTemplate__Grid__AddDocumentButton__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollVi" +
                        "ewer__Grid__ItemsControl_Resources__DataTemplate__Grid__AddDocumentButton__Sta" +
                        "ckPanel__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Code.
        /// </summary>
        public static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__DockPanel__CodesList__ItemsControl_Resources__DataTemplate__Grid__AddCodeButton__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Semantic" +
                        "DomainGroupBox__DockPanel__CodesList__ItemsControl_Resources__DataTemplate__Gri" +
                        "d__AddCodeButton__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert startup pattern....
        /// </summary>
        public static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox__DockPanel__ItemsControl_Resources__DataTemplate__ContentContainer__Grid_ContextMenu__TitledContextMenu {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__Scroll" +
                        "Viewer__Grid__ExpanderGroupBox__DockPanel__ItemsControl_Resources__DataTemplate" +
                        "__ContentContainer__Grid_ContextMenu__TitledContextMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SomeTitle.
        /// </summary>
        public static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollVi" +
                        "ewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SomeTitle.
        /// </summary>
        public static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollVi" +
                        "ewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SomeTitle.
        /// </summary>
        public static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollVi" +
                        "ewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert startup pattern....
        /// </summary>
        public static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid_ContextMenu__TitledContextMenu {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollVi" +
                        "ewer__Grid_ContextMenu__TitledContextMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert startup pattern....
        /// </summary>
        public static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__DockPanel__CodesList__ItemsControl_Resources__DataTemplate__ContentContainer__Grid_ContextMenu__TitledContextMenu {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__Semanti" +
                        "cDomainGroupBox__DockPanel__CodesList__ItemsControl_Resources__DataTemplate__Co" +
                        "ntentContainer__Grid_ContextMenu__TitledContextMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert startup pattern....
        /// </summary>
        public static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__Semanti" +
                        "cDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coding Metric - {0:P2}.
        /// </summary>
        public static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__Grid__CodingMetric__Title {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__Semanti" +
                        "cDomainGroupBox__Grid__CodingMetric__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identification Metric - {0:P2}.
        /// </summary>
        public static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__Grid__IdentificationMetric__Title {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__Semanti" +
                        "cDomainGroupBox__Grid__IdentificationMetric__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SomeButton.
        /// </summary>
        public static string Generic__ResourceDictionary__ToolTip__DataTemplate__Grid__DockPanel__Button {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__ToolTip__DataTemplate__Grid__DockPanel__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Button.
        /// </summary>
        public static string Generic__ResourceDictionary__ToolTip__DataTemplate__StackPanel__DockPanel__Button {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__ToolTip__DataTemplate__StackPanel__DockPanel__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SomeButton.
        /// </summary>
        public static string Generic__ResourceDictionary__ToolTip__DataTemplate__StackPanel__DockPanel__Button2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__ToolTip__DataTemplate__StackPanel__DockPanel__Button2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SomeButton.
        /// </summary>
        public static string Generic__ResourceDictionary__ToolTip__DataTemplate__StackPanel__DockPanel__Button3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__ToolTip__DataTemplate__StackPanel__DockPanel__Button3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unlock the Pattern Matching Feature to use the TextMatrix View.
        /// </summary>
        public static string Generic__ResourceDictionary__ToolTip__Style__Setter_Value__ControlTemplate__Grid__PART_MatrixButton__ToolTip {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__ToolTip__Style__Setter_Value__ControlTemplate__Grid__" +
                        "PART_MatrixButton__ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti would try to calculate the identification metric using a random alphanumeric sequence, you only need to enter a {0} value that is not used as alphanumeric character in the current project..
        /// </summary>
        public static string Generic__SemanticDomainIdentificationInfo__Text {
            get {
                return ResourceManager.GetString("Generic__SemanticDomainIdentificationInfo__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You can exclude codings using the semantic domain editor while analyzing this project..
        /// </summary>
        public static string Generic__SemanticDomainsInfo__Text {
            get {
                return ResourceManager.GetString("Generic__SemanticDomainsInfo__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to В.
        /// </summary>
        public static string Generic_ResourceDictionary_Content_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Content_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate_Grid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to В.
        /// </summary>
        public static string Generic_ResourceDictionary_Content_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid2 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Content_Style_Setter_Setter_Value_RibbonTemplateCollec" +
                        "tion_ControlTemplate_Grid2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PART_TopLeft.
        /// </summary>
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PART_DropDownButton.
        /// </summary>
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate_DropDownButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PART_DropDownButton.
        /// </summary>
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton10 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate_DropDownButton10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PART_DropDownButton.
        /// </summary>
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton11 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate_DropDownButton11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PART_DropDownButton.
        /// </summary>
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton12 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate_DropDownButton12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PART_DropDownButton.
        /// </summary>
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton2 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate_DropDownButton2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PART_DropDownButton.
        /// </summary>
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton3 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate_DropDownButton3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PART_DropDownButton.
        /// </summary>
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton4 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate_DropDownButton4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PART_DropDownButton.
        /// </summary>
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton5 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate_DropDownButton5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PART_DropDownButton.
        /// </summary>
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton6 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate_DropDownButton6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PART_DropDownButton.
        /// </summary>
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton7 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate_DropDownButton7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PART_DropDownButton.
        /// </summary>
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton8 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate_DropDownButton8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PART_DropDownButton.
        /// </summary>
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton9 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate_DropDownButton9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to xxxx.
        /// </summary>
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate_Grid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to xxxx.
        /// </summary>
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid2 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate_Grid2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ч.
        /// </summary>
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid3 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate_Grid3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ч.
        /// </summary>
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid4 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate_Grid4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ш.
        /// </summary>
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid5 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate_Grid5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ш.
        /// </summary>
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid6 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate_Grid6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PART_SplitButton.
        /// </summary>
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate_SplitButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PART_SplitButton.
        /// </summary>
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton2 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate_SplitButton2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PART_SplitButton.
        /// </summary>
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton3 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate_SplitButton3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PART_SplitButton.
        /// </summary>
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton4 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate_SplitButton4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PART_SplitButton.
        /// </summary>
        public static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton5 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollectio" +
                        "n_ControlTemplate_SplitButton5", resourceCulture);
            }
        }
    }
}
