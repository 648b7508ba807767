/*
 * Exposes named, culture-dependent text entries as static read-only string properties. Each getter
 * passes a fixed key to ResourceManager.GetString together with resourceCulture and returns the
 * result unchanged. No getter stores, trims or formats anything, so the text a caller receives
 * depends only on the resource data behind ResourceManager and on the value of resourceCulture at
 * the moment of the call. In every property here, the key literal spells exactly the property's
 * own name, down to underscores, digits and casing. The getters do not call one another and can be
 * read in any order; the only state they share is those two static members.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_ts {
        
        /// <summary>
        /// EditorBrowsableState.Advanced only changes how code editors list the property in
        /// completion lists. It has no effect at run time, so the getter behaves the same with or
        /// without the attribute. The same attribute sits on every property in this part.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewModelList__CheckableListView_DetailsViewColumns__Name {
            get {
                // When resourceCulture is null, GetString uses the calling thread's
                // CurrentUICulture instead. The same property can then return different text on
                // two threads whose UI cultures differ. When resourceCulture is set, it overrides
                // the thread culture for every property of the class at once, because they all
                // read the same field.
                return ResourceManager.GetString("NetworkViewModelList__CheckableListView_DetailsViewColumns__Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Names are matched exactly. ResourceManager compares names case-sensitively unless its
        /// IgnoreCase property is turned on. Changing only the casing of the literal, for example
        /// ColumnDefinition to Columndefinition, can therefore turn a found entry into a null
        /// result.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewModelList__CheckableListView_SingleColumnViewColumn__ColumnDefinition {
            get {
                return ResourceManager.GetString("NetworkViewModelList__CheckableListView_SingleColumnViewColumn__ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is also the start of the next four keys, but resource lookup has no notion of
        /// prefixes or nesting. Each name is a separate flat entry, and reading this property never
        /// reads the longer ones, nor the reverse.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewNodeList_GenericListView {
            get {
                return ResourceManager.GetString("NetworkViewNodeList_GenericListView", resourceCulture);
            }
        }
        
        /// <summary>
        /// DetailsViewColumns, DetailsViewColumns2 and DetailsViewColumns3 are three independent
        /// keys. The trailing digit is part of the name, not an index, so nothing here loops over
        /// them or derives one from another. A fourth variant would need both a new entry in the
        /// resource data and a new property written the same way.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewNodeList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("NetworkViewNodeList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewNodeList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                // If the suffixed entry is absent from the chosen culture but present in the
                // neutral set, the neutral text comes back. The caller gets no signal of which
                // culture actually supplied the string.
                return ResourceManager.GetString("NetworkViewNodeList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewNodeList_GenericListView_GenericListView_DetailsViewColumns3 {
            get {
                return ResourceManager.GetString("NetworkViewNodeList_GenericListView_GenericListView_DetailsViewColumns3", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewNodeList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                // Both parts joined by + are constants, so the compiler folds them into one string
                // and no concatenation runs at call time. Any edit must keep the joined text equal
                // to the entry name. Here "…SingleColumnViewColumn_Colum" plus "nDefinition" gives
                // …SingleColumnViewColumn_ColumnDefinition, which matches the property name
                // character for character.
                return ResourceManager.GetString("NetworkViewNodeList_GenericListView_GenericListView_SingleColumnViewColumn_Colum" +
                        "nDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Browser menu-item properties that follow differ only in their final digit. A wrong
        /// digit in a literal points the property at another key, which may be a real sibling
        /// entry. Such a slip can show the wrong text instead of producing null, so a digit change
        /// should be checked against the property name beside it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsBrowser__Browser_ItemsList__NetworkViewList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                // The split falls right after "__", so the joined key keeps the double underscore
                // before Array. Dropping one underscore while editing either half would name a
                // different entry.
                return ResourceManager.GetString("NetworkViewsBrowser__Browser_ItemsList__NetworkViewList_CustomContextMenuItems__" +
                        "Array__MenuItem3", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsBrowser__Browser_ItemsList__NetworkViewList_CustomContextMenuItems__Array__MenuItem5 {
            get {
                // The result is returned exactly as stored. If a stored value contains
                // placeholders, filling them in is the caller's job; this getter never calls
                // string.Format or anything similar.
                return ResourceManager.GetString("NetworkViewsBrowser__Browser_ItemsList__NetworkViewList_CustomContextMenuItems__" +
                        "Array__MenuItem5", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsBrowser__Browser_ItemsList__NetworkViewList_CustomContextMenuItems__Array__MenuItem6 {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__Browser_ItemsList__NetworkViewList_CustomContextMenuItems__" +
                        "Array__MenuItem6", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsBrowser__Browser_ItemsList__NetworkViewList_CustomContextMenuItems__Array__MenuItem7 {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__Browser_ItemsList__NetworkViewList_CustomContextMenuItems__" +
                        "Array__MenuItem7", resourceCulture);
            }
        }
        
        /// <summary>
        /// These properties have no setter, so callers cannot override the text through the class.
        /// Changing what appears means editing the resource data or changing resourceCulture.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsBrowser__Browser_ItemsList__NetworkViewList_CustomContextMenuItems__Array__MenuItem8 {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__Browser_ItemsList__NetworkViewList_CustomContextMenuItems__" +
                        "Array__MenuItem8", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsBrowser__Browser_ItemsList__NetworkViewList_CustomContextMenuItems__Array__MenuItem9 {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__Browser_ItemsList__NetworkViewList_CustomContextMenuItems__" +
                        "Array__MenuItem9", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys with double underscores, such as NetworkViewsManager__Manager_GroupsList__…, and
        /// keys with single underscores, such as NetworkViewsManager_Manager_Manager_GroupsList_…
        /// further down, are entirely separate entries. Changing "__" to "_" in a literal does not
        /// reach the other family; it usually names nothing and yields null.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager__Manager_GroupsList__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                // Joining the halves gives "…NetworkViewGroupList_CustomContextMenuIt" +
                // "ems__Array__MenuItem" = …CustomContextMenuItems__Array__MenuItem. This is the
                // property name exactly, with no digit, which makes it distinct from the MenuItem2
                // to MenuItem5 keys after it.
                return ResourceManager.GetString("NetworkViewsManager__Manager_GroupsList__NetworkViewGroupList_CustomContextMenuIt" +
                        "ems__Array__MenuItem", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager__Manager_GroupsList__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_GroupsList__NetworkViewGroupList_CustomContextMenuIt" +
                        "ems__Array__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The digit suffix runs on from the unsuffixed MenuItem key above. Lookup treats MenuItem3
        /// as plain text, though, so renumbering a property without renaming the matching resource
        /// entry breaks the link.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager__Manager_GroupsList__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_GroupsList__NetworkViewGroupList_CustomContextMenuIt" +
                        "ems__Array__MenuItem3", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager__Manager_GroupsList__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_GroupsList__NetworkViewGroupList_CustomContextMenuIt" +
                        "ems__Array__MenuItem4", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager__Manager_GroupsList__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem5 {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_GroupsList__NetworkViewGroupList_CustomContextMenuIt" +
                        "ems__Array__MenuItem5", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ItemsList properties mirror the GroupsList ones in shape, but
        /// ItemsList__NetworkViewList and GroupsList__NetworkViewGroupList appear in the keys. A
        /// GroupsList property and an ItemsList property with the same MenuItem suffix therefore
        /// still look up unrelated entries.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager__Manager_ItemsList__NetworkViewList_CustomContextMenuItems__Array__MenuItem {
            get {
                // The split lands after "__A", so the joined literal reads
                // …CustomContextMenuItems__Array__MenuItem. Re-splitting it is harmless as long as
                // the two halves still join to that text.
                return ResourceManager.GetString("NetworkViewsManager__Manager_ItemsList__NetworkViewList_CustomContextMenuItems__A" +
                        "rray__MenuItem", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager__Manager_ItemsList__NetworkViewList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_ItemsList__NetworkViewList_CustomContextMenuItems__A" +
                        "rray__MenuItem2", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager__Manager_ItemsList__NetworkViewList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_ItemsList__NetworkViewList_CustomContextMenuItems__A" +
                        "rray__MenuItem3", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager__Manager_ItemsList__NetworkViewList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_ItemsList__NetworkViewList_CustomContextMenuItems__A" +
                        "rray__MenuItem4", resourceCulture);
            }
        }
        
        /// <summary>
        /// If the resource data has no usable set for any culture in the fallback chain, GetString
        /// throws MissingManifestResourceException instead of returning null. That exception passes
        /// straight out of this getter to whoever reads the property.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager__Manager_RibbonContextualTabGroup__NetworkViewsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_RibbonContextualTabGroup__NetworkViewsManager_Contex" +
                        "tualGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three RibbonTabs keys below share the prefix
        /// NetworkViewsManager__Manager_RibbonTabs__ but diverge after it. Each still costs a
        /// separate lookup per read.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager__Manager_RibbonTabs__NetworkViews__Analyze {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_RibbonTabs__NetworkViews__Analyze", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager__Manager_RibbonTabs__NetworkViews__Explore {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_RibbonTabs__NetworkViews__Explore", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager__Manager_RibbonTabs__Search {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_RibbonTabs__Search", resourceCulture);
            }
        }
        
        /// <summary>
        /// Search and Search2 are two unrelated entries. Code that wants one of them must name that
        /// property; nothing here falls back from Search2 to Search when the former is missing.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager__Manager_RibbonTabs__Search2 {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_RibbonTabs__Search2", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager__Manager_RibbonTabs__View__Layout__ShowGroupList {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_RibbonTabs__View__Layout__ShowGroupList", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Button2 suffix is part of the key text. Lookup for this property succeeds only if an
        /// entry with exactly that suffixed name exists in the resource data.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager__Manager_RibbonTemplates__ClearGlobalNetworkFilter__Button2 {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_RibbonTemplates__ClearGlobalNetworkFilter__Button2", resourceCulture);
            }
        }
        
        /// <summary>
        /// No getter caches its result. A caller that reads this property repeatedly, for example
        /// while rebuilding a menu, repeats the GetString call each time, and that call also sees
        /// any change made to resourceCulture in between.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager__Manager_RibbonTemplates__CreateNetworkView__Button {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_RibbonTemplates__CreateNetworkView__Button", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager__Manager_RibbonTemplates__DuplicateNetworkViews__Button {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_RibbonTemplates__DuplicateNetworkViews__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key uses the word ExcelExport as written. The getter does nothing beyond returning
        /// text, so no export or file work happens here.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager__Manager_RibbonTemplates__NetworkViewManager_ExcelExport {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_RibbonTemplates__NetworkViewManager_ExcelExport", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager__Manager_RibbonTemplates__OpenGroupManager__Button {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_RibbonTemplates__OpenGroupManager__Button", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager__Manager_RibbonTemplates__OpenNetworkView__Button {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_RibbonTemplates__OpenNetworkView__Button", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager__Manager_RibbonTemplates__SetGlobalNetworkFilter__Button2 {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_RibbonTemplates__SetGlobalNetworkFilter__Button2", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key has single underscores after RibbonTemplates, not Manager_RibbonTemplates, so
        /// it belongs to a different naming family from the Manager_RibbonTemplates keys above. It
        /// sits here only because of where it falls in the text ordering.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager__RibbonTemplates__DuplicateNetwork__Button_Text {
            get {
                return ResourceManager.GetString("NetworkViewsManager__RibbonTemplates__DuplicateNetwork__Button_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// _Text and _Title are two independent entries. Reading one never supplies the other, and
        /// if either is missing only that property returns null.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager__RibbonTemplates__DuplicateNetwork__Button_Title {
            get {
                return ResourceManager.GetString("NetworkViewsManager__RibbonTemplates__DuplicateNetwork__Button_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is a prefix of the next key, which adds _MenuItem. As elsewhere, a read of one
        /// of them never touches the other.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager_Manager_Manager_GroupsList_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array {
            get {
                // The join "…NetworkView" + "GroupList_CustomContextMenuItems_Array" keeps the
                // doubled NetworkViewGroupList segment that the property name also contains.
                // Removing the apparent repeat from the literal alone would point at a name that
                // differs from the property's.
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_GroupsList_NetworkViewGroupList_NetworkView" +
                        "GroupList_CustomContextMenuItems_Array", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager_Manager_Manager_GroupsList_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array_MenuItem {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_GroupsList_NetworkViewGroupList_NetworkView" +
                        "GroupList_CustomContextMenuItems_Array_MenuItem", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager_Manager_Manager_GroupsList_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array_MenuItem2 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_GroupsList_NetworkViewGroupList_NetworkView" +
                        "GroupList_CustomContextMenuItems_Array_MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Array3 and Array6 are plain key names, not positions in an array. The property returns a
        /// single string and indexes nothing.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager_Manager_Manager_GroupsList_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_GroupsList_NetworkViewGroupList_NetworkView" +
                        "GroupList_CustomContextMenuItems_Array3", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager_Manager_Manager_GroupsList_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_GroupsList_NetworkViewGroupList_NetworkView" +
                        "GroupList_CustomContextMenuItems_Array6", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager_Manager_Manager_ItemsList_NetworkViewList_NetworkViewList_CustomContextMenuItems_Array3 {
            get {
                // The join gives …NetworkViewList_NetworkViewList_CustomContextMenuItems_Array3,
                // matching the property name. The C at the end of the first half and ustom at the
                // start of the second must stay together.
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_ItemsList_NetworkViewList_NetworkViewList_C" +
                        "ustomContextMenuItems_Array3", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager_Manager_Manager_ItemsList_NetworkViewList_NetworkViewList_CustomContextMenuItems_Array4 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_ItemsList_NetworkViewList_NetworkViewList_C" +
                        "ustomContextMenuItems_Array4", resourceCulture);
            }
        }
        
        /// <summary>
        /// The properties in this stretch are arranged by text order, which is why RibbonGroup11,
        /// RibbonGroup12 and RibbonGroup13 come before RibbonGroup3: the character 1 sorts before
        /// 3. The order of members has no effect on behavior, so a new one can go anywhere.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }

        /// <summary>
        /// RibbonGroup11 is its own key, not RibbonGroup1 followed by another 1. A lookup never
        /// splits a name into parts.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup11 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup11", resourceCulture);
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup12 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup12", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup13 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup13", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup4 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup4", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup8 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup8", resourceCulture);
            }
        }
        
        /// <summary>
        /// RibbonTab2 follows the RibbonTab_RibbonGroup keys because "2" sorts after "_" in ordinal
        /// text order. The placement again has no meaning at run time.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab2 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab2", resourceCulture);
            }
        }

        /// <summary>
        /// The six StatusBarItem keys differ only in their last character. The getters share no
        /// counter or list, so adding StatusBarItem7 takes a new resource entry and a new property
        /// written the same way.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NetworkViewsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6 {
            get {
                // The value comes back as the ResourceManager found it; a null is passed on to the
                // caller unchanged. Code that uses these strings directly, for example calling
                // Length, has to handle that null itself.
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6", resourceCulture);
            }
        }

        /// <summary>
        /// This getter and the NewProjectDialog ones below read the same two static members as
        /// every other property in the class. Switching resourceCulture changes the result of all
        /// of them together on their next read.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NewProjectControl_UserControl_Grid_TextBlock {
            get {
                return ResourceManager.GetString("NewProjectControl_UserControl_Grid_TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// The double-underscore NewProjectDialog__EmbeddedDialog__… keys and the single-underscore
        /// NewProjectDialog_EmbeddedDialog_… keys further on are two separate name families.
        /// Reading one family never yields the other's text.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NewProjectDialog__EmbeddedDialog__Grid__DockPanel__CreateButton {
            get {
                return ResourceManager.GetString("NewProjectDialog__EmbeddedDialog__Grid__DockPanel__CreateButton", resourceCulture);
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NewProjectDialog__EmbeddedDialog__Grid__DockPanel__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("NewProjectDialog__EmbeddedDialog__Grid__DockPanel__Grid__StackPanel__TextBlock", resourceCulture);
            }
        }

        /// <summary>
        /// TextBlock and TextBlock2 are separate entries. If only TextBlock2 is missing, only that
        /// property returns null; the other is unaffected.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NewProjectDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock {
            get {
                return ResourceManager.GetString("NewProjectDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string NewProjectDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock2 {
            get {
                return ResourceManager.GetString("NewProjectDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock2", resourceCulture);
            }
        }

        /// <summary>
        /// This is the first of several keys in this part that start with ObjectExplorerManager;
        /// the split halves join as "…RibbonContextualTabGroup__Objec" +
        /// "tExplorer_ObjectExplorer". The repeated ObjectExplorer at the end is part of the name
        /// and must stay in the literal.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string ObjectExplorerManager__PrimaryContentUserControl_RibbonContextualTabGroup__ObjectExplorer_ObjectExplorer {
            get {
                return ResourceManager.GetString("ObjectExplorerManager__PrimaryContentUserControl_RibbonContextualTabGroup__Objec" +
                        "tExplorer_ObjectExplorer", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__AutoCoding__MenuItem {
            get {
                // The join gives …RibbonTemplates__AutoCoding__MenuItem. The getter returns only
                // that entry's text; nothing here is tied to any coding behavior.
                return ResourceManager.GetString("ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__AutoCoding__Men" +
                        "uItem", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__CollapseNode__Button {
            get {
                // The join gives …CollapseNode__Button. Reading the property collapses nothing; it
                // only looks up text.
                return ResourceManager.GetString("ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__CollapseNode__Bu" +
                        "tton", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__WordCloud__WordCounter {
            get {
                // The join gives …WordCloud__WordCounter. The getter counts nothing; the name is
                // just the key.
                return ResourceManager.GetString("ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__WordCloud__Word" +
                        "Counter", resourceCulture);
            }
        }

        /// <summary>
        /// The keys from here to ControlTemplate3 share the prefix
        /// ObjectExplorerManager_PrimaryContentUserControl_PrimaryContentUserControl_. The repeated
        /// segment is part of every one of those names and is spelled out in each literal.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string ObjectExplorerManager_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("ObjectExplorerManager_PrimaryContentUserControl_PrimaryContentUserControl_Ribbon" +
                        "Tabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string ObjectExplorerManager_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("ObjectExplorerManager_PrimaryContentUserControl_PrimaryContentUserControl_Ribbon" +
                        "Tabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string ObjectExplorerManager_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("ObjectExplorerManager_PrimaryContentUserControl_PrimaryContentUserControl_Ribbon" +
                        "Tabs_RibbonTab_RibbonGroup3", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string ObjectExplorerManager_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate_SplitButton {
            get {
                // The join gives …RibbonTemplates_ControlTemplate_SplitButton. The underscore
                // before SplitButton distinguishes it from the ControlTemplate3 key that follows.
                return ResourceManager.GetString("ObjectExplorerManager_PrimaryContentUserControl_PrimaryContentUserControl_Ribbon" +
                        "Templates_ControlTemplate_SplitButton", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string ObjectExplorerManager_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate3 {
            get {
                return ResourceManager.GetString("ObjectExplorerManager_PrimaryContentUserControl_PrimaryContentUserControl_Ribbon" +
                        "Templates_ControlTemplate3", resourceCulture);
            }
        }
        
        /// <summary>
        /// ShowAll here is only part of the key name. The property returns text and does not change
        /// which items are listed anywhere.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string OpenAllProjectsControl__TheOpenAllProjectControl__Grid__ShowAll {
            get {
                return ResourceManager.GetString("OpenAllProjectsControl__TheOpenAllProjectControl__Grid__ShowAll", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string OpenAllProjectsControl__TheOpenAllProjectControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("OpenAllProjectsControl__TheOpenAllProjectControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key uses the single-underscore form OpenAllProjectsControl_UserControl_…, unlike
        /// the two double-underscore OpenAllProjectsControl__TheOpenAllProjectControl__ keys above.
        /// The two families are unrelated lookups.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string OpenAllProjectsControl_UserControl_Grid_Grid_CheckBox2 {
            get {
                return ResourceManager.GetString("OpenAllProjectsControl_UserControl_Grid_Grid_CheckBox2", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string OpenProjectControl__TheOpenExistingProjectControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("OpenProjectControl__TheOpenExistingProjectControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the StackPanel2 variant after it differ only in the trailing digit. A
        /// caller that picks between them has to name the property it wants; no index parameter
        /// exists.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string OpenProjectControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel {
            get {
                return ResourceManager.GetString("OpenProjectControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string OpenProjectControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel2 {
            get {
                return ResourceManager.GetString("OpenProjectControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The five OpenRecentProjectControl keys share the long prefix …ScrollViewer_StackPanel
        /// and differ only in an optional trailing digit from 2 to 5. Each is fetched separately.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string OpenRecentProjectControl_UserControl_Grid_Grid_ScrollViewer_StackPanel {
            get {
                return ResourceManager.GetString("OpenRecentProjectControl_UserControl_Grid_Grid_ScrollViewer_StackPanel", resourceCulture);
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string OpenRecentProjectControl_UserControl_Grid_Grid_ScrollViewer_StackPanel2 {
            get {
                return ResourceManager.GetString("OpenRecentProjectControl_UserControl_Grid_Grid_ScrollViewer_StackPanel2", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string OpenRecentProjectControl_UserControl_Grid_Grid_ScrollViewer_StackPanel3 {
            get {
                return ResourceManager.GetString("OpenRecentProjectControl_UserControl_Grid_Grid_ScrollViewer_StackPanel3", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string OpenRecentProjectControl_UserControl_Grid_Grid_ScrollViewer_StackPanel4 {
            get {
                return ResourceManager.GetString("OpenRecentProjectControl_UserControl_Grid_Grid_ScrollViewer_StackPanel4", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string OpenRecentProjectControl_UserControl_Grid_Grid_ScrollViewer_StackPanel5 {
            get {
                return ResourceManager.GetString("OpenRecentProjectControl_UserControl_Grid_Grid_ScrollViewer_StackPanel5", resourceCulture);
            }
        }
        
        /// <summary>
        /// OwnerList_GenericListView is a prefix of the next two keys, which shows again that
        /// shared prefixes carry no meaning for lookup. Each of the three properties reads only its
        /// own entry.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string OwnerList_GenericListView {
            get {
                return ResourceManager.GetString("OwnerList_GenericListView", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string OwnerList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("OwnerList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string OwnerList_GenericListView_GenericListView_SingleColumnViewColumn {
            get {
                return ResourceManager.GetString("OwnerList_GenericListView_GenericListView_SingleColumnViewColumn", resourceCulture);
            }
        }
        
        /// <summary>
        /// The RadioButton keys below are text lookups only. No getter here holds or reports which
        /// option is selected.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string PatternSelectionControl__UserControl__Grid__StackPanel__Grid__RadioButton {
            get {
                return ResourceManager.GetString("PatternSelectionControl__UserControl__Grid__StackPanel__Grid__RadioButton", resourceCulture);
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string PatternSelectionControl__UserControl__Grid__StackPanel__Grid__RadioButton2 {
            get {
                return ResourceManager.GetString("PatternSelectionControl__UserControl__Grid__StackPanel__Grid__RadioButton2", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string PatternSelectionControl__UserControl__Grid__StackPanel__Grid__RadioButton3 {
            get {
                return ResourceManager.GetString("PatternSelectionControl__UserControl__Grid__StackPanel__Grid__RadioButton3", resourceCulture);
            }
        }
        
        /// <summary>
        /// TextBlock under …StackPanel__Grid__ and TextBlock under …StackPanel__ directly (further
        /// down) are different keys, because the segments before them differ. The shared word
        /// TextBlock does not make them the same entry.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string PatternSelectionControl__UserControl__Grid__StackPanel__Grid__TextBlock {
            get {
                return ResourceManager.GetString("PatternSelectionControl__UserControl__Grid__StackPanel__Grid__TextBlock", resourceCulture);
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string PatternSelectionControl__UserControl__Grid__StackPanel__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("PatternSelectionControl__UserControl__Grid__StackPanel__Grid__TextBlock2", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string PatternSelectionControl__UserControl__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("PatternSelectionControl__UserControl__Grid__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four PDFDocumentRibbonTemplates keys share the prefix
        /// PDFDocumentRibbonTemplates__DocumentRibbonTemplatesBase__. The getters neither open nor
        /// read any document.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string PDFDocumentRibbonTemplates__DocumentRibbonTemplatesBase__PDFWordCounter__Button {
            get {
                return ResourceManager.GetString("PDFDocumentRibbonTemplates__DocumentRibbonTemplatesBase__PDFWordCounter__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key literal and the property name use the same letters, PFDWordList. Changing the
        /// spelling in only one of them, or without the matching resource entry, would break the
        /// lookup for this property.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string PDFDocumentRibbonTemplates__DocumentRibbonTemplatesBase__PFDWordList__Button {
            get {
                return ResourceManager.GetString("PDFDocumentRibbonTemplates__DocumentRibbonTemplatesBase__PFDWordList__Button", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string PDFDocumentRibbonTemplates__DocumentRibbonTemplatesBase__SearchDocument__Button {
            get {
                return ResourceManager.GetString("PDFDocumentRibbonTemplates__DocumentRibbonTemplatesBase__SearchDocument__Button", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string PDFDocumentRibbonTemplates__DocumentRibbonTemplatesBase__ShowPDFAnnotations__CheckBox {
            get {
                // The join gives …ShowPDFAnnotations__CheckBox. The property returns only that
                // entry's text and holds no checked state.
                return ResourceManager.GetString("PDFDocumentRibbonTemplates__DocumentRibbonTemplatesBase__ShowPDFAnnotations__Che" +
                        "ckBox", resourceCulture);
            }
        }
        
        /// <summary>
        /// PDFStatusBar__StatusBarItem and PDFStatusBar_StatusBar_StatusBarItem on the next
        /// property are distinct keys. The first has a double underscore and no StatusBar segment,
        /// so each needs its own resource entry.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string PDFStatusBar__StatusBarItem {
            get {
                return ResourceManager.GetString("PDFStatusBar__StatusBarItem", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string PDFStatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("PDFStatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string ProjectArchivedDialog_EmbeddedDialog_Grid_Border_Grid_Button2 {
            get {
                return ResourceManager.GetString("ProjectArchivedDialog_EmbeddedDialog_Grid_Border_Grid_Button2", resourceCulture);
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string ProjectArchivedDialog_EmbeddedDialog_Grid_Border_Grid_CheckBox {
            get {
                return ResourceManager.GetString("ProjectArchivedDialog_EmbeddedDialog_Grid_Border_Grid_CheckBox", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string ProjectControl_UserControl_Grid_DockPanel_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl {
            get {
                // The join gives …Backstage_BackstageTabControl. The split falls between T and
                // abControl, so keep those halves together when editing.
                return ResourceManager.GetString("ProjectControl_UserControl_Grid_DockPanel_Ribbon_Ribbon_Menu_Backstage_BackstageT" +
                        "abControl", resourceCulture);
            }
        }
        
        /// <summary>
        /// The NO and YES keys are two separate entries. Nothing in this class picks between them
        /// from a boolean; the caller reads whichever property it needs and gets that entry's text
        /// for the current culture.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string ProjectInfo__BooleanToStringConverter__Hidden__NO {
            get {
                return ResourceManager.GetString("ProjectInfo__BooleanToStringConverter__Hidden__NO", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string ProjectInfo__BooleanToStringConverter__Hidden__YES {
            get {
                return ResourceManager.GetString("ProjectInfo__BooleanToStringConverter__Hidden__YES", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three …Grid_Grid_Grid_TextBlock keys and the …Grid_Grid_TextBlock2 key after them
        /// differ in how many Grid segments they contain. Counting those segments correctly matters
        /// when adding or renaming any of them.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid_Grid_TextBlock {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid_Grid_TextBlock", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid_Grid_TextBlock2 {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid_Grid_TextBlock2", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid_Grid_TextBlock3 {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid_Grid_TextBlock3", resourceCulture);
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid_TextBlock2 {
            get {
                // Like every getter here, this one returns GetString's result directly. It can be
                // null when the name is absent from every culture in the fallback chain, and it
                // throws when no usable resource set exists at all.
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid_TextBlock2", resourceCulture);
            }
        }
    }
}
