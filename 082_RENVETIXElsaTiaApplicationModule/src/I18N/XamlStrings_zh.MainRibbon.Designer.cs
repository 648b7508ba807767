namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class XamlStrings_zh {
        
        /// <summary>
        ///   Looks up a localized string similar to [复制到剪贴板]不工作?.
        /// </summary>
        internal static string MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 转到特定引述.
        /// </summary>
        internal static string MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem3 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 返回前一个引述.
        /// </summary>
        internal static string MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem4 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 转到前一个链接.
        /// </summary>
        internal static string MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem5 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 转到下一个引述.
        /// </summary>
        internal static string MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem6 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 转到下一个链接.
        /// </summary>
        internal static string MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem7 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 导航通过引述.
        /// </summary>
        internal static string MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem8 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 从块复制.
        /// </summary>
        internal static string MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 从原始文档输入的文本.
        /// </summary>
        internal static string MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 从其他文件格式复制​​的文本.
        /// </summary>
        internal static string MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem3 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 从原始文档复制的文本.
        /// </summary>
        internal static string MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem4 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 从剪贴板复制的文本.
        /// </summary>
        internal static string MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem5 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 导出.
        /// </summary>
        internal static string MainRibbon__TheRibbon__Import__ExportGroup {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 导出当前项目….
        /// </summary>
        internal static string MainRibbon__TheRibbon__Import__ExportGroup__Button__Header {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__Button__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 没有打开项目 或文件由于另一个进程正在使用而不可访问.
        /// </summary>
        internal static string MainRibbon__TheRibbon__Import__ExportGroup__Button__ToolTip__ScreenTip_DisableReason {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__Button__ToolTip__ScreenTip_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 将当前项目作为文件以供备用、备份或共享: 
        ///具有该功能, 您可以允许同事修改此项目等.
        /// </summary>
        internal static string MainRibbon__TheRibbon__Import__ExportGroup__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 导出项目.
        /// </summary>
        internal static string MainRibbon__TheRibbon__Import__ExportGroup__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 导出项目….
        /// </summary>
        internal static string MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 导出为qdpx….
        /// </summary>
        internal static string MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 导出短包.
        /// </summary>
        internal static string MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__MenuItem2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 活动项目将被导出到一个较小的型式以便更容易地与其它分析师分享. 
        ///复杂的包包含完整的数据集, 除了原来的外部文件.
        /// </summary>
        internal static string MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__MenuItem2__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__MenuItem2__ToolTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 导出简洁包.
        /// </summary>
        internal static string MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__MenuItem2__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__MenuItem2__ToolTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 将项目作为QDPX唯一交换文件存储以供备用、备份或共享.
        /// </summary>
        internal static string MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__ToolTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 导出项目.
        /// </summary>
        internal static string MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__ToolTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 导入….
        /// </summary>
        internal static string MainRibbon__TheRibbon__ImportGroup__Button__Header {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__Button__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 作为一个项目导入文件.
        /// </summary>
        internal static string MainRibbon__TheRibbon__ImportGroup__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 导入项目.
        /// </summary>
        internal static string MainRibbon__TheRibbon__ImportGroup__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 从大项目导入….
        /// </summary>
        internal static string MainRibbon__TheRibbon__ImportGroup__DropDownButton {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__DropDownButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 从QDPX导入….
        /// </summary>
        internal static string MainRibbon__TheRibbon__ImportGroup__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__DropDownButton__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 从移动导入….
        /// </summary>
        internal static string MainRibbon__TheRibbon__ImportGroup__DropDownButton__MenuItem2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__DropDownButton__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 从移动设备导入 (EXE).
        /// </summary>
        internal static string MainRibbon__TheRibbon__ImportGroup__DropDownButton__MenuItem2__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__DropDownButton__MenuItem2__ToolTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 手机捆绑导入….
        /// </summary>
        internal static string MainRibbon__TheRibbon__ImportGroup__DropDownButton__MenuItem2__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__DropDownButton__MenuItem2__ToolTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 导入存储在QDPX唯一交换文件中的项目.
        /// </summary>
        internal static string MainRibbon__TheRibbon__ImportGroup__DropDownButton__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__DropDownButton__ToolTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 导入项目与可用选项.
        /// </summary>
        internal static string MainRibbon__TheRibbon__ImportGroup__DropDownButton__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__DropDownButton__ToolTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 操作员.
        /// </summary>
        internal static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 处理器管理器.
        /// </summary>
        internal static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton__MenuItem {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 列表管理器.
        /// </summary>
        internal static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton__MenuItem2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 引用管理器.
        /// </summary>
        internal static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton__MenuItem3 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton__MenuItem3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 引述检索程序和网络管理器.
        /// </summary>
        internal static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton__MenuItem4 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton__MenuItem4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 备忘录管理器.
        /// </summary>
        internal static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton__MenuItem5 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton__MenuItem5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 经理们.
        /// </summary>
        internal static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 重做.
        /// </summary>
        internal static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_RedoButton {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_RedoButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 保存[副本]文件.
        /// </summary>
        internal static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_SaveButton {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_SaveButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 区分大小写.
        /// </summary>
        internal static string MainRibbon__TheRibbon__TextSearch__Aspects__CheckBox {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__TextSearch__Aspects__CheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 全词.
        /// </summary>
        internal static string MainRibbon__TheRibbon__TextSearch__Aspects__CheckBox2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__TextSearch__Aspects__CheckBox2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 正则表达式.
        /// </summary>
        internal static string MainRibbon__TheRibbon__TextSearch__Aspects__CheckBox3 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__TextSearch__Aspects__CheckBox3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 全部.
        /// </summary>
        internal static string MainRibbon__TheRibbon__TextSearch__Elements__All {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__TextSearch__Elements__All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 没有.
        /// </summary>
        internal static string MainRibbon__TheRibbon__TextSearch__Elements__None {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__TextSearch__Elements__None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 文件.
        /// </summary>
        internal static string MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 备忘录.
        /// </summary>
        internal static string MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock10 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to URL的.
        /// </summary>
        internal static string MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock11 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 引用.
        /// </summary>
        internal static string MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 案件.
        /// </summary>
        internal static string MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock3 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 前缀码.
        /// </summary>
        internal static string MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock4 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 代码.
        /// </summary>
        internal static string MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock5 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 代码短语.
        /// </summary>
        internal static string MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock6 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 代码描述符号.
        /// </summary>
        internal static string MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock7 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 引述链接.
        /// </summary>
        internal static string MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock8 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 对网革合.
        /// </summary>
        internal static string MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock9 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__TextSearch__Scope__CheckBox__StackPanel__TextBlock9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 工具和支持.
        /// </summary>
        internal static string MainRibbon__TheRibbon__ToolsSupport {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 报告问题或错误.
        /// </summary>
        internal static string MainRibbon__TheRibbon__ToolsSupport__Contact__FeedbackReportProblem {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Contact__FeedbackReportProblem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 发送功能和改进建议.
        /// </summary>
        internal static string MainRibbon__TheRibbon__ToolsSupport__Contact__FeedbackSendSuggestion {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Contact__FeedbackSendSuggestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ATLAS.TI主页.
        /// </summary>
        internal static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__ElsaTiaMainPage {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__ElsaTiaMainPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 常见问题解答.
        /// </summary>
        internal static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__FAQ {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__FAQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Facebook的网页.
        /// </summary>
        internal static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__FB {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__FB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GroupSeparatorMenuItem.
        /// </summary>
        internal static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__GroupSeparatorMenuItem {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__GroupSeparatorMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GroupSeparatorMenuItem.
        /// </summary>
        internal static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__GroupSeparatorMenuItem2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__GroupSeparatorMenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LinkedIn页.
        /// </summary>
        internal static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__LinkedIn {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__LinkedIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 用户手册.
        /// </summary>
        internal static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__Manual {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__Manual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 快速导览.
        /// </summary>
        internal static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__QuickTour {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__QuickTour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 支持页.
        /// </summary>
        internal static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__SupportPage {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__SupportPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TeamViewer的支持.
        /// </summary>
        internal static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__TeamViewer {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__TeamViewer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TeamViewer的支持.
        /// </summary>
        internal static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__TeamViewer2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__TeamViewer2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 在线教程.
        /// </summary>
        internal static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__TrainingPage {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__TrainingPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Twitter页面.
        /// </summary>
        internal static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__Twitter {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__Twitter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti中的发展史.
        /// </summary>
        internal static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__UpdateHistory {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__UpdateHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to YouTube的频道.
        /// </summary>
        internal static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__Youtube {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__Youtube", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 用户更改.
        /// </summary>
        internal static string MainRibbon__TheRibbon__ToolsSupport__Users__Button {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Users__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 工具和支持.
        /// </summary>
        internal static string MainRibbon__TheRibbon__ToolsSupport2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 后台.
        /// </summary>
        internal static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 项目.
        /// </summary>
        internal static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem10 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 文件.
        /// </summary>
        internal static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem11 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 视图.
        /// </summary>
        internal static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem12 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 设置.
        /// </summary>
        internal static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem13 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 帮助.
        /// </summary>
        internal static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem6 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 打开.
        /// </summary>
        internal static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem8 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 最近.
        /// </summary>
        internal static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem9 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 热门文章.
        /// </summary>
        internal static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl3 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 隐藏[副本]功能区.
        /// </summary>
        internal static string MainRibbon_Ribbon_Ribbon_QuickAccessItems_QuickAccessMenuItem_SplitButton {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_QuickAccessItems_QuickAccessMenuItem_SplitButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ribbonTabItem.
        /// </summary>
        internal static string MainRibbon_Ribbon_RibbonTabItem {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RibbonGroupBox.
        /// </summary>
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View.
        /// </summary>
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_Button {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 后续.
        /// </summary>
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_DropDownButton {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_DropDownButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 环球.
        /// </summary>
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_DropDownButton2 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_DropDownButton2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 优先级.
        /// </summary>
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_DropDownButton3 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_DropDownButton3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 自定义.
        /// </summary>
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_DropDownButton4 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_DropDownButton4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 网格.
        /// </summary>
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_Grid {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_Grid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 定向网.
        /// </summary>
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_Grid2 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_Grid2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 黏性.
        /// </summary>
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_Grid3 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_Grid3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 密度.
        /// </summary>
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_Grid5 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_Grid5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 巩固.
        /// </summary>
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_Grid6 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_Grid6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 拆分.
        /// </summary>
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 表达符.
        /// </summary>
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton19 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 层叠.
        /// </summary>
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton20 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 连词.
        /// </summary>
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton22 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 成员.
        /// </summary>
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton23 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 宏.
        /// </summary>
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton25 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton25", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [复制到剪贴板].
        /// </summary>
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton26 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton26", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [向外发送, 排序和过滤器] .
        /// </summary>
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton28 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton28", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 开始.
        /// </summary>
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton29 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton29", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 代码.
        /// </summary>
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton31 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton31", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 引述.
        /// </summary>
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton32 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 文件.
        /// </summary>
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton34 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton34", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 副本.
        /// </summary>
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton38 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton38", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 备忘录.
        /// </summary>
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton8 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton8", resourceCulture);
            }
        }
    }
}
