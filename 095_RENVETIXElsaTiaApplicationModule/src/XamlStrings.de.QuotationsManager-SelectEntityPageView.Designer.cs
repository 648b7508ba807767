namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_de {

        public static string ApplicationModules_Managers_Quotations_QuotationsManager__Manager_RibbonTemplates__InVivoCoding__Button_ToolTip__ScreenTip__DisableReason {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Quotations_QuotationsManager__Manager_RibbonTemplates__InVivoCoding__Button_ToolTip__ScreenTip__DisableReason", resourceCulture);
            }
        }

        public static string ApplicationModules_Managers_Quotations_QuotationsManager__Manager_RibbonTemplates__InVivoCoding__Button_ToolTip__ScreenTip__Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Quotations_QuotationsManager__Manager_RibbonTemplates__InVivoCoding__Button_ToolTip__ScreenTip__Text", resourceCulture);
            }
        }

        public static string ApplicationModules_Managers_Quotations_QuotationsManager__Manager_RibbonTemplates__InVivoCoding__Button_ToolTip__ScreenTip__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Quotations_QuotationsManager__Manager_RibbonTemplates__InVivoCoding__Button_ToolTip__ScreenTip__Title", resourceCulture);
            }
        }

        public static string ApplicationModules_Managers_RelationTypes_CreateRelationTypeDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_RelationTypes_CreateRelationTypeDialog__Grid__TextBlock", resourceCulture);
            }
        }

        public static string ApplicationModules_Managers_RelationTypes_CreateRelationTypeDialog__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_RelationTypes_CreateRelationTypeDialog__Grid__TextBlock2", resourceCulture);
            }
        }

        public static string ApplicationModules_Managers_RelationTypes_RelationTypeManager__Manager_PreviewEmptyState__EmptyStatesControl__HelpLinkText {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_RelationTypes_RelationTypeManager__Manager_PreviewEmptyState__EmptyStatesControl__HelpLinkText", resourceCulture);
            }
        }

        public static string ApplicationModules_Managers_RelationTypes_RelationTypeManager__Manager_PreviewEmptyState__EmptyStatesControl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_RelationTypes_RelationTypeManager__Manager_PreviewEmptyState__EmptyStatesControl__Title", resourceCulture);
            }
        }

        public static string ApplicationModules_Managers_TagGroups_TagGroupsManager__GroupManager_GroupsEmptyState__EmptyStatesControl__Description {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_TagGroups_TagGroupsManager__GroupManager_GroupsEmptyState__EmptyStatesControl__Description", resourceCulture);
            }
        }

        public static string ApplicationModules_Managers_TagGroups_TagGroupsManager__GroupManager_GroupsEmptyState__EmptyStatesControl__HelpLinkText {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_TagGroups_TagGroupsManager__GroupManager_GroupsEmptyState__EmptyStatesControl__HelpLinkText", resourceCulture);
            }
        }

        public static string ApplicationModules_Managers_TagGroups_TagGroupsManager__GroupManager_GroupsEmptyState__EmptyStatesControl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_TagGroups_TagGroupsManager__GroupManager_GroupsEmptyState__EmptyStatesControl__Title", resourceCulture);
            }
        }

        public static string ApplicationModules_Managers_Tags_TagsManager__Manager_GroupsEmptyState__EmptyStatesControl__Description {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Tags_TagsManager__Manager_GroupsEmptyState__EmptyStatesControl__Description", resourceCulture);
            }
        }

        public static string ApplicationModules_Managers_Tags_TagsManager__Manager_GroupsEmptyState__EmptyStatesControl__HelpLinkText {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Tags_TagsManager__Manager_GroupsEmptyState__EmptyStatesControl__HelpLinkText", resourceCulture);
            }
        }

        public static string ApplicationModules_Managers_Tags_TagsManager__Manager_GroupsEmptyState__EmptyStatesControl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Tags_TagsManager__Manager_GroupsEmptyState__EmptyStatesControl__Title", resourceCulture);
            }
        }

        public static string ApplicationModules_Managers_Tags_TagsManager__Manager_ItemsEmptyState__EmptyStatesControl__Description {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Tags_TagsManager__Manager_ItemsEmptyState__EmptyStatesControl__Description", resourceCulture);
            }
        }

        public static string ApplicationModules_Managers_Tags_TagsManager__Manager_ItemsEmptyState__EmptyStatesControl__HelpLinkText {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Tags_TagsManager__Manager_ItemsEmptyState__EmptyStatesControl__HelpLinkText", resourceCulture);
            }
        }

        public static string ApplicationModules_Managers_Tags_TagsManager__Manager_ItemsEmptyState__EmptyStatesControl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Tags_TagsManager__Manager_ItemsEmptyState__EmptyStatesControl__Title", resourceCulture);
            }
        }

        public static string ApplicationModules_Managers_Tags_TagsManager__Manager_ItemsList__TagModelList_CloudItemTemplate__DataTemplate__TextBlock_ToolTip__Border__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Tags_TagsManager__Manager_ItemsList__TagModelList_CloudItemTemplate__DataTemplate__TextBlock_ToolTip__Border__Grid__TextBlock", resourceCulture);
            }
        }

        public static string ApplicationModules_Managers_Tags_TagsManager__Manager_ItemsList__TagModelList_CloudItemTemplate__DataTemplate__TextBlock_ToolTip__Border__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Tags_TagsManager__Manager_ItemsList__TagModelList_CloudItemTemplate__DataTemplate__TextBlock_ToolTip__Border__Grid__TextBlock2", resourceCulture);
            }
        }

        public static string ApplicationModules_QueryEditors_Views_QueryTool__Main_Grid__Query_Grid__Editor_Grid__QueryGrid__EmptyStatesControl__HelpLinkText {
            get {
                return ResourceManager.GetString("ApplicationModules_QueryEditors_Views_QueryTool__Main_Grid__Query_Grid__Editor_Grid__QueryGrid__EmptyStatesControl__HelpLinkText", resourceCulture);
            }
        }

        public static string ApplicationModules_QueryEditors_Views_QueryTool__Main_Grid__Query_Grid__Editor_Grid__QueryGrid__EmptyStatesControl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_QueryEditors_Views_QueryTool__Main_Grid__Query_Grid__Editor_Grid__QueryGrid__EmptyStatesControl__Title", resourceCulture);
            }
        }

        public static string ApplicationModules_QueryEditors_Views_QueryTool__Main_Grid__Query_Grid__Query_List_Grid__EmptyStatesControl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_QueryEditors_Views_QueryTool__Main_Grid__Query_Grid__Query_List_Grid__EmptyStatesControl__Title", resourceCulture);
            }
        }

        public static string ApplicationModules_QueryEditors_Views_QueryTool__Main_Grid__Query_Grid__Query_List_Grid__EmptyStatesControl__Title2 {
            get {
                return ResourceManager.GetString("ApplicationModules_QueryEditors_Views_QueryTool__Main_Grid__Query_Grid__Query_List_Grid__EmptyStatesControl__Title2", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_EntityRecognitionCategoryView__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_EntityRecognitionCategoryView__Grid__TextBlock", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_EntityRecognitionCategoryView__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_EntityRecognitionCategoryView__Grid__TextBlock2", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_EntityRecognitionModelList__CheckableListView_DetailsViewColumns__Count__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_EntityRecognitionModelList__CheckableListView_DetailsViewColumns__Count__Title", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_EntityRecognitionModelList__CheckableListView_DetailsViewColumns__Label__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_EntityRecognitionModelList__CheckableListView_DetailsViewColumns__Label__Title", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_EntityRecognitionModelList__CheckableListView_DetailsViewColumns__Match__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_EntityRecognitionModelList__CheckableListView_DetailsViewColumns__Match__Title", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_EntityRecognitionModelList__CheckableListView_DetailsViewColumns__SuggestedCode__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_EntityRecognitionModelList__CheckableListView_DetailsViewColumns__SuggestedCode__Title", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_EntityRecognitionModelList__CheckableListView_SingleColumnViewColumn__ColumnDefinition__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_EntityRecognitionModelList__CheckableListView_SingleColumnViewColumn__ColumnDefinition__Title", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_EntityRecognitionPageView__Grid__Button__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_EntityRecognitionPageView__Grid__Button__Content", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_EntityRecognitionPageView__Grid__Button__Content2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_EntityRecognitionPageView__Grid__Button__Content2", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_EntityRecognitionPageView__Grid__Button__Content3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_EntityRecognitionPageView__Grid__Button__Content3", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_EntityRecognitionPageView__Grid__Button_ToolTip__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_EntityRecognitionPageView__Grid__Button_ToolTip__Content", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_EntityRecognitionPageView__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_EntityRecognitionPageView__Grid__StackPanel__TextBlock", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_EntityRecognitionPageView__Grid__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_EntityRecognitionPageView__Grid__StackPanel__TextBlock2", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_EntityRecognitionPageView__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_EntityRecognitionPageView__Grid__TextBlock", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_ModelDownloadManager__Grid__BindableTextBlock_InlineList__MultiBinding__term__Binding_Source__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ModelDownloadManager__Grid__BindableTextBlock_InlineList__MultiBinding__term__Binding_Source__TextBlock", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_ModelDownloadManager__Grid__Button__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ModelDownloadManager__Grid__Button__Content", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_ModelDownloadManager__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ModelDownloadManager__Grid__TextBlock", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_ModelDownloadManager__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ModelDownloadManager__Title", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_ModelItemControl__Grid__Button__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ModelItemControl__Grid__Button__Content", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_ModelItemControl__Grid__Button__Content2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ModelItemControl__Grid__Button__Content2", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_ModelItemControl__Grid__Button__Content3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ModelItemControl__Grid__Button__Content3", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_PhraseSearchListItem__Grid__DefaultSynonymTextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_PhraseSearchListItem__Grid__DefaultSynonymTextBlock", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_PhraseSearchListItem__Grid__Placeholder__Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_PhraseSearchListItem__Grid__Placeholder__Text", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__Button__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__Button__Content", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__Button__Content2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__Button__Content2", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__ScrollViewer__DockPanel__Grid__Button__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__ScrollViewer__DockPanel__Grid__Button__Content", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__ScrollViewer__DockPanel__Grid__Button__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__ScrollViewer__DockPanel__Grid__Button__TextBlock", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__ScrollViewer__DockPanel__Grid__Button_ToolTip__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__ScrollViewer__DockPanel__Grid__Button_ToolTip__Content", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__ScrollViewer__DockPanel__Grid__CheckBox__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__ScrollViewer__DockPanel__Grid__CheckBox__Content", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__ScrollViewer__DockPanel__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__ScrollViewer__DockPanel__Grid__TextBlock", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__StackPanel__TextBlock", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__StackPanel__TextBlock2", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_PhraseSearchPageView__Grid__TextBlock", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__Button__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__Button__Content", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__Button__Content2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__Button__Content2", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__CheckBox__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__CheckBox__Content", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__RTFBox__RichTextBox_ContextMenu__Copy__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__RTFBox__RichTextBox_ContextMenu__Copy__Header", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__RTFBox__RichTextBox_ContextMenu__Cut__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__RTFBox__RichTextBox_ContextMenu__Cut__Header", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__RTFBox__RichTextBox_ContextMenu__MenuItem__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__RTFBox__RichTextBox_ContextMenu__MenuItem__Header", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__StackPanel__TextBlock", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__StackPanel__TextBlock2", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__TextBlock", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__TextBlock2", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_RegexSearchPageView__Grid__TextBlock3", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__Border__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__Border__TextBlock", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__Button__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__Button__Content", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__Button__Content2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__Button__Content2", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__Coding__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__Coding__StackPanel__TextBlock", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__Coding__StackPanel__TextBlock__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__Coding__StackPanel__TextBlock__ToolTip", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__PART_ApplyPurposedCodes__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__PART_ApplyPurposedCodes__StackPanel__TextBlock", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__PART_ApplyPurposedCodes__StackPanel__TextBlock__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__PART_ApplyPurposedCodes__StackPanel__TextBlock__ToolTip", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__StackPanel__TextBlock", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__ViewOptions__MenuItem__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__ViewOptions__MenuItem__Header", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__ViewOptions__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__ViewOptions__MenuItem__Header2", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__ViewOptions__MenuItem__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ResultPageView__Grid__ViewOptions__MenuItem__ToolTip", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_ResultScopeControl__Border__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ResultScopeControl__Border__Grid__TextBlock", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_RetrievalToolWizard__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_RetrievalToolWizard__Title", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_ScopeControl__Border__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ScopeControl__Border__Grid__TextBlock", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_ScopePageView__Grid__Button__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ScopePageView__Grid__Button__Content", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_ScopePageView__Grid__CheckBox__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ScopePageView__Grid__CheckBox__Content", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_ScopePageView__Grid__CheckBox__Content2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ScopePageView__Grid__CheckBox__Content2", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_ScopePageView__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ScopePageView__Grid__StackPanel__TextBlock", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_ScopePageView__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ScopePageView__Grid__TextBlock", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_ScopePageView__Grid__TextBlock_Text__MultiBinding__StringFormat {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ScopePageView__Grid__TextBlock_Text__MultiBinding__StringFormat", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_ScopePageView__Grid__TextBlock_Text__MultiBinding__StringFormat2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_ScopePageView__Grid__TextBlock_Text__MultiBinding__StringFormat2", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__Border__Grid__RadioButton__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__Border__Grid__RadioButton__Content", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__Border__Grid__RadioButton__Content2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__Border__Grid__RadioButton__Content2", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__Border__Grid__RadioButton__Content3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__Border__Grid__RadioButton__Content3", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__Button__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__Button__Content", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__Button__Content2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__Button__Content2", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__CheckBox__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__CheckBox__Content", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__CheckBox__Content2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__CheckBox__Content2", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__StackPanel__CheckBox__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__StackPanel__CheckBox__Content", resourceCulture);
            }
        }

        public static string ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__StackPanel__CheckBox__Content2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Tools_RetrievalTool_SelectEntityPageView__Grid__StackPanel__CheckBox__Content2", resourceCulture);
            }
        }
    }
}
