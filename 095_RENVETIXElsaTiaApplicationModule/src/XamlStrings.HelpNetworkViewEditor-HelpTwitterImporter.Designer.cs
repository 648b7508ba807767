namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings {

        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Random__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Random__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Random__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Random__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Routing_Organic__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Routing_Organic__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Routing_Organic__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Routing_Organic__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Routing_Orthogonal__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Routing_Orthogonal__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Routing_Orthogonal__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Routing_Orthogonal__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Routing_PolyLine__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Routing_PolyLine__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Routing_PolyLine__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Routing_PolyLine__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Routing_Straight__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Routing_Straight__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Routing_Straight__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Routing_Straight__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Tree__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Tree__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Tree__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Tree__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectNeighbors__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectNeighbors__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectNeighbors__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectNeighbors__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ShowDocumentPreview__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ShowDocumentPreview__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ShowDocumentPreview__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ShowDocumentPreview__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ShowFrequencies__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ShowFrequencies__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ShowFrequencies__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ShowFrequencies__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ShowGrid__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ShowGrid__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ShowGrid__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ShowGrid__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SnapToGridAndGuideLines__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SnapToGridAndGuideLines__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SnapToGridAndGuideLines__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SnapToGridAndGuideLines__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_AndOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_AndOperator__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_AndOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_AndOperator__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_ChangeOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_ChangeOperator__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_ChangeOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_ChangeOperator__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_ChangeToAndOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_ChangeToAndOperator__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_ChangeToAndOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_ChangeToAndOperator__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_ChangeToOneOfOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_ChangeToOneOfOperator__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_ChangeToOneOfOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_ChangeToOneOfOperator__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_ChangeToOrOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_ChangeToOrOperator__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_ChangeToOrOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_ChangeToOrOperator__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_Delete__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_Delete__DisableReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_Delete__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_Delete__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_Delete__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_Delete__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_FitContent__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_FitContent__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_FitContent__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_FitContent__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_NotOperator__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_NotOperator__DisableReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_NotOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_NotOperator__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_NotOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_NotOperator__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_OneOfOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_OneOfOperator__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_OneOfOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_OneOfOperator__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_OrOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_OrOperator__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_OrOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_OrOperator__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_Refresh__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_Refresh__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_Refresh__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_Refresh__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_RotateLayout__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_RotateLayout__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Generic_RotateLayout__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Generic_RotateLayout__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Output_Custom__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Output_Custom__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Output_Custom__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Output_Custom__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Output_FullContent__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Output_FullContent__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Output_FullContent__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Output_FullContent__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Output_FullContentIncludeComments__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Output_FullContentIncludeComments__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Output_FullContentIncludeComments__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Output_FullContentIncludeComments__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Output_List__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Output_List__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Output_List__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Output_List__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Output_ListWithComments__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Output_ListWithComments__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Output_ListWithComments__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Output_ListWithComments__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_AddCode__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_AddCode__DisableReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_AddCode__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_AddCode__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_AddCode__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_AddCode__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_AddCodeGroup__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_AddCodeGroup__DisableReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_AddCodeGroup__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_AddCodeGroup__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_AddCodeGroup__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_AddCodeGroup__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_CooccurOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_CooccurOperator__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_CooccurOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_CooccurOperator__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_DownOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_DownOperator__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_DownOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_DownOperator__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_EnclosesOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_EnclosesOperator__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_EnclosesOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_EnclosesOperator__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_FollowsOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_FollowsOperator__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_FollowsOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_FollowsOperator__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_OverlappedByOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_OverlappedByOperator__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_OverlappedByOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_OverlappedByOperator__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_OverlapsOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_OverlapsOperator__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_OverlapsOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_OverlapsOperator__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_PrecedesOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_PrecedesOperator__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_PrecedesOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_PrecedesOperator__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_SaveAsSmartCode__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_SaveAsSmartCode__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_SaveAsSmartCode__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_SaveAsSmartCode__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_SiblingsOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_SiblingsOperator__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_SiblingsOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_SiblingsOperator__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_SwapArguments__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_SwapArguments__DisableReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_SwapArguments__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_SwapArguments__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_SwapArguments__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_SwapArguments__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_UpOperator__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_UpOperator__DisableReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_UpOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_UpOperator__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_UpOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_UpOperator__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_WithinOperator__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_WithinOperator__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_QueryTool_WithinOperator__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_QueryTool_WithinOperator__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Scope_Output__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Scope_Output__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Scope_Output__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Scope_Output__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartCode__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartCode__DisableReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartCode__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartCode__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartCode__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartCode__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartCodeGroup__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartCodeGroup__DisableReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartCodeGroup__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartCodeGroup__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartCodeGroup__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartCodeGroup__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartDocumentGroup__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartDocumentGroup__DisableReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartDocumentGroup__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartDocumentGroup__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartDocumentGroup__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartDocumentGroup__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartMemoGroup__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartMemoGroup__DisableReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartMemoGroup__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartMemoGroup__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartMemoGroup__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartMemoGroup__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartNetworkGroup__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartNetworkGroup__DisableReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartNetworkGroup__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartNetworkGroup__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartNetworkGroup__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_Service_EditSmartNetworkGroup__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_SmartGroupEditor_AddGroup__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_SmartGroupEditor_AddGroup__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_QueryEditors_SmartGroupEditor_AddGroup__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_QueryEditors_SmartGroupEditor_AddGroup__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModules_SPSSExport_Export__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModules_SPSSExport_Export__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModules_SPSSExport_Export__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModules_SPSSExport_Export__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModules_SurveyImport_Import__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModules_SurveyImport_Import__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModules_SurveyImport_Import__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModules_SurveyImport_Import__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModules_TwitterImporter_MainRibbon_ImExport_Twitter__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModules_TwitterImporter_MainRibbon_ImExport_Twitter__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModules_TwitterImporter_MainRibbon_ImExport_Twitter__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModules_TwitterImporter_MainRibbon_ImExport_Twitter__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModules_TwitterImporter_MainRibbon_ImExport_TwitterResetAccount__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModules_TwitterImporter_MainRibbon_ImExport_TwitterResetAccount__" +
                        "Text", resourceCulture);
            }
        }
    }
}
