/*
 * Turns fixed resource keys into help screen-tip strings, giving each key its own read-only static
 * property whose getter asks ResourceManager for that key in the culture held by resourceCulture.
 * The properties keep no state of their own: every read runs a fresh lookup, so the result follows
 * whatever resources and culture are in place at that moment. Every key begins with
 * "Help_ScreenTip_AppModule_Common_", and once its literal pieces are joined it spells the same
 * text as its property name. Most commands come as a Title and Text pair, and some add a
 * DisableReason string.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class XamlStrings_de {
        
        /// <summary>
        /// The key is written as two literals joined with +. Both parts are constants, so they
        /// merge into one key before the lookup runs: "…AddFileDocuments_AddFro" + "mFolder_Text"
        /// gives "…AddFileDocuments_AddFromFolder_Text". The split point carries no meaning, but an
        /// edit that drops or doubles a character at the seam changes the key and so the string
        /// that comes back.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddFromFolder_Text {
            // A getter with no setter makes the property read-only. Callers cannot assign a value
            // here, and a changed text has to come from the resource data that ResourceManager
            // reads.
            get {
                // GetString(name, culture) looks the key up for resourceCulture. If
                // resourceCulture is null, ResourceManager uses the current thread's UI culture
                // instead, so the same property can return different text on threads with
                // different UI cultures.
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddFro" +
                        "mFolder_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Pairs with the Text property above. The two keys differ only in the last segment,
        /// "_Title" against "_Text", so renaming one key in the resources leaves the other lookup
        /// untouched and the two can drift apart.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddFromFolder_Title {
            get {
                // If the resource set for resourceCulture has no entry for this key,
                // ResourceManager moves up the culture's parent chain and then to the neutral
                // resources. A title missing from a specific culture can therefore still come back
                // in the fallback language rather than as null.
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddFro" +
                        "mFolder_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Third string of the AddFromURL group, beside Text and Title. The key keeps the
        /// capitalised "URL" exactly as written; ResourceManager matches names case-sensitively
        /// unless its IgnoreCase flag is set, so "AddFromUrl" would not find this entry.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddFromURL_DisableReason {
            get {
                // The seam here falls inside "AddFromURL" ("…AddFro" + "mURL_DisableReason"). The
                // joined key is "…AddFileDocuments_AddFromURL_DisableReason", which matches the
                // property name one to one.
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddFro" +
                        "mURL_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same prefix as the DisableReason key above, with "_Text" in place of "_DisableReason".
        /// Each suffix is a separate resource entry, and each lookup either finds its own entry or
        /// falls back on its own.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddFromURL_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddFro" +
                        "mURL_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// When the key is found in no culture along the fallback chain, GetString returns null
        /// rather than throwing, and this property passes that null straight to its caller. Code
        /// that binds or concatenates the result needs to cope with a null title.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddFromURL_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddFro" +
                        "mURL_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for the linked-videos command under AddFileDocuments. Its key,
        /// "…AddFileDocuments_AddLinkedVideos_Text", is separate from the MainRibbon linked-videos
        /// key further down, so the two need separate resource entries even if they should read the
        /// same.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddLinkedVideos_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddLin" +
                        "kedVideos_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// If the resource entry stored under this key holds a value that is not a string,
        /// GetString throws InvalidOperationException instead of returning it. The property has no
        /// catch, so the exception reaches the caller.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddLinkedVideos_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_AddLin" +
                        "kedVideos_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is written as a single literal, while its neighbours are split. Both forms
        /// produce an ordinary constant string, and the lookup behaves the same way.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Split as "…AddFileDocuments_Titl" + "e", giving "…AddFileDocuments_Title". This is the
        /// parent entry of the AddFromFolder, AddFromURL and AddLinkedVideos keys above, which only
        /// share its text if the resource data repeats it.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_AddFileDocuments_Titl" +
                        "e", resourceCulture);
            }
        }
        
        /// <summary>
        /// No value is cached in the property itself. Each read calls GetString again, and
        /// ResourceManager keeps the resource sets it has loaded, so repeated reads skip reloading
        /// the resource data.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_AutoCoding_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_AutoCoding_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Because resourceCulture is read on every call rather than captured once, a change to it
        /// between two reads makes the second read return the string for the new culture.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_AutoCoding_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_AutoCoding_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for clearing the global document filter. Its key sits next to the
        /// SetGlobalDocumentFilter key further down and differs only in the verb, "Clear" against
        /// "Set", so swapping the two entries in the resources swaps the texts the properties
        /// return.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_ClearGlobalDocumentFilter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_ClearGlobalDocumentFilt" +
                        "er_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The literal seam falls inside "Filter" ("…ClearGlobalDocumentFilt" + "er_Title"). The
        /// joined key reads "…ClearGlobalDocumentFilter_Title".
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_ClearGlobalDocumentFilter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_ClearGlobalDocumentFilt" +
                        "er_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Joined from "…CreateNewDocuments_Tex" + "t" to give "…CreateNewDocuments_Text". This is
        /// a complete key of its own, distinct from the longer
        /// "…CreateNewDocuments_TextDocument_Text" below. The two properties look up different
        /// entries even though one key starts with the other.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_Tex" +
                        "t", resourceCulture);
            }
        }
        
        /// <summary>
        /// Joined from "…CreateNewDocuments_Tex" + "tDocument_Text". Its first half is identical to
        /// the key above, so the difference between the two lookups lies entirely in the second
        /// literal.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_TextDocument_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_Tex" +
                        "tDocument_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for the TextDocument entry. It ends in "_TextDocument_Title", so it has the same
        /// structure as the parent CreateNewDocuments_Title key but a different name.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_TextDocument_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_Tex" +
                        "tDocument_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Parent title of the CreateNewDocuments group, joined from "…CreateNewDocuments_Tit" +
        /// "le". Its TextDocument and WorldMap children have their own Title keys and do not
        /// inherit this one.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_Tit" +
                        "le", resourceCulture);
            }
        }
        
        /// <summary>
        /// The seam splits "WorldMap" ("…CreateNewDocuments_Wor" + "ldMap_Text"). As with every key
        /// here, the joined text must match the resource name exactly, or the property returns
        /// null.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_WorldMap_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_Wor" +
                        "ldMap_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title half of the WorldMap pair. It is looked up on its own, so a missing title does not
        /// stop the Text property above from returning its string.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_WorldMap_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_CreateNewDocuments_Wor" +
                        "ldMap_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key repeats "DocumentsManager_DocumentManager", and the resources must carry that
        /// exact repeated segment. Joined, the key is
        /// "…DocumentsManager_DocumentManager_BrowseGeoLocation_DisableReason".
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_BrowseGeoLocation_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_Browse" +
                        "GeoLocation_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for BrowseGeoLocation. It shares the seam "…DocumentManager_Browse" +
        /// "GeoLocation…" with its DisableReason and Title siblings, so all three keys depend on
        /// the same prefix spelling.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_BrowseGeoLocation_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_Browse" +
                        "GeoLocation_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Last of the BrowseGeoLocation group. With DisableReason, Text and Title, it completes
        /// the three-part pattern that commands with a disable explanation follow here.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_BrowseGeoLocation_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_Browse" +
                        "GeoLocation_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// DisableReason for DeleteCodings, joined from "…DocumentManager_Delete" +
        /// "Codings_DisableReason". A null result here means the resources lack this key, not that
        /// the command is enabled; this getter knows nothing about command state.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_DeleteCodings_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_Delete" +
                        "Codings_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for DeleteCodings. Like its siblings, it resolves through resourceCulture and the
        /// ResourceManager fallback chain at the moment it is read.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_DeleteCodings_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_Delete" +
                        "Codings_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for DeleteCodings. The key is split at the same point as the other two
        /// DeleteCodings keys, "…DocumentManager_Delete" + "Codings_…".
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_DeleteCodings_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_Delete" +
                        "Codings_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// RepairLinkedSource has a Text and a Title key here and no DisableReason key. Its
        /// resource name is joined from "…DocumentManager_Repair" + "LinkedSource_Text".
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_RepairLinkedSource_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_Repair" +
                        "LinkedSource_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for RepairLinkedSource. The key keeps the "DocumentsManager_DocumentManager"
        /// segment, as the other DocumentManager keys do.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_RepairLinkedSource_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_Repair" +
                        "LinkedSource_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// "Word_Counter" keeps its inner underscore in the key, so the resource entry must be
        /// named "…DocumentManager_Word_Counter_Text", not "…WordCounter_Text".
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_Word_Counter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_Word_C" +
                        "ounter_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for Word_Counter, with the seam inside "Counter" ("…Word_C" + "ounter_Title").
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_Word_Counter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_Word_C" +
                        "ounter_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Single-literal key for the document list text. It is looked up exactly like the split
        /// keys.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_ListOfDocuments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_ListOfDocuments_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for ListOfDocuments. A missing entry here returns null on its own without
        /// affecting the ListOfDocuments Text lookup.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_ListOfDocuments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_ListOfDocuments_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// OpenNetworkView appears under DocumentsManager, GroupManager and LinkManager with three
        /// different keys. Each needs its own resource entry even if the wording should match,
        /// because nothing here maps them to one string.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_OpenNetworkView_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_OpenNetworkView_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for the DocumentsManager OpenNetworkView entry. It differs from the GroupManager
        /// and LinkManager network-view titles only in the manager segment of the key.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_OpenNetworkView_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_OpenNetworkView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for RenumberDocuments, written as a single literal. The RenumberQuotations keys
        /// below follow the same pattern with a different noun.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_RenumberDocuments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_RenumberDocuments_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Joined from "…RenumberDocuments_Titl" + "e" to give "…RenumberDocuments_Title".
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_RenumberDocuments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_RenumberDocuments_Titl" +
                        "e", resourceCulture);
            }
        }
        
        /// <summary>
        /// Joined from "…RenumberQuotations_Tex" + "t". The key ends in "_Text" like the
        /// RenumberDocuments text key, but the nouns differ, so the two never resolve to the same
        /// entry.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_RenumberQuotations_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_RenumberQuotations_Tex" +
                        "t", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for RenumberQuotations, joined from "…RenumberQuotations_Tit" + "le".
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_RenumberQuotations_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_RenumberQuotations_Tit" +
                        "le", resourceCulture);
            }
        }
        
        /// <summary>
        /// Counterpart of the ClearGlobalDocumentFilter key above, joined from
        /// "…SetGlobalDocumentFilte" + "r_Text". The seam falls at a different place than in the
        /// Clear keys, but the joined names follow the same structure.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_SetGlobalDocumentFilter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_SetGlobalDocumentFilte" +
                        "r_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for SetGlobalDocumentFilter. It resolves on its own through the culture fallback
        /// chain.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_SetGlobalDocumentFilter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_SetGlobalDocumentFilte" +
                        "r_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// DisableReason for WordList, written as one literal. Among the DocumentsManager keys,
        /// WordList is one of the few that carry a disable explanation.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_WordList_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_WordList_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for WordList. It shares the "…DocumentsManager_WordList_" prefix with the
        /// DisableReason and Title keys.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_WordList_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_WordList_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for WordList, the last DocumentsManager key. The GroupManager keys start at the
        /// next property.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentsManager_WordList_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentsManager_WordList_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// First GroupManager key, joined from "…CreateNormalGroup_DisableRe" + "ason". From here
        /// on the area segment reads "GroupManager" instead of "DocumentsManager".
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_CreateNormalGroup_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateNormalGroup_DisableRe" +
                        "ason", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for CreateNormalGroup, written as one literal.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_CreateNormalGroup_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateNormalGroup_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for CreateNormalGroup. Together with the two properties above it makes a full
        /// DisableReason, Text and Title group.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_CreateNormalGroup_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateNormalGroup_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key nests NewEmptySmartGroup under CreateSmartGroup and is joined from
        /// "…CreateSmartGroup_NewEmptySm" + "artGroup_Text". It is separate from the parent
        /// CreateSmartGroup_Text key further down.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_NewEmptySmartGroup_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_NewEmptySm" +
                        "artGroup_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for NewEmptySmartGroup. This sub-command has no DisableReason key here, while
        /// NewFromSelectedItem below has one.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_NewEmptySmartGroup_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_NewEmptySm" +
                        "artGroup_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// DisableReason for NewFromSelectedItem, joined from "…CreateSmartGroup_NewFromSel" +
        /// "ectedItem_DisableReason".
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_NewFromSelectedItem_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_NewFromSel" +
                        "ectedItem_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for NewFromSelectedItem. It is split at the same seam as its DisableReason and
        /// Title siblings.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_NewFromSelectedItem_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_NewFromSel" +
                        "ectedItem_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for NewFromSelectedItem.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_NewFromSelectedItem_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_NewFromSel" +
                        "ectedItem_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Parent Text of the CreateSmartGroup group. The sub-command keys above extend this name,
        /// but each is still looked up as a separate entry.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Parent Title of the CreateSmartGroup group.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateSmartGroup_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Joined from "…CreateSnapshot_DisableReaso" + "n", so the seam falls one character before
        /// the end of the key.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_CreateSnapshot_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateSnapshot_DisableReaso" +
                        "n", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for CreateSnapshot, written as a single literal.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_CreateSnapshot_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateSnapshot_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for CreateSnapshot.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_CreateSnapshot_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_CreateSnapshot_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key nests DeleteItems under DeleteGroup and is joined from
        /// "…DeleteGroup_DeleteItems_Di" + "sableReason".
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_DeleteGroup_DeleteItems_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_DeleteGroup_DeleteItems_Di" +
                        "sableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for DeleteItems, joined from "…DeleteItems_Te" + "xt".
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_DeleteGroup_DeleteItems_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_DeleteGroup_DeleteItems_Te" +
                        "xt", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for DeleteItems, joined from "…DeleteItems_Ti" + "tle".
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_DeleteGroup_DeleteItems_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_DeleteGroup_DeleteItems_Ti" +
                        "tle", resourceCulture);
            }
        }
        
        /// <summary>
        /// DisableReason for the group EditComment command. It resolves like the other
        /// DisableReason keys through resourceCulture and its fallback chain.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_EditComment_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_EditComment_DisableReason" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for EditComment.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_EditComment_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_EditComment_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for EditComment.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_EditComment_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_EditComment_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Information has only a Text and a Title key and no DisableReason.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_Information_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_Information_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for Information.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_Information_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_Information_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// GroupManager copy of OpenNetworkView. Its key differs from the DocumentsManager and
        /// LinkManager versions only in the manager segment.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_OpenNetworkView_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_OpenNetworkView_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for the GroupManager OpenNetworkView entry.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_OpenNetworkView_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_OpenNetworkView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key keeps the repeated "RenameGroup_Rename" segment, joined from
        /// "…RenameGroup_Rename_Disable" + "Reason".
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_RenameGroup_Rename_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_RenameGroup_Rename_Disable" +
                        "Reason", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for RenameGroup_Rename.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_RenameGroup_Rename_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_RenameGroup_Rename_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for RenameGroup_Rename.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_RenameGroup_Rename_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_RenameGroup_Rename_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// DisableReason for the parent SearchTheWeb command, written as a single literal. The two
        /// sub-commands below have no DisableReason keys of their own.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key repeats "GroupManager" inside the SearchTheWeb segment, joined from
        /// "…SearchTheWeb_GroupManager_" + "SearchTheWebItems_Text". The resource name must carry
        /// that repeat exactly.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_GroupManager_SearchTheWebItems_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_GroupManager_" +
                        "SearchTheWebItems_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for SearchTheWebItems. It is split at the same seam as its Text key.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_GroupManager_SearchTheWebItems_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_GroupManager_" +
                        "SearchTheWebItems_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for SearchTheWebName. Its prefix matches the Items keys up to the final segment,
        /// and "Name" against "Items" selects which entry comes back.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_GroupManager_SearchTheWebName_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_GroupManager_" +
                        "SearchTheWebName_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for SearchTheWebName.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_GroupManager_SearchTheWebName_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_GroupManager_" +
                        "SearchTheWebName_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Parent Text of the SearchTheWeb group. It is separate from the Items and Name sub-keys,
        /// which extend its name.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Parent Title of the SearchTheWeb group.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_SearchTheWeb_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for UseAsGlobalFilter, the last GroupManager command.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_UseAsGlobalFilter_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_UseAsGlobalFilter_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for UseAsGlobalFilter. The LinkManager keys start at the next property.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_GroupManager_UseAsGlobalFilter_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_GroupManager_UseAsGlobalFilter_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// First LinkManager key. The commands in this area come as Text and Title pairs with no
        /// DisableReason.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_LinkManager_ChangeRelationType_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_ChangeRelationType_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for ChangeRelationType.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_LinkManager_ChangeRelationType_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_ChangeRelationType_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key contains "CodeCode" as written, and the resource entry must use the same doubled
        /// word.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_LinkManager_CodeCode_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_CodeCode_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for CodeCode.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_LinkManager_CodeCode_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_CodeCode_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for CutLink.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_LinkManager_CutLink_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_CutLink_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for CutLink.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_LinkManager_CutLink_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_CutLink_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for FlipLink.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_LinkManager_FlipLink_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_FlipLink_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for FlipLink.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_LinkManager_FlipLink_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_FlipLink_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for HyperLink. Its key keeps the capital L in "HyperLink", which matters because
        /// the name match is case-sensitive by default.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_LinkManager_HyperLink_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_HyperLink_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for HyperLink.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_LinkManager_HyperLink_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_HyperLink_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// LinkManager copy of OpenNetworkView, the third of the three manager-specific
        /// network-view keys.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_LinkManager_OpenNetworkView_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_OpenNetworkView_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for the LinkManager OpenNetworkView entry.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_LinkManager_OpenNetworkView_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_OpenNetworkView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Joined from "…OpenRelationTypeManager_Tex" + "t".
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_LinkManager_OpenRelationTypeManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_OpenRelationTypeManager_Tex" +
                        "t", resourceCulture);
            }
        }
        
        /// <summary>
        /// Joined from "…OpenRelationTypeManager_Tit" + "le".
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_LinkManager_OpenRelationTypeManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_LinkManager_OpenRelationTypeManager_Tit" +
                        "le", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ListMode keys differ in structure: "ListModeIcons_Icons" and
        /// "ListModeSmallIcons_SmallIcons" repeat the mode name, while "ListModeTiles" does not.
        /// Each resource entry must follow the form its key uses.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_ListModeIcons_Icons_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ListModeIcons_Icons_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for the Icons list mode.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_ListModeIcons_Icons_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ListModeIcons_Icons_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for the SmallIcons list mode, with the repeated "SmallIcons" segment kept as
        /// written.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_ListModeSmallIcons_SmallIcons_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ListModeSmallIcons_SmallIcons_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for the SmallIcons list mode.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_ListModeSmallIcons_SmallIcons_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ListModeSmallIcons_SmallIcons_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Tiles key has no repeated segment, so its entry is "…ListModeTiles_Text", not
        /// "…ListModeTiles_Tiles_Text".
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_ListModeTiles_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ListModeTiles_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for the Tiles list mode.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_ListModeTiles_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ListModeTiles_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// First MainRibbon key. Its area segment is "MainRibbon_AddDocuments" instead of
        /// "DocumentsManager_AddFileDocuments".
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFiles_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFiles_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for the MainRibbon AddFiles command.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFiles_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFiles_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Joined from "…AddFromFolder_T" + "ext". It is a different key from the DocumentsManager
        /// AddFromFolder text at the top, so the two strings are maintained separately in the
        /// resources.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFromFolder_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFromFolder_T" +
                        "ext", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for the MainRibbon AddFromFolder command, joined from "…AddFromFolder_T" + "itle".
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFromFolder_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFromFolder_T" +
                        "itle", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key spells "AddFromUrl" with lowercase "rl", while the DocumentsManager keys use
        /// "AddFromURL". The resource names must follow each spelling as written. Joined from
        /// "…AddFromUrl_Disa" + "bleReason".
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFromUrl_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFromUrl_Disa" +
                        "bleReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for AddFromUrl, joined from "…AddFromUrl_Tex" + "t".
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFromUrl_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFromUrl_Tex" +
                        "t", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for AddFromUrl, joined from "…AddFromUrl_Tit" + "le".
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFromUrl_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddFromUrl_Tit" +
                        "le", resourceCulture);
            }
        }
        
        /// <summary>
        /// The seam sits before the final segment ("…AddLinkedVideos" + "_Text"), so the first
        /// literal ends exactly at the command name.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddLinkedVideos_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddLinkedVideos" +
                        "_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for the MainRibbon AddLinkedVideos command.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddLinkedVideos_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddLinkedVideos" +
                        "_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key contains "New_GeoDocument" with an inner underscore, joined from
        /// "…New_GeoDocument" + "_Text".
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_New_GeoDocument_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_New_GeoDocument" +
                        "_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for New_GeoDocument.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_New_GeoDocument_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_New_GeoDocument" +
                        "_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for the Codes NewBrowser command, written as a single literal.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Codes_NewBrowser_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Codes_NewBrowser_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for the Codes NewBrowser command.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Codes_NewBrowser_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Codes_NewBrowser_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for CoocExplorer. Like every property here, it returns null when no culture in the
        /// fallback chain has the key, and it throws only if the stored value is not a string.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Cooc_CoocExplorer_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Cooc_CoocExplorer_Text", resourceCulture);
            }
        }
    }
}
