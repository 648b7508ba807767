/*
 * Exposes help screen-tip strings as read-only static properties that look up their text by key.
 * Each getter passes a string literal, spelled the same as its own property name, and the class's
 * shared resourceCulture to ResourceManager.GetString, then returns the result. This class keeps
 * no state of its own beyond those two shared members of the partial class. No call order is
 * needed, and every read does a fresh lookup. Keys come as Title/Text pairs, some with a
 * DisableReason entry, grouped under the segments TagManager, TagsManager, TextQuery_HistoryList,
 * UserManager and WordCloudView, and the properties appear in ordinal order of their keys.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class XamlStrings_es {

        /// <summary>
        /// Title string for the ShowPreview screen tip. The getter returns whatever the lookup
        /// yields for this key and resourceCulture, and it caches nothing. Because resourceCulture
        /// is read at call time, a new value there is seen on the next read.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_ShowPreview_Preview_Title {
            // The property has only a getter, so the text cannot be assigned through this class.
            // To change what is shown, edit the resource entry behind the key.
            get {
                // The literal, not the property name, drives the lookup, and it must match the
                // resource entry name exactly. Renaming the property alone leaves the looked-up
                // entry unchanged. Renaming the literal alone points the property at a different
                // entry.
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ShowPreview_Preview_Title", resourceCulture);
            }
        }

        /// <summary>
        /// The TagManager group starts here. Keys follow
        /// Help_ScreenTip_AppModule_Common_TagManager_&lt;Command&gt;_&lt;Part&gt;, where Part is
        /// Text or Title and, for some commands, DisableReason. Text comes before Title because the
        /// properties are ordered ordinally by key, so inserting a new entry in that order keeps a
        /// command's parts adjacent.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_CodeTree_Text {
            get {
                // For example, reading this property calls GetString with
                // "Help_ScreenTip_AppModule_Common_TagManager_CodeTree_Text" and resourceCulture.
                // The returned string comes from the entry of exactly that name.
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CodeTree_Text", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Title partner of the CodeTree Text entry above. A caller showing a full
        /// screen tip reads both properties as two independent lookups. They resolve against the
        /// same culture only because both pass the same resourceCulture.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_CodeTree_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CodeTree_Title", resourceCulture);
            }
        }

        /// <summary>
        /// CreateFreeCode has only a Text/Title pair in this class, with no DisableReason key,
        /// unlike its neighbour CreateSmartCodeSnapshot.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_CreateFreeCode_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CreateFreeCode_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TagManager_CreateFreeCode_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CreateFreeCode_Title", resourceCulture);
            }
        }

        /// <summary>
        /// DisableReason is a third part that only some commands here carry:
        /// CreateSmartCodeSnapshot, DeleteCodes, MergeCodes, SetLineColor, WordCloud, WordList, and
        /// the two WordCloudView alphabetic sort entries. It uses the same getter pattern, and
        /// ordinal key order puts it before Text and Title.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_CreateSmartCodeSnapshot_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CreateSmartCodeSnapshot_DisableReason", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Text part of the CreateSmartCodeSnapshot triple. It differs from its
        /// siblings only in the final key segment, so copying a getter between them means changing
        /// just that suffix in the literal.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_CreateSmartCodeSnapshot_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CreateSmartCodeSnapshot_Text", resourceCulture);
            }
        }

        /// <summary>
        /// This Title entry completes the CreateSmartCodeSnapshot triple: DisableReason, Text,
        /// Title, in ordinal key order.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_CreateSmartCodeSnapshot_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_CreateSmartCodeSnapshot_Title", resourceCulture);
            }
        }

        /// <summary>
        /// The DeleteCodes triple starts with DisableReason. Like every other getter here, it
        /// returns what the lookup yields and adds no check or formatting of its own.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_DeleteCodes_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_DeleteCodes_DisableReason", resourceCulture);
            }
        }

        /// <summary>
        /// This is the DeleteCodes Text entry. A caller needing different text per culture gets it
        /// only through resourceCulture, since the key itself carries no culture part.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_DeleteCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_DeleteCodes_Text", resourceCulture);
            }
        }

        /// <summary>
        /// Worked trace: reading this property calls
        /// ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_DeleteCodes_Title",
        /// resourceCulture) and returns that string unchanged to the caller.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_DeleteCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_DeleteCodes_Title", resourceCulture);
            }
        }

        /// <summary>
        /// DuplicateCode has only the Text/Title pair. "Duplicate" here is part of the key text and
        /// has no effect on the lookup.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_DuplicateCode_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_DuplicateCode_Text", resourceCulture);
            }
        }

        /// <summary>
        /// This is the DuplicateCode Title entry. Its key differs from the Text key above only in
        /// the last segment.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_DuplicateCode_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_DuplicateCode_Title", resourceCulture);
            }
        }

        /// <summary>
        /// ImportCode has a Text/Title pair with no DisableReason entry.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_ImportCode_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_ImportCode_Text", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ImportCode Title. Its ordinal position between DuplicateCode and ListOfCodes
        /// follows from the letters D &lt; I &lt; L.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_ImportCode_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_ImportCode_Title", resourceCulture);
            }
        }

        /// <summary>
        /// ListOfCodes has a Text/Title pair, looked up fresh on each read like the others.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_ListOfCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_ListOfCodes_Text", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ListOfCodes Title entry, using the standard getter pattern.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_ListOfCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_ListOfCodes_Title", resourceCulture);
            }
        }

        /// <summary>
        /// MergeCodes and MergeCodings, below, are distinct keys that differ in one word. Only
        /// MergeCodes has a DisableReason entry here, so when copying a getter between them, keep
        /// the literal aligned with the intended entry.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_MergeCodes_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_MergeCodes_DisableReason", resourceCulture);
            }
        }

        /// <summary>
        /// This is the MergeCodes Text entry. Its literal must keep "Codes", not "Codings", to
        /// reach this entry.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_MergeCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_MergeCodes_Text", resourceCulture);
            }
        }

        /// <summary>
        /// This is the MergeCodes Title entry. It sorts before the MergeCodings keys because
        /// "Codes" and "Codings" first differ at 'e' versus 'i'.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_MergeCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_MergeCodes_Title", resourceCulture);
            }
        }

        /// <summary>
        /// MergeCodings has just a Text/Title pair, with no DisableReason key in this class.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_MergeCodings_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_MergeCodings_Text", resourceCulture);
            }
        }

        /// <summary>
        /// This is the MergeCodings Title entry, the second half of its pair.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_MergeCodings_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_MergeCodings_Title", resourceCulture);
            }
        }

        /// <summary>
        /// OpenNetworkView has a Text/Title pair. The getter has the same form as every other
        /// getter in this class.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_OpenNetworkView_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_OpenNetworkView_Text", resourceCulture);
            }
        }

        /// <summary>
        /// This is the OpenNetworkView Title entry.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_OpenNetworkView_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_OpenNetworkView_Title", resourceCulture);
            }
        }

        /// <summary>
        /// SetLineColor has the full triple, starting with its DisableReason entry.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_SetLineColor_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_SetLineColor_DisableReason", resourceCulture);
            }
        }

        /// <summary>
        /// This is the SetLineColor Text entry. Its literal differs from the neighbouring
        /// DisableReason and Title literals only in the final segment.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_SetLineColor_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_SetLineColor_Text", resourceCulture);
            }
        }

        /// <summary>
        /// This is the SetLineColor Title, the last of its triple in ordinal order.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_SetLineColor_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_SetLineColor_Title", resourceCulture);
            }
        }

        /// <summary>
        /// SplitCodes has a Text/Title pair with no DisableReason key.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_SplitCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_SplitCodes_Text", resourceCulture);
            }
        }

        /// <summary>
        /// This is the SplitCodes Title entry.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_SplitCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_SplitCodes_Title", resourceCulture);
            }
        }

        /// <summary>
        /// The TagManager WordCloud triple is a separate set of keys from the WordCloudView entries
        /// at the end of the class. The segment after Common_ differs, so these never resolve to
        /// the same entries.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_WordCloud_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_WordCloud_DisableReason", resourceCulture);
            }
        }

        /// <summary>
        /// This is the WordCloud Text entry under TagManager.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_WordCloud_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_WordCloud_Text", resourceCulture);
            }
        }

        /// <summary>
        /// This is the WordCloud Title entry. It precedes WordList because "Cloud" sorts before
        /// "List".
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_WordCloud_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_WordCloud_Title", resourceCulture);
            }
        }

        /// <summary>
        /// WordList is the last TagManager command and carries a DisableReason entry too.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_WordList_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_WordList_DisableReason", resourceCulture);
            }
        }

        /// <summary>
        /// This is the WordList Text entry.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_WordList_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_WordList_Text", resourceCulture);
            }
        }

        /// <summary>
        /// This is the WordList Title. It is the final property whose key uses the TagManager
        /// segment.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagManager_WordList_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagManager_WordList_Title", resourceCulture);
            }
        }

        /// <summary>
        /// These keys use the segment TagsManager, which is a different string from TagManager. The
        /// lookup is exact, so the extra letter is part of the key and must be kept when referring
        /// to these entries. Ordinally, "TagM" sorts before "Tags" because uppercase M precedes
        /// lowercase s.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagsManager_ClearGlobalCodeFilter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagsManager_ClearGlobalCodeFilter_Text", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ClearGlobalCodeFilter Title entry under TagsManager.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagsManager_ClearGlobalCodeFilter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagsManager_ClearGlobalCodeFilter_Title", resourceCulture);
            }
        }

        /// <summary>
        /// SetGlobalCodeFilter has a Text/Title pair that sits alongside ClearGlobalCodeFilter
        /// under the same TagsManager segment.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagsManager_SetGlobalCodeFilter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagsManager_SetGlobalCodeFilter_Text", resourceCulture);
            }
        }

        /// <summary>
        /// This is the SetGlobalCodeFilter Title entry, the last under TagsManager.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TagsManager_SetGlobalCodeFilter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TagsManager_SetGlobalCodeFilter_Title", resourceCulture);
            }
        }

        /// <summary>
        /// The TextQuery_HistoryList group starts with Author, NewSearch and RefineSearch. Search*
        /// and View* families follow for the same fourteen kinds: CodeLinks, Comment, Content,
        /// DocumentGroups, Documents, HyperLinks, MemoGroups, Memos, Name, NetworkViewGroups,
        /// NetworkViews, Quotations, TagGroups and Tags. None of this group's keys has a
        /// DisableReason part.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_Author_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_Author_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_Author_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_Author_Title", resourceCulture);
            }
        }

        /// <summary>
        /// This is the NewSearch Text entry. Like its siblings, it is a plain keyed lookup.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_NewSearch_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_NewSearch_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_NewSearch_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_NewSearch_Title", resourceCulture);
            }
        }

        /// <summary>
        /// RefineSearch sorts after NewSearch and before every Search* key, because 'R' precedes
        /// 'S'.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_RefineSearch_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_RefineSearch_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_RefineSearch_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_RefineSearch_Title", resourceCulture);
            }
        }

        /// <summary>
        /// The Search family begins here. Each kind has a Text and a Title key built as
        /// TextQuery_HistoryList_Search&lt;Kind&gt;_&lt;Part&gt;.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchCodeLinks_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchCodeLinks_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchCodeLinks_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchCodeLinks_Title", resourceCulture);
            }
        }

        /// <summary>
        /// This is the SearchComment Text entry. Comment sorts before Content because "Com"
        /// precedes "Con".
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchComment_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchComment_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchComment_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchComment_Title", resourceCulture);
            }
        }

        /// <summary>
        /// This is the SearchContent Text entry, using the standard getter pattern.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchContent_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchContent_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchContent_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchContent_Title", resourceCulture);
            }
        }

        /// <summary>
        /// DocumentGroups precedes Documents ordinally: after "Document", uppercase 'G' sorts
        /// before lowercase 's'. The same rule places MemoGroups before Memos, NetworkViewGroups
        /// before NetworkViews, and TagGroups before Tags.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocumentGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocumentGroups_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocumentGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocumentGroups_Title", resourceCulture);
            }
        }

        /// <summary>
        /// This is the SearchDocuments Text entry, a separate key from SearchDocumentGroups despite
        /// the shared stem.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocuments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocuments_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocuments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchDocuments_Title", resourceCulture);
            }
        }

        /// <summary>
        /// This is the SearchHyperLinks Text entry.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchHyperLinks_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchHyperLinks_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchHyperLinks_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchHyperLinks_Title", resourceCulture);
            }
        }

        /// <summary>
        /// This is the SearchMemoGroups Text entry. Its key differs from SearchMemos only in the
        /// kind segment.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemoGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemoGroups_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemoGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemoGroups_Title", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemos_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemos_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemos_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchMemos_Title", resourceCulture);
            }
        }

        /// <summary>
        /// SearchName has a Text/Title pair like the other Search kinds.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchName_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchName_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchName_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchName_Title", resourceCulture);
            }
        }

        /// <summary>
        /// This is the SearchNetworkViewGroups Text entry, placed before SearchNetworkViews by the
        /// uppercase-before-lowercase ordering.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViewGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViewGroups_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViewGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViewGroups_Title", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViews_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViews_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViews_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchNetworkViews_Title", resourceCulture);
            }
        }

        /// <summary>
        /// This is the SearchQuotations Text entry.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchQuotations_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchQuotations_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchQuotations_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchQuotations_Title", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTagGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTagGroups_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTagGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTagGroups_Title", resourceCulture);
            }
        }

        /// <summary>
        /// SearchTags is the last Search kind, after SearchTagGroups.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTags_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTags_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTags_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_SearchTags_Title", resourceCulture);
            }
        }

        /// <summary>
        /// The View family begins here. It has the same fourteen kinds as the Search family, plus
        /// ViewAll, ViewFirtsHitOnly and ViewNone, which have no Search counterpart.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewAll_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewAll_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewAll_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewAll_Title", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ViewCodeLinks Text entry, the View partner of SearchCodeLinks.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewCodeLinks_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewCodeLinks_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewCodeLinks_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewCodeLinks_Title", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewComment_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewComment_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewComment_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewComment_Title", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewContent_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewContent_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewContent_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewContent_Title", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ViewDocumentGroups Text entry, ordered before ViewDocuments as in the Search
        /// family.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocumentGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocumentGroups_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocumentGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocumentGroups_Title", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocuments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocuments_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocuments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewDocuments_Title", resourceCulture);
            }
        }

        /// <summary>
        /// The key is spelled ViewFirtsHitOnly. Because the lookup is exact, any reference to this
        /// entry must use this spelling.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewFirtsHitOnly_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewFirtsHitOnly_Text", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ViewFirtsHitOnly Title entry, with the same spelling in its literal.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewFirtsHitOnly_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewFirtsHitOnly_Title", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ViewHyperLinks Text entry. It follows ViewFirtsHitOnly because 'F' precedes
        /// 'H'.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewHyperLinks_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewHyperLinks_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewHyperLinks_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewHyperLinks_Title", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemoGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemoGroups_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemoGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemoGroups_Title", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemos_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemos_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemos_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewMemos_Title", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewName_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewName_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewName_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewName_Title", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ViewNetworkViewGroups Text entry.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNetworkViewGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNetworkViewGroups_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNetworkViewGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNetworkViewGroups_Title", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNetworkViews_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNetworkViews_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNetworkViews_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNetworkViews_Title", resourceCulture);
            }
        }

        /// <summary>
        /// ViewNone sorts after ViewNetworkViews because "Ne" precedes "No".
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNone_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNone_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNone_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewNone_Title", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ViewQuotations Text entry.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewQuotations_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewQuotations_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewQuotations_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewQuotations_Title", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTagGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTagGroups_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTagGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTagGroups_Title", resourceCulture);
            }
        }

        /// <summary>
        /// ViewTags is the last View kind and the last key in the TextQuery_HistoryList group.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTags_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTags_Text", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ViewTags Title entry.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTags_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTags_Title", resourceCulture);
            }
        }

        /// <summary>
        /// The UserManager group has only a CreateUser Text/Title pair.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_UserManager_CreateUser_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_UserManager_CreateUser_Text", resourceCulture);
            }
        }

        /// <summary>
        /// This is the CreateUser Title entry, read through the same getter pattern.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_UserManager_CreateUser_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_UserManager_CreateUser_Title", resourceCulture);
            }
        }

        /// <summary>
        /// WordCloudView keys add two more segments after the command, AlphabeticSort and then
        /// Ascending or Descending, before the part suffix. Ascending has a full
        /// DisableReason/Text/Title triple.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Ascending_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Ascending_DisableReason", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Ascending sort Text entry. Its literal differs from the Descending one only
        /// in the direction segment.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Ascending_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Ascending_Text", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Ascending sort Title entry. It sorts before every Descending key because 'A'
        /// precedes 'D'.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Ascending_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Ascending_Title", resourceCulture);
            }
        }

        /// <summary>
        /// The Descending sort entries start with their DisableReason key.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Descending_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Descending_DisableReason", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Descending sort Text entry. Like every property here, it returns the lookup
        /// result for its literal and resourceCulture unchanged.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Descending_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Descending_Text", resourceCulture);
            }
        }
    }
}
