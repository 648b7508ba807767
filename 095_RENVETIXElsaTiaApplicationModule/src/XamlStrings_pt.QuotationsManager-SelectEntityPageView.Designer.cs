namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_pt {
        
        public static string ApplicationModules_Managers_Quotations_QuotationsManager__Manager_RibbonTemplates__InVivoCoding__Button_ToolTip__ScreenTip__DisableReason {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Quotations_QuotationsManager__Manager_RibbonTempl" +
                        "ates__InVivoCoding__Button_ToolTip__ScreenTip__DisableReason", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Quotations_QuotationsManager__Manager_RibbonTemplates__InVivoCoding__Button_ToolTip__ScreenTip__Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Quotations_QuotationsManager__Manager_RibbonTempl" +
                        "ates__InVivoCoding__Button_ToolTip__ScreenTip__Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Quotations_QuotationsManager__Manager_RibbonTemplates__InVivoCoding__Button_ToolTip__ScreenTip__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Quotations_QuotationsManager__Manager_RibbonTempl" +
                        "ates__InVivoCoding__Button_ToolTip__ScreenTip__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_RelationTypes_CreateRelationTypeDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_RelationTypes_CreateRelationTypeDialog__Grid__Te" +
                        "xtBlock", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_RelationTypes_CreateRelationTypeDialog__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_RelationTypes_CreateRelationTypeDialog__Grid__Te" +
                        "xtBlock2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_RelationTypes_RelationTypeManager__Manager_PreviewEmptyState__EmptyStatesControl__HelpLinkText {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_RelationTypes_RelationTypeManager__Manager_Previ" +
                        "ewEmptyState__EmptyStatesControl__HelpLinkText", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_RelationTypes_RelationTypeManager__Manager_PreviewEmptyState__EmptyStatesControl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_RelationTypes_RelationTypeManager__Manager_Previ" +
                        "ewEmptyState__EmptyStatesControl__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_TagGroups_TagGroupsManager__GroupManager_GroupsEmptyState__EmptyStatesControl__Description {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_TagGroups_TagGroupsManager__GroupManager_Groups" +
                        "EmptyState__EmptyStatesControl__Description", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_TagGroups_TagGroupsManager__GroupManager_GroupsEmptyState__EmptyStatesControl__HelpLinkText {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_TagGroups_TagGroupsManager__GroupManager_Groups" +
                        "EmptyState__EmptyStatesControl__HelpLinkText", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_TagGroups_TagGroupsManager__GroupManager_GroupsEmptyState__EmptyStatesControl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_TagGroups_TagGroupsManager__GroupManager_Groups" +
                        "EmptyState__EmptyStatesControl__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Tags_TagsManager__Manager_GroupsEmptyState__EmptyStatesControl__Description {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Tags_TagsManager__Manager_GroupsEmptyState__Empt" +
                        "yStatesControl__Description", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Tags_TagsManager__Manager_GroupsEmptyState__EmptyStatesControl__HelpLinkText {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Tags_TagsManager__Manager_GroupsEmptyState__Empt" +
                        "yStatesControl__HelpLinkText", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Tags_TagsManager__Manager_GroupsEmptyState__EmptyStatesControl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Tags_TagsManager__Manager_GroupsEmptyState__Empt" +
                        "yStatesControl__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Tags_TagsManager__Manager_ItemsEmptyState__EmptyStatesControl__Description {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Tags_TagsManager__Manager_ItemsEmptyState__Empty" +
                        "StatesControl__Description", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Tags_TagsManager__Manager_ItemsEmptyState__EmptyStatesControl__HelpLinkText {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Tags_TagsManager__Manager_ItemsEmptyState__Empty" +
                        "StatesControl__HelpLinkText", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Tags_TagsManager__Manager_ItemsEmptyState__EmptyStatesControl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Tags_TagsManager__Manager_ItemsEmptyState__Empty" +
                        "StatesControl__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Tags_TagsManager__Manager_ItemsList__TagModelList_CloudItemTemplate__DataTemplate__TextBlock_ToolTip__Border__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Tags_TagsManager__Manager_ItemsList__TagModelLis" +
                        "t_CloudItemTemplate__DataTemplate__TextBlock_ToolTip__Border__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Tags_TagsManager__Manager_ItemsList__TagModelList_CloudItemTemplate__DataTemplate__TextBlock_ToolTip__Border__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Tags_TagsManager__Manager_ItemsList__TagModelLis" +
                        "t_CloudItemTemplate__DataTemplate__TextBlock_ToolTip__Border__Grid__TextBlock2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_QueryEditors_Views_QueryTool__Main_Grid__Query_Grid__Editor_Grid__QueryGrid__EmptyStatesControl__HelpLinkText {
            get {
                return ResourceManager.GetString("ApplicationModules_QueryEditors_Views_QueryTool__Main_Grid__Query_Grid__Edit" +
                        "or_Grid__QueryGrid__EmptyStatesControl__HelpLinkText", resourceCulture);
            }
        }
        
        public static string ApplicationModules_QueryEditors_Views_QueryTool__Main_Grid__Query_Grid__Editor_Grid__QueryGrid__EmptyStatesControl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_QueryEditors_Views_QueryTool__Main_Grid__Query_Grid__Edit" +
                        "or_Grid__QueryGrid__EmptyStatesControl__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_QueryEditors_Views_QueryTool__Main_Grid__Query_Grid__Query_List_Grid__EmptyStatesControl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_QueryEditors_Views_QueryTool__Main_Grid__Query_Grid__Quer" +
                        "y_List_Grid__EmptyStatesControl__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_QueryEditors_Views_QueryTool__Main_Grid__Query_Grid__Query_List_Grid__EmptyStatesControl__Title2 {
            get {
                return ResourceManager.GetString("ApplicationModules_QueryEditors_Views_QueryTool__Main_Grid__Query_Grid__Quer" +
                        "y_List_Grid__EmptyStatesControl__Title2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_EntityRecognitionCategoryView__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_EntityRecognitionCategoryView__Grid__" +
                        "TextBlock", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_EntityRecognitionCategoryView__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_EntityRecognitionCategoryView__Grid__" +
                        "TextBlock2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_EntityRecognitionModelList__CheckableListView_DetailsViewColumns__Count__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_EntityRecognitionModelList__Checkable" +
                        "ListView_DetailsViewColumns__Count__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_EntityRecognitionModelList__CheckableListView_DetailsViewColumns__Label__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_EntityRecognitionModelList__Checkable" +
                        "ListView_DetailsViewColumns__Label__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_EntityRecognitionModelList__CheckableListView_DetailsViewColumns__Match__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_EntityRecognitionModelList__Checkable" +
                        "ListView_DetailsViewColumns__Match__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_EntityRecognitionModelList__CheckableListView_DetailsViewColumns__SuggestedCode__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_EntityRecognitionModelList__Checkable" +
                        "ListView_DetailsViewColumns__SuggestedCode__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_EntityRecognitionModelList__CheckableListView_SingleColumnViewColumn__ColumnDefinition__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_EntityRecognitionModelList__Checkable" +
                        "ListView_SingleColumnViewColumn__ColumnDefinition__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_EntityRecognitionPageView__Grid__Button__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_EntityRecognitionPageView__Grid__Butt" +
                        "on__Content", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_EntityRecognitionPageView__Grid__Button__Content2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_EntityRecognitionPageView__Grid__Butt" +
                        "on__Content2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_EntityRecognitionPageView__Grid__Button__Content3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_EntityRecognitionPageView__Grid__Butt" +
                        "on__Content3", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_EntityRecognitionPageView__Grid__Button_ToolTip__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_EntityRecognitionPageView__Grid__Butt" +
                        "on_ToolTip__Content", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_EntityRecognitionPageView__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_EntityRecognitionPageView__Grid__Stac" +
                        "kPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_EntityRecognitionPageView__Grid__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_EntityRecognitionPageView__Grid__Stac" +
                        "kPanel__TextBlock2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_EntityRecognitionPageView__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_EntityRecognitionPageView__Grid__Text" +
                        "Block", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_ModelDownloadManager__Grid__BindableTextBlock_InlineList__MultiBinding__term__Binding_Source__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ModelDownloadManager__Grid__Bindable" +
                        "TextBlock_InlineList__MultiBinding__term__Binding_Source__TextBlock", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_ModelDownloadManager__Grid__Button__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ModelDownloadManager__Grid__Button__" +
                        "Content", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_ModelDownloadManager__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ModelDownloadManager__Grid__TextBlock" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_ModelDownloadManager__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ModelDownloadManager__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_ModelItemControl__Grid__Button__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ModelItemControl__Grid__Button__Cont" +
                        "ent", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_ModelItemControl__Grid__Button__Content2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ModelItemControl__Grid__Button__Cont" +
                        "ent2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_ModelItemControl__Grid__Button__Content3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ModelItemControl__Grid__Button__Cont" +
                        "ent3", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_PhraseSearchListItem__Grid__DefaultSynonymTextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_PhraseSearchListItem__Grid__DefaultSy" +
                        "nonymTextBlock", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_PhraseSearchListItem__Grid__Placeholder__Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_PhraseSearchListItem__Grid__Placehol" +
                        "der__Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__Button__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__Button__C" +
                        "ontent", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__Button__Content2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__Button__C" +
                        "ontent2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__ScrollViewer__DockPanel__Grid__Button__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__ScrollVie" +
                        "wer__DockPanel__Grid__Button__Content", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__ScrollViewer__DockPanel__Grid__Button__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__ScrollVie" +
                        "wer__DockPanel__Grid__Button__TextBlock", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__ScrollViewer__DockPanel__Grid__Button_ToolTip__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__ScrollVie" +
                        "wer__DockPanel__Grid__Button_ToolTip__Content", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__ScrollViewer__DockPanel__Grid__CheckBox__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__ScrollVie" +
                        "wer__DockPanel__Grid__CheckBox__Content", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__ScrollViewer__DockPanel__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__ScrollVie" +
                        "wer__DockPanel__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__StackPane" +
                        "l__TextBlock", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__StackPane" +
                        "l__TextBlock2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__TextBlock" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__Button__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__Button__C" +
                        "ontent", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__Button__Content2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__Button__C" +
                        "ontent2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__CheckBox__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__CheckBox__" +
                        "Content", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__RTFBox__RichTextBox_ContextMenu__Copy__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__RTFBox__Ri" +
                        "chTextBox_ContextMenu__Copy__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__RTFBox__RichTextBox_ContextMenu__Cut__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__RTFBox__Ri" +
                        "chTextBox_ContextMenu__Cut__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__RTFBox__RichTextBox_ContextMenu__MenuItem__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__RTFBox__Ri" +
                        "chTextBox_ContextMenu__MenuItem__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__StackPane" +
                        "l__TextBlock", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__StackPane" +
                        "l__TextBlock2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__TextBlock" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__TextBlock2" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__TextBlock3" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__Border__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__Border__TextBlo" +
                        "ck", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__Button__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__Button__Conten" +
                        "t", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__Button__Content2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__Button__Conten" +
                        "t2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__Coding__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__Coding__StackP" +
                        "anel__TextBlock", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__Coding__StackPanel__TextBlock__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__Coding__StackP" +
                        "anel__TextBlock__ToolTip", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__PART_ApplyPurposedCodes__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__PART_ApplyPurpo" +
                        "sedCodes__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__PART_ApplyPurposedCodes__StackPanel__TextBlock__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__PART_ApplyPurpo" +
                        "sedCodes__StackPanel__TextBlock__ToolTip", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__StackPanel__Te" +
                        "xtBlock", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__ViewOptions__MenuItem__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__ViewOptions__Me" +
                        "nuItem__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__ViewOptions__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__ViewOptions__Me" +
                        "nuItem__Header2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__ViewOptions__MenuItem__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__ViewOptions__Me" +
                        "nuItem__ToolTip", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_ResultScopeControl__Border__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ResultScopeControl__Border__Grid__Te" +
                        "xtBlock", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_RetrievalToolWizard__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_RetrievalToolWizard__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_ScopeControl__Border__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ScopeControl__Border__Grid__TextBlock" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_ScopePageView__Grid__Button__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ScopePageView__Grid__Button__Content" +
                        "", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_ScopePageView__Grid__CheckBox__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ScopePageView__Grid__CheckBox__Conte" +
                        "nt", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_ScopePageView__Grid__CheckBox__Content2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ScopePageView__Grid__CheckBox__Conte" +
                        "nt2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_ScopePageView__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ScopePageView__Grid__StackPanel__Text" +
                        "Block", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_ScopePageView__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ScopePageView__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_ScopePageView__Grid__TextBlock_Text__MultiBinding__StringFormat {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ScopePageView__Grid__TextBlock_Text__" +
                        "MultiBinding__StringFormat", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_ScopePageView__Grid__TextBlock_Text__MultiBinding__StringFormat2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ScopePageView__Grid__TextBlock_Text__" +
                        "MultiBinding__StringFormat2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__Border__Grid__RadioButton__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__Border__G" +
                        "rid__RadioButton__Content", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__Border__Grid__RadioButton__Content2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__Border__G" +
                        "rid__RadioButton__Content2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__Border__Grid__RadioButton__Content3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__Border__G" +
                        "rid__RadioButton__Content3", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__Button__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__Button__" +
                        "Content", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__Button__Content2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__Button__" +
                        "Content2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__CheckBox__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__CheckBox" +
                        "__Content", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__CheckBox__Content2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__CheckBox" +
                        "__Content2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__StackPanel__CheckBox__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__StackPan" +
                        "el__CheckBox__Content", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__StackPanel__CheckBox__Content2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__StackPan" +
                        "el__CheckBox__Content2", resourceCulture);
            }
        }
    }
}
