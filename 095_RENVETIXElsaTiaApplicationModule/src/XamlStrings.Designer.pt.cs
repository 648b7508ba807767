#pragma warning disable 1591

namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_pt {
        
        /// <summary>
        /// Only a getter is declared, so the value cannot be assigned through this property. The
        /// key string inside the getter is a copy of the property name, not derived from it. If the
        /// property is renamed and the literal is not, or the other way round, the code still
        /// compiles, but the lookup then runs with a key the resource data may not contain.
        /// </summary>
        public static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton__MenuItem3 {
            get {
                // resourceCulture is read each time the getter runs, not captured once. The text
                // returned therefore follows whatever culture value the class holds at the moment
                // of each read. There is no null check or fallback text here, so a caller receives
                // the GetString result exactly as it comes back.
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton__MenuItem3", resourceCulture);
            }
        }
        
        /// <summary>
        /// This entry and the ones around it differ only in their trailing digit. Each digit is
        /// part of its own key, so MenuItem4 is looked up independently of MenuItem3 and MenuItem5,
        /// and removing one of them does not shift the others.
        /// </summary>
        public static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton__MenuItem4 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton__MenuItem4", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter does no formatting or trimming. If the stored text holds placeholders, the
        /// caller must fill them in, because this property returns the raw entry.
        /// </summary>
        public static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton__MenuItem5 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton__MenuItem5", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys are matched as whole strings. The 2 at the end of this key does not index into the
        /// MenuItem entries above; ManagerButton2 is a separate key whose text is unrelated to
        /// theirs.
        /// </summary>
        public static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Quick_RedoButton and Quick_SaveButton entries share the QuickAccessItems prefix only
        /// as text. The lookup does not treat the prefix as a group, so no entry is inherited from
        /// a shared parent key.
        /// </summary>
        public static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_RedoButton {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_RedoButton", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_SaveButton {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_SaveButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Text and Title entries are separate keys fetched by separate calls. Nothing ties
        /// them together, so changing or removing the stored text for one leaves the other as it
        /// was, and a caller that shows both must read both properties.
        /// </summary>
        public static string MainRibbon__TheRibbon__Ribbon_ToolBarItems__Button_ToolTip__ScreenTip__Text {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_ToolBarItems__Button_ToolTip__ScreenTip__Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// A caller that reads Title and Text one after the other makes two lookups. If
        /// resourceCulture changes between the two reads, the pair can come back in different
        /// cultures.
        /// </summary>
        public static string MainRibbon__TheRibbon__Ribbon_ToolBarItems__Button_ToolTip__ScreenTip__Title {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_ToolBarItems__Button_ToolTip__ScreenTip__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The double underscores in these key names are plain characters to the lookup and are not
        /// parsed as path separators. A key built in other code by joining the same parts with
        /// single underscores would not match this entry.
        /// </summary>
        public static string MainRibbon__TheRibbon__ToolsSupport__Contact__FeedbackReportProblem {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Contact__FeedbackReportProblem", resourceCulture);
            }
        }
        
        /// <summary>
        /// These two Feedback entries use the same ToolsSupport__Contact prefix as the one above.
        /// Each is still fetched on its own, and adding another Contact entry requires its own
        /// property with its own key literal.
        /// </summary>
        public static string MainRibbon__TheRibbon__ToolsSupport__Contact__FeedbackSendSuggestion {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Contact__FeedbackSendSuggestion", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Links properties return only the stored string for their key. This code does not
        /// open, check or format anything that string may name, so any use made of the value
        /// happens in the caller.
        /// </summary>
        public static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__ElsaTiaMainPage {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__ElsaTiaMainPage", resourceCulture);
            }
        }
        
        /// <summary>
        /// The short suffixes on these Links keys, such as FAQ here and FB below, are used exactly
        /// as written. The lookup is only as case-insensitive as the ResourceManager is set up to
        /// be, and nothing in this getter normalizes case.
        /// </summary>
        public static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__FAQ {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__FAQ", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__FB {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__FB", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__LinkedIn {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__LinkedIn", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each Links entry follows the same shape as the others: one key, one call, one returned
        /// string. The order of the entries in this class matches the alphabetical order of their
        /// names and has no effect on the lookups.
        /// </summary>
        public static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__QuickTour {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__QuickTour", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__SupportPage {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__SupportPage", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__TrainingPage {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__TrainingPage", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__Twitter {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__Twitter", resourceCulture);
            }
        }
        
        /// <summary>
        /// UpdateHistory, like the other Links entries, is read fresh on each access. A caller that
        /// shows this text in several places makes one lookup per access unless it keeps the value
        /// itself.
        /// </summary>
        public static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__UpdateHistory {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__UpdateHistory", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__ToolsSupport__Info__Links__Youtube {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Info__Links__Youtube", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key sits one level deeper than ToolsSupport2 below, under a Users segment. Both are
        /// unrelated flat keys as far as GetString is concerned.
        /// </summary>
        public static string MainRibbon__TheRibbon__ToolsSupport__Users__Button {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport__Users__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// ToolsSupport2 shares its start with the ToolsSupport__ keys above, but lookup is by
        /// exact match and not by prefix. Reading this property returns only this one entry, never
        /// the entries whose names begin with it.
        /// </summary>
        public static string MainRibbon__TheRibbon__ToolsSupport2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ToolsSupport2", resourceCulture);
            }
        }
        
        /// <summary>
        /// From here on the keys use single underscores after MainRibbon. Because matching is
        /// exact, MainRibbon_Ribbon_... and MainRibbon__TheRibbon__... are unrelated keys, and a
        /// key written with the wrong number of underscores will not find these entries.
        /// </summary>
        public static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl", resourceCulture);
            }
        }
        
        /// <summary>
        /// The items numbered 10 to 13 come before 6, 8 and 9 because the names are ordered
        /// character by character. Placement inside the class has no effect on lookups, so a new
        /// property can be added at any position.
        /// </summary>
        public static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem10 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem10", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem11 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem11", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem12 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem12", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem13 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem13", resourceCulture);
            }
        }
        
        /// <summary>
        /// The numbers in this run skip 7, and no property here reads a BackstageTabItem7 key.
        /// Reading such a key would need a new property with that exact literal or a direct
        /// GetString call.
        /// </summary>
        public static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem6 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem6", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem8 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem8", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem9 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl_BackstageTabItem9", resourceCulture);
            }
        }
        
        /// <summary>
        /// BackstageTabControl3 is a separate key from the BackstageTabControl entry and from the
        /// BackstageTabItem entries. The 3 neither counts nor selects any of them.
        /// </summary>
        public static string MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl3 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl3", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key names a SplitButton under QuickAccessItems, while the SplitButton entries
        /// further down sit under RibbonGroupBox. The shared word is only text, and each key
        /// resolves to its own stored value.
        /// </summary>
        public static string MainRibbon_Ribbon_Ribbon_QuickAccessItems_QuickAccessMenuItem_SplitButton {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_QuickAccessItems_QuickAccessMenuItem_SplitButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// MainRibbon_Ribbon_RibbonTabItem is also the leading text of every key down to
        /// RibbonTabItem4. Reading it returns only its own entry and nothing from the longer keys.
        /// </summary>
        public static string MainRibbon_Ribbon_RibbonTabItem {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Button, DropDownButton and SplitButton entries under RibbonGroupBox are each
        /// independent lookups, and the getter does nothing that depends on the control type named
        /// in the key.
        /// </summary>
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_Button {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_Button", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_DropDownButton {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_DropDownButton", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_DropDownButton2 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_DropDownButton2", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_DropDownButton3 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_DropDownButton3", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_DropDownButton4 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_DropDownButton4", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// The SplitButton numbers run 19, 20, 22, 23, 25, 26, 28, 29, 31, 32, 34 and then 8. The
        /// gaps mean no property exists for the missing numbers, and 8 comes last only because the
        /// names are ordered character by character.
        /// </summary>
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton19 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton19", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton20 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton20", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton22 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton22", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton23 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton23", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton25 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton25", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton26 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton26", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton28 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton28", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton29 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton29", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton31 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton31", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton32 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton32", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton34 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton34", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton8 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton8", resourceCulture);
            }
        }
        
        /// <summary>
        /// RibbonGroupBox2 and RibbonGroupBox22 are distinct keys even though one begins with the
        /// other. An exact-match lookup for one never returns the other's text.
        /// </summary>
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox2 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox2", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox22 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox22", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox23 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox23", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox24 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox24", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox25 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox25", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox29 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox29", resourceCulture);
            }
        }
        
        /// <summary>
        /// RibbonGroupBox6, 7 and 9 follow the two-digit entries for the same reason SplitButton8
        /// follows SplitButton34: the order is by characters, not by number value.
        /// </summary>
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox6 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox6", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox7 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox7", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox9 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox9", resourceCulture);
            }
        }
        
        /// <summary>
        /// RibbonTabItem3 and RibbonTabItem4 close the MainRibbon_Ribbon run. The digit is part of
        /// the key and does not refer to a position among the tab items above.
        /// </summary>
        public static string MainRibbon_Ribbon_RibbonTabItem3 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem3", resourceCulture);
            }
        }
        
        public static string MainRibbon_Ribbon_RibbonTabItem4 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem4", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MainView keys start a second naming scheme. MainView, a double underscore, then
        /// PrimaryContentControl followed by a single underscore. As before, the lookup takes the
        /// whole string literally and does not depend on this structure.
        /// </summary>
        public static string MainView__PrimaryContentControl_RibbonContextualTabGroup__Icr_ContextualGroup {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonContextualTabGroup__Icr_ContextualGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Icr keys under RibbonTabs differ only in their last segment: none for this entry,
        /// then Report, Stats and View. Each segment selects a separate stored entry.
        /// </summary>
        public static string MainView__PrimaryContentControl_RibbonTabs__Icr {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTabs__Icr", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTabs__Icr__Report {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTabs__Icr__Report", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTabs__Icr__Stats {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTabs__Icr__Stats", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTabs__Icr__View {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTabs__Icr__View", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CalculateHolsti entries come in sets of three: the menu item text, then its
        /// ToolTip_Text and ToolTip_Title. A caller that builds the whole item reads three
        /// properties and makes three lookups.
        /// </summary>
        public static string MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// Here a single underscore joins ToolTip and Text, while the MainRibbon ToolBarItems keys
        /// join ToolTip, ScreenTip and Text with double underscores. Each form has to be copied
        /// exactly when a new key of the same kind is added.
        /// </summary>
        public static string MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem__ToolTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// MenuItem2 is its own key with its own ToolTip_Text and ToolTip_Title entries below. It
        /// does not reuse the tooltip entries of MenuItem, so each menu item's tooltip text is
        /// stored and read separately.
        /// </summary>
        public static string MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem2", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem2__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem2__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem2__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem2__ToolTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CalculateKrippendorff entries follow the same sets of three as the CalculateHolsti
        /// entries above, but under a DropDownButton segment instead of SplitButton. A key copied
        /// from one set without changing that segment would miss the stored entry.
        /// </summary>
        public static string MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__MenuItem", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__MenuItem__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__MenuItem__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__MenuItem__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__MenuItem__ToolTip_Title", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__MenuItem2 {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__MenuItem2", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__MenuItem2__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__MenuItem2__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__MenuItem2__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__MenuItem2__ToolTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// These two tooltip entries belong to the DropDownButton itself, with no MenuItem segment.
        /// A caller asking for the button's tooltip reads these, not the per-item ones above.
        /// </summary>
        public static string MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__ToolTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each RibbonTemplates command from ExportToExcel onward has a base entry plus
        /// ToolTip_Text and ToolTip_Title, all fetched the same way. Adding a command means adding
        /// three properties, each with a key that matches its name.
        /// </summary>
        public static string MainView__PrimaryContentControl_RibbonTemplates__ExportToExcel__Button {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ExportToExcel__Button", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ExportToExcel__Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ExportToExcel__Button__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ExportToExcel__Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ExportToExcel__Button__ToolTip_Title", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__FullRefresh__Button {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__FullRefresh__Button", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__FullRefresh__Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__FullRefresh__Button__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__FullRefresh__Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__FullRefresh__Button__ToolTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MethodPicker DropDownButton entry has no Header suffix, while its MenuItem entry
        /// just below has one. The two suffix patterns mean a caller cannot build one key from the
        /// other by changing a single segment.
        /// </summary>
        public static string MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__MenuItem__Header {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__MenuItem__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MethodPicker menu item tooltip keys use a double underscore before ScreenTip and a
        /// single one before Text. This differs from the plain ToolTip_Text form in the
        /// neighbouring keys, so each key has to be kept exactly as written.
        /// </summary>
        public static string MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__MenuItem__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__MenuItem__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__MenuItem__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__MenuItem__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__ToolTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Print entries follow the base, ToolTip_Text, ToolTip_Title pattern. As elsewhere,
        /// the three are read independently, and the title and text can come back from different
        /// cultures if resourceCulture changes between reads.
        /// </summary>
        public static string MainView__PrimaryContentControl_RibbonTemplates__Print__Button {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__Print__Button", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__Print__Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__Print__Button__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__Print__Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__Print__Button__ToolTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// ShowCodes, ShowCodings and ShowCodingsStatistics are three separate keys. ShowCodings is
        /// the leading text of ShowCodingsStatistics, but exact matching keeps their texts apart.
        /// </summary>
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodes__CheckBox {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodes__CheckBox", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodes__CheckBox__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodes__CheckBox__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodes__CheckBox__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodes__CheckBox__ToolTip_Title", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodings__CheckBox {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodings__CheckBox", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodings__CheckBox__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodings__CheckBox__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodings__CheckBox__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodings__CheckBox__ToolTip_Title", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodingsStatistics__CheckBox {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodingsStatistics__CheckBox", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodingsStatistics__CheckBox__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodingsStatistics__CheckBox__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodingsStatistics__CheckBox__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodingsStatistics__CheckBox__ToolTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ShowDetails entries carry a Header suffix and a ScreenTip form, and there is also a
        /// DisableReason entry. The key shapes differ from the ShowCodes group above, so those keys
        /// cannot be reused as a template for these.
        /// </summary>
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowDetails__CheckBox__Header {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowDetails__CheckBox__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// DisableReason is a separate entry alongside Text and Title. Reading it makes its own
        /// lookup and does not check whether any control is actually disabled; the caller decides
        /// when to show it.
        /// </summary>
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowDetails__CheckBox__ToolTip__ScreenTip_DisableReason {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowDetails__CheckBox__ToolTip__ScreenTip_DisableReason", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowDetails__CheckBox__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowDetails__CheckBox__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowDetails__CheckBox__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowDetails__CheckBox__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// This last entry ends in CheckBox with no Header suffix, unlike the ShowDetails entry
        /// above. Its key is the property name unchanged, the same as for every other property in
        /// the class.
        /// </summary>
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowDocumentDetails__CheckBox {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowDocumentDetails__CheckBox", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
