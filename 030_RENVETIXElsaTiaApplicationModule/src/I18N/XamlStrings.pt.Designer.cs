namespace RENVETIX.ElsaTia.ApplicationModules.TwitterImporter.I18N {
    /// <summary>
    ///   Uma classe de recurso fortemente tipada para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Essa classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class XamlStrings_pt {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal XamlStrings_pt() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache utilizada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENVETIX.ElsaTia.ApplicationModules.TwitterImporter.I18N.XamlStrings.pt", typeof(XamlStrings_pt).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de cadeia de caracteres de recursos que utilizam essa classe de recurso fortemente tipada.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Help__ScreenTip_AppModules_TwitterImporter_MainRibbon_ImExport_Twitter__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModules_TwitterImporter_MainRibbon_ImExport_Twitter__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModules_TwitterImporter_MainRibbon_ImExport_Twitter__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModules_TwitterImporter_MainRibbon_ImExport_Twitter__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModules_TwitterImporter_MainRibbon_ImExport_TwitterResetAccount__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModules_TwitterImporter_MainRibbon_ImExport_TwitterResetAccount__Text" +
                        "", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModules_TwitterImporter_MainRibbon_ImExport_TwitterResetAccount__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModules_TwitterImporter_MainRibbon_ImExport_TwitterResetAccount__Title" +
                        "", resourceCulture);
            }
        }
        
        internal static string MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox {
            get {
                return ResourceManager.GetString("MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox", resourceCulture);
            }
        }
        
        internal static string MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox__SplitButton {
            get {
                return ResourceManager.GetString("MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox__SplitButton", resourceCulture);
            }
        }
        
        internal static string MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox__SplitButton__MenuItem", resourceCulture);
            }
        }
        
        internal static string MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox__SplitButton__MenuItem2", resourceCulture);
            }
        }
        
        internal static string TwitterCaptchaDialog__EmbeddedDialog__Grid__Grid__ActionButton {
            get {
                return ResourceManager.GetString("TwitterCaptchaDialog__EmbeddedDialog__Grid__Grid__ActionButton", resourceCulture);
            }
        }
        
        internal static string TwitterCaptchaDialog__EmbeddedDialog__Grid__Grid__TextBlock {
            get {
                return ResourceManager.GetString("TwitterCaptchaDialog__EmbeddedDialog__Grid__Grid__TextBlock", resourceCulture);
            }
        }
        
        internal static string TwitterCaptchaDialog__EmbeddedDialog__Grid__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("TwitterCaptchaDialog__EmbeddedDialog__Grid__Grid__TextBlock2", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__DockPanel__Border__TextBlock {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__DockPanel__Border__TextBlock", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__DockPanel__Grid__DockPanel__SearchInfo {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__DockPanel__Grid__DockPanel__SearchInfo", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__DockPanel__RateLabel {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__DockPanel__RateLabel", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__DockPanel__RateLabel2 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__DockPanel__RateLabel2", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__DockPanel__ActionButton {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__DockPanel__ActionButton", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__DockPanel__TextBlock {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__DockPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__DockPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__DockPanel__TextBlock2", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox__DockPanel__CheckBox {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox__DockPanel__CheckBox", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox__DockPanel__CheckBox2 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox__DockPanel__CheckBox2", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox__DockPanel__DockPanel {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox__DockPanel__DockPanel", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox__DockPanel__DockPanel__IntegerUpDown {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox__DockPanel__DockPanel__IntegerUpDown", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox__DockPanel__DockPanel2 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox__DockPanel__DockPanel2", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox2 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox2", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox3 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox3", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox4 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox4", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox5 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__Grid__Grid__GroupBox5", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__CheckBox {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__CheckBox", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__CheckBox2 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__CheckBox2", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__OriginalTweets {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__OriginalTweets", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__RadioButton {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__RadioButton", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__RadioButton2 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__RadioButton2", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__RadioButton3 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__RadioButton3", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__RadioButton4 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__RadioButton4", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__RadioButton5 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__RadioButton5", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__RadioButton6 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__RadioButton6", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__Retweets {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__DockPanel__Retweets", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__WrapPanel__CheckBox {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__WrapPanel__CheckBox", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__WrapPanel__CodeFromLocationsCB {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__WrapPanel__CodeFromLocationsCB", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__WrapPanel__CodeFromLocationsCB2 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__WrapPanel__CodeFromLocationsCB2", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__WrapPanel__CodesFromAuthors {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__WrapPanel__CodesFromAuthors", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__WrapPanel__CodesFromHashtags {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__WrapPanel__CodesFromHashtags", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__WrapPanel__CodesFromMentionsCB {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__WrapPanel__CodesFromMentionsCB", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__WrapPanel__CodesFromQueriedHashtagsOnly {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__WrapPanel__CodesFromQueriedHashtagsOnly", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__WrapPanel__CodesFromQueriedHashtagsOnly2 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__GroupBox__WrapPanel__CodesFromQueriedHashtagsOnly2", resourceCulture);
            }
        }
        
        internal static string TwitterQueryDialog__EmbeddedDialog__Grid__MainTitle {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__EmbeddedDialog__Grid__MainTitle", resourceCulture);
            }
        }
    }
}
