/*
 * Each static read-only property here returns one string fetched by name from the class's shared
 * ResourceManager, using the shared resourceCulture member as the culture argument. A caller reads
 * a property, the getter passes a fixed string literal as the key, and whatever GetString returns
 * goes straight back to the caller with no further processing. The getters keep no state of their
 * own and cache nothing, so every read does a fresh lookup. The result therefore follows the value
 * resourceCulture holds at the moment of the read, and no call order is needed beyond setting that
 * culture before reading. Throughout this file each key literal spells the same text as the
 * property that uses it.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings {
        
        /// <summary>
        /// The getter has no backing field: each read calls GetString again with this literal key
        /// and the current resourceCulture. Only the literal drives the lookup, so renaming the
        /// property leaves the key unchanged, and editing the literal changes which resource entry
        /// is read even though the property name stays the same.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NavNetworkViews_NewBrowser_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavNetworkViews_NewBrowser_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same lookup pattern, but the key literal is split across two lines.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeCooccurrenceExplorer_Text {
            get {
                // The two constant literals join at compile time into one key,
                // "…CodeCooccurrenceExplorer_Tex" + "t" giving "…CodeCooccurrenceExplorer_Text",
                // which equals the property name. When editing the key, treat both halves as one
                // string; changing only one half silently produces a different key.
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeCooccurrenceExplorer_Tex" +
                        "t", resourceCulture);
            }
        }
        
        /// <summary>
        /// The same split-literal case as the _Text property above, this time ending in _Title.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeCooccurrenceExplorer_Title {
            get {
                // Here "…CodeCooccurrenceExplorer_Titl" + "e" concatenates to
                // "…CodeCooccurrenceExplorer_Title", a single constant key equal to the property
                // name.
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeCooccurrenceExplorer_Titl" +
                        "e", resourceCulture);
            }
        }
        
        /// <summary>
        /// From here the properties mostly come in _Text and _Title pairs that share every key
        /// segment except the last. Each member of a pair is still an independent lookup; neither
        /// value is derived from the other.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeForest_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeForest_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeForest_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeForest_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The NewExplorer keys differ from the CodeForest and CodeCooccurrenceExplorer keys above
        /// only in the segment before the suffix. Copying a getter and forgetting to change that
        /// segment would make two properties return the same entry.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_NewExplorer_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_NewExplorer_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_NewExplorer_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_NewExplorer_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The NavQuotations keys share the NewBrowser segment with the NavNetworkViews key at the
        /// top of the file. They are still separate keys, because the segment before NewBrowser
        /// differs.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NavQuotations_NewBrowser_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavQuotations_NewBrowser_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NavQuotations_NewBrowser_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavQuotations_NewBrowser_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key spells Networkview with a lowercase v, unlike the NetworkView spellings used
        /// further down. GetString receives exactly this literal, so keep its spelling as written
        /// rather than normalising it.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Networkview_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Networkview_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_Networkview_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Networkview_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The FreeCodes and FreeMemo properties extend the NewEntities prefix with one more
        /// segment.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeCodes_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeCodes_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeMemo_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeMemo_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeMemo_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeMemo_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// NewEntities_Text is a key of its own. The longer NewEntities_FreeCodes and
        /// NewEntities_FreeMemo keys above start with the same prefix, but nothing in these getters
        /// falls back from a longer key to a shorter one or the other way round.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// SendProblemReport follows the same two-key Text/Title shape as the other MainRibbon
        /// entries.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_SendProblemReport_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_SendProblemReport_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_SendProblemReport_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_SendProblemReport_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// TagDocumentTable is the last MainRibbon pair in this file. The keys that follow switch
        /// to Manager-level prefixes.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_TagDocumentTable_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TagDocumentTable_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MainRibbon_TagDocumentTable_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TagDocumentTable_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Common_Manager keys begin here. They resolve exactly like the MainRibbon ones: one
        /// literal per property, passed with resourceCulture.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_Manager_Author_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Author_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Manager_Author_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Author_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// DisableReason is a third suffix beside Text and Title. It is fetched on its own key, and
        /// no code here chooses between it and the other two; callers decide which property to
        /// read.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_Manager_Delete_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Delete_DisableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Manager_Delete_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Delete_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Manager_Delete_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Delete_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// EditComment has the same three-key set as Delete: DisableReason, Text and Title.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_Manager_EditComment_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_EditComment_DisableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Manager_EditComment_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_EditComment_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Manager_EditComment_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_EditComment_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Filter_* properties each add a filter segment between Filter and the suffix. Each
        /// segment maps to a separate pair of entries.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_AbstractCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_AbstractCodes_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_AbstractCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_AbstractCodes_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_AllItems_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_AllItems_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_AllItems_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_AllItems_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_Commented_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_Commented_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_Commented_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_Commented_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_FreeCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_FreeCodes_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_FreeCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_FreeCodes_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Inverted follows the same lookup as the other filter pairs. Nothing in this getter reads
        /// or combines the other filter strings.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_Inverted_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_Inverted_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_Inverted_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_Inverted_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_OnlyMine_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_OnlyMine_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_OnlyMine_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_OnlyMine_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_SmartCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_SmartCodes_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_SmartCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_SmartCodes_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Filter_Text has no extra segment, so it is a different key from every Filter_*_Text
        /// above and below it. Its matching Filter_Title sits further down only because the members
        /// are ordered by name, and that order has no effect on behaviour.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_ThisWeek_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_ThisWeek_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_ThisWeek_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_ThisWeek_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the Title counterpart of Filter_Text. Sorting puts it after the ThisWeek
        /// entries, but it is looked up the same way.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_Today_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_Today_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Manager_Filter_Today_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_Today_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// ListModeDetails_Details repeats the word Details in two segments; the key literal must
        /// keep both.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_Manager_ListModeDetails_Details_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_ListModeDetails_Details_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Manager_ListModeDetails_Details_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_ListModeDetails_Details_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// ListModeSingleColumn_SingleColumn likewise repeats its mode name. The literal must match
        /// the stored entry character for character.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_Manager_ListModeSingleColumn_SingleColumn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_ListModeSingleColumn_SingleColumn_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Manager_ListModeSingleColumn_SingleColumn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_ListModeSingleColumn_SingleColumn_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Manager_Rename_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Rename_DisableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Manager_Rename_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Rename_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_Manager_Rename_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Rename_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key has no underscore between Manager and ListModeList, unlike the ListModeDetails
        /// and ListModeSingleColumn keys above. Keep the literal as it stands, because GetString
        /// gets exactly this text.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_ManagerListModeList_ListModeList_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ManagerListModeList_ListModeList_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_ManagerListModeList_ListModeList_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ManagerListModeList_ListModeList_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MemosManager keys start here. Their Clear/Set GlobalMemoFilter pairs parallel the
        /// NetworksManager and QuotationsManager filter pairs further down, but each resolves its
        /// own key.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_MemosManager_ClearGlobalMemoFilter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_ClearGlobalMemoFilter_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MemosManager_ClearGlobalMemoFilter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_ClearGlobalMemoFilter_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// ConvertToDocument, CreateFreeMemo and EditMemo each follow the Text/Title pattern, with
        /// no DisableReason key in this group until SetType.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_MemosManager_ConvertToDocument_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_ConvertToDocument_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MemosManager_ConvertToDocument_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_ConvertToDocument_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MemosManager_CreateFreeMemo_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_CreateFreeMemo_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MemosManager_CreateFreeMemo_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_CreateFreeMemo_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MemosManager_EditMemo_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_EditMemo_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MemosManager_EditMemo_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_EditMemo_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MemosManager_ListOfMemos_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_ListOfMemos_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MemosManager_ListOfMemos_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_ListOfMemos_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MemosManager OpenNetworkView keys differ from the QuotationsManager OpenNetworkView
        /// keys only in the manager segment. Swapping that segment would return the other manager's
        /// string.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_MemosManager_OpenNetworkView_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_OpenNetworkView_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MemosManager_OpenNetworkView_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_OpenNetworkView_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MemosManager_SetGlobalMemoFilter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_SetGlobalMemoFilter_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MemosManager_SetGlobalMemoFilter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_SetGlobalMemoFilter_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// SetType adds a DisableReason key next to its Text and Title, in the same shape as the
        /// Common_Manager Delete, EditComment and Rename entries.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_MemosManager_SetType_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_SetType_DisableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MemosManager_SetType_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_SetType_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MemosManager_SetType_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MemosManager_SetType_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MergeProject group has three Text/Title pairs, MergeKeep, MergeOverride and
        /// PrintResult, each read independently.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_MergeProject_MergeKeep_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MergeProject_MergeKeep_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MergeProject_MergeKeep_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MergeProject_MergeKeep_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MergeProject_MergeOverride_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MergeProject_MergeOverride_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MergeProject_MergeOverride_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MergeProject_MergeOverride_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MergeProject_PrintResult_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MergeProject_PrintResult_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_MergeProject_PrintResult_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MergeProject_PrintResult_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The NetworksManager keys hold only the clear and set global filter pairs, using the same
        /// getter shape as everything else.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_NetworksManager_ClearGlobalNetworkFilter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_NetworksManager_ClearGlobalNetworkFilter_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_NetworksManager_ClearGlobalNetworkFilter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_NetworksManager_ClearGlobalNetworkFilter_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_NetworksManager_SetGlobalNetworkFilter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_NetworksManager_SetGlobalNetworkFilter_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_NetworksManager_SetGlobalNetworkFilter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_NetworksManager_SetGlobalNetworkFilter_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// CreateNetworkView under NetworkViewsManager is a single Text/Title pair.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_NetworkViewsManager_CreateNetworkView_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_NetworkViewsManager_CreateNetworkView_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_NetworkViewsManager_CreateNetworkView_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_NetworkViewsManager_CreateNetworkView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ObjectExplorerManager keys begin with CollapseNode, then an Expand family.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_CollapseNode_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_CollapseNode_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_CollapseNode_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_CollapseNode_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ExpandToFirstLevel, ExpandToSecondLevel and ExpandToThirdLevel keys nest under
        /// Expand. Each level is its own entry, and none is computed from another or from a level
        /// number.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToFirstLevel_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToFirstLevel_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToFirstLevel_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToFirstLevel_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToSecondLevel_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToSecondLevel_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToSecondLevel_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToSecondLevel_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToThirdLevel_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToThirdLevel_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToThirdLevel_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_ExpandToThirdLevel_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Expand_Text, with no level segment, is separate from the three level-specific keys
        /// above, even though they share the Expand prefix.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_Expand_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The WordCloud and WordList keys here each carry a DisableReason besides Text and Title,
        /// giving three lookups per feature.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordCloud_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordCloud_DisableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordCloud_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordCloud_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordCloud_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordCloud_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// WordList mirrors WordCloud's three-key shape. Only the feature segment differs.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordList_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordList_DisableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordList_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordList_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordList_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ObjectExplorerManager_WordList_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The QuotationsManager keys start here, beginning with the Clear/Set
        /// GlobalQuotationFilter pair. Its Set counterpart appears later because of sorting.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_ClearGlobalQuotationFilter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_ClearGlobalQuotationFilter_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_ClearGlobalQuotationFilter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_ClearGlobalQuotationFilter_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// HyperLinkEnd is sorted before HyperLinkStart. The order of the properties in the file
        /// does not affect the strings returned.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_HyperLinkEnd_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_HyperLinkEnd_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_HyperLinkEnd_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_HyperLinkEnd_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_HyperLinkStart_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_HyperLinkStart_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_HyperLinkStart_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_HyperLinkStart_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// ListOfQuotations parallels MemosManager ListOfMemos but uses its own key under the
        /// QuotationsManager prefix.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_ListOfQuotations_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_ListOfQuotations_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_ListOfQuotations_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_ListOfQuotations_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_OpenNetworkView_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_OpenNetworkView_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_OpenNetworkView_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_OpenNetworkView_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_SetGlobalQuotationFilter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_SetGlobalQuotationFilter_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_SetGlobalQuotationFilter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_SetGlobalQuotationFilter_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// These WordCloud keys share their last two segments with the ObjectExplorerManager
        /// WordCloud keys. Only the manager segment tells them apart, so each manager gets its own
        /// DisableReason, Text and Title strings.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_WordCloud_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_WordCloud_DisableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_WordCloud_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_WordCloud_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter in this file, this returns the GetString result for its literal key
        /// and the current resourceCulture, with no change applied.
        /// </summary>
        public static string Help_ScreenTip_AppModule_Common_QuotationsManager_WordCloud_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_QuotationsManager_WordCloud_Title", resourceCulture);
            }
        }
    }
}
