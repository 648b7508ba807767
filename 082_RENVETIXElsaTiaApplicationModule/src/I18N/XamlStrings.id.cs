/*
 * Exposes localized screen-tip strings as static, read-only properties. Each property fetches one
 * named entry through ResourceManager.GetString, using the culture held in resourceCulture. Every
 * getter passes a literal key identical to its own property name, and every key starts with
 * Help_ScreenTip_AppModule_Common_, followed by an area, an item and a _Title, _Text or
 * _DisableReason suffix. Nothing is cached here: each read does a fresh lookup, so the result
 * follows the resources and culture in effect at that moment. The properties are independent, need
 * no call order and write no state in this part of the class.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class XamlStrings_id {
        
        /// <summary>
        /// Returns the _Text entry for the AddLinkedVideos item. It pairs with the next property,
        /// which differs only in its suffix, so a caller that wants both strings reads two
        /// properties and triggers two separate lookups. The literal passed to GetString is the
        /// whole lookup key. Renaming the property through a refactoring leaves the literal as it
        /// is, so the lookup keeps working. Editing the literal instead points the property at a
        /// different resource entry.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddLinkedVideos_Text {
            get {
                // resourceCulture is read on every call rather than captured, so a change to it
                // affects every later read of this property. Strings are immutable, so a caller
                // holding an earlier result keeps the old wording until it reads the property
                // again.
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddLinkedVideos_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// If the key is absent from the resources, the property returns whatever GetString yields
        /// for an unknown name. The standard .NET ResourceManager returns null in that case rather
        /// than throwing, so code that formats or measures this title must cope with null. It
        /// throws MissingManifestResourceException only when no resource set can be found at all.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddLinkedVideos_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_AddLinkedVideos_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys nest by underscores (AddDocuments, then New, then GeoDocument), but the lookup does
        /// no prefix matching. This entry is found only by its exact full key, so sharing a prefix
        /// with the AddLinkedVideos keys above creates no link or fallback between them.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_New_GeoDocument_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_New_GeoDocument_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// This title and the text before it are looked up independently. One can be present in the
        /// resources while the other is missing, and each then resolves or falls back on its own.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_New_GeoDocument_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_AddDocuments_New_GeoDocument_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The NewBrowser item recurs under Codes, NavDocuments, NavMemos, NavNetworkViews and
        /// NavQuotations. Each is a separate key, so changing the wording for one area leaves the
        /// others untouched, and wording meant to be shared has to be entered once per key in every
        /// culture.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Codes_NewBrowser_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Codes_NewBrowser_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Codes_NewBrowser_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Codes_NewBrowser_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Cooc stays exactly as written in the property name and in the key. The standard
        /// ResourceManager compares names case-sensitively unless its IgnoreCase flag is set, so
        /// any change to the literal must be matched letter for letter in the resource entry's
        /// name.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Cooc_CoocExplorer_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Cooc_CoocExplorer_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Cooc_CoocExplorer_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Cooc_CoocExplorer_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unlike most MainRibbon keys, this one has no group segment between MainRibbon and the
        /// item; SendProblemReport and SendSuggestion further down have the same shape. The lookup
        /// gives the key's shape no meaning; only exact equality with a resource name counts.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_EditProjectComment_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_EditProjectComment_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_EditProjectComment_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_EditProjectComment_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four GroupManager entries follow one pattern: an Open...GroupsManager item with a
        /// _Text and a _Title. Adding another item of this kind means adding both properties here
        /// and entries with matching names to the resources. Otherwise the new getter only gets
        /// what fallback through parent and neutral cultures provides, or null.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenDocumentGroupsManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenDocumentGroupsManager_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenDocumentGroupsManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenDocumentGroupsManager_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The memo variant of the GroupManager pattern. Its key differs from the document and tag
        /// variants only in one word, so an edit to the literal that drops or swaps that word would
        /// silently show another item's tip instead.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenMemoGroupsManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenMemoGroupsManager_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenMemoGroupsManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenMemoGroupsManager_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same pattern for network views. The key spells NetworkView with a capital V, which is
        /// not the spelling used by the Networkview keys further down, so the two families must
        /// each match their own resource names.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenNetworkViewGroupsManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenNetworkViewGroupsManager_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenNetworkViewGroupsManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenNetworkViewGroupsManager_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Last entry of the GroupManager group. Like the others, it is fetched fresh on each
        /// access, so reading it inside a loop repeats the lookup on every pass.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenTagGroupsManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenTagGroupsManager_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenTagGroupsManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenTagGroupsManager_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Home_AddDocuments and the AddDocuments_ keys above are distinct entries despite sharing
        /// the AddDocuments word. Which text a caller shows depends only on which property it
        /// reads.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Home_AddDocuments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Home_AddDocuments_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Home_AddDocuments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Home_AddDocuments_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// This area-level Home entry is separate from the item-level Home_AddDocuments entries.
        /// Reading it never returns one of their strings, even when its own key is missing.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Home_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Home_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The standard ResourceManager keeps the resource set it loads for each culture, so
        /// repeated reads of this title after the first are in-memory lookups rather than fresh
        /// resource loads.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Home_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Home_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Most items in the Managers group are named Open...Manager. Each item has one _Text and
        /// one _Title property in this part of the class, so a UI element that shows both makes two
        /// calls.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenDocumentsManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenDocumentsManager_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenDocumentsManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenDocumentsManager_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The links-manager tip. Its getter, like every getter here, adds nothing to what
        /// GetString returns: no trimming, no formatting and no default value.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenLinksManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenLinksManager_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenLinksManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenLinksManager_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenMemosManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenMemosManager_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenMemosManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenMemosManager_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenNetworkViewsManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenNetworkViewsManager_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenNetworkViewsManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenNetworkViewsManager_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// OpenObjectExplorerManager has its own _Text and _Title plus two sub-items,
        /// CodeCooccurrenceExplorer and CodeForest. The sub-item keys sort before the parent's
        /// _Text key because C orders before T, which is why they come first here; the order in the
        /// file has no effect on lookups.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_CodeCooccurrenceExplorer_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_CodeCooccurrenceExplorer_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_CodeCooccurrenceExplorer_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_CodeCooccurrenceExplorer_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The same CodeForest and CodeCooccurrenceExplorer sub-items appear again under
        /// NavObjectExplorer later, with different keys. The two sets of screen tips can therefore
        /// differ in wording and have to be translated separately.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_CodeForest_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_CodeForest_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_CodeForest_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_CodeForest_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The parent entry for the object explorer item. It is resolved on its own and does not
        /// combine its text with that of the CodeForest or CodeCooccurrenceExplorer sub-items.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenQuotationManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenQuotationManager_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenQuotationManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenQuotationManager_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Named ...Editor rather than ...Manager, unlike its neighbours. Only the literal matters
        /// for the lookup, so the difference in naming has no effect on behaviour.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenRelationTypeEditor_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenRelationTypeEditor_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenRelationTypeEditor_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenRelationTypeEditor_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenTagsManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenTagsManager_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenTagsManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenTagsManager_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenUserManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenUserManager_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenUserManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenUserManager_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// SwitchUser sits under Managers although it is not an Open... item. Grouping in the key
        /// is purely by name and carries no behaviour.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_SwitchUser_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_SwitchUser_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_SwitchUser_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_SwitchUser_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// A worked case: with resourceCulture set to fr-CA and no fr-CA entry for this key, the
        /// standard ResourceManager tries fr next, then the neutral resources. It returns the first
        /// match it finds, or null if none of the three has the key.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavDocuments_NewBrowser_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavDocuments_NewBrowser_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavDocuments_NewBrowser_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavDocuments_NewBrowser_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// NavDocuments has an area-level _Text and _Title in addition to its NewBrowser item.
        /// Those area-level entries sort after the NewBrowser keys because N orders before T.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavDocuments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavDocuments_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavDocuments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavDocuments_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The NavMemos NewBrowser entry. It resolves independently of the Codes and NavDocuments
        /// NewBrowser entries with the same item name.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavMemos_NewBrowser_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavMemos_NewBrowser_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavMemos_NewBrowser_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavMemos_NewBrowser_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavNetworkViews_NewBrowser_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavNetworkViews_NewBrowser_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavNetworkViews_NewBrowser_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavNetworkViews_NewBrowser_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The NavObjectExplorer counterparts of the Managers object-explorer sub-items. Changing
        /// the wording of one set never changes the other, because the keys differ in their area
        /// segment.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeCooccurrenceExplorer_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeCooccurrenceExplorer_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeCooccurrenceExplorer_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeCooccurrenceExplorer_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeForest_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeForest_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeForest_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeForest_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// NewExplorer exists only under NavObjectExplorer. Like all entries here, it is read on
        /// every access with whatever culture resourceCulture holds at that moment.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_NewExplorer_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_NewExplorer_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_NewExplorer_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_NewExplorer_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavQuotations_NewBrowser_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavQuotations_NewBrowser_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavQuotations_NewBrowser_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavQuotations_NewBrowser_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Networkview is written with a lowercase v here, while other keys use NetworkView.
        /// Because the standard lookup is case-sensitive, the resource entry must use exactly this
        /// casing to be found.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Networkview_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Networkview_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Networkview_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Networkview_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// FreeCodes is plural and FreeMemo, below, is singular. Each literal must match its
        /// resource entry letter for letter, since no normalisation happens between the property
        /// and GetString.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeCodes_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeCodes_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeMemo_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeMemo_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeMemo_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeMemo_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The area-level NewEntities entry follows its FreeCodes and FreeMemo items in the file.
        /// It is looked up on its own and does not include the item texts.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Search_Author is separate from the Manager_Author entries near the end of the file, so
        /// the two can carry different wording in any culture.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Search_Author_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Search_Author_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Search_Author_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Search_Author_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// SendProblemReport and SendSuggestion, like EditProjectComment, sit directly under
        /// MainRibbon with no group segment. Each has its own _Text and _Title pair.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_SendProblemReport_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_SendProblemReport_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_SendProblemReport_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_SendProblemReport_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_SendSuggestion_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_SendSuggestion_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_SendSuggestion_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_SendSuggestion_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The TextSearch entries cover CodeGroups, CodeLinks, Codes, DocumentGroups, Documents,
        /// HyperLinks, MemoGroups, Memos, NetworkViewGroups, NetworkViews and Quotations, each with
        /// a _Text and a _Title. They share words with other keys in this class but share no key
        /// with them.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_CodeGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_CodeGroups_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_CodeGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_CodeGroups_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_CodeLinks_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_CodeLinks_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_CodeLinks_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_CodeLinks_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Codes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Codes_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Codes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Codes_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_DocumentGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_DocumentGroups_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_DocumentGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_DocumentGroups_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Documents_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Documents_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Documents_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Documents_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// HyperLinks keeps a capital L inside the word. That casing must match the resource name
        /// exactly for the standard case-sensitive lookup to succeed.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_HyperLinks_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_HyperLinks_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_HyperLinks_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_HyperLinks_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_MemoGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_MemoGroups_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_MemoGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_MemoGroups_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Memos_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Memos_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Memos_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Memos_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_NetworkViewGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_NetworkViewGroups_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_NetworkViewGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_NetworkViewGroups_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_NetworkViews_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_NetworkViews_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_NetworkViews_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_NetworkViews_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The last TextSearch item and the last MainRibbon key. Lookups for it behave like every
        /// other MainRibbon getter.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Quotations_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Quotations_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Quotations_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Quotations_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// From here the keys move from the MainRibbon area to the Manager area. Manager_Author is
        /// looked up independently of MainRibbon_Search_Author.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_Manager_Author_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Author_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Author_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Author_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Besides _Title and _Text, the Delete item also has a _DisableReason entry: a third
        /// string for the item, read through its own property. Like the others, it is fetched on
        /// every access, so each read costs a lookup.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_Manager_Delete_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Delete_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Delete_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Delete_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Delete_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Delete_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// EditComment follows the same three-string shape as Delete: DisableReason, Text and
        /// Title, each a separate key and a separate call.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_Manager_EditComment_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_EditComment_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_EditComment_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_EditComment_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_EditComment_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_EditComment_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Filter items (AbstractCodes, AllItems, Commented) continue the _Text and _Title
        /// pattern under Manager_Filter. Each getter is independent, so reading one filter's text
        /// never touches another filter's entry.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_AbstractCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_AbstractCodes_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_AbstractCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_AbstractCodes_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_AllItems_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_AllItems_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_AllItems_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_AllItems_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The last getter in this part of the class. It does what every property above does: it
        /// forwards its key and resourceCulture to GetString and returns the result unchanged.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_Commented_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_Commented_Text", resourceCulture);
            }
        }
    }
}
