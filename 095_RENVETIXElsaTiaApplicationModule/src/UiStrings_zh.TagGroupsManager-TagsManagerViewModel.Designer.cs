namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class UiStrings_zh {
        
        /// <summary>
        ///   Looks up a localized string similar to Excel 导出.
        /// </summary>
        public static string TagGroupsManager__GetExcelExportMetaData__meta_Title {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetExcelExportMetaData__meta_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 代码组.
        /// </summary>
        public static string TagGroupsManager__GetExelExportDefinitions {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetExelExportDefinitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 代码组.
        /// </summary>
        public static string TagGroupsManager__GetExelExportDefinitions__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetExelExportDefinitions__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 代码组.
        /// </summary>
        public static string TagGroupsManager__GetExelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetExelExportDefinitions__definition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 分组。
        /// </summary>
        public static string TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} 分组 中移除{1}
        ///{2} 代码已移除。.
        /// </summary>
        public static string TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 分组。
        /// </summary>
        public static string TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 从 {0} 分组 中移除{1} 代码
        ///{2} 代码已移除。.
        /// </summary>
        public static string TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 分组。
        /// </summary>
        public static string TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 从 {0} 分组 中撤消{1} 代码 移除
        ///{2} 代码 的删除。.
        /// </summary>
        public static string TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 上下文菜单。
        /// </summary>
        public static string TagGroupViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 从{0}删除{1} 代码。.
        /// </summary>
        public static string TagGroupViewModel__CreateContextMenu__item_Header {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}: 分组配置项。.
        /// </summary>
        public static string TagGroupViewModel__CreateContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu__item_Header2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 分组配置项。.
        /// </summary>
        public static string TagGroupViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 删除该组下的代码。.
        /// </summary>
        public static string TagGroupViewModel__CreateContextMenu10 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 打开证据分组管理窗口。.
        /// </summary>
        public static string TagGroupViewModel__CreateContextMenu11 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}: 打开证据分组管理窗口。.
        /// </summary>
        public static string TagGroupViewModel__CreateContextMenu12 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 证据分组管理。.
        /// </summary>
        public static string TagGroupViewModel__CreateContextMenu13 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}: 删除该组下的代码。.
        /// </summary>
        public static string TagGroupViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 删除该组下的代码。.
        /// </summary>
        public static string TagGroupViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 删除。.
        /// </summary>
        public static string TagGroupViewModel__CreateContextMenu4 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}: 删除。.
        /// </summary>
        public static string TagGroupViewModel__CreateContextMenu5 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 添加到列表中导出。.
        /// </summary>
        public static string TagGroupViewModel__CreateContextMenu8 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}: 添加到列表中导出。.
        /// </summary>
        public static string TagGroupViewModel__CreateContextMenu9 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 扩展及折叠。.
        /// </summary>
        public static string TagGroupViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}: 扩展、折叠一个或多个分组..
        /// </summary>
        public static string TagGroupViewModel__CreateExpandMenu2 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateExpandMenu2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 上下文菜单。.
        /// </summary>
        public static string TagGroupViewModel__CreateMultiSelectionContextMenu {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateMultiSelectionContextMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 从{0}删除{1}。.
        /// </summary>
        public static string TagGroupViewModel__CreateMultiSelectionContextMenu__item_Header {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateMultiSelectionContextMenu__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}: 分组配置项.
        /// </summary>
        public static string TagGroupViewModel__CreateMultiSelectionContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateMultiSelectionContextMenu__item_Header2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 分组配置项。.
        /// </summary>
        public static string TagGroupViewModel__CreateMultiSelectionContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateMultiSelectionContextMenu__menu_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 检索相似代码组。.
        /// </summary>
        public static string TagGroupViewModel__CreateMultiSelectionContextMenu2 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateMultiSelectionContextMenu2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 搜索引用词 {0} 的代码组 记录。.
        /// </summary>
        public static string TagGroupViewModel__CreateWordListMultiSelectTitle {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateWordListMultiSelectTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 搜索引用词 {0} 的代码组 记录。.
        /// </summary>
        public static string TagGroupViewModel__CreateWordListSingleSelectTitle {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateWordListSingleSelectTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 分组。
        /// </summary>
        public static string TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} 中{1}
        ///{2} 代码已删除。.
        /// </summary>
        public static string TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 分组。
        /// </summary>
        public static string TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 从 {0} 中删除{1} 代码
        ///{2} 代码已删除。.
        /// </summary>
        public static string TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 分组。
        /// </summary>
        public static string TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 撤消 归并 代码 {0} 与 {1} 的删除 。.
        /// </summary>
        public static string TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 不能创建智能编码，因为表达式中含有无效引用代码组。.
        /// </summary>
        public static string TagManager__CreateSmartCodeDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("TagManager__CreateSmartCodeDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 验证{0}的智能代码表达式时出错。
        ///{1} Error: {2}.
        /// </summary>
        public static string TagManager__CreateSmartCodeDialogClient__Validate {
            get {
                return ResourceManager.GetString("TagManager__CreateSmartCodeDialogClient__Validate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 验证{0}智能代码表达式错误。
        ///{1} Error: {2}.
        /// </summary>
        public static string TagManager__CreateSmartCodeDialogClient__Validate2 {
            get {
                return ResourceManager.GetString("TagManager__CreateSmartCodeDialogClient__Validate2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 编辑选中代码 { 0}.
        /// </summary>
        public static string TagModelList__DefaultItemAction__Caption {
            get {
                return ResourceManager.GetString("TagModelList__DefaultItemAction__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 查询视图。.
        /// </summary>
        public static string TagQueryViewModel__this__Name {
            get {
                return ResourceManager.GetString("TagQueryViewModel__this__Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 总数.
        /// </summary>
        public static string TagsDocumentsCalculation__AddRowTotals__rowTotalsColumn_Caption {
            get {
                return ResourceManager.GetString("TagsDocumentsCalculation__AddRowTotals__rowTotalsColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 次数。.
        /// </summary>
        public static string TagsDocumentsCalculation__DisplayName {
            get {
                return ResourceManager.GetString("TagsDocumentsCalculation__DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}: {1} 引用的代码不能被删除，因为它的引用文本在编码系统之外被引用 (编码库、代码分组和查询视图).
        /// </summary>
        public static string TagsManager__get_NotDeletedGroupReason {
            get {
                return ResourceManager.GetString("TagsManager__get_NotDeletedGroupReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} 代码组 未能删除，因为它的成员被其他群组(例如代码表、聊天小组、智能编码).
        /// </summary>
        public static string TagsManager__get_NotDeletedGroupsReason {
            get {
                return ResourceManager.GetString("TagsManager__get_NotDeletedGroupsReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 创建导入错误.
        /// </summary>
        public static string TagsManager__ImportCodebook__Error_caption {
            get {
                return ResourceManager.GetString("TagsManager__ImportCodebook__Error_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 代码表包括对现有代码:
        ///{0}.
        /// </summary>
        public static string TagsManager__ImportCodebook__errorText {
            get {
                return ResourceManager.GetString("TagsManager__ImportCodebook__errorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 分析重复代码引用。.
        /// </summary>
        public static string TagsManager__OpenRedundantCodingsAnalyzer {
            get {
                return ResourceManager.GetString("TagsManager__OpenRedundantCodingsAnalyzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 分析重复代码引用。.
        /// </summary>
        public static string TagsManager__OpenRedundantCodingsAnalyzer__Caption {
            get {
                return ResourceManager.GetString("TagsManager__OpenRedundantCodingsAnalyzer__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 您的工具功能已创建；按下 确定 后查看，或关闭对话框 结果放弃。.
        /// </summary>
        public static string TagsManager__OpenRedundantCodingsAnalyzer__ReadyToCreateToolFunction {
            get {
                return ResourceManager.GetString("TagsManager__OpenRedundantCodingsAnalyzer__ReadyToCreateToolFunction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 您的工具功能已创建；按下开放到 查看结果 或关闭对话框 结果放弃。 创建切片，SSD功能由 &apos;分析重复代码参考&apos;在 &apos;文档分析&apos; 菜单。. 分析重复代码参考&apos;.
        /// </summary>
        public static string TagsManager__OpenRedundantCodingsAnalyzer__ReadyToCreateToolFunction2 {
            get {
                return ResourceManager.GetString("TagsManager__OpenRedundantCodingsAnalyzer__ReadyToCreateToolFunction2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 将 {0} 代码从文史件中删除.
        /// </summary>
        public static string TagsManager__QueryDeleteQuotations__Ask_caption {
            get {
                return ResourceManager.GetString("TagsManager__QueryDeleteQuotations__Ask_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 要删除该代码组中记录的代码？不能这样做，但您可以一次从中删除代码组成员 ({3} 次.
        /// </summary>
        public static string TagsManager__QueryDeleteQuotations__Ask_text {
            get {
                return ResourceManager.GetString("TagsManager__QueryDeleteQuotations__Ask_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} 跳过代码, 因为至少有一个代码不能删除的代码.
        /// </summary>
        public static string TagsManager__ReportEntityGroupNotDeletedCodes__reason {
            get {
                return ResourceManager.GetString("TagsManager__ReportEntityGroupNotDeletedCodes__reason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 这些代码组 {0}/{1} 不能删除，因为至少一个代码组的成员不能被删除，您只能逐个删除代码组中的成员.
        /// </summary>
        public static string TagsManager__ReportEntityGroupNotDeletedCodes__reason2 {
            get {
                return ResourceManager.GetString("TagsManager__ReportEntityGroupNotDeletedCodes__reason2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 未删除的组代码.
        /// </summary>
        public static string TagsManager__ReportEntityGroupNotDeletedCodes__title {
            get {
                return ResourceManager.GetString("TagsManager__ReportEntityGroupNotDeletedCodes__title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}
        ///
        ///代码库: {1} 或更多
        ///代码组: {2} 或更多.
        /// </summary>
        public static string TagsManager__ReportEntityGroupNotDeletedCodes__title2 {
            get {
                return ResourceManager.GetString("TagsManager__ReportEntityGroupNotDeletedCodes__title2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {{APP}} 代码组.
        /// </summary>
        public static string TagsManager__this_ReportTexts_ReportTitle_ElraVan_ReportType_SimpleList_ToString___ {
            get {
                return ResourceManager.GetString("TagsManager__this_ReportTexts_ReportTitle_ElraVan_ReportType_SimpleList_ToString___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 编辑颜色„.
        /// </summary>
        public static string TagsManagerViewModel__ChangeTagColor {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ChangeTagColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} 代码表 : 应用代码过程取消。.
        /// </summary>
        public static string TagsManagerViewModel__ClearGlobalTagFilter_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ClearGlobalTagFilter_Execute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 从过滤器中移除代码组 {0}。.
        /// </summary>
        public static string TagsManagerViewModel__ClearGlobalTagFilter_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ClearGlobalTagFilter_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} 代码表: 代码过滤器已应用。.
        /// </summary>
        public static string TagsManagerViewModel__ClearGlobalTagFilter_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ClearGlobalTagFilter_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} 代码表: 应用代码过程取消。.
        /// </summary>
        public static string TagsManagerViewModel__ClearGlobalTagFilter_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ClearGlobalTagFilter_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 代码表.
        /// </summary>
        public static string TagsManagerViewModel__CodeTreeCommand_Execute__Caption {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CodeTreeCommand_Execute__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 空白代码 .
        /// </summary>
        public static string TagsManagerViewModel__CreateFreeCode {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateFreeCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 搜索 {0} 在代码中打开的记录 (id: &apos;{1}&apos;).
        /// </summary>
        public static string TagsManagerViewModel__CreateGroupingList {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateGroupingList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} 文件附件 个代码
        ///.
        /// </summary>
        public static string TagsManagerViewModel__CreateGroupingList2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateGroupingList2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} 1 成员个.
        /// </summary>
        public static string TagsManagerViewModel__CreateGroupingList3 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateGroupingList3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} 分组成员 个.
        /// </summary>
        public static string TagsManagerViewModel__CreateGroupingList4 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateGroupingList4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 与搜索 {0} 匹配的代码 {1}。.
        /// </summary>
        public static string TagsManagerViewModel__CreateGroupingList5 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateGroupingList5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 代码: {0} _匹配 {2} 在搜索词 {1}。.
        /// </summary>
        public static string TagsManagerViewModel__CreateGroupingList6 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateGroupingList6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 含有引用词 {0} 的代码在代码组 {1}。.
        /// </summary>
        public static string TagsManagerViewModel__CreateGroupingList7 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateGroupingList7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 代码: {0} 含有引用词 {1}。.
        /// </summary>
        public static string TagsManagerViewModel__CreateGroupingList8 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateGroupingList8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 代码表 {0} 的代码 {1}.
        /// </summary>
        public static string TagsManagerViewModel__CreateHitListTitle {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateHitListTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 搜索代码在代码表。.
        /// </summary>
        public static string TagsManagerViewModel__CreateHitListTitle2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateHitListTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 搜索 {0} 的代码组 记录。.
        /// </summary>
        public static string TagsManagerViewModel__CreateHitListTitle3 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateHitListTitle3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 名字包含 {0}.
        /// </summary>
        public static string TagsManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 智能代码快照.
        /// </summary>
        public static string TagsManagerViewModel__CreateSmartCodeSnapshot_Execute {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateSmartCodeSnapshot_Execute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 删除代码。.
        /// </summary>
        public static string TagsManagerViewModel__DeleteCodesCommand_Execute {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__DeleteCodesCommand_Execute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 删除 {0} 代码的 {1}。.
        /// </summary>
        public static string TagsManagerViewModel__DeleteCodesCommand_Execute2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__DeleteCodesCommand_Execute2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 复制代码。.
        /// </summary>
        public static string TagsManagerViewModel__DuplicateCode_Execute {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__DuplicateCode_Execute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 文件.
        /// </summary>
        public static string TagsManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 文件已成功导出为excel表格文件 {0}。.
        /// </summary>
        public static string TagsManagerViewModel__ExcelExport_Execute__result {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ExcelExport_Execute__result", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 无法导出代码. 代码不支持导出。.
        /// </summary>
        public static string TagsManagerViewModel__ExportCode_Error__message {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ExportCode_Error__message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 编码测试.
        /// </summary>
        public static string TagsManagerViewModel__ExportCode_Error__title {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ExportCode_Error__title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} 代码表: 导出代码的过程于{1}项代码在导出之后取消. 将导出的代码被保存，但导出未成功完成。.
        /// </summary>
        public static string TagsManagerViewModel__ExportCodes_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ExportCodes_Execute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} 代码表: 导出代码完成导出到{1}的 {2} 代码。.
        /// </summary>
        public static string TagsManagerViewModel__ExportCodes_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ExportCodes_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} 代码表: 取消导出代码 的进程 {1}。.
        /// </summary>
        public static string TagsManagerViewModel__ExportCodes_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ExportCodes_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 包含在任一组中的代码中交集。 {0}.
        /// </summary>
        public static string TagsManagerViewModel__get_MultipleGroupsIntersectionFilterHeading {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__get_MultipleGroupsIntersectionFilterHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 代码至少包含在组中 {0}.
        /// </summary>
        public static string TagsManagerViewModel__get_MultipleGroupsUnionFilterHeading {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__get_MultipleGroupsUnionFilterHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 代码包括在组里。 {0}.
        /// </summary>
        public static string TagsManagerViewModel__get_SingleGroupFilterHeading {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__get_SingleGroupFilterHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 代码被写入。.
        /// </summary>
        public static string TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 代码被写到编辑 {0}.
        /// </summary>
        public static string TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 创建或编辑的代码 {0}.
        /// </summary>
        public static string TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 代码创建或编辑 {0}.
        /// </summary>
        public static string TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 创建或修改了本周的代码。.
        /// </summary>
        public static string TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 代码创建或编辑本周.
        /// </summary>
        public static string TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 创建或编辑的代码由 {0}.
        /// </summary>
        public static string TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 代码创建或编辑 {0}.
        /// </summary>
        public static string TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 删除分组项目。.
        /// </summary>
        public static string TagsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 删除{0}个代码组中的{1} 代码。.
        /// </summary>
        public static string TagsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 撤消删除{0} {1} 个代码组中的{2} 代码。.
        /// </summary>
        public static string TagsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 删除代码。.
        /// </summary>
        public static string TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}中的{1}
        ///{2} 代码已删除。.
        /// </summary>
        public static string TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 代码。.
        /// </summary>
        public static string TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 代码表中的{0}：{1}个代码已删除。.
        /// </summary>
        public static string TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 分组项目。.
        /// </summary>
        public static string TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 从代码表中撤消 {0}中删除{1} 代码。.
        /// </summary>
        public static string TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 代码文件.
        /// </summary>
        public static string TagsManagerViewModel__GetExcelExportDefinitions__definition {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetExcelExportDefinitions__definition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 代码组:.
        /// </summary>
        public static string TagsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 代码注释:.
        /// </summary>
        public static string TagsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 编码参考编号:.
        /// </summary>
        public static string TagsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tags.
        /// </summary>
        public static string TagsManagerViewModel__GetExcelExportMetaData__meta_Title {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetExcelExportMetaData__meta_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 从代码组。.
        /// </summary>
        public static string TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 从{0} {1}中删除{2} 代码
        ///{3} 代码已删除。.
        /// </summary>
        public static string TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 组。.
        /// </summary>
        public static string TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 从{0} {1}中已删除 {2} 代码
        ///{3} 代码已删除。.
        /// </summary>
        public static string TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 分组。.
        /// </summary>
        public static string TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 撤消 {0} 的{1} 代码 {2} 分组中删除{3} 代码。.
        /// </summary>
        public static string TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 无法导入代码. 代码库不支持导入。.
        /// </summary>
        public static string TagsManagerViewModel__ImportCode_Error__message {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ImportCode_Error__message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 编码导入.
        /// </summary>
        public static string TagsManagerViewModel__ImportCode_Error__title {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ImportCode_Error__title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 创建导入错误.
        /// </summary>
        public static string TagsManagerViewModel__ImportCodes_Execute__Error_caption {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ImportCodes_Execute__Error_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} 代码表：代码导入错误.
        /// </summary>
        public static string TagsManagerViewModel__ImportCodes_Execute__Error_caption2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ImportCodes_Execute__Error_caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 代码表包括对现有代码:
        ///{0}.
        /// </summary>
        public static string TagsManagerViewModel__ImportCodes_Execute__Error_text {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ImportCodes_Execute__Error_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 导入代码表.
        /// </summary>
        public static string TagsManagerViewModel__ImportCodes_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ImportCodes_Execute__Execute_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} 代码表: 从{1}导入代码{2}
        ///{3}.
        /// </summary>
        public static string TagsManagerViewModel__ImportCodes_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ImportCodes_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} 代码表: 进程导入代码 {1}。.
        /// </summary>
        public static string TagsManagerViewModel__ImportCodes_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ImportCodes_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 选中的代码将被合并。.
        /// </summary>
        public static string TagsManagerViewModel__MergeCodes_Execute {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__MergeCodes_Execute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 合并代码。.
        /// </summary>
        public static string TagsManagerViewModel__MergeCodings_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__MergeCodings_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 清除颜色。.
        /// </summary>
        public static string TagsManagerViewModel__RemoveTagColor {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__RemoveTagColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} 代码表: 应用代码过程取消。.
        /// </summary>
        public static string TagsManagerViewModel__SetGlobalTagFilter_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__SetGlobalTagFilter_Execute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} 被添加到过滤器中。.
        /// </summary>
        public static string TagsManagerViewModel__SetGlobalTagFilter_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__SetGlobalTagFilter_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
    }
}
