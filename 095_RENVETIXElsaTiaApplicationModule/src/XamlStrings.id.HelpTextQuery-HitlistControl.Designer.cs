namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_id {
        
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemos_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemos_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemos_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemos_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewName_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewName_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewName_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewName_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNetworkViewGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNetworkViewGroups_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNetworkViewGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNetworkViewGroups_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNetworkViews_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNetworkViews_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNetworkViews_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNetworkViews_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNone_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNone_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNone_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNone_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewQuotations_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewQuotations_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewQuotations_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewQuotations_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTagGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTagGroups_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTagGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTagGroups_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTags_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTags_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTags_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTags_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_UserManager_CreateUser_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_UserManager_CreateUser_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_UserManager_CreateUser_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_UserManager_CreateUser_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Ascending_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Ascending_DisableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Ascending_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Ascending_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Ascending_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Ascending_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Descending_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Descending_DisableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Descending_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Descending_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Descending_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Descending_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_DisableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Ascending_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Ascending_DisableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Ascending_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Ascending_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Ascending_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Ascending_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Descending_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Descending_DisableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Descending_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Descending_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Descending_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Descending_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_DisableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_RecalculateWords_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_RecalculateWords_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_RecalculateWords_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_RecalculateWords_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_Save_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_Save_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_Save_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_Save_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_SpiralLayout_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_SpiralLayout_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_SpiralLayout_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_SpiralLayout_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_TypewriterLayout_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_TypewriterLayout_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_TypewriterLayout_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_TypewriterLayout_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Ascending_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Ascending_DisableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Ascending_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Ascending_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Ascending_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Ascending_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Descending_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Descending_DisableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Descending_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Descending_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Descending_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Descending_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_DisableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_DocumentViewers_PDF_PDFDocumentRibbonTemplates_PDFWordCounter_PFDWordList_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_DocumentViewers_PDF_PDFDocumentRibbonTemplates_PDFWordCounter_PFDWordList_DisableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_DocumentViewers_PDF_PDFDocumentRibbonTemplates_PDFWordCounter_PFDWordList_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_DocumentViewers_PDF_PDFDocumentRibbonTemplates_PDFWordCounter_PFDWordList_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_DocumentViewers_PDF_PDFDocumentRibbonTemplates_PDFWordCounter_PFDWordList_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_DocumentViewers_PDF_PDFDocumentRibbonTemplates_PDFWordCounter_PFDWordList_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_DocumentViewers_PDF_PDFDocumentRibbonTemplates_PDFWordCounter_WordCloud_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_DocumentViewers_PDF_PDFDocumentRibbonTemplates_PDFWordCounter_WordCloud_DisableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_DocumentViewers_PDF_PDFDocumentRibbonTemplates_PDFWordCounter_WordCloud_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_DocumentViewers_PDF_PDFDocumentRibbonTemplates_PDFWordCounter_WordCloud_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_DocumentViewers_PDF_PDFDocumentRibbonTemplates_PDFWordCounter_WordCloud_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_DocumentViewers_PDF_PDFDocumentRibbonTemplates_PDFWordCounter_WordCloud_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_DocumentViewers_PDF_PDFDocumentRibbonTemplates_SearchDocument_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_DocumentViewers_PDF_PDFDocumentRibbonTemplates_SearchDocument_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_DocumentViewers_PDF_PDFDocumentRibbonTemplates_SearchDocument_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_DocumentViewers_PDF_PDFDocumentRibbonTemplates_SearchDocument_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_MultiMedia_Viewer_AudioVolume_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_AudioVolume_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_MultiMedia_Viewer_AudioVolume_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_AudioVolume_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_MultiMedia_Viewer_CreateSnapShot_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_CreateSnapShot_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_MultiMedia_Viewer_CreateSnapShot_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_CreateSnapShot_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_MultiMedia_Viewer_FastBack_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_FastBack_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_MultiMedia_Viewer_FastBack_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_FastBack_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_MultiMedia_Viewer_FastForward_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_FastForward_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_MultiMedia_Viewer_FastForward_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_FastForward_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_MultiMedia_Viewer_Pause_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_Pause_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_MultiMedia_Viewer_Pause_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_Pause_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_MultiMedia_Viewer_Play_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_Play_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_MultiMedia_Viewer_Play_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_Play_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_MultiMedia_Viewer_PlaybackRate_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_PlaybackRate_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_MultiMedia_Viewer_PlaybackRate_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_PlaybackRate_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_MultiMedia_Viewer_PlayPause_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_PlayPause_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_MultiMedia_Viewer_PlayPause_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_PlayPause_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_MultiMedia_Viewer_ShowTimelineAudio_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_ShowTimelineAudio_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_MultiMedia_Viewer_ShowTimelineAudio_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_ShowTimelineAudio_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_MultiMedia_Viewer_ShowTimelineVideo_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_ShowTimelineVideo_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_MultiMedia_Viewer_ShowTimelineVideo_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_ShowTimelineVideo_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_MultiMedia_Viewer_ShowZoomlineAudio_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_ShowZoomlineAudio_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_MultiMedia_Viewer_ShowZoomlineVideo_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_ShowZoomlineVideo_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_MultiMedia_Viewer_SkipBack_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_SkipBack_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_MultiMedia_Viewer_SkipBack_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_SkipBack_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_MultiMedia_Viewer_SkipForward_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_SkipForward_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_MultiMedia_Viewer_SkipForward_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_SkipForward_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_MultiMedia_Viewer_Stop_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_Stop_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModule_MultiMedia_Viewer_Stop_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_MultiMedia_Viewer_Stop_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModules_Common_TextQuery_HitlistControl_TextSearch_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModules_Common_TextQuery_HitlistControl_TextSearch_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModules_Common_TextQuery_HitlistControl_TextSearch_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModules_Common_TextQuery_HitlistControl_TextSearch_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModules_DocumentViewers_Text_DocumentRibbonTemplates_TextDocumentRibbonTemplates_SearchDocument_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModules_DocumentViewers_Text_DocumentRibbonTemplates_TextDocumentRibbonTemplates_SearchDocument_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModules_DocumentViewers_Text_DocumentRibbonTemplates_TextDocumentRibbonTemplates_SearchDocument_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModules_DocumentViewers_Text_DocumentRibbonTemplates_TextDocumentRibbonTemplates_SearchDocument_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModules_DocumentViewers_Text_DocumentRibbonTemplates_TextDocumentRibbonTemplates_TextWordList_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModules_DocumentViewers_Text_DocumentRibbonTemplates_TextDocumentRibbonTemplates_TextWordList_DisableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModules_DocumentViewers_Text_DocumentRibbonTemplates_TextDocumentRibbonTemplates_TextWordList_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModules_DocumentViewers_Text_DocumentRibbonTemplates_TextDocumentRibbonTemplates_TextWordList_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModules_DocumentViewers_Text_DocumentRibbonTemplates_TextDocumentRibbonTemplates_TextWordList_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModules_DocumentViewers_Text_DocumentRibbonTemplates_TextDocumentRibbonTemplates_TextWordList_Title", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModules_DocumentViewers_Text_DocumentRibbonTemplates_TextDocumentRibbonTemplates_WordCloud_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModules_DocumentViewers_Text_DocumentRibbonTemplates_TextDocumentRibbonTemplates_WordCloud_DisableReason", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModules_DocumentViewers_Text_DocumentRibbonTemplates_TextDocumentRibbonTemplates_WordCloud_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModules_DocumentViewers_Text_DocumentRibbonTemplates_TextDocumentRibbonTemplates_WordCloud_Text", resourceCulture);
            }
        }
        
        public static string Help_ScreenTip_AppModules_DocumentViewers_Text_DocumentRibbonTemplates_TextDocumentRibbonTemplates_WordCloud_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModules_DocumentViewers_Text_DocumentRibbonTemplates_TextDocumentRibbonTemplates_WordCloud_Title", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonContextualTabGroup__HitlistControl_HitlistControl {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonContextualTabGroup__HitlistControl_HitlistControl", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchCodeLinks__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchCodeLinks__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchComment__CheckBox {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchComment__CheckBox", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchContent__CheckBox {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchContent__CheckBox", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchDocumentGroups__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchDocumentGroups__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchDocuments__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchDocuments__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchHyperLinks__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchHyperLinks__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchMemoGroups__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchMemoGroups__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
    }
}
