namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class XamlStrings_ts {
        
        internal static string WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__SpecialCharacters {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__SpecialCharacters", resourceCulture);
            }
        }
        
        internal static string WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__StopWordsGroup {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__StopWordsGroup", resourceCulture);
            }
        }
        
        internal static string WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__ViewGroup {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTabs__WordList__ViewGroup", resourceCulture);
            }
        }
        
        internal static string WordListView2__PrimaryContentUserControl_RibbonTemplates__Export__Button {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__Export__Button", resourceCulture);
            }
        }
        
        internal static string WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__Button {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__Button", resourceCulture);
            }
        }
        
        internal static string WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__CheckBox {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__CheckBox", resourceCulture);
            }
        }
        
        internal static string WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__CheckBox2 {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__SpecialCharacters__Grid__CheckBox2", resourceCulture);
            }
        }
        
        internal static string WordListView2__PrimaryContentUserControl_RibbonTemplates__ViewColumns__Grid__CheckBox {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__ViewColumns__Grid__CheckBox", resourceCulture);
            }
        }
        
        internal static string WordListView2__PrimaryContentUserControl_RibbonTemplates__ViewColumns__Grid__CheckBox2 {
            get {
                return ResourceManager.GetString("WordListView2__PrimaryContentUserControl_RibbonTemplates__ViewColumns__Grid__CheckBox2", resourceCulture);
            }
        }
    }
}
