namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_zh {
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ClearNodeSizeTemplate_CleareNodeSizes__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ClearNodeSizeTemplate_CleareNodeSizes__T" +
                        "ext", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ClearNodeSizeTemplate_CleareNodeSizes__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ClearNodeSizeTemplate_CleareNodeSizes__T" +
                        "itle", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_CreateLink__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_CreateLink__DisableReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_CreateLink__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_CreateLink__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_CreateLink__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_CreateLink__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_CreateSpinOff__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_CreateSpinOff__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_CreateSpinOff__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_CreateSpinOff__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_Cut__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_Cut__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_Cut__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_Cut__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_CutLink__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_CutLink__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_CutLink__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_CutLink__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_DeleteEntityTemplate_DeleteEntities__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_DeleteEntityTemplate_DeleteEntities__Disab" +
                        "leReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_DeleteEntityTemplate_DeleteEntities__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_DeleteEntityTemplate_DeleteEntities__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_DeleteEntityTemplate_DeleteEntities__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_DeleteEntityTemplate_DeleteEntities__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_DuplicateTags__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_DuplicateTags__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_DuplicateTags__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_DuplicateTags__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_EditEntityComment__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_EditEntityComment__DisableReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_EditEntityComment__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_EditEntityComment__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_EditEntityComment__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_EditEntityComment__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_EditNetworkComment__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_EditNetworkComment__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_EditNetworkComment__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_EditNetworkComment__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_EntityChangeColor_Color__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_EntityChangeColor_Color__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_EntityChangeColor_Color__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_EntityChangeColor_Color__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ExportAsBitmap__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ExportAsBitmap__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ExportAsBitmap__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ExportAsBitmap__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ExportAsXPS__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ExportAsXPS__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ExportAsXPS__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ExportAsXPS__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_FitToWindow__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_FitToWindow__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_FitToWindow__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_FitToWindow__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_Flip__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_Flip__DisableReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_Flip__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_Flip__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_Flip__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_Flip__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_FlipLink__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_FlipLink__DisableReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_FlipLink__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_FlipLink__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_FlipLink__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_FlipLink__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_HyperlinkRelation__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_HyperlinkRelation__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_HyperlinkRelation__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_HyperlinkRelation__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ImportCooccurringCodesTemplate__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ImportCooccurringCodesTemplate__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ImportCooccurringCodesTemplate__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ImportCooccurringCodesTemplate__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors__" +
                        "Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors__T" +
                        "itle", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors_ImportCodes__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors_Im" +
                        "portCodes__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors_ImportCodes__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors_Im" +
                        "portCodes__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors_ImportGroups__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors_Im" +
                        "portGroups__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors_ImportGroups__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors_Im" +
                        "portGroups__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors_ImportMemos__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors_Im" +
                        "portMemos__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors_ImportMemos__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors_Im" +
                        "portMemos__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors_ImportQuotations__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors_Im" +
                        "portQuotations__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors_ImportQuotations__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_ImportNeighborsTemplate_ImportNeighbors_Im" +
                        "portQuotations__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_InvertSelection__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_InvertSelection__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_InvertSelection__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_InvertSelection__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_Link__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_Link__DisableReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_Link__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_Link__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_Link__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_Link__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_LinkRelation__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_LinkRelation__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_LinkRelation__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_LinkRelation__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_MoveToBackTemplate_SendSelectedNodesToBackground__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_MoveToBackTemplate_SendSelectedNodesToBack" +
                        "ground__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_MoveToBackTemplate_SendSelectedNodesToBackground__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_MoveToBackTemplate_SendSelectedNodesToBack" +
                        "ground__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_MoveToFrontTemplate_MoveToFront__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_MoveToFrontTemplate_MoveToFront__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_MoveToFrontTemplate_MoveToFront__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_MoveToFrontTemplate_MoveToFront__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_NewCode__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_NewCode__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_NewCode__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_NewCode__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_NodeStyle__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_NodeStyle__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_NodeStyle__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_NodeStyle__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_OpenNetworkView__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_OpenNetworkView__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_OpenNetworkView__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_OpenNetworkView__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_Overview__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_Overview__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_Overview__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_Overview__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_PrintNetworkView__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_PrintNetworkView__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_PrintNetworkView__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_PrintNetworkView__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_RelationLablePolicy__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_RelationLablePolicy__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_RelationLablePolicy__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_RelationLablePolicy__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_RemoveNodeTemplate_RemoveNodes__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_RemoveNodeTemplate_RemoveNodes__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_RemoveNodeTemplate_RemoveNodes__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_RemoveNodeTemplate_RemoveNodes__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_RenameEntityTemplate_RenameSelectedEntities__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_RenameEntityTemplate_RenameSelectedEntitie" +
                        "s__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_RenameEntityTemplate_RenameSelectedEntities__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_RenameEntityTemplate_RenameSelectedEntitie" +
                        "s__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_Reroute__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_Reroute__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_Reroute__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_Reroute__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_Save__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_Save__DisableReason", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_Save__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_Save__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_Save__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_Save__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SaveAs__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SaveAs__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SaveAs__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SaveAs__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectAll__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectAll__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectAll__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectAll__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Circular__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Circular__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Circular__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Circular__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Circular_SingleCycle__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Circular_SingleCycle__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Circular_SingleCycle__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Circular_SingleCycle__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Bottom__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Bottom__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Bottom__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Bottom__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Left__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Left__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Left__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Left__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Right__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Right__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Right__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Right__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Top__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Top__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Top__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Hierarchical_Top__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Layout__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Layout__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Layout__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Layout__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Organic__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Organic__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Organic__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Organic__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Orthogonal__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Orthogonal__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Orthogonal__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Orthogonal__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Orthogonal_Tree__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Orthogonal_Tree__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Orthogonal_Tree__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Orthogonal_Tree__Title", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Radial__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Radial__Text", resourceCulture);
            }
        }
        
        public static string Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Radial__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_NetworkViewEditor_SelectLayout_Radial__Title", resourceCulture);
            }
        }
        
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
    }
}
