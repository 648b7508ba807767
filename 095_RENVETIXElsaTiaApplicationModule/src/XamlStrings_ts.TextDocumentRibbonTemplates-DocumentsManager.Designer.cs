namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {

	public partial class XamlStrings_ts {

		public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Save__SaveBtn__ToolTip__ScreenTip_DisableReason {
			get {
				return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Save__SaveBtn__ToolTip__ScreenTip_DisableReason", resourceCulture);
			}
		}
		
		public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Save__SaveBtn__ToolTip__ScreenTip_Text {
			get {
				return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Save__SaveBtn__ToolTip__ScreenTip_Text", resourceCulture);
			}
		}
		
		public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Save__SaveBtn__ToolTip__ScreenTip_Title {
			get {
				return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Save__SaveBtn__ToolTip__ScreenTip_Title", resourceCulture);
			}
		}
		
		public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Undo__Button__Header {
			get {
				return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Undo__Button__Header", resourceCulture);
			}
		}
		
		public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Undo__Button__ToolTip__ScreenTip_DisableReason {
			get {
				return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Undo__Button__ToolTip__ScreenTip_DisableReason", resourceCulture);
			}
		}
		
		public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Undo__Button__ToolTip__ScreenTip_Text {
			get {
				return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Undo__Button__ToolTip__ScreenTip_Text", resourceCulture);
			}
		}
		
		public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Undo__Button__ToolTip__ScreenTip_Title {
			get {
				return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__TextEditor_Undo__Button__ToolTip__ScreenTip_Title", resourceCulture);
			}
		}
		
		public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ToggleEditModel__ManualRibbonToggleButton__Header {
			get {
				return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ToggleEditModel__ManualRibbonToggleButton__Header", resourceCulture);
			}
		}
		
		public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ToggleEditModel__ManualRibbonToggleButton__ToolTip__ScreenTip_Text {
			get {
				return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ToggleEditModel__ManualRibbonToggleButton__ToolTip__ScreenTip_Text", resourceCulture);
			}
		}
		
		public static string ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ToggleEditModel__ManualRibbonToggleButton__ToolTip__ScreenTip_Title {
			get {
				return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentRibbonTemplates__ToggleEditModel__ManualRibbonToggleButton__ToolTip__ScreenTip_Title", resourceCulture);
			}
		}
		
		public static string ApplicationModules_DocumentViewers_Text_TextDocumentViewerPlaceholder3__Grid__DockPanel__Grid__TextBlock {
			get {
				return ResourceManager.GetString("ApplicationModules_DocumentViewers_Text_TextDocumentViewerPlaceholder3__Grid__DockPanel__Gri" +
						"d__TextBlock", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference__Heading {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpen" +
						"Options__DropDownPreference__Heading", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference__Heading2 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpen" +
						"Options__DropDownPreference__Heading2", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference__Heading3 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpen" +
						"Options__DropDownPreference__Heading3", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference__Heading4 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpen" +
						"Options__DropDownPreference__Heading4", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference__Heading5 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpen" +
						"Options__DropDownPreference__Heading5", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference__HelpText {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpen" +
						"Options__DropDownPreference__HelpText", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference__HelpText2 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpen" +
						"Options__DropDownPreference__HelpText2", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference__HelpText3 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpen" +
						"Options__DropDownPreference__HelpText3", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference__HelpText4 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpen" +
						"Options__DropDownPreference__HelpText4", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference__HelpText5 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpen" +
						"Options__DropDownPreference__HelpText5", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference__Heading {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__WindowPositionsA" +
						"ndLocations__DropDownPreference__Heading", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference__Heading2 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__WindowPositionsA" +
						"ndLocations__DropDownPreference__Heading2", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference__Heading3 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__WindowPositionsA" +
						"ndLocations__DropDownPreference__Heading3", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference__Heading4 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__WindowPositionsA" +
						"ndLocations__DropDownPreference__Heading4", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference__Heading5 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__WindowPositionsA" +
						"ndLocations__DropDownPreference__Heading5", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference__HelpText {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__WindowPositionsA" +
						"ndLocations__DropDownPreference__HelpText", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference__HelpText2 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__WindowPositionsA" +
						"ndLocations__DropDownPreference__HelpText2", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference__HelpText3 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__WindowPositionsA" +
						"ndLocations__DropDownPreference__HelpText3", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference__HelpText4 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__WindowPositionsA" +
						"ndLocations__DropDownPreference__HelpText4", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference__HelpText5 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_ApplicationPreferences__GlobalProjectPreferences__WindowPositionsA" +
						"ndLocations__DropDownPreference__HelpText5", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_Browsers_CodesBrowser__Browser_GroupsEmptyState__Grid__EmptyStatesControl__HelpLinkText {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_Browsers_CodesBrowser__Browser_GroupsEmptyState__Grid__EmptyStates" +
						"Control__HelpLinkText", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_Browsers_CodesBrowser__Browser_GroupsEmptyState__Grid__EmptyStatesControl__Title {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_Browsers_CodesBrowser__Browser_GroupsEmptyState__Grid__EmptyStates" +
						"Control__Title", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_Browsers_DocumentsBrowser__Browser_GroupsEmptyState__Grid__EmptyStatesControl__HelpLinkText {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_Browsers_DocumentsBrowser__Browser_GroupsEmptyState__Grid__EmptySt" +
						"atesControl__HelpLinkText", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_Browsers_DocumentsBrowser__Browser_GroupsEmptyState__Grid__EmptyStatesControl__Title {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_Browsers_DocumentsBrowser__Browser_GroupsEmptyState__Grid__EmptySt" +
						"atesControl__Title", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_Browsers_MemosBrowser__Browser_GroupsEmptyState__Grid__EmptyStatesControl__HelpLinkText {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_Browsers_MemosBrowser__Browser_GroupsEmptyState__Grid__EmptyStates" +
						"Control__HelpLinkText", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_Browsers_MemosBrowser__Browser_GroupsEmptyState__Grid__EmptyStatesControl__Title {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_Browsers_MemosBrowser__Browser_GroupsEmptyState__Grid__EmptyStates" +
						"Control__Title", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_Browsers_NetworkViewsBrowser__Browser_GroupsEmptyState__Grid__EmptyStatesControl__HelpLinkText {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_Browsers_NetworkViewsBrowser__Browser_GroupsEmptyState__Grid__Empt" +
						"yStatesControl__HelpLinkText", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_Browsers_NetworkViewsBrowser__Browser_GroupsEmptyState__Grid__EmptyStatesControl__Title {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_Browsers_NetworkViewsBrowser__Browser_GroupsEmptyState__Grid__Empt" +
						"yStatesControl__Title", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_Browsers_QuotationsBrowser__Browser_GroupsEmptyState__Grid__EmptyStatesControl__HelpLinkText {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_Browsers_QuotationsBrowser__Browser_GroupsEmptyState__Grid__EmptySt" +
						"atesControl__HelpLinkText", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_Browsers_QuotationsBrowser__Browser_GroupsEmptyState__Grid__EmptyStatesControl__Title {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_Browsers_QuotationsBrowser__Browser_GroupsEmptyState__Grid__EmptySt" +
						"atesControl__Title", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem__Header {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_GroupItems__Doc" +
						"umentGroupList_CustomContextMenuItems__Array__MenuItem__Header", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem__Header2 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_GroupItems__Doc" +
						"umentGroupList_CustomContextMenuItems__Array__MenuItem__Header2", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem__Header3 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_GroupItems__Doc" +
						"umentGroupList_CustomContextMenuItems__Array__MenuItem__Header3", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem__Header4 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_GroupItems__Doc" +
						"umentGroupList_CustomContextMenuItems__Array__MenuItem__Header4", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem__Header5 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_GroupItems__Doc" +
						"umentGroupList_CustomContextMenuItems__Array__MenuItem__Header5", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem__ToolTip {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_GroupItems__Doc" +
						"umentGroupList_CustomContextMenuItems__Array__MenuItem__ToolTip", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem__ToolTip2 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_GroupItems__Doc" +
						"umentGroupList_CustomContextMenuItems__Array__MenuItem__ToolTip2", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem__ToolTip3 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_GroupItems__Doc" +
						"umentGroupList_CustomContextMenuItems__Array__MenuItem__ToolTip3", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem__ToolTip4 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_GroupItems__Doc" +
						"umentGroupList_CustomContextMenuItems__Array__MenuItem__ToolTip4", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_GroupsEmptyState__EmptyStatesControl__Description {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_GroupsEmptyStat" +
						"e__EmptyStatesControl__Description", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_GroupsEmptyState__EmptyStatesControl__HelpLinkText {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_GroupsEmptyStat" +
						"e__EmptyStatesControl__HelpLinkText", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_GroupsEmptyState__EmptyStatesControl__Title {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_GroupsEmptyStat" +
						"e__EmptyStatesControl__Title", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__Header {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_RibbonTemplates" +
						"__RetrievalTool__DocumentManager_Text_Analysis__Header", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_RibbonTemplates" +
						"__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header2 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_RibbonTemplates" +
						"__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header2", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header3 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_RibbonTemplates" +
						"__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header3", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header4 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_RibbonTemplates" +
						"__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header4", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_RibbonTemplates" +
						"__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text2 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_RibbonTemplates" +
						"__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text2", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text3 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_RibbonTemplates" +
						"__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text3", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text4 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_RibbonTemplates" +
						"__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text4", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_RibbonTemplates" +
						"__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title2 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_RibbonTemplates" +
						"__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title2", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title3 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_RibbonTemplates" +
						"__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title3", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title4 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_RibbonTemplates" +
						"__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title4", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__ToolTip__ScreenTip_Text {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_RibbonTemplates" +
						"__RetrievalTool__DocumentManager_Text_Analysis__ToolTip__ScreenTip_Text", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__ToolTip__ScreenTip_Title {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_DocumentGroups_DocumentGroupsManager__GroupManager_RibbonTemplates" +
						"__RetrievalTool__DocumentManager_Text_Analysis__ToolTip__ScreenTip_Title", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_GroupsEmptyState__EmptyStatesControl__Description {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_GroupsEmptyState__EmptyStatesC" +
						"ontrol__Description", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_GroupsEmptyState__EmptyStatesControl__HelpLinkText {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_GroupsEmptyState__EmptyStatesC" +
						"ontrol__HelpLinkText", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_GroupsEmptyState__EmptyStatesControl__Title {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_GroupsEmptyState__EmptyStatesC" +
						"ontrol__Title", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem__Header {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_GroupsList__DocumentGroupList_C" +
						"ustomContextMenuItems__Array__MenuItem__Header", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem__Header2 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_GroupsList__DocumentGroupList_C" +
						"ustomContextMenuItems__Array__MenuItem__Header2", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem__Header3 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_GroupsList__DocumentGroupList_C" +
						"ustomContextMenuItems__Array__MenuItem__Header3", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem__Header4 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_GroupsList__DocumentGroupList_C" +
						"ustomContextMenuItems__Array__MenuItem__Header4", resourceCulture);
			}
		}
		
		public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem__Header5 {
			get {
				return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_GroupsList__DocumentGroupList_C" +
						"ustomContextMenuItems__Array__MenuItem__Header5", resourceCulture);
			}
		}
	}
}
