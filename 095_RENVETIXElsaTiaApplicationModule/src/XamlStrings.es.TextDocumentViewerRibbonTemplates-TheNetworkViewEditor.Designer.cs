namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_es {
        
        public static string TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__SynchronizeButton__ToggleButton_ToolTip__ScreenTip__Text {
            get {
                return ResourceManager.GetString("TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__SynchronizeButton__ToggleButton_ToolTip__ScreenTip__Text", resourceCulture);
            }
        }
        
        public static string TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__SynchronizeButton__ToggleButton_ToolTip__ScreenTip__Title {
            get {
                return ResourceManager.GetString("TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__SynchronizeButton__ToggleButton_ToolTip__ScreenTip__Title", resourceCulture);
            }
        }
        
        public static string TextDocumentViewerTabs__RibbonTabsCollection__Tools__Transcripts__Header {
            get {
                return ResourceManager.GetString("TextDocumentViewerTabs__RibbonTabsCollection__Tools__Transcripts__Header", resourceCulture);
            }
        }
        
        public static string TextEnumerationTestControl__UserControl__Grid__RadioButton {
            get {
                return ResourceManager.GetString("TextEnumerationTestControl__UserControl__Grid__RadioButton", resourceCulture);
            }
        }
        
        public static string TextEnumerationTestControl__UserControl__Grid__RadioButton2 {
            get {
                return ResourceManager.GetString("TextEnumerationTestControl__UserControl__Grid__RadioButton2", resourceCulture);
            }
        }
        
        public static string TextEnumerationTestControl__UserControl__Grid__RadioButton3 {
            get {
                return ResourceManager.GetString("TextEnumerationTestControl__UserControl__Grid__RadioButton3", resourceCulture);
            }
        }
        
        public static string TextEnumerationTestControl__UserControl__Grid__RadioButton4 {
            get {
                return ResourceManager.GetString("TextEnumerationTestControl__UserControl__Grid__RadioButton4", resourceCulture);
            }
        }
        
        public static string TextEnumerationTestControl__UserControl__Grid__Segments__ListView_View__GridViewColumnHeader {
            get {
                return ResourceManager.GetString("TextEnumerationTestControl__UserControl__Grid__Segments__ListView_View__GridViewColumnHeader", resourceCulture);
            }
        }
        
        public static string TextEnumerationTestControl__UserControl__Grid__Segments__ListView_View__GridViewColumnHeader2 {
            get {
                return ResourceManager.GetString("TextEnumerationTestControl__UserControl__Grid__Segments__ListView_View__GridViewColumnHeader2", resourceCulture);
            }
        }
        
        public static string TextEnumerationTestControl_UserControl_Grid_ListView_ListView_View_GridView_GridViewColumn {
            get {
                return ResourceManager.GetString("TextEnumerationTestControl_UserControl_Grid_ListView_ListView_View_GridView_GridViewColumn", resourceCulture);
            }
        }
        
        public static string TextSearchDialog__UserControl__Grid__CheckBox {
            get {
                return ResourceManager.GetString("TextSearchDialog__UserControl__Grid__CheckBox", resourceCulture);
            }
        }
        
        public static string TextSearchDialog__UserControl__Grid__CheckBox2 {
            get {
                return ResourceManager.GetString("TextSearchDialog__UserControl__Grid__CheckBox2", resourceCulture);
            }
        }
        
        public static string TextSearchDialog__UserControl__Grid__Label {
            get {
                return ResourceManager.GetString("TextSearchDialog__UserControl__Grid__Label", resourceCulture);
            }
        }
        
        public static string TextViewer_Window {
            get {
                return ResourceManager.GetString("TextViewer_Window", resourceCulture);
            }
        }
        
        public static string TheExportControl__Grid__ActionButton__TextBlock {
            get {
                return ResourceManager.GetString("TheExportControl__Grid__ActionButton__TextBlock", resourceCulture);
            }
        }
        
        public static string TheExportControl__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("TheExportControl__Grid__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string TheExportControl__Grid__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("TheExportControl__Grid__StackPanel__TextBlock2", resourceCulture);
            }
        }
        
        public static string TheMainRibbon__Analyze__InterCoderTab {
            get {
                return ResourceManager.GetString("TheMainRibbon__Analyze__InterCoderTab", resourceCulture);
            }
        }
        
        public static string TheMainRibbon__Analyze__InterCoderTab__InterCoderAgreement {
            get {
                return ResourceManager.GetString("TheMainRibbon__Analyze__InterCoderTab__InterCoderAgreement", resourceCulture);
            }
        }
        
        public static string TheMainRibbon__Analyze__InterCoderTab__InterCoderAgreement_Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("TheMainRibbon__Analyze__InterCoderTab__InterCoderAgreement_Button__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string TheMainRibbon__Analyze__InterCoderTab__InterCoderAgreement_Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("TheMainRibbon__Analyze__InterCoderTab__InterCoderAgreement_Button__ToolTip_Title", resourceCulture);
            }
        }
        
        public static string TheMainRibbon__Analyze__InterCoderTab__IntercoderMode_ToggleButton__ToolTip_Text {
            get {
                return ResourceManager.GetString("TheMainRibbon__Analyze__InterCoderTab__IntercoderMode_ToggleButton__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string TheMainRibbon__Analyze__InterCoderTab__IntercoderMode_ToggleButton__ToolTip_Title {
            get {
                return ResourceManager.GetString("TheMainRibbon__Analyze__InterCoderTab__IntercoderMode_ToggleButton__ToolTip_Title", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__Grid__OverviewComponent__HeaderedContentControl_Header__Border__Grid__NavigationButton {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__Grid__OverviewComponent__HeaderedContentControl_Header__Border__Grid__NavigationButton", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__Grid__OverviewComponent__HeaderedContentControl_Header__Border__Grid__TextBlock__Run {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__Grid__OverviewComponent__HeaderedContentControl_Header__Border__Grid__TextBlock__Run", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonContextualTabGroup__NetworkViewEditor_NetworkView {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonContextualTabGroup__NetworkViewEditor_NetworkView", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTabs__ImportExport {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTabs__ImportExport", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTabs__Nodes__Clipboard__Header {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTabs__Nodes__Clipboard__Header", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ClearNodeSizeTemplate__Button {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ClearNodeSizeTemplate__Button", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__CopyToClipboard__Button__Header {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__CopyToClipboard__Button__Header", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__CopyToClipboard__Button_ToolTip__ScreenTip__Text {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__CopyToClipboard__Button_ToolTip__ScreenTip__Text", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__CopyToClipboard__Button_ToolTip__ScreenTip__Title {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__CopyToClipboard__Button_ToolTip__ScreenTip__Title", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__CreateLink__Button {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__CreateLink__Button", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__CutLink__Button {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__CutLink__Button", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__DeleteEntityTemplate__Button {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__DeleteEntityTemplate__Button", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__DuplicateTagsTemplate__Button {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__DuplicateTagsTemplate__Button", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__EditEntityComment__Button {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__EditEntityComment__Button", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__EditNetworkComment__Button {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__EditNetworkComment__Button", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__EntityChangeColor__ColorPicker__MenuItem {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__EntityChangeColor__ColorPicker__MenuItem", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ExportAsBitmap__Button {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ExportAsBitmap__Button", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ExportAsXPS__Button {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ExportAsXPS__Button", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__FitToWindow__Button {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__FitToWindow__Button", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__FlipLink__Button {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__FlipLink__Button", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__HyperlinkRelation__ComboBox {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__HyperlinkRelation__ComboBox", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ImportAddNodesTemplate__AddNodesFromList {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ImportAddNodesTemplate__AddNodesFromList", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ImportAddNodesTemplate__AddNodesFromList__Button_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ImportAddNodesTemplate__AddNodesFromList__Button_ToolTip__ScreenTip", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ImportAddNodesTemplate__AddNodesFromList__Button_ToolTip__ScreenTip2 {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ImportAddNodesTemplate__AddNodesFromList__Button_ToolTip__ScreenTip2", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ImportCooccurringCodesTemplate__Button2 {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ImportCooccurringCodesTemplate__Button2", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ImportNeighborsTemplate__SplitButton {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ImportNeighborsTemplate__SplitButton", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ImportNeighborsTemplate__SplitButton__MenuItem__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ImportNeighborsTemplate__SplitButton__MenuItem__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ImportNeighborsTemplate__SplitButton__MenuItem__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ImportNeighborsTemplate__SplitButton__MenuItem__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ImportNeighborsTemplate__SplitButton__MenuItem10 {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ImportNeighborsTemplate__SplitButton__MenuItem10", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ImportNeighborsTemplate__SplitButton__MenuItem6 {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ImportNeighborsTemplate__SplitButton__MenuItem6", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ImportNeighborsTemplate__SplitButton__MenuItem7 {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ImportNeighborsTemplate__SplitButton__MenuItem7", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ImportNeighborsTemplate__SplitButton__MenuItem8 {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ImportNeighborsTemplate__SplitButton__MenuItem8", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ImportNeighborsTemplate__SplitButton__MenuItem9 {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__ImportNeighborsTemplate__SplitButton__MenuItem9", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__InvertSelectionTemplate__Button {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__InvertSelectionTemplate__Button", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__LinkGroupBoxTemplate__Links__Button {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__LinkGroupBoxTemplate__Links__Button", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__LinkGroupBoxTemplate__Links__Button2 {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__LinkGroupBoxTemplate__Links__Button2", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__LinkGroupBoxTemplate__Links__Button3 {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__LinkGroupBoxTemplate__Links__Button3", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__LinkGroupBoxTemplate__Links__Button4 {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__LinkGroupBoxTemplate__Links__Button4", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__LinkGroupBoxTemplate__Links__Button5 {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__LinkGroupBoxTemplate__Links__Button5", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__LinkRelationTemplate__ComboBox {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__LinkRelationTemplate__ComboBox", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__MoveToBackTemplate__Button {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__MoveToBackTemplate__Button", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__MoveToFrontTemplate__Button {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__MoveToFrontTemplate__Button", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__NewCodeTemplate__Button {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__NewCodeTemplate__Button", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__NewGroupTemplate__NewGroupButton__Button_Style__Style_Triggers__MultiDataTrigger__Setter_Value__ScreenTip__DisableReason {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__NewGroupTemplate__NewGroupButton__Button_Style__Style_Triggers__MultiDataTrigger__Setter_Value__ScreenTip__DisableReason", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__NewGroupTemplate__NewGroupButton__Button_Style__Style_Triggers__MultiDataTrigger__Setter_Value__ScreenTip__DisableReason2 {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__NewGroupTemplate__NewGroupButton__Button_Style__Style_Triggers__MultiDataTrigger__Setter_Value__ScreenTip__DisableReason2", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__NewGroupTemplate__NewGroupButton__Button_Style__Style_Triggers__MultiDataTrigger__Setter_Value__ScreenTip__Text {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__NewGroupTemplate__NewGroupButton__Button_Style__Style_Triggers__MultiDataTrigger__Setter_Value__ScreenTip__Text", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__NewGroupTemplate__NewGroupButton__Button_Style__Style_Triggers__MultiDataTrigger__Setter_Value__ScreenTip__Text2 {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__NewGroupTemplate__NewGroupButton__Button_Style__Style_Triggers__MultiDataTrigger__Setter_Value__ScreenTip__Text2", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__NewGroupTemplate__NewGroupButton__Button_Style__Style_Triggers__MultiDataTrigger__Setter_Value__ScreenTip__Text3 {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__NewGroupTemplate__NewGroupButton__Button_Style__Style_Triggers__MultiDataTrigger__Setter_Value__ScreenTip__Text3", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__NewGroupTemplate__NewGroupButton__Button_Style__Style_Triggers__MultiDataTrigger__Setter_Value__ScreenTip__Title {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__NewGroupTemplate__NewGroupButton__Button_Style__Style_Triggers__MultiDataTrigger__Setter_Value__ScreenTip__Title", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__NewGroupTemplate__NewGroupButton__Button_Style__Style_Triggers__MultiDataTrigger__Setter_Value__ScreenTip__Title2 {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__NewGroupTemplate__NewGroupButton__Button_Style__Style_Triggers__MultiDataTrigger__Setter_Value__ScreenTip__Title2", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__NewGroupTemplate__NewGroupButton__Button_Style__Style_Triggers__MultiDataTrigger__Setter_Value__ScreenTip__Title3 {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__NewGroupTemplate__NewGroupButton__Button_Style__Style_Triggers__MultiDataTrigger__Setter_Value__ScreenTip__Title3", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__NewGroupTemplate__NewGroupButton__Header {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__NewGroupTemplate__NewGroupButton__Header", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__Overview__ToggleButton {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__Overview__ToggleButton", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__PasteFromClipboard__Button__Header {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__PasteFromClipboard__Button__Header", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__PasteFromClipboard__Button_ToolTip__ScreenTip__Text {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__PasteFromClipboard__Button_ToolTip__ScreenTip__Text", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__PasteFromClipboard__Button_ToolTip__ScreenTip__Title {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__PasteFromClipboard__Button_ToolTip__ScreenTip__Title", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__PrintNetworkView__Button {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__PrintNetworkView__Button", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__RemoveNodeTemplate__Button {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__RemoveNodeTemplate__Button", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__RenameEntityTemplate__Button {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__RenameEntityTemplate__Button", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__Reroute__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__Reroute__SplitButton__MenuItem", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__Reroute__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__Reroute__SplitButton__MenuItem2", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__Reroute__SplitButton__MenuItem3 {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__Reroute__SplitButton__MenuItem3", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__Reroute__SplitButton__MenuItem4 {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__Reroute__SplitButton__MenuItem4", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__SaveAsTemplate__Button {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__SaveAsTemplate__Button", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__SaveTemplate__Button {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__SaveTemplate__Button", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__SelectAllTemplate__Button {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__SelectAllTemplate__Button", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__SelectLayout__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__SelectLayout__SplitButton__MenuItem", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__SelectLayout__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__SelectLayout__SplitButton__MenuItem2", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__SelectLayout__SplitButton__MenuItem3 {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__SelectLayout__SplitButton__MenuItem3", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__SelectLayout__SplitButton__MenuItem4 {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__SelectLayout__SplitButton__MenuItem4", resourceCulture);
            }
        }
        
        public static string TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__SelectLayout__SplitButton__MenuItem5 {
            get {
                return ResourceManager.GetString("TheNetworkViewEditor__PrimaryContentUserControl_RibbonTemplates__SelectLayout__SplitButton__MenuItem5", resourceCulture);
            }
        }
    }
}
