/*
 * Serves localized UI text as read-only static string properties, each a thin getter that asks the
 * class's ResourceManager for one key under the class's resourceCulture. No property stores its
 * text, so every read does a fresh lookup and reflects whatever resources and culture are in place
 * at that moment. The properties share only those two members, need no call order and do not
 * depend on one another. In each getter the key literal is spelled exactly like the property name,
 * and that literal is the only link between the code and the resource table.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N
{
    internal partial class UiStrings_zh
    {
        /// <summary>
        /// This one uses a block-bodied get accessor while the rest are expression-bodied, but both
        /// forms compile to the same single-call getter. Either style works for new entries,
        /// provided the key literal matches the resource table exactly.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__ExcelExport_Execute__result
        {
            // The lookup uses the key literal, not the property name, so if the two drift apart
            // the property quietly returns whatever entry the literal names. For example, renaming
            // this property to end in __summary while leaving the literal unchanged still returns
            // the __result entry.
            get => ResourceManager.GetString("NetworkViewsManagerViewModel__ExcelExport_Execute__result", resourceCulture);
        }

        /// <summary>
        /// This heading and the next two are three separate resource entries, so each can carry its
        /// own text. Nothing in this class chooses among them; a caller must reference the heading
        /// property it wants directly.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__get_MultipleGroupsIntersectionFilterHeading => ResourceManager.GetString("NetworkViewsManagerViewModel__get_MultipleGroupsIntersectionFilterHeading", resourceCulture);

        internal static string NetworkViewsManagerViewModel__get_MultipleGroupsUnionFilterHeading => ResourceManager.GetString("NetworkViewsManagerViewModel__get_MultipleGroupsUnionFilterHeading", resourceCulture);

        /// <summary>
        /// GetString is given resourceCulture explicitly. Under ResourceManager's usual rules, a
        /// key with no entry in a specific culture falls back to the parent culture and then to the
        /// neutral resources. If resourceCulture is null, the current UI culture of the calling
        /// thread is used instead.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__get_SingleGroupFilterHeading => ResourceManager.GetString("NetworkViewsManagerViewModel__get_SingleGroupFilterHeading", resourceCulture);

        /// <summary>
        /// A key ending in 2 is a separate entry from its unsuffixed sibling, not another spelling
        /// of it. GetString matches the whole key, so IsEntityCommentedCriterion and
        /// IsEntityCommentedCriterion2 resolve independently and may hold different text.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion => ResourceManager.GetString("NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion", resourceCulture);

        internal static string NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2 => ResourceManager.GetString("NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2", resourceCulture);

        /// <summary>
        /// The criterion keys come in pairs of a plain key and a 2 key: commented,
        /// created-or-modified-by-user, this week and today give eight entries in all. Adding a
        /// criterion means adding both halves of its pair, in the resource table as well as here.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion => ResourceManager.GetString("NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion", resourceCulture);

        internal static string NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2 => ResourceManager.GetString("NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2", resourceCulture);

        internal static string NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion => ResourceManager.GetString("NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion", resourceCulture);

        internal static string NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2 => ResourceManager.GetString("NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2", resourceCulture);

        internal static string NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion => ResourceManager.GetString("NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion", resourceCulture);

        internal static string NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2 => ResourceManager.GetString("NetworkViewsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2", resourceCulture);

        /// <summary>
        /// Caption, success and undoText form a set for one operation. Each member is looked up on
        /// its own, so a missing or changed entry for one never affects the other two.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__caption => ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__caption", resourceCulture);

        internal static string NetworkViewsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__success => ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__success", resourceCulture);

        internal static string NetworkViewsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__undoText => ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__undoText", resourceCulture);

        internal static string NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption => ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);

        /// <summary>
        /// Suffix numbers are scoped to a single key stem. This caption2 belongs only to the
        /// GetDeleteItemsExecuteWorkInfo stem and has nothing to do with the caption2 under
        /// GetRemoveItemsFromGroupExecuteWorkInfo.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2 => ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);

        internal static string NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success => ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);

        internal static string NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2 => ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);

        internal static string NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText => ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);

        internal static string NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 => ResourceManager.GetString("NetworkViewsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);

        /// <summary>
        /// This key is the bare stem, while the next two extend it with
        /// __definition__ctor_ExcelExportColumnDefinition. Because lookups match whole strings, the
        /// bare key is neither a prefix nor a fallback for the longer ones, and each needs its own
        /// entry.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetExcelExportDefinitions => ResourceManager.GetString("NetworkViewsManagerViewModel__GetExcelExportDefinitions", resourceCulture);

        internal static string NetworkViewsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition => ResourceManager.GetString("NetworkViewsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition", resourceCulture);

        internal static string NetworkViewsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 => ResourceManager.GetString("NetworkViewsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2", resourceCulture);

        /// <summary>
        /// This is the only metadata key for NetworkViewsManagerViewModel here. Like every property
        /// in the class it returns a freshly looked-up string, so a culture change between reads
        /// can yield different text for the same property.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__GetExcelExportMetaData__meta_Title => ResourceManager.GetString("NetworkViewsManagerViewModel__GetExcelExportMetaData__meta_Title", resourceCulture);

        internal static string NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption => ResourceManager.GetString("NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption", resourceCulture);

        internal static string NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption2 => ResourceManager.GetString("NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption2", resourceCulture);

        internal static string NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success => ResourceManager.GetString("NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success", resourceCulture);

        internal static string NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success2 => ResourceManager.GetString("NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success2", resourceCulture);

        internal static string NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText => ResourceManager.GetString("NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText", resourceCulture);

        internal static string NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2 => ResourceManager.GetString("NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2", resourceCulture);

        /// <summary>
        /// The four SetGlobalNetworkFilter_Execute keys carry the segment __Execute_ before their
        /// last part. The literal has to reproduce that doubled naming exactly, or the lookup
        /// misses.
        /// </summary>
        internal static string NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_cancelMessage => ResourceManager.GetString("NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_cancelMessage", resourceCulture);

        internal static string NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_savingChangesText => ResourceManager.GetString("NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_savingChangesText", resourceCulture);

        internal static string NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_successMessage => ResourceManager.GetString("NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_successMessage", resourceCulture);

        internal static string NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_undoTitle => ResourceManager.GetString("NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_undoTitle", resourceCulture);

        /// <summary>
        /// After its unsuffixed key, the CreateContextMenu family goes 2, 3, 4, 5, 7 and 8, with no
        /// 6 among these properties. Code that builds a key name from a number instead of using the
        /// properties must not assume the sequence is unbroken.
        /// </summary>
        internal static string NetworkViewViewModel__CreateContextMenu => ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu", resourceCulture);

        /// <summary>
        /// Unlike the numbered siblings around it, this key and the menu_Title key carry a __
        /// segment naming a target. They are matched as whole strings and are unrelated to
        /// CreateContextMenu2.
        /// </summary>
        internal static string NetworkViewViewModel__CreateContextMenu__item_Header2 => ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu__item_Header2", resourceCulture);

        internal static string NetworkViewViewModel__CreateContextMenu__menu_Title => ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu__menu_Title", resourceCulture);

        internal static string NetworkViewViewModel__CreateContextMenu2 => ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu2", resourceCulture);

        internal static string NetworkViewViewModel__CreateContextMenu3 => ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu3", resourceCulture);

        internal static string NetworkViewViewModel__CreateContextMenu4 => ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu4", resourceCulture);

        internal static string NetworkViewViewModel__CreateContextMenu5 => ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu5", resourceCulture);

        internal static string NetworkViewViewModel__CreateContextMenu7 => ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu7", resourceCulture);

        internal static string NetworkViewViewModel__CreateContextMenu8 => ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu8", resourceCulture);

        /// <summary>
        /// CreateExpandMenu appears under NetworkViewViewModel, ObjectExplorerTreeViewModel and
        /// ProjectViewModel. Each stem has its own key, so editing one view's text leaves the other
        /// two unchanged.
        /// </summary>
        internal static string NetworkViewViewModel__CreateExpandMenu => ResourceManager.GetString("NetworkViewViewModel__CreateExpandMenu", resourceCulture);

        /// <summary>
        /// The two multi-selection keys are separate from the single-item CreateContextMenu family,
        /// even though both families start with NetworkViewViewModel__Create.
        /// </summary>
        internal static string NetworkViewViewModel__CreateMultiSelectionContextMenu => ResourceManager.GetString("NetworkViewViewModel__CreateMultiSelectionContextMenu", resourceCulture);

        internal static string NetworkViewViewModel__CreateMultiSelectionContextMenu2 => ResourceManager.GetString("NetworkViewViewModel__CreateMultiSelectionContextMenu2", resourceCulture);

        /// <summary>
        /// This caption, success and undoText set belongs to NetworkViewViewModel. It is distinct
        /// from the NetworkViewsManagerViewModel set of the same shape, whose stem differs only by
        /// the s in Views.
        /// </summary>
        internal static string NetworkViewViewModel__GetDeleteItemsExecuteWorkInfo__caption => ResourceManager.GetString("NetworkViewViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);

        internal static string NetworkViewViewModel__GetDeleteItemsExecuteWorkInfo__success => ResourceManager.GetString("NetworkViewViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);

        internal static string NetworkViewViewModel__GetDeleteItemsExecuteWorkInfo__undoText => ResourceManager.GetString("NetworkViewViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);

        /// <summary>
        /// This is the only key for the NewCodesEntryRow stem. Its literal keeps the
        /// this_CodeNumber_Text segment verbatim, including its underscores.
        /// </summary>
        internal static string NewCodesEntryRow__this_CodeNumber_Text => ResourceManager.GetString("NewCodesEntryRow__this_CodeNumber_Text", resourceCulture);

        /// <summary>
        /// The ReportError stem has message through message7 plus one title key, eight entries in
        /// all. Every message number from 2 to 7 is present, and each maps to a single entry.
        /// </summary>
        internal static string NewProjectDialog__ReportError__message => ResourceManager.GetString("NewProjectDialog__ReportError__message", resourceCulture);

        internal static string NewProjectDialog__ReportError__message2 => ResourceManager.GetString("NewProjectDialog__ReportError__message2", resourceCulture);

        internal static string NewProjectDialog__ReportError__message3 => ResourceManager.GetString("NewProjectDialog__ReportError__message3", resourceCulture);

        internal static string NewProjectDialog__ReportError__message4 => ResourceManager.GetString("NewProjectDialog__ReportError__message4", resourceCulture);

        internal static string NewProjectDialog__ReportError__message5 => ResourceManager.GetString("NewProjectDialog__ReportError__message5", resourceCulture);

        internal static string NewProjectDialog__ReportError__message6 => ResourceManager.GetString("NewProjectDialog__ReportError__message6", resourceCulture);

        internal static string NewProjectDialog__ReportError__message7 => ResourceManager.GetString("NewProjectDialog__ReportError__message7", resourceCulture);

        /// <summary>
        /// The title key is matched independently of the seven message keys, so it can be changed
        /// without touching any message text.
        /// </summary>
        internal static string NewProjectDialog__ReportError__title => ResourceManager.GetString("NewProjectDialog__ReportError__title", resourceCulture);

        /// <summary>
        /// ValidateWorker and ValidateWorker2 are two separate entries under the NewProjectDialog
        /// stem. They are unrelated to the ReportError keys despite sharing the prefix.
        /// </summary>
        internal static string NewProjectDialog__ValidateWorker => ResourceManager.GetString("NewProjectDialog__ValidateWorker", resourceCulture);

        internal static string NewProjectDialog__ValidateWorker2 => ResourceManager.GetString("NewProjectDialog__ValidateWorker2", resourceCulture);

        /// <summary>
        /// The ObjectExplorerCommands stem covers several unrelated command names. Each property
        /// maps to exactly one key, and none of them shares a lookup with another.
        /// </summary>
        internal static string ObjectExplorerCommands__CodeInVivo => ResourceManager.GetString("ObjectExplorerCommands__CodeInVivo", resourceCulture);

        /// <summary>
        /// The three CutLinkCommand_Execute keys run info, info2 and info3. Each read calls
        /// GetString separately, so reading all three costs three lookups.
        /// </summary>
        internal static string ObjectExplorerCommands__CutLinkCommand_Execute__info => ResourceManager.GetString("ObjectExplorerCommands__CutLinkCommand_Execute__info", resourceCulture);

        internal static string ObjectExplorerCommands__CutLinkCommand_Execute__info2 => ResourceManager.GetString("ObjectExplorerCommands__CutLinkCommand_Execute__info2", resourceCulture);

        internal static string ObjectExplorerCommands__CutLinkCommand_Execute__info3 => ResourceManager.GetString("ObjectExplorerCommands__CutLinkCommand_Execute__info3", resourceCulture);

        internal static string ObjectExplorerCommands__ListCoding => ResourceManager.GetString("ObjectExplorerCommands__ListCoding", resourceCulture);

        /// <summary>
        /// NotDeleteEntitiesReason and NotDeleteEntityReason differ by a single word, and each runs
        /// from an unsuffixed key to 5. That makes ten distinct keys, and a one-letter slip in a
        /// literal would point the property at the wrong list.
        /// </summary>
        internal static string ObjectExplorerCommands__NotDeleteEntitiesReason => ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntitiesReason", resourceCulture);

        internal static string ObjectExplorerCommands__NotDeleteEntitiesReason2 => ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntitiesReason2", resourceCulture);

        internal static string ObjectExplorerCommands__NotDeleteEntitiesReason3 => ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntitiesReason3", resourceCulture);

        internal static string ObjectExplorerCommands__NotDeleteEntitiesReason4 => ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntitiesReason4", resourceCulture);

        internal static string ObjectExplorerCommands__NotDeleteEntitiesReason5 => ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntitiesReason5", resourceCulture);

        internal static string ObjectExplorerCommands__NotDeleteEntityReason => ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntityReason", resourceCulture);

        internal static string ObjectExplorerCommands__NotDeleteEntityReason2 => ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntityReason2", resourceCulture);

        internal static string ObjectExplorerCommands__NotDeleteEntityReason3 => ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntityReason3", resourceCulture);

        internal static string ObjectExplorerCommands__NotDeleteEntityReason4 => ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntityReason4", resourceCulture);

        internal static string ObjectExplorerCommands__NotDeleteEntityReason5 => ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntityReason5", resourceCulture);

        /// <summary>
        /// Inform_caption and Inform_text pair a caption and a body for one message. Both are read
        /// independently, so each can be localized on its own.
        /// </summary>
        internal static string ObjectExplorerCommands__OpenAutoCoding_Execute__Inform_caption => ResourceManager.GetString("ObjectExplorerCommands__OpenAutoCoding_Execute__Inform_caption", resourceCulture);

        internal static string ObjectExplorerCommands__OpenAutoCoding_Execute__Inform_text => ResourceManager.GetString("ObjectExplorerCommands__OpenAutoCoding_Execute__Inform_text", resourceCulture);

        internal static string ObjectExplorerCommands__OpenCoding => ResourceManager.GetString("ObjectExplorerCommands__OpenCoding", resourceCulture);

        /// <summary>
        /// codeNames and codeNames2 extend the OpenCoding key, which is itself a complete key. All
        /// three resolve as separate entries.
        /// </summary>
        internal static string ObjectExplorerCommands__OpenCoding__codeNames => ResourceManager.GetString("ObjectExplorerCommands__OpenCoding__codeNames", resourceCulture);

        internal static string ObjectExplorerCommands__OpenCoding__codeNames2 => ResourceManager.GetString("ObjectExplorerCommands__OpenCoding__codeNames2", resourceCulture);

        internal static string ObjectExplorerCommands__QuickCoding => ResourceManager.GetString("ObjectExplorerCommands__QuickCoding", resourceCulture);

        /// <summary>
        /// This title and title2 form the ReportNotDeleted pair, separate from the NotDelete reason
        /// keys above.
        /// </summary>
        internal static string ObjectExplorerCommands__ReportNotDeleted__title => ResourceManager.GetString("ObjectExplorerCommands__ReportNotDeleted__title", resourceCulture);

        internal static string ObjectExplorerCommands__ReportNotDeleted__title2 => ResourceManager.GetString("ObjectExplorerCommands__ReportNotDeleted__title2", resourceCulture);

        /// <summary>
        /// The ObjectExplorerRibbonHeader keys run from unsuffixed to 4 under SetRibbonHeader. Each
        /// number is a separate entry that the caller must pick explicitly.
        /// </summary>
        internal static string ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader => ResourceManager.GetString("ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader", resourceCulture);

        internal static string ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader2 => ResourceManager.GetString("ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader2", resourceCulture);

        internal static string ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader3 => ResourceManager.GetString("ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader3", resourceCulture);

        internal static string ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader4 => ResourceManager.GetString("ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader4", resourceCulture);

        /// <summary>
        /// This key is the bare stem with nothing after it, so its literal is exactly
        /// ObjectExplorerTreeViewModel and must stay that way for the lookup to hit.
        /// </summary>
        internal static string ObjectExplorerTreeViewModel => ResourceManager.GetString("ObjectExplorerTreeViewModel", resourceCulture);

        /// <summary>
        /// The literal is matched character for character, including Clipborad as spelled here.
        /// Changing the spelling in only the property name, only the literal or only the resource
        /// table breaks the pairing.
        /// </summary>
        internal static string ObjectExplorerTreeViewModel__AddCopyToClipboradCommand__item_Header => ResourceManager.GetString("ObjectExplorerTreeViewModel__AddCopyToClipboradCommand__item_Header", resourceCulture);

        internal static string ObjectExplorerTreeViewModel__AddExpandMenu__item_Header => ResourceManager.GetString("ObjectExplorerTreeViewModel__AddExpandMenu__item_Header", resourceCulture);

        internal static string ObjectExplorerTreeViewModel__AddExpandMenu__mainItem_Header => ResourceManager.GetString("ObjectExplorerTreeViewModel__AddExpandMenu__mainItem_Header", resourceCulture);

        internal static string ObjectExplorerTreeViewModel__CreateExpandMenu => ResourceManager.GetString("ObjectExplorerTreeViewModel__CreateExpandMenu", resourceCulture);

        /// <summary>
        /// The this__Name segment has a double underscore, and the literal keeps it; a single
        /// underscore would be a different, unmatched key.
        /// </summary>
        internal static string ObjectExplorerTreeViewModel__this__Name => ResourceManager.GetString("ObjectExplorerTreeViewModel__this__Name", resourceCulture);

        /// <summary>
        /// This is the only key under the OpenQuotationBrowserService stem here, read fresh on each
        /// access like all the others.
        /// </summary>
        internal static string OpenQuotationBrowserService__InternalExecute__item_Title => ResourceManager.GetString("OpenQuotationBrowserService__InternalExecute__item_Title", resourceCulture);

        /// <summary>
        /// The archived and unarchived dialog keys are separate stems, so the two inform texts are
        /// separate entries.
        /// </summary>
        internal static string ProjectArchivedDialog__InformProjectArchived__text => ResourceManager.GetString("ProjectArchivedDialog__InformProjectArchived__text", resourceCulture);

        /// <summary>
        /// The four SetPassword_Click keys cover a button text, a subtitle, a title and a
        /// ValidateOldPasswordFunction entry. Each is a separate lookup that returns a string.
        /// </summary>
        internal static string ProjectInfoControl__SetPassword_Click__dlg_ButtonText => ResourceManager.GetString("ProjectInfoControl__SetPassword_Click__dlg_ButtonText", resourceCulture);

        internal static string ProjectInfoControl__SetPassword_Click__dlg_Subtitle => ResourceManager.GetString("ProjectInfoControl__SetPassword_Click__dlg_Subtitle", resourceCulture);

        internal static string ProjectInfoControl__SetPassword_Click__dlg_Title => ResourceManager.GetString("ProjectInfoControl__SetPassword_Click__dlg_Title", resourceCulture);

        internal static string ProjectInfoControl__SetPassword_Click__dlg_ValidateOldPasswordFunction => ResourceManager.GetString("ProjectInfoControl__SetPassword_Click__dlg_ValidateOldPasswordFunction", resourceCulture);

        /// <summary>
        /// This is the only key for ProjectInfoViewModel, matched as the complete literal including
        /// the this_ErrorDescription segment.
        /// </summary>
        internal static string ProjectInfoViewModel__CheckIsProjectValid__this_ErrorDescription => ResourceManager.GetString("ProjectInfoViewModel__CheckIsProjectValid__this_ErrorDescription", resourceCulture);

        internal static string ProjectUnarchivedDialog__InformProjectUnarchived__text => ResourceManager.GetString("ProjectUnarchivedDialog__InformProjectUnarchived__text", resourceCulture);

        /// <summary>
        /// ProjectViewModel's context-menu keys run unsuffixed, 2 and 3, plus a menu_Title entry.
        /// Its expand-menu keys run unsuffixed and 2.
        /// </summary>
        internal static string ProjectViewModel__CreateContextMenu => ResourceManager.GetString("ProjectViewModel__CreateContextMenu", resourceCulture);

        internal static string ProjectViewModel__CreateContextMenu__menu_Title => ResourceManager.GetString("ProjectViewModel__CreateContextMenu__menu_Title", resourceCulture);

        internal static string ProjectViewModel__CreateContextMenu2 => ResourceManager.GetString("ProjectViewModel__CreateContextMenu2", resourceCulture);

        internal static string ProjectViewModel__CreateContextMenu3 => ResourceManager.GetString("ProjectViewModel__CreateContextMenu3", resourceCulture);

        internal static string ProjectViewModel__CreateExpandMenu => ResourceManager.GetString("ProjectViewModel__CreateExpandMenu", resourceCulture);

        internal static string ProjectViewModel__CreateExpandMenu2 => ResourceManager.GetString("ProjectViewModel__CreateExpandMenu2", resourceCulture);

        /// <summary>
        /// LoadChildren__model runs from unsuffixed to 7. Two more keys extend the unsuffixed one
        /// with __ctor_EntitiesTreeViewModel and a 2 variant, which makes nine independent entries
        /// under this stem.
        /// </summary>
        internal static string ProjectViewModel__LoadChildren__model => ResourceManager.GetString("ProjectViewModel__LoadChildren__model", resourceCulture);

        internal static string ProjectViewModel__LoadChildren__model__ctor_EntitiesTreeViewModel => ResourceManager.GetString("ProjectViewModel__LoadChildren__model__ctor_EntitiesTreeViewModel", resourceCulture);

        internal static string ProjectViewModel__LoadChildren__model__ctor_EntitiesTreeViewModel2 => ResourceManager.GetString("ProjectViewModel__LoadChildren__model__ctor_EntitiesTreeViewModel2", resourceCulture);

        internal static string ProjectViewModel__LoadChildren__model2 => ResourceManager.GetString("ProjectViewModel__LoadChildren__model2", resourceCulture);

        internal static string ProjectViewModel__LoadChildren__model3 => ResourceManager.GetString("ProjectViewModel__LoadChildren__model3", resourceCulture);

        internal static string ProjectViewModel__LoadChildren__model4 => ResourceManager.GetString("ProjectViewModel__LoadChildren__model4", resourceCulture);

        internal static string ProjectViewModel__LoadChildren__model5 => ResourceManager.GetString("ProjectViewModel__LoadChildren__model5", resourceCulture);

        internal static string ProjectViewModel__LoadChildren__model6 => ResourceManager.GetString("ProjectViewModel__LoadChildren__model6", resourceCulture);

        internal static string ProjectViewModel__LoadChildren__model7 => ResourceManager.GetString("ProjectViewModel__LoadChildren__model7", resourceCulture);

        /// <summary>
        /// This is the only key under QuickCodingHelpTextConverter, looked up with the same culture
        /// as every other property in the class.
        /// </summary>
        internal static string QuickCodingHelpTextConverter__Convert__baseTerm => ResourceManager.GetString("QuickCodingHelpTextConverter__Convert__baseTerm", resourceCulture);

        /// <summary>
        /// groupByLabel and reportLabel are the two CreateGroupingDefinition keys. They are
        /// separate entries that a caller reads one at a time.
        /// </summary>
        internal static string QuotationExcelExporter__CreateGroupingDefinition__groupByLabel => ResourceManager.GetString("QuotationExcelExporter__CreateGroupingDefinition__groupByLabel", resourceCulture);

        internal static string QuotationExcelExporter__CreateGroupingDefinition__reportLabel => ResourceManager.GetString("QuotationExcelExporter__CreateGroupingDefinition__reportLabel", resourceCulture);

        /// <summary>
        /// The ExportExcel keys cover a cancel message, a caption and a success message. All three
        /// use the __Execute_ segment, which the literals must reproduce.
        /// </summary>
        internal static string QuotationExcelExporter__ExportExcel__Execute_cancelMessage => ResourceManager.GetString("QuotationExcelExporter__ExportExcel__Execute_cancelMessage", resourceCulture);

        internal static string QuotationExcelExporter__ExportExcel__Execute_caption => ResourceManager.GetString("QuotationExcelExporter__ExportExcel__Execute_caption", resourceCulture);

        internal static string QuotationExcelExporter__ExportExcel__Execute_successMessage => ResourceManager.GetString("QuotationExcelExporter__ExportExcel__Execute_successMessage", resourceCulture);

        /// <summary>
        /// The four GetCommonExcelExportDefinitions keys and the four GetExcelExportDefinitions
        /// keys below are separate entries. The word Common in the stem is what keeps them apart,
        /// so dropping it from a literal would read the other family's text.
        /// </summary>
        internal static string QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition => ResourceManager.GetString("QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition", resourceCulture);

        internal static string QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition2 => ResourceManager.GetString("QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition2", resourceCulture);

        internal static string QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition3 => ResourceManager.GetString("QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition3", resourceCulture);

        internal static string QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition4 => ResourceManager.GetString("QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition4", resourceCulture);

        /// <summary>
        /// These four keys add a __definition segment that the common family lacks. They run
        /// unsuffixed, 2, 3 and 4.
        /// </summary>
        internal static string QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition => ResourceManager.GetString("QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition", resourceCulture);

        internal static string QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 => ResourceManager.GetString("QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2", resourceCulture);

        internal static string QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3 => ResourceManager.GetString("QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3", resourceCulture);

        /// <summary>
        /// This is the last QuotationExcelExporter definition key here. Any new column key needs
        /// both a matching property literal and a resource entry before GetString can find it.
        /// </summary>
        internal static string QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4 => ResourceManager.GetString("QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4", resourceCulture);
    }
}
