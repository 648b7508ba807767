/*
 * Exposes localized texts as read-only static string properties on the partial class UiStrings_id,
 * one property per resource key. Each getter calls ResourceManager.GetString with a fixed key and
 * the class's shared resourceCulture, so every property depends on those two members and on
 * nothing else. No getter caches its result, so every read performs a fresh lookup. Each key
 * string is spelled exactly like the property that reads it. Keys begin with a type segment such
 * as MemoGroupsManager, MemosBrowser or MemoViewModel, followed by member and role segments
 * separated by double underscores.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {

    public partial class UiStrings_id {

        /// <summary>
        /// The key is built from segments joined by double underscores: here the type segment
        /// MemoGroupsManager and the member segment get_NotDeletedGroupReason. The lookup uses the
        /// literal string, so renaming this property without changing the literal leaves it reading
        /// the old resource.
        /// </summary>
        public static string MemoGroupsManager__get_NotDeletedGroupReason {
            get {
                // The culture passed in is the shared resourceCulture field, never a per-call
                // argument. Reassigning that field therefore changes the text that every property
                // in this class returns from then on.
                return ResourceManager.GetString("MemoGroupsManager__get_NotDeletedGroupReason", resourceCulture);
            }
        }

        /// <summary>
        /// This key differs from the one above only by the plural Groups. The lookup happens at run
        /// time, so a one-letter slip in either literal still compiles and silently selects another
        /// resource or none at all.
        /// </summary>
        public static string MemoGroupsManager__get_NotDeletedGroupsReason {
            get {
                // With the standard ResourceManager, a key that no loaded resource set contains
                // yields null instead of throwing. A caller that formats or displays this value
                // has to tolerate null.
                return ResourceManager.GetString("MemoGroupsManager__get_NotDeletedGroupsReason", resourceCulture);
            }
        }

        /// <summary>
        /// The GetAddItemsToGroupExecuteWorkInfo keys come in pairs, with each role (caption,
        /// success, undoText) in a plain form and a 2-suffixed form. The 2 is ordinary key text, so
        /// the two members of a pair are independent resources that can be translated separately.
        /// </summary>
        public static string MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }

        public static string MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }

        public static string MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success {
            get {
                // The properties share no state besides ResourceManager and resourceCulture, so
                // reading success, caption or any other key in any order gives the same results.
                return ResourceManager.GetString("MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success", resourceCulture);
            }
        }

        public static string MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }

        public static string MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText {
            get {
                // If resourceCulture is null, the standard ResourceManager falls back to the
                // calling thread's current UI culture. The same property can then return different
                // text on threads set to different UI cultures.
                return ResourceManager.GetString("MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }

        public static string MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText2 {
            get {
                // When the requested culture lacks this key, the standard ResourceManager walks up
                // the culture's parents to the neutral resources before giving up. A partial
                // translation therefore still returns the neutral text for undoText2.
                return ResourceManager.GetString("MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }

        /// <summary>
        /// These three DeleteItems keys have no role segment after the member name. The unnumbered
        /// key and the 2 and 3 variants are three separate lookups, not a base entry plus
        /// overrides.
        /// </summary>
        public static string MemoGroupsManager__GetDeleteItemsExecuteWorkInfo {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetDeleteItemsExecuteWorkInfo", resourceCulture);
            }
        }

        public static string MemoGroupsManager__GetDeleteItemsExecuteWorkInfo2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetDeleteItemsExecuteWorkInfo2", resourceCulture);
            }
        }

        public static string MemoGroupsManager__GetDeleteItemsExecuteWorkInfo3 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetDeleteItemsExecuteWorkInfo3", resourceCulture);
            }
        }

        /// <summary>
        /// This segment is spelled GetExcelExportMetaData, while the next keys use
        /// GetExelExportDefinitions. Each literal matches its own property name exactly, and a
        /// lookup succeeds only if the resource file uses the identical spelling.
        /// </summary>
        public static string MemoGroupsManager__GetExcelExportMetaData__meta_Title {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetExcelExportMetaData__meta_Title", resourceCulture);
            }
        }

        public static string MemoGroupsManager__GetExelExportDefinitions {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetExelExportDefinitions", resourceCulture);
            }
        }

        /// <summary>
        /// The segment __ctor_ExcelExportColumnDefinition is just more key text. The double
        /// underscores carry no meaning to GetString, which compares the whole string as one name.
        /// </summary>
        public static string MemoGroupsManager__GetExelExportDefinitions__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetExelExportDefinitions__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }

        public static string MemoGroupsManager__GetExelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                // The two literals are constants, so the compiler joins them into the single key
                // MemoGroupsManager__GetExelExportDefinitions__definition__ctor_ExcelExportColumnDefinition.
                // For example, ...Definitio plus n gives ...Definition, matching the property
                // name. Any edit must keep the joined text whole.
                return ResourceManager.GetString("MemoGroupsManager__GetExelExportDefinitions__definition__ctor_ExcelExportColumnDefinitio" +
                        "n", resourceCulture);
            }
        }

        /// <summary>
        /// The RemoveItemsFromGroup keys mirror the AddItemsToGroup set above role for role, yet
        /// share no resource with it. Changing an add text never affects the matching remove text.
        /// </summary>
        public static string MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }

        public static string MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }

        public static string MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success", resourceCulture);
            }
        }

        public static string MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }

        public static string MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }

        public static string MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }

        /// <summary>
        /// The MemoGroupViewModel keys start here. The bare CreateContextMenu key and its numbered
        /// forms sit beside __item_Header and __menu_Title keys built on the same member segment,
        /// and each one is fetched on its own.
        /// </summary>
        public static string MemoGroupViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu", resourceCulture);
            }
        }

        /// <summary>
        /// The __item_Header, 2 and 3 keys differ only in the trailing number, a pattern that
        /// recurs under CreateMultiSelectionContextMenu. Each number means one more property and
        /// one more resource entry.
        /// </summary>
        public static string MemoGroupViewModel__CreateContextMenu__item_Header {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu__item_Header", resourceCulture);
            }
        }

        public static string MemoGroupViewModel__CreateContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu__item_Header2", resourceCulture);
            }
        }

        public static string MemoGroupViewModel__CreateContextMenu__item_Header3 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu__item_Header3", resourceCulture);
            }
        }

        public static string MemoGroupViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }

        /// <summary>
        /// CreateContextMenu10 and 11 are listed ahead of CreateContextMenu2, which is a text order
        /// rather than a numeric one. A property's position in the class has no bearing on which
        /// resource it reads.
        /// </summary>
        public static string MemoGroupViewModel__CreateContextMenu10 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu10", resourceCulture);
            }
        }

        public static string MemoGroupViewModel__CreateContextMenu11 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu11", resourceCulture);
            }
        }

        public static string MemoGroupViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu2", resourceCulture);
            }
        }

        public static string MemoGroupViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu3", resourceCulture);
            }
        }

        public static string MemoGroupViewModel__CreateContextMenu4 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu4", resourceCulture);
            }
        }

        public static string MemoGroupViewModel__CreateContextMenu5 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu5", resourceCulture);
            }
        }

        public static string MemoGroupViewModel__CreateContextMenu8 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu8", resourceCulture);
            }
        }

        public static string MemoGroupViewModel__CreateContextMenu9 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu9", resourceCulture);
            }
        }

        /// <summary>
        /// CreateExpandMenu and CreateExpandMenu2 are distinct keys, and the unnumbered one is not
        /// an alias for a first entry. Both must exist in the resources for both properties to
        /// return text.
        /// </summary>
        public static string MemoGroupViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateExpandMenu", resourceCulture);
            }
        }

        public static string MemoGroupViewModel__CreateExpandMenu2 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateExpandMenu2", resourceCulture);
            }
        }

        /// <summary>
        /// The multi-selection keys repeat the item_Header and menu_Title roles of
        /// CreateContextMenu, but under the member segment CreateMultiSelectionContextMenu. A
        /// single-selection menu text and its multi-selection counterpart are therefore translated
        /// apart.
        /// </summary>
        public static string MemoGroupViewModel__CreateMultiSelectionContextMenu {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateMultiSelectionContextMenu", resourceCulture);
            }
        }

        public static string MemoGroupViewModel__CreateMultiSelectionContextMenu__item_Header {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateMultiSelectionContextMenu__item_Header", resourceCulture);
            }
        }

        public static string MemoGroupViewModel__CreateMultiSelectionContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateMultiSelectionContextMenu__item_Header2", resourceCulture);
            }
        }

        public static string MemoGroupViewModel__CreateMultiSelectionContextMenu__item_Header3 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateMultiSelectionContextMenu__item_Header3", resourceCulture);
            }
        }

        public static string MemoGroupViewModel__CreateMultiSelectionContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateMultiSelectionContextMenu__menu_Title", resourceCulture);
            }
        }

        public static string MemoGroupViewModel__CreateMultiSelectionContextMenu2 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateMultiSelectionContextMenu2", resourceCulture);
            }
        }

        /// <summary>
        /// These share member and role segments with the MemoGroupsManager delete keys and the
        /// MemosBrowser delete keys further down. The type prefix MemoGroupViewModel makes each a
        /// separate resource, so editing one of these texts leaves the others as they are.
        /// </summary>
        public static string MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }

        public static string MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }

        public static string MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }

        public static string MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }

        public static string MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }

        public static string MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }

        /// <summary>
        /// The role segment binding_ConverterParameter is ordinary key text to GetString. The
        /// property returns the plain string and does no conversion of its own.
        /// </summary>
        public static string MemoHelpers__EditMemo__binding_ConverterParameter {
            get {
                return ResourceManager.GetString("MemoHelpers__EditMemo__binding_ConverterParameter", resourceCulture);
            }
        }

        public static string MemoHelpers__EditMemo__binding_ConverterParameter2 {
            get {
                return ResourceManager.GetString("MemoHelpers__EditMemo__binding_ConverterParameter2", resourceCulture);
            }
        }

        /// <summary>
        /// The MemosBrowser delete keys use the same six role names as the view-model delete keys
        /// above, and only the type prefix tells them apart. Copying a key between sections without
        /// changing the prefix would read the wrong text.
        /// </summary>
        public static string MemosBrowser__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("MemosBrowser__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }

        public static string MemosBrowser__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("MemosBrowser__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }

        public static string MemosBrowser__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("MemosBrowser__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }

        public static string MemosBrowser__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("MemosBrowser__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }

        public static string MemosBrowser__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("MemosBrowser__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }

        public static string MemosBrowser__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("MemosBrowser__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }

        /// <summary>
        /// The criterion segment sits between two double-underscore separators, so this key has
        /// four underscore-joined parts. The property still makes a single lookup with the full
        /// text.
        /// </summary>
        public static string MemosBrowser__InitializeFilters__criterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("MemosBrowser__InitializeFilters__criterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }

        /// <summary>
        /// MemosManager repeats the NotDeletedGroupReason names used under MemoGroupsManager at the
        /// top. The prefixes differ, so the two properties read different resources and may return
        /// different text.
        /// </summary>
        public static string MemosManager__get_NotDeletedGroupReason {
            get {
                return ResourceManager.GetString("MemosManager__get_NotDeletedGroupReason", resourceCulture);
            }
        }

        public static string MemosManager__get_NotDeletedGroupsReason {
            get {
                return ResourceManager.GetString("MemosManager__get_NotDeletedGroupsReason", resourceCulture);
            }
        }

        /// <summary>
        /// The key keeps its three trailing underscores literally. Trimming them in either the
        /// literal or the resource file would make the two names differ and the lookup miss.
        /// </summary>
        public static string MemosManager__this_ReportTexts_ReportTitle_ReportType_SimpleList_ToString___ {
            get {
                return ResourceManager.GetString("MemosManager__this_ReportTexts_ReportTitle_ReportType_SimpleList_ToString___", resourceCulture);
            }
        }

        /// <summary>
        /// ClearGlobalMemoFilter_Execute has four role keys (cancelMessage, savingChangesText,
        /// successMessage, undoTitle), and SetGlobalMemoFilter_Execute further down has the same
        /// four. The member segment keeps each set separate.
        /// </summary>
        public static string MemosManagerViewModel__ClearGlobalMemoFilter_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__ClearGlobalMemoFilter_Execute__Execute_cancelMessage", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__ClearGlobalMemoFilter_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__ClearGlobalMemoFilter_Execute__Execute_savingChangesText", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__ClearGlobalMemoFilter_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__ClearGlobalMemoFilter_Execute__Execute_successMessage", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__ClearGlobalMemoFilter_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__ClearGlobalMemoFilter_Execute__Execute_undoTitle", resourceCulture);
            }
        }

        /// <summary>
        /// CreateGroupingList covers the unnumbered key and forms 2 to 7, seven properties in all.
        /// Each reads one resource, so adding an eighth needs both a new property and a matching
        /// resource entry.
        /// </summary>
        public static string MemosManagerViewModel__CreateGroupingList {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__CreateGroupingList", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__CreateGroupingList2 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__CreateGroupingList2", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__CreateGroupingList3 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__CreateGroupingList3", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__CreateGroupingList4 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__CreateGroupingList4", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__CreateGroupingList5 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__CreateGroupingList5", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__CreateGroupingList6 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__CreateGroupingList6", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__CreateGroupingList7 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__CreateGroupingList7", resourceCulture);
            }
        }

        /// <summary>
        /// CreateHitListTitle, 2 and 3 are three properties reading three resources. None falls
        /// back to another when its own key is absent.
        /// </summary>
        public static string MemosManagerViewModel__CreateHitListTitle {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__CreateHitListTitle", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__CreateHitListTitle2 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__CreateHitListTitle2", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__CreateHitListTitle3 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__CreateHitListTitle3", resourceCulture);
            }
        }

        /// <summary>
        /// The Groups and Items criterion keys differ only in their member segment, so the group
        /// search and item search texts are looked up and translated independently.
        /// </summary>
        public static string MemosManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }

        /// <summary>
        /// There are two keys under ExcelExport_Execute: one ends in report__ctor_EntityExcelReport
        /// and the other in result. Both are read with the same shared culture.
        /// </summary>
        public static string MemosManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__ExcelExport_Execute__result {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__ExcelExport_Execute__result", resourceCulture);
            }
        }

        /// <summary>
        /// The three filter heading keys use the get_ member form, like the NotDeleted keys above.
        /// The intersection, union and single-group headings each map to their own resource.
        /// </summary>
        public static string MemosManagerViewModel__get_MultipleGroupsIntersectionFilterHeading {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__get_MultipleGroupsIntersectionFilterHeading", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__get_MultipleGroupsUnionFilterHeading {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__get_MultipleGroupsUnionFilterHeading", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__get_SingleGroupFilterHeading {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__get_SingleGroupFilterHeading", resourceCulture);
            }
        }

        /// <summary>
        /// The GetCriterionForManagerFilter keys come in plain and 2-suffixed pairs for four
        /// criterion names: IsEntityCommented, IsEntityCreatedOrModifiedByUser,
        /// IsEntityCreatedOrModifiedThisWeek and IsEntityCreatedOrModifiedToday. That makes eight
        /// properties in all.
        /// </summary>
        public static string MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion {
            get {
                // The split literals join at compile time into
                // ...IsEntityCreatedOrModifiedByUserCriterion, the same text as the property name.
                // A space or a dropped character at the split would change the key.
                return ResourceManager.GetString("MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUser" +
                        "Criterion", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2 {
            get {
                // Here the 2 lives in the second literal, Criterion2, so the joined key ends in
                // ...ByUserCriterion2. Moving the split point keeps the key intact as long as the
                // joined text is unchanged.
                return ResourceManager.GetString("MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUser" +
                        "Criterion2", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion {
            get {
                // The split falls mid-word, ThisWe plus ekCriterion, yet the joined key reads
                // ...ThisWeekCriterion. The break has no effect on the lookup.
                return ResourceManager.GetString("MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWe" +
                        "ekCriterion", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWe" +
                        "ekCriterion2", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedToday" +
                        "Criterion", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedToday" +
                        "Criterion2", resourceCulture);
            }
        }

        /// <summary>
        /// DeleteGroupItems has only unnumbered caption, success and undoText keys. This set
        /// therefore has three properties, while the delete-items set below has six.
        /// </summary>
        public static string MemosManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__success", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }

        /// <summary>
        /// Here the segment is spelled GetExcelExportDefinitions with Excel, unlike the Exel
        /// spelling under MemoGroupsManager. Each lookup needs the spelling its own literal uses.
        /// </summary>
        public static string MemosManagerViewModel__GetExcelExportDefinitions {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetExcelExportDefinitions", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                // Five column definition keys follow: the unnumbered one and forms 2 to 5. Each is
                // split across two literals at ExcelExportColumnDefin plus ition, which join to
                // the full property name before the call.
                return ResourceManager.GetString("MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefin" +
                        "ition", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefin" +
                        "ition2", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefin" +
                        "ition3", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefin" +
                        "ition4", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition5 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefin" +
                        "ition5", resourceCulture);
            }
        }

        /// <summary>
        /// MemosManagerViewModel has its own meta_Title key, separate from the MemoGroupsManager
        /// one near the top, so the two export titles can differ.
        /// </summary>
        public static string MemosManagerViewModel__GetExcelExportMetaData__meta_Title {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetExcelExportMetaData__meta_Title", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }

        /// <summary>
        /// SetGlobalMemoFilter_Execute uses the same four role names as
        /// ClearGlobalMemoFilter_Execute above. If both sets should match, each must be updated
        /// separately.
        /// </summary>
        public static string MemosManagerViewModel__SetGlobalMemoFilter_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__SetGlobalMemoFilter_Execute__Execute_cancelMessage", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__SetGlobalMemoFilter_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__SetGlobalMemoFilter_Execute__Execute_savingChangesText", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__SetGlobalMemoFilter_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__SetGlobalMemoFilter_Execute__Execute_successMessage", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__SetGlobalMemoFilter_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__SetGlobalMemoFilter_Execute__Execute_undoTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The MemoViewModel keys begin here and reuse the CreateContextMenu, CreateExpandMenu and
        /// CreateMultiSelectionContextMenu member names from MemoGroupViewModel. Because the type
        /// prefix differs, none of these shares text with its MemoGroupViewModel namesake.
        /// </summary>
        public static string MemoViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu", resourceCulture);
            }
        }

        /// <summary>
        /// MemoViewModel's item_Header keys stop at 2, while MemoGroupViewModel's go up to 3. Each
        /// view model's properties are independent of the other's.
        /// </summary>
        public static string MemoViewModel__CreateContextMenu__item_Header {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu__item_Header", resourceCulture);
            }
        }

        public static string MemoViewModel__CreateContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu__item_Header2", resourceCulture);
            }
        }

        public static string MemoViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }

        /// <summary>
        /// As with MemoGroupViewModel, the two-digit forms 11 to 14 appear before 2 in the listing.
        /// The number is only part of the key, so listing order does not affect any lookup.
        /// </summary>
        public static string MemoViewModel__CreateContextMenu11 {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu11", resourceCulture);
            }
        }

        public static string MemoViewModel__CreateContextMenu12 {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu12", resourceCulture);
            }
        }

        public static string MemoViewModel__CreateContextMenu13 {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu13", resourceCulture);
            }
        }

        public static string MemoViewModel__CreateContextMenu14 {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu14", resourceCulture);
            }
        }

        public static string MemoViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu2", resourceCulture);
            }
        }

        public static string MemoViewModel__CreateContextMenu4 {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu4", resourceCulture);
            }
        }

        public static string MemoViewModel__CreateContextMenu5 {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu5", resourceCulture);
            }
        }

        public static string MemoViewModel__CreateContextMenu6 {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu6", resourceCulture);
            }
        }

        public static string MemoViewModel__CreateContextMenu7 {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu7", resourceCulture);
            }
        }

        public static string MemoViewModel__CreateContextMenu8 {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateContextMenu8", resourceCulture);
            }
        }

        /// <summary>
        /// MemoViewModel has a single CreateExpandMenu key, with no 2 form like the one
        /// MemoGroupViewModel has.
        /// </summary>
        public static string MemoViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateExpandMenu", resourceCulture);
            }
        }

        public static string MemoViewModel__CreateMultiSelectionContextMenu {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateMultiSelectionContextMenu", resourceCulture);
            }
        }

        /// <summary>
        /// As a partial class, UiStrings_id combines with its other declarations at compile time,
        /// so property names must be unique across all of them. Since each key equals its property
        /// name, the keys stay unique too.
        /// </summary>
        public static string MemoViewModel__CreateMultiSelectionContextMenu__item_Header {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateMultiSelectionContextMenu__item_Header", resourceCulture);
            }
        }
    }
}
