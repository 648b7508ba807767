/*
 * Exposes localized strings to code in the same assembly as static read-only properties, each
 * resolving one fixed key through the class's ResourceManager together with resourceCulture.
 * Nothing is cached at this level: every read performs a new GetString call. The returned text
 * therefore follows whatever resourceCulture holds at that moment, or the current thread's UI
 * culture when it is null. Keys form two families: XAML path names under
 * Generic_ResourceDictionary, and Help ScreenTip names ending in Text, Title or DisableReason. No
 * member here writes any state, so callers may read the properties in any order.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class XamlStrings_id {

        /// <summary>
        /// Returns the Grid4 entry for the ribbon template collection under the Header style. The
        /// lookup key is the literal passed to GetString, not the property name. The two are
        /// identical for each property here, and keeping them identical is what lets a maintainer
        /// search the resources by property name. If the key cannot be found in the resources for
        /// resourceCulture, any parent culture or the neutral resources, GetString returns null, so
        /// the caller receives null rather than an exception.
        /// </summary>
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid4 {
            get {
                // The key is split across two adjacent literals only to keep the line short. C#
                // joins two string constants with + into one constant, so the lookup receives a
                // single string ending in _ControlTemplate_Grid4 and no concatenation happens at
                // run time. When editing, the seam between the literals must not gain or lose a
                // character, because a one-character difference produces a different key that will
                // not be found.
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate_Grid4", resourceCulture);
            }
        }
        
        /// <summary>
        /// Grid5 and the Grid6 property below follow the same pattern as Grid4 and differ only in
        /// the trailing number of the key. Nothing here derives one number from another, so each
        /// entry must be looked up by its exact name.
        /// </summary>
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid5 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate_Grid5", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid6 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate_Grid6", resourceCulture);
            }
        }
        
        /// <summary>
        /// The SplitButton entries under the Header style run from the unnumbered SplitButton
        /// through SplitButton8. Each one is independent: reading one neither loads nor checks
        /// another, and a wrong value for SplitButton3 in one culture has no effect on its
        /// neighbours. The unnumbered key is a separate entry, not an alias of any numbered key.
        /// </summary>
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate_SplitButton", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton2 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate_SplitButton2", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton3 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate_SplitButton3", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton4 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate_SplitButton4", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton5 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate_SplitButton5", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton6 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate_SplitButton6", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton7 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate_SplitButton7", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton8 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate_SplitButton8", resourceCulture);
            }
        }
        
        /// <summary>
        /// Members are ordered by key, and that order treats digits as characters rather than
        /// numbers. As a result ControlTemplate10 through ControlTemplate18 come before
        /// ControlTemplate2, and ControlTemplate20 to 22 sit between ControlTemplate2 and
        /// ControlTemplate3. A new ControlTemplate23 would belong after ControlTemplate22 and
        /// before ControlTemplate3. Position affects only how easily entries are found, never the
        /// lookup.
        /// </summary>
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate10 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate10", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate11 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate11", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate12 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate12", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate13 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate13", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate14 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate14", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate15 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate15", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate16 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate16", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate17 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate17", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate18 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate18", resourceCulture);
            }
        }
        
        /// <summary>
        /// ControlTemplate2 comes after ControlTemplate18 because of the character-by-character
        /// ordering. Comparing ControlTemplate18 with ControlTemplate2, the first differing
        /// characters are 1 and 2, and 1 sorts first whatever follows it.
        /// </summary>
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate2 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate2", resourceCulture);
            }
        }
        
        /// <summary>
        /// ControlTemplate20, 21 and 22 are independent keys. Placed after ControlTemplate2 and
        /// before ControlTemplate3, they show that a two-digit suffix is positioned by its first
        /// digit.
        /// </summary>
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate20 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate20", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate21 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate21", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate22 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate22", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate3 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Besides returning null for an unknown key, GetString throws InvalidOperationException
        /// when the resource stored under a key is not a string, such as an image or a stream.
        /// Every property here expects a string value, so replacing one of these resources with a
        /// non-string object breaks the matching property the first time it is read.
        /// </summary>
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate4 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate4", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate5 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate5", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate6 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate6", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate7 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate7", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate8 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate8", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate9 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate9", resourceCulture);
            }
        }
        
        /// <summary>
        /// A second family begins here, named Generic_ResourceDictionary_Style without the Header
        /// segment. Its SplitButton keys are separate from the Header ones above even where the
        /// suffixes match. For example, Style_..._SplitButton3 and Header_Style_..._SplitButton3
        /// may hold different text in each culture and must be edited separately.
        /// </summary>
        internal static string Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton {
            get {
                // Here the split between the literals falls inside the word ControlTemplate, right
                // after Contro. The joined constant still spells ControlTemplate_SplitButton,
                // which is why the exact break point must be kept when reformatting.
                return ResourceManager.GetString("Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_Contro" +
                        "lTemplate_SplitButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// SplitButton10 sits between the unnumbered key and SplitButton2 for the same
        /// digit-as-character ordering reason as the ControlTemplate entries. This family runs from
        /// the unnumbered key up to SplitButton10.
        /// </summary>
        internal static string Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton10 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_Contro" +
                        "lTemplate_SplitButton10", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton2 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_Contro" +
                        "lTemplate_SplitButton2", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton3 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_Contro" +
                        "lTemplate_SplitButton3", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton4 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_Contro" +
                        "lTemplate_SplitButton4", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton5 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_Contro" +
                        "lTemplate_SplitButton5", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton6 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_Contro" +
                        "lTemplate_SplitButton6", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton7 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_Contro" +
                        "lTemplate_SplitButton7", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton8 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_Contro" +
                        "lTemplate_SplitButton8", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton9 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Style_Setter_Setter_Value_RibbonTemplateCollection_Contro" +
                        "lTemplate_SplitButton9", resourceCulture);
            }
        }
        
        /// <summary>
        /// Help ScreenTip keys start here, written with double underscores after Help and before
        /// the suffix. The ResourceManager matches names case-sensitively unless its IgnoreCase
        /// property is set, and it always requires the characters themselves to match. Dropping one
        /// underscore therefore turns a valid key into one that is not found, and the property
        /// returns null.
        /// </summary>
        internal static string Help__ScreenTip_AppModule_Common_DocumentGroupsManager_AutoCoding__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_DocumentGroupsManager_AutoCoding__DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text and Title keys come in pairs for the same command, as in this ExcelExport pair. The
        /// two are fetched independently, so a caller showing both performs two lookups. One of
        /// them can resolve while the other returns null if only one exists in the resources.
        /// </summary>
        internal static string Help__ScreenTip_AppModule_Common_DocumentGroupsManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_DocumentGroupsManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_DocumentGroupsManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_DocumentGroupsManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Documents_AutoCoding here and DocumentsManager_AutoCoding below are distinct keys
        /// despite their similar names. The manager segment is part of the key, so choosing the
        /// wrong property returns another command's text without any error.
        /// </summary>
        internal static string Help__ScreenTip_AppModule_Common_Documents_AutoCoding__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_Documents_AutoCoding__DisableReason", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_DocumentsManager_AutoCoding__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_DocumentsManager_AutoCoding__DisableReason", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_Word_Counter__DisableReason {
            get {
                // The long key is again split across two literals, this time inside DisableReason
                // right after Disa. The joined constant is the full name ending in
                // Word_Counter__DisableReason.
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_DocumentsManager_DocumentManager_Word_Counter__Disa" +
                        "bleReason", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_DocumentsManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_DocumentsManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_DocumentsManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_DocumentsManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_LinksManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_LinksManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_LinksManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_LinksManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Manager_Filter_ColoredCodes uses the generic Manager segment, not a specific manager
        /// name. Every caller reading this Text and Title pair gets the same text, so a change to
        /// its wording reaches all of them.
        /// </summary>
        internal static string Help__ScreenTip_AppModule_Common_Manager_Filter_ColoredCodes__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_Manager_Filter_ColoredCodes__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_Manager_Filter_ColoredCodes__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_Manager_Filter_ColoredCodes__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// FocusGroup has a Text, Title and DisableReason key under Manager, and the same three
        /// again under ObjectExplorerManager further down. The two sets are separate resources, so
        /// wording fixed in one does not appear in the other.
        /// </summary>
        internal static string Help__ScreenTip_AppModule_Common_Manager_FocusGroup__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_Manager_FocusGroup__DisableReason", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_Manager_FocusGroup__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_Manager_FocusGroup__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_Manager_FocusGroup__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_Manager_FocusGroup__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_MemoGroupsManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_MemoGroupsManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_MemoGroupsManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_MemoGroupsManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_MemosManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_MemosManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_MemosManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_MemosManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ExcelExport Text and Title pair repeats across DocumentGroupsManager,
        /// DocumentsManager, LinksManager, MemoGroupsManager, MemosManager,
        /// NetworkViewGroupsManager, NetworkViewsManager and others. Each manager has its own pair
        /// of keys, so a wording change meant for all of them must be made in every pair.
        /// </summary>
        internal static string Help__ScreenTip_AppModule_Common_NetworkViewGroupsManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_NetworkViewGroupsManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_NetworkViewGroupsManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_NetworkViewGroupsManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_NetworkViewsManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_NetworkViewsManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_NetworkViewsManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_NetworkViewsManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Because nothing is cached, changing resourceCulture between two reads of this property
        /// makes the second read return text for the new culture. Text already handed to a caller
        /// is a plain string and does not update on its own.
        /// </summary>
        internal static string Help__ScreenTip_AppModule_Common_NetworkViewsManager_OpenNetworkView__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_NetworkViewsManager_OpenNetworkView__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_NetworkViewsManager_OpenNetworkView__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_NetworkViewsManager_OpenNetworkView__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_ObjectExplorerManager_FocusGroup__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_ObjectExplorerManager_FocusGroup__DisableReason", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_ObjectExplorerManager_FocusGroup__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_ObjectExplorerManager_FocusGroup__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_ObjectExplorerManager_FocusGroup__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_ObjectExplorerManager_FocusGroup__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// QuotationManager (singular) here and QuotationsManager (plural) below are both used as
        /// key segments. They are separate names, so the property chosen must match the segment the
        /// resources actually use for that command.
        /// </summary>
        internal static string Help__ScreenTip_AppModule_Common_QuotationManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_QuotationManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_QuotationManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_QuotationManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_QuotationsManager_ListCoding__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_QuotationsManager_ListCoding__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// If the culture selected by resourceCulture lacks this entry but a parent culture or the
        /// neutral resources have it, GetString returns that fallback text. A partly translated
        /// resource set therefore still yields text for any key present in the neutral resources,
        /// just not in the requested language.
        /// </summary>
        internal static string Help__ScreenTip_AppModule_Common_QuotationsManager_MergeQuotations__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_QuotationsManager_MergeQuotations__DisableReason", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_QuotationsManager_MergeQuotations__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_QuotationsManager_MergeQuotations__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_QuotationsManager_MergeQuotations__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_QuotationsManager_MergeQuotations__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_RelationTypeManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_RelationTypeManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_RelationTypeManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_RelationTypeManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_TagGroupsManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_TagGroupsManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_TagGroupsManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_TagGroupsManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// TagManager (singular) and the TagsManager entries further down are distinct key
        /// segments. DuplicateCode and DuplicateDocuments under TagManager are also separate
        /// entries, and each suffix resolves its own resource.
        /// </summary>
        internal static string Help__ScreenTip_AppModule_Common_TagManager_DuplicateCode__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_TagManager_DuplicateCode__DisableReason", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_TagManager_DuplicateDocuments__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_TagManager_DuplicateDocuments__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_TagManager_DuplicateDocuments__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_TagManager_DuplicateDocuments__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_TagManager_ExportCodes__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_TagManager_ExportCodes__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_TagManager_ExportCodes__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_TagManager_ExportCodes__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DisableReason suffix is looked up like any other key. The getter does nothing to
        /// decide whether a command is disabled; it only returns the stored text.
        /// </summary>
        internal static string Help__ScreenTip_AppModule_Common_TagManager_SplitCodes__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_TagManager_SplitCodes__DisableReason", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_TagsManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_TagsManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_TagsManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_TagsManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_UsersManager_ExcelExport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_UsersManager_ExcelExport__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_UsersManager_ExcelExport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_UsersManager_ExcelExport__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_WordListView_Export__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_WordListView_Export__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_Common_WordListView_Export__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_Common_WordListView_Export__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// From here the Help_ScreenTip family uses single underscores throughout, including before
        /// Text and Title. The Help__ScreenTip entries above use doubled underscores in both
        /// places. Both spellings are valid keys, but a key from one family cannot be produced by
        /// guessing the other family's spelling.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_ADocsManager_CreateADoc_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ADocsManager_CreateADoc_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_ADocsManager_CreateADoc_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_ADocsManager_CreateADoc_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The property value is computed inside the getter. Evaluating it in a debugger watch or a
        /// data binding also runs a resource lookup against whatever resourceCulture holds at that
        /// moment.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_AssociatedDocuments_ToggleSynchronize_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_AssociatedDocuments_ToggleSynchronize_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_AssociatedDocuments_ToggleSynchronize_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_AssociatedDocuments_ToggleSynchronize_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_AssociatedDocuments_UseTable_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_AssociatedDocuments_UseTable_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_AssociatedDocuments_UseTable_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_AssociatedDocuments_UseTable_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_CreateItemsGroupFromSelected_CreateGroup_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_CreateItemsGroupFromSelected_CreateGroup_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_CreateItemsGroupFromSelected_CreateGroup_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_CreateItemsGroupFromSelected_CreateGroup_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_CreateSmartGroupFromSelectedGroups_CreateSmartGroup_Text {
            get {
                // The split here falls just after CreateSmartGroup_, leaving Text on the second
                // line. The trailing underscore on the first literal is part of the key and must
                // stay.
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_CreateSmartGroupFromSelectedGroups_CreateSmartGroup_" +
                        "Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_CreateSmartGroupFromSelectedGroups_CreateSmartGroup_Title {
            get {
                // The Title key is split at the same place as the Text key above, so the two
                // differ only in their second literal.
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_CreateSmartGroupFromSelectedGroups_CreateSmartGroup_" +
                        "Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// DocumentGroupsManager_AutoCoding appears in both families. This single-underscore key
        /// and its Title partner hold the Text and Title, while the disable reason sits under the
        /// double-underscore DocumentGroupsManager_AutoCoding__DisableReason among the
        /// Help__ScreenTip entries. A caller showing all three therefore reads from both families.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentGroupsManager_AutoCoding_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentGroupsManager_AutoCoding_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_DocumentGroupsManager_AutoCoding_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentGroupsManager_AutoCoding_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key contains Duplicate_Group followed by the DisableReason suffix, all joined with
        /// single underscores. Splitting the name on underscores does not cleanly separate the
        /// command part from the suffix, so the exact literal is the only reliable form.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentGroupsManager_Duplicate_Group_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentGroupsManager_Duplicate_Group_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every other property here, this one returns the looked-up string unchanged. Any
        /// placeholders or line breaks in the stored text reach the caller as they are, and
        /// formatting them is left to the caller.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_DocumentGroupsManager_Duplicate_Group_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_DocumentGroupsManager_Duplicate_Group_Text", resourceCulture);
            }
        }
    }
}
