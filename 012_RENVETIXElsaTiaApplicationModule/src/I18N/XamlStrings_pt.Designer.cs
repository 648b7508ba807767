namespace RENVETIX.ElsaTia.ApplicationModules.EndnoteImport.I18N {
    /// <summary>
    ///   Uma classe de recurso fortemente tipada para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Esta classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder.
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str, ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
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
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENVETIX.ATLASti.ApplicationModules.EndnoteImport.I18N.XamlStrings.pt", typeof(XamlStrings_pt).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam essa classe de recurso fortemente tipada.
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
        
        internal static string EndnoteImportControl__NormalDialog__Grid__CheckBox {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox", resourceCulture);
            }
        }
        
        internal static string EndnoteImportControl__NormalDialog__Grid__CheckBox__Content {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox__Content", resourceCulture);
            }
        }
        
        internal static string EndnoteImportControl__NormalDialog__Grid__CheckBox__Content2 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox__Content2", resourceCulture);
            }
        }
        
        internal static string EndnoteImportControl__NormalDialog__Grid__CheckBox__Content7 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox__Content7", resourceCulture);
            }
        }
        
        internal static string EndnoteImportControl__NormalDialog__Grid__CheckBox10 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox10", resourceCulture);
            }
        }
        
        internal static string EndnoteImportControl__NormalDialog__Grid__CheckBox2 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox2", resourceCulture);
            }
        }
        
        internal static string EndnoteImportControl__NormalDialog__Grid__CheckBox3 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox3", resourceCulture);
            }
        }
        
        internal static string EndnoteImportControl__NormalDialog__Grid__CheckBox4 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox4", resourceCulture);
            }
        }
        
        internal static string EndnoteImportControl__NormalDialog__Grid__CheckBox5 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox5", resourceCulture);
            }
        }
        
        internal static string EndnoteImportControl__NormalDialog__Grid__CheckBox6 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox6", resourceCulture);
            }
        }
        
        internal static string EndnoteImportControl__NormalDialog__Grid__CheckBox7 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox7", resourceCulture);
            }
        }
        
        internal static string EndnoteImportControl__NormalDialog__Grid__CheckBox8 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox8", resourceCulture);
            }
        }
        
        internal static string EndnoteImportControl__NormalDialog__Grid__CheckBox9 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox9", resourceCulture);
            }
        }
        
        internal static string EndnoteImportControl__NormalDialog__Grid__ImportButton {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__ImportButton", resourceCulture);
            }
        }
        
        internal static string EndnoteImportControl__NormalDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        internal static string EndnoteImportControl__NormalDialog__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__TextBlock2", resourceCulture);
            }
        }
        
        internal static string EndnoteImportControl__NormalDialog__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__TextBlock3", resourceCulture);
            }
        }
        
        internal static string EndnoteImportControl__NormalDialog__Grid__TextBlock4 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__TextBlock4", resourceCulture);
            }
        }
        
        internal static string EndnoteImportControl__NormalDialog__Grid__TextBlock5 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__TextBlock5", resourceCulture);
            }
        }
        
        internal static string EndnoteImportControl__NormalDialog__Grid__TextBlock6 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__TextBlock6", resourceCulture);
            }
        }
        
        internal static string EndnoteImportControl__NormalDialog__Grid__Title {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__Title", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_EndNoteImport_MainRibbon_EndnoteImport__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_EndNoteImport_MainRibbon_EndnoteImport__Text", resourceCulture);
            }
        }
        
        internal static string Help__ScreenTip_AppModule_EndNoteImport_MainRibbon_EndnoteImport__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_AppModule_EndNoteImport_MainRibbon_EndnoteImport__Title", resourceCulture);
            }
        }
        
        internal static string MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox {
            get {
                return ResourceManager.GetString("MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox", resourceCulture);
            }
        }
        
        internal static string MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox2 {
            get {
                return ResourceManager.GetString("MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox2", resourceCulture);
            }
        }
    }
}
