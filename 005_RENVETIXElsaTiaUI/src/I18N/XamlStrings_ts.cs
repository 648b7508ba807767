using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace RENVETIX.ElsaTia.UI.I18N
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    internal class XamlStrings_ts
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal XamlStrings_ts()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    ResourceManager temp = new ResourceManager("RENVETIX.ATLASti.UI.I18N.XamlStrings.ts", typeof(XamlStrings_ts).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string DocumentRibbonTabs__RibbonTabsCollection__Document__Analysis
        {
            get { return ResourceManager.GetString("DocumentRibbonTabs__RibbonTabsCollection__Document__Analysis", resourceCulture); }
        }

        internal static string DocumentRibbonTabs__RibbonTabsCollection__Tools
        {
            get { return ResourceManager.GetString("DocumentRibbonTabs__RibbonTabsCollection__Tools", resourceCulture); }
        }

        internal static string DocumentRibbonTabs__RibbonTabsCollection__Tools__ADocs
        {
            get { return ResourceManager.GetString("DocumentRibbonTabs__RibbonTabsCollection__Tools__ADocs", resourceCulture); }
        }

        internal static string DocumentRibbonTabs__RibbonTabsCollection__Tools2
        {
            get { return ResourceManager.GetString("DocumentRibbonTabs__RibbonTabsCollection__Tools2", resourceCulture); }
        }

        internal static string DocumentRibbonTabs_RibbonTabsCollection_RibbonTab
        {
            get { return ResourceManager.GetString("DocumentRibbonTabs_RibbonTabsCollection_RibbonTab", resourceCulture); }
        }

        internal static string DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup
        {
            get { return ResourceManager.GetString("DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup", resourceCulture); }
        }

        internal static string DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup3
        {
            get { return ResourceManager.GetString("DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup3", resourceCulture); }
        }

        internal static string DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup4
        {
            get { return ResourceManager.GetString("DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup4", resourceCulture); }
        }

        internal static string DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup6
        {
            get { return ResourceManager.GetString("DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup6", resourceCulture); }
        }

        internal static string DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup7
        {
            get { return ResourceManager.GetString("DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup7", resourceCulture); }
        }

        internal static string DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup8
        {
            get { return ResourceManager.GetString("DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup8", resourceCulture); }
        }

        internal static string DocumentRibbonTabs_RibbonTabsCollection_RibbonTab2
        {
            get { return ResourceManager.GetString("DocumentRibbonTabs_RibbonTabsCollection_RibbonTab2", resourceCulture); }
        }

        internal static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button", resourceCulture); }
        }

        internal static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button_Button_ToolTip
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button_Button_ToolTip", resourceCulture); }
        }

        internal static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button_Button_ToolTip2
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button_Button_ToolTip2", resourceCulture); }
        }

        internal static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button2
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button2", resourceCulture); }
        }

        internal static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button3
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button3", resourceCulture); }
        }

        internal static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox", resourceCulture); }
        }

        internal static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox2
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox2", resourceCulture); }
        }

        internal static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox3
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox3", resourceCulture); }
        }

        internal static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox4
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox4", resourceCulture); }
        }

        internal static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox5
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox5", resourceCulture); }
        }

        internal static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox6
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox6", resourceCulture); }
        }

        internal static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox7
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox7", resourceCulture); }
        }

        internal static string DocumentRibbonTemplatesBase__ChangeLinkType__DropDownButton
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplatesBase__ChangeLinkType__DropDownButton", resourceCulture); }
        }

        internal static string DocumentRibbonTemplatesBase__CodeInVivo__Button
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplatesBase__CodeInVivo__Button", resourceCulture); }
        }

        internal static string DocumentRibbonTemplatesBase__CreateFreeQuotation__Button
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplatesBase__CreateFreeQuotation__Button", resourceCulture); }
        }

        internal static string DocumentRibbonTemplatesBase__DeleteLink__Button
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplatesBase__DeleteLink__Button", resourceCulture); }
        }

        internal static string DocumentRibbonTemplatesBase__DeleteQuotation__Button
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplatesBase__DeleteQuotation__Button", resourceCulture); }
        }

        internal static string DocumentRibbonTemplatesBase__DensityCategory__CheckBox
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplatesBase__DensityCategory__CheckBox", resourceCulture); }
        }

        internal static string DocumentRibbonTemplatesBase__DocumentManager_BrowseGeoLocation
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplatesBase__DocumentManager_BrowseGeoLocation", resourceCulture); }
        }

        internal static string DocumentRibbonTemplatesBase__EditComment__Button
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__Button", resourceCulture); }
        }

        internal static string DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping", resourceCulture); }
        }

        internal static string DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping2
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping2", resourceCulture); }
        }

        internal static string DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping3
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping3", resourceCulture); }
        }

        internal static string DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping4
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping4", resourceCulture); }
        }

        internal static string DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping5
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping5", resourceCulture); }
        }

        internal static string DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping6
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping6", resourceCulture); }
        }

        internal static string DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping7
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping7", resourceCulture); }
        }

        internal static string DocumentRibbonTemplatesBase__EditComment__DropDownButton
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__DropDownButton", resourceCulture); }
        }

        internal static string DocumentRibbonTemplatesBase__EditComment__DropDownButton__MenuItem
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__DropDownButton__MenuItem", resourceCulture); }
        }

        internal static string DocumentRibbonTemplatesBase__EditComment__DropDownButton__MenuItem2
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__DropDownButton__MenuItem2", resourceCulture); }
        }

        internal static string DocumentRibbonTemplatesBase__EditComment__DropDownButton__MenuItem3
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__DropDownButton__MenuItem3", resourceCulture); }
        }

        internal static string DocumentRibbonTemplatesBase__EditLinkComment__Button
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditLinkComment__Button", resourceCulture); }
        }

        internal static string DocumentRibbonTemplatesBase__EditMarginEntityComment__Button
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditMarginEntityComment__Button", resourceCulture); }
        }

        internal static string DocumentRibbonTemplatesBase__EditQuotationComment__Button
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditQuotationComment__Button", resourceCulture); }
        }

        internal static string DocumentRibbonTemplatesBase__FullCategory__CheckBox
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplatesBase__FullCategory__CheckBox", resourceCulture); }
        }

        internal static string DocumentRibbonTemplatesBase__HighlightQuotation__ToggleButton
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplatesBase__HighlightQuotation__ToggleButton", resourceCulture); }
        }

        internal static string DocumentRibbonTemplatesBase__ListCoding__Button
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplatesBase__ListCoding__Button", resourceCulture); }
        }

        internal static string DocumentRibbonTemplatesBase__OpenCoding__Button
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplatesBase__OpenCoding__Button", resourceCulture); }
        }

        internal static string DocumentRibbonTemplatesBase__OverviewCategory__CheckBox
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplatesBase__OverviewCategory__CheckBox", resourceCulture); }
        }

        internal static string DocumentRibbonTemplatesBase__RenumberQuotations__DocumentManager_Renumber_Quotations
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplatesBase__RenumberQuotations__DocumentManager_Renumber_Quotations", resourceCulture); }
        }

        internal static string DocumentRibbonTemplatesBase__ReverseLink__Button
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplatesBase__ReverseLink__Button", resourceCulture); }
        }

        internal static string DocumentRibbonTemplatesBase__ShowAllAnnotations__ToggleButton
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplatesBase__ShowAllAnnotations__ToggleButton", resourceCulture); }
        }

        internal static string DocumentRibbonTemplatesBase__ShowMargin__ToggleButton
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplatesBase__ShowMargin__ToggleButton", resourceCulture); }
        }

        internal static string DocumentRibbonTemplatesBase__ShowUserIcons__CheckBox
        {
            get { return ResourceManager.GetString("DocumentRibbonTemplatesBase__ShowUserIcons__CheckBox", resourceCulture); }
        }

        internal static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__TextBlock
        {
            get { return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__TextBlock", resourceCulture); }
        }

        internal static string Generic__ResourceDictionary__Value__Style__Setter
        {
            get { return ResourceManager.GetString("Generic__ResourceDictionary__Value__Style__Setter", resourceCulture); }
        }

        internal static string Help__ScreenTip_UI_DocumentViewer_ChangeLinkType__DisableReason
        {
            get { return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_ChangeLinkType__DisableReason", resourceCulture); }
        }

        internal static string Help__ScreenTip_UI_DocumentViewer_ChangeLinkType__Text
        {
            get { return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_ChangeLinkType__Text", resourceCulture); }
        }

        internal static string Help__ScreenTip_UI_DocumentViewer_ChangeLinkType__Title
        {
            get { return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_ChangeLinkType__Title", resourceCulture); }
        }

        internal static string Help__ScreenTip_UI_DocumentViewer_DeleteLink__DisableReason
        {
            get { return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_DeleteLink__DisableReason", resourceCulture); }
        }

        internal static string Help__ScreenTip_UI_DocumentViewer_DeleteLink__Text
        {
            get { return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_DeleteLink__Text", resourceCulture); }
        }

        internal static string Help__ScreenTip_UI_DocumentViewer_DeleteLink__Title
        {
            get { return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_DeleteLink__Title", resourceCulture); }
        }

        internal static string Help__ScreenTip_UI_DocumentViewer_DeleteQuotation__DisableReason
        {
            get { return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_DeleteQuotation__DisableReason", resourceCulture); }
        }

        internal static string Help__ScreenTip_UI_DocumentViewer_DeleteQuotation__Text
        {
            get { return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_DeleteQuotation__Text", resourceCulture); }
        }

        internal static string Help__ScreenTip_UI_DocumentViewer_DeleteQuotation__Title
        {
            get { return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_DeleteQuotation__Title", resourceCulture); }
        }

        internal static string Help__ScreenTip_UI_DocumentViewer_EditCommentCommon__Text
        {
            get { return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_EditCommentCommon__Text", resourceCulture); }
        }

        internal static string Help__ScreenTip_UI_DocumentViewer_EditCommentCommon__Title
        {
            get { return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_EditCommentCommon__Title", resourceCulture); }
        }

        internal static string Help__ScreenTip_UI_DocumentViewer_EditEntityComment__Text
        {
            get { return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_EditEntityComment__Text", resourceCulture); }
        }

        internal static string Help__ScreenTip_UI_DocumentViewer_EditEntityComment__Title
        {
            get { return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_EditEntityComment__Title", resourceCulture); }
        }

        internal static string Help__ScreenTip_UI_DocumentViewer_EditLinkComment__Text
        {
            get { return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_EditLinkComment__Text", resourceCulture); }
        }

        internal static string Help__ScreenTip_UI_DocumentViewer_EditLinkComment__Title
        {
            get { return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_EditLinkComment__Title", resourceCulture); }
        }

        internal static string Help__ScreenTip_UI_DocumentViewer_EditQuotationComment__Text
        {
            get { return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_EditQuotationComment__Text", resourceCulture); }
        }

        internal static string Help__ScreenTip_UI_DocumentViewer_EditQuotationComment__Title
        {
            get { return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_EditQuotationComment__Title", resourceCulture); }
        }

        internal static string Help__ScreenTip_UI_DocumentViewer_Renumber_Quotations__Text
        {
            get { return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_Renumber_Quotations__Text", resourceCulture); }
        }

        internal static string Help__ScreenTip_UI_DocumentViewer_Renumber_Quotations__Title
        {
            get { return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_Renumber_Quotations__Title", resourceCulture); }
        }

        internal static string Help__ScreenTip_UI_DocumentViewer_ReverseLink__DisableReason
        {
            get { return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_ReverseLink__DisableReason", resourceCulture); }
        }

        internal static string Help__ScreenTip_UI_DocumentViewer_ReverseLink__Text
        {
            get { return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_ReverseLink__Text", resourceCulture); }
        }

        internal static string Help__ScreenTip_UI_DocumentViewer_ReverseLink__Title
        {
            get { return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_ReverseLink__Title", resourceCulture); }
        }

        internal static string Help__ScreenTip_UI_DocumentViewer_ShowUserIcons__Text
        {
            get { return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_ShowUserIcons__Text", resourceCulture); }
        }

        internal static string Help__ScreenTip_UI_DocumentViewer_ShowUserIcons__Title
        {
            get { return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_ShowUserIcons__Title", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_CodeInVivo_Text
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_CodeInVivo_Text", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_CodeInVivo_Title
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_CodeInVivo_Title", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_CreateFreeQuotation_Text
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_CreateFreeQuotation_Text", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_CreateFreeQuotation_Title
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_CreateFreeQuotation_Title", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_EditComment_Text
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_EditComment_Text", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_EditComment_Title
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_EditComment_Title", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_HighlightQuotation_Text
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_HighlightQuotation_Text", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_HighlightQuotation_Title
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_HighlightQuotation_Title", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_ListCoding_Text
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ListCoding_Text", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_ListCoding_Title
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ListCoding_Title", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_OpenCoding_Text
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_OpenCoding_Text", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_OpenCoding_Title
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_OpenCoding_Title", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_QuotationsDensity_Text
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_QuotationsDensity_Text", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_QuotationsDensity_Title
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_QuotationsDensity_Title", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_QuotationsDetails_Text
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_QuotationsDetails_Text", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_QuotationsDetails_Title
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_QuotationsDetails_Title", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_QuotationsOverview_Text
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_QuotationsOverview_Text", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_QuotationsOverview_Title
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_QuotationsOverview_Title", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_ShowAllAnnotations_Text
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowAllAnnotations_Text", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_ShowAllAnnotations_Title
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowAllAnnotations_Title", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_ShowAllEntityTypes_Text
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowAllEntityTypes_Text", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_ShowAllEntityTypes_Title
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowAllEntityTypes_Title", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_ShowCodes_Text
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowCodes_Text", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_ShowCodes_Title
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowCodes_Title", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_ShowEntityIcons_Text
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowEntityIcons_Text", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_ShowEntityIcons_Title
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowEntityIcons_Title", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_ShowHyperlinks_Text
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowHyperlinks_Text", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_ShowHyperlinks_Title
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowHyperlinks_Title", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_ShowMargin_Text
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowMargin_Text", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_ShowMargin_Title
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowMargin_Title", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_ShowMemoGroups_Text
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowMemoGroups_Text", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_ShowMemoGroups_Title
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowMemoGroups_Title", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_ShowMemos_Text
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowMemos_Text", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_ShowMemos_Title
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowMemos_Title", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_ShowNetworkViews_Text
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowNetworkViews_Text", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_ShowNetworkViews_Title
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowNetworkViews_Title", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_ShowNone_Text
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowNone_Text", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_ShowNone_Title
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowNone_Title", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_ShowTagGroups_Text
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowTagGroups_Text", resourceCulture); }
        }

        internal static string Help_ScreenTip_UI_DocumentViewer_ShowTagGroups_Title
        {
            get { return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowTagGroups_Title", resourceCulture); }
        }

        internal static string MessageBoxEmbeddedDialog_EmbeddedDialog_Grid_Border_UniformGrid_Button
        {
            get { return ResourceManager.GetString("MessageBoxEmbeddedDialog_EmbeddedDialog_Grid_Border_UniformGrid_Button", resourceCulture); }
        }

        internal static string MessageBoxEmbeddedDialog_EmbeddedDialog_Grid_Border_UniformGrid_Button2
        {
            get { return ResourceManager.GetString("MessageBoxEmbeddedDialog_EmbeddedDialog_Grid_Border_UniformGrid_Button2", resourceCulture); }
        }

        internal static string MessageBoxEmbeddedDialog_EmbeddedDialog_Grid_Border_UniformGrid_Button3
        {
            get { return ResourceManager.GetString("MessageBoxEmbeddedDialog_EmbeddedDialog_Grid_Border_UniformGrid_Button3", resourceCulture); }
        }

        internal static string MessageBoxEmbeddedDialog_EmbeddedDialog_Grid_Border_UniformGrid_Button4
        {
            get { return ResourceManager.GetString("MessageBoxEmbeddedDialog_EmbeddedDialog_Grid_Border_UniformGrid_Button4", resourceCulture); }
        }

        internal static string WorkEmbeddedDialog_EmbeddedDialog_Grid_Border_Button
        {
            get { return ResourceManager.GetString("WorkEmbeddedDialog_EmbeddedDialog_Grid_Border_Button", resourceCulture); }
        }

        internal static string WorkNormalDialog_NormalDialog_Grid_Border_Button
        {
            get { return ResourceManager.GetString("WorkNormalDialog_NormalDialog_Grid_Border_Button", resourceCulture); }
        }
    }
}
