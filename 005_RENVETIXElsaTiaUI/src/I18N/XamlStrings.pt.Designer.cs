namespace RENVETIX.ElsaTia.UI.I18N {
    using System;
    
    
    /// <summary>
    ///   Uma classe de recurso fortemente tipizada, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Esta classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta, como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente,
    // ou recrie o projeto do VS.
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
        ///   Retorna a instância de ResourceManager armazenada em cache nesta classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENVETIX.ATLASti.UI.I18N.XamlStrings.pt", typeof(XamlStrings_pt).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recurso que usam esta classe de recurso fortemente tipizada.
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
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Análise.
        /// </summary>
        internal static string DocumentRibbonTabs__RibbonTabsCollection__Document__Analysis {
            get {
                return ResourceManager.GetString("DocumentRibbonTabs__RibbonTabsCollection__Document__Analysis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Ferramentas.
        /// </summary>
        internal static string DocumentRibbonTabs__RibbonTabsCollection__Tools {
            get {
                return ResourceManager.GetString("DocumentRibbonTabs__RibbonTabsCollection__Tools", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Documentos Adicionales.
        /// </summary>
        internal static string DocumentRibbonTabs__RibbonTabsCollection__Tools__ADocs {
            get {
                return ResourceManager.GetString("DocumentRibbonTabs__RibbonTabsCollection__Tools__ADocs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Texto.
        /// </summary>
        internal static string DocumentRibbonTabs__RibbonTabsCollection__Tools2 {
            get {
                return ResourceManager.GetString("DocumentRibbonTabs__RibbonTabsCollection__Tools2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Outros.
        /// </summary>
        internal static string DocumentRibbonTabs_RibbonTabsCollection_RibbonTab {
            get {
                return ResourceManager.GetString("DocumentRibbonTabs_RibbonTabsCollection_RibbonTab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Links.
        /// </summary>
        internal static string DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Exibição.
        /// </summary>
        internal static string DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Códigos.
        /// </summary>
        internal static string DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup4 {
            get {
                return ResourceManager.GetString("DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Comentários.
        /// </summary>
        internal static string DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup6 {
            get {
                return ResourceManager.GetString("DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Enumerações.
        /// </summary>
        internal static string DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup7 {
            get {
                return ResourceManager.GetString("DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Categorias de documentos (análise).
        /// </summary>
        internal static string DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup8 {
            get {
                return ResourceManager.GetString("DocumentRibbonTabs_RibbonTabsCollection_RibbonTab_RibbonGroup8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Navegar.
        /// </summary>
        internal static string DocumentRibbonTabs_RibbonTabsCollection_RibbonTab2 {
            get {
                return ResourceManager.GetString("DocumentRibbonTabs_RibbonTabsCollection_RibbonTab2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Botão.
        /// </summary>
        internal static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a {Binding Source={StaticResource LocalizedStrings}, Path=LocalizedResources.DocumentRibbonTemplatesBase__ChangeLinkType__Button, Mode=OneWay}.
        /// </summary>
        internal static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button_Button_ToolTip {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button_Button_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a {Binding Source={StaticResource LocalizedStrings}, Path=LocalizedResources.DocumentRibbonTemplatesBase__ChangeLinkType__DisableReason, Mode=OneWay}.
        /// </summary>
        internal static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button_Button_ToolTip2 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button_Button_ToolTip2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Textbox.
        /// </summary>
        internal static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button2 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Span.
        /// </summary>
        internal static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button3 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_Button3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a TextBox.
        /// </summary>
        internal static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a {Binding Source={StaticResource LocalizedStrings}, Path=LocalizedResources.DocumentRibbonTemplatesBase__CodeInVivo__Button, Mode=OneWay}.
        /// </summary>
        internal static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox2 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a CheckBox.
        /// </summary>
        internal static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox3 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Textbox.
        /// </summary>
        internal static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox4 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Span.
        /// </summary>
        internal static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox5 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a TextBox.
        /// </summary>
        internal static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox6 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a {Binding Source={StaticResource LocalizedStrings}, Path=LocalizedResources.DocumentRibbonTemplatesBase__DeleteLink__Button, Mode=OneWay}.
        /// </summary>
        internal static string DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox7 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates_DocumentRibbonTemplatesBase_ControlTemplate_CheckBox7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Alterar o tipo do vínculo.
        /// </summary>
        internal static string DocumentRibbonTemplatesBase__ChangeLinkType__DropDownButton {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__ChangeLinkType__DropDownButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Código In Vivo.
        /// </summary>
        internal static string DocumentRibbonTemplatesBase__CodeInVivo__Button {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__CodeInVivo__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Criar um texto livre.
        /// </summary>
        internal static string DocumentRibbonTemplatesBase__CreateFreeQuotation__Button {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__CreateFreeQuotation__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Excluir o vínculo.
        /// </summary>
        internal static string DocumentRibbonTemplatesBase__DeleteLink__Button {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__DeleteLink__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Excluir citações.
        /// </summary>
        internal static string DocumentRibbonTemplatesBase__DeleteQuotation__Button {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__DeleteQuotation__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Densidade.
        /// </summary>
        internal static string DocumentRibbonTemplatesBase__DensityCategory__CheckBox {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__DensityCategory__CheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Localização do browser.
        /// </summary>
        internal static string DocumentRibbonTemplatesBase__DocumentManager_BrowseGeoLocation {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__DocumentManager_BrowseGeoLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Editar comentários.
        /// </summary>
        internal static string DocumentRibbonTemplatesBase__EditComment__Button {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Edite o comentário da {0}.
        /// </summary>
        internal static string DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Comentário da Citação.
        /// </summary>
        internal static string DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping2 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping" +
                        "2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Comentário do Vínculo.
        /// </summary>
        internal static string DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping3 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping" +
                        "3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Comentário do Código.
        /// </summary>
        internal static string DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping4 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping" +
                        "4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Comentário da Família de códigos.
        /// </summary>
        internal static string DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping5 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping" +
                        "5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Comentário do Memorando.
        /// </summary>
        internal static string DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping6 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping" +
                        "6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Comentário do Comentário.
        /// </summary>
        internal static string DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping7 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__ControlTemplate_Resources__TypeHeadingMapping" +
                        "7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Editar comentários.
        /// </summary>
        internal static string DocumentRibbonTemplatesBase__EditComment__DropDownButton {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__DropDownButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a {Binding Source={StaticResource LocalizedStrings}, Path=LocalizedResources.DocumentRibbonTemplatesBase__EditComment__DropDownButton__MenuItem}.
        /// </summary>
        internal static string DocumentRibbonTemplatesBase__EditComment__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__DropDownButton__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a {Binding Source={StaticResource LocalizedStrings}, Path=LocalizedResources.DocumentRibbonTemplatesBase__EditComment__DropDownButton__MenuItem2}.
        /// </summary>
        internal static string DocumentRibbonTemplatesBase__EditComment__DropDownButton__MenuItem2 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__DropDownButton__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a {Binding Source={StaticResource LocalizedStrings}, Path=LocalizedResources.DocumentRibbonTemplatesBase__EditComment__DropDownButton__MenuItem3}.
        /// </summary>
        internal static string DocumentRibbonTemplatesBase__EditComment__DropDownButton__MenuItem3 {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditComment__DropDownButton__MenuItem3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Editar comentários do vínculo.
        /// </summary>
        internal static string DocumentRibbonTemplatesBase__EditLinkComment__Button {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditLinkComment__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Editar comentários da memorando/família.
        /// </summary>
        internal static string DocumentRibbonTemplatesBase__EditMarginEntityComment__Button {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditMarginEntityComment__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Editar comentários da citação.
        /// </summary>
        internal static string DocumentRibbonTemplatesBase__EditQuotationComment__Button {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__EditQuotationComment__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Completo.
        /// </summary>
        internal static string DocumentRibbonTemplatesBase__FullCategory__CheckBox {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__FullCategory__CheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Realce.
        /// </summary>
        internal static string DocumentRibbonTemplatesBase__HighlightQuotation__ToggleButton {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__HighlightQuotation__ToggleButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Lista de códigos.
        /// </summary>
        internal static string DocumentRibbonTemplatesBase__ListCoding__Button {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__ListCoding__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Codificação aberta.
        /// </summary>
        internal static string DocumentRibbonTemplatesBase__OpenCoding__Button {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__OpenCoding__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Visão geral.
        /// </summary>
        internal static string DocumentRibbonTemplatesBase__OverviewCategory__CheckBox {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__OverviewCategory__CheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Renumerar citações.
        /// </summary>
        internal static string DocumentRibbonTemplatesBase__RenumberQuotations__DocumentManager_Renumber_Quotations {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__RenumberQuotations__DocumentManager_Renumber_Quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Reverter o vínculo.
        /// </summary>
        internal static string DocumentRibbonTemplatesBase__ReverseLink__Button {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__ReverseLink__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Mostrar as notas.
        /// </summary>
        internal static string DocumentRibbonTemplatesBase__ShowAllAnnotations__ToggleButton {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__ShowAllAnnotations__ToggleButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Margem.
        /// </summary>
        internal static string DocumentRibbonTemplatesBase__ShowMargin__ToggleButton {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__ShowMargin__ToggleButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Exibir ícones de usuário.
        /// </summary>
        internal static string DocumentRibbonTemplatesBase__ShowUserIcons__CheckBox {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplatesBase__ShowUserIcons__CheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a TextBlock.
        /// </summary>
        internal static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a {TemplateBinding Content}.
        /// </summary>
        internal static string Generic__ResourceDictionary__Value__Style__Setter {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Value__Style__Setter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Selecione uma citação em um documento primário e tente de novo.
        /// </summary>
        internal static string Help__ScreenTip_UI_DocumentViewer_ChangeLinkType__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_ChangeLinkType__DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A partir do menu suspenso é possível alterar o tipo de um vínculo selecionado em um documento primário..
        /// </summary>
        internal static string Help__ScreenTip_UI_DocumentViewer_ChangeLinkType__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_ChangeLinkType__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Alterando o tipo de um vínculo.
        /// </summary>
        internal static string Help__ScreenTip_UI_DocumentViewer_ChangeLinkType__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_ChangeLinkType__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Selecione uma citação em um documento primário e tente de novo.
        /// </summary>
        internal static string Help__ScreenTip_UI_DocumentViewer_DeleteLink__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_DeleteLink__DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Com este botão é possível excluir todos os vínculos que fazem parte da citação selecionada..
        /// </summary>
        internal static string Help__ScreenTip_UI_DocumentViewer_DeleteLink__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_DeleteLink__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Excluindo um vínculo.
        /// </summary>
        internal static string Help__ScreenTip_UI_DocumentViewer_DeleteLink__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_DeleteLink__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Selecione uma citação em um documento primário e tente de novo.
        /// </summary>
        internal static string Help__ScreenTip_UI_DocumentViewer_DeleteQuotation__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_DeleteQuotation__DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Com esse comando você exclui a citação selecionada.
        ///Se existirem vínculos dependentes da citação selecionada, será desfeita a referência citação-vínculo ou esses vínculos também serão excluídos. Entretanto, isto depende da definição na caixa de diálogo Opções>Vínculos em Edição>Para Excluir Citações com Vínculos..
        /// </summary>
        internal static string Help__ScreenTip_UI_DocumentViewer_DeleteQuotation__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_DeleteQuotation__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Excluindo citações.
        /// </summary>
        internal static string Help__ScreenTip_UI_DocumentViewer_DeleteQuotation__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_DeleteQuotation__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Com esse comando você pode digitar, modificar ou apagar o comentário de uma entidade independentemente do tipo (citação, vínculo, código propriamente dito, família de códigos, memorando / comentário). A etiqueta do botão Comentários é alterada conforme o contexto da entidade da seleção efetuada..
        /// </summary>
        internal static string Help__ScreenTip_UI_DocumentViewer_EditCommentCommon__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_EditCommentCommon__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Editando comentários, parte comum.
        /// </summary>
        internal static string Help__ScreenTip_UI_DocumentViewer_EditCommentCommon__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_EditCommentCommon__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Com esse comando você pode editar os comentários de códigos propriamente ditos e memorandos / comentários. Para esses dois tipos de entidades o comando está disponível também no menu de contexto. Use os atalhos ctrl + k para códigos e ctrl + shift + k para memorandos e comentários..
        /// </summary>
        internal static string Help__ScreenTip_UI_DocumentViewer_EditEntityComment__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_EditEntityComment__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Editando comentários nas entidades.
        /// </summary>
        internal static string Help__ScreenTip_UI_DocumentViewer_EditEntityComment__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_EditEntityComment__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Com esse comando você pode digitar, modificar ou excluir o comentário de um vínculo. O comando também está disponível no menu de contexto..
        /// </summary>
        internal static string Help__ScreenTip_UI_DocumentViewer_EditLinkComment__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_EditLinkComment__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Editando comentários em vínculos.
        /// </summary>
        internal static string Help__ScreenTip_UI_DocumentViewer_EditLinkComment__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_EditLinkComment__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Com esse comando você pode digitar, modificar ou apagar o comentário de uma citação. O comando também está disponível no menu de contexto. Atalho: ctrl + k..
        /// </summary>
        internal static string Help__ScreenTip_UI_DocumentViewer_EditQuotationComment__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_EditQuotationComment__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Editando comentários nas citações.
        /// </summary>
        internal static string Help__ScreenTip_UI_DocumentViewer_EditQuotationComment__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_EditQuotationComment__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Com esse comando você pode reordenar as citações existentes no documento de acordo com a ordem crescente ou decrescente dos códigos atribuídos a cada citação. A numeração será mostrada como prefixo na citação e indica a posição em relação ao resto das citações existentes..
        /// </summary>
        internal static string Help__ScreenTip_UI_DocumentViewer_Renumber_Quotations__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_Renumber_Quotations__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Renumerando citações.
        /// </summary>
        internal static string Help__ScreenTip_UI_DocumentViewer_Renumber_Quotations__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_Renumber_Quotations__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Selecione uma citação em um documento primário e tente de novo.
        /// </summary>
        internal static string Help__ScreenTip_UI_DocumentViewer_ReverseLink__DisableReason {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_ReverseLink__DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Com esse botão você pode inverter a direção de todos os vínculos existentes na citação selecionada. Com isso, vínculos do tipo 'está relacionado' do código A para o código B não são alterados, mas os vínculos de outros tipos como 'inclui' ou 'é causa de' de A para B passará a ser de B para A..
        /// </summary>
        internal static string Help__ScreenTip_UI_DocumentViewer_ReverseLink__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_ReverseLink__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Revertendo um vínculos.
        /// </summary>
        internal static string Help__ScreenTip_UI_DocumentViewer_ReverseLink__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_ReverseLink__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Clicando nessa caixa de seleção são exibidos ou ocultados ícones do(s) usuário(s) que efetuaram a(s) citação(ões) ou código(s). .
        /// </summary>
        internal static string Help__ScreenTip_UI_DocumentViewer_ShowUserIcons__Text {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_ShowUserIcons__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Exibindo / ocultando nomes do usuário.
        /// </summary>
        internal static string Help__ScreenTip_UI_DocumentViewer_ShowUserIcons__Title {
            get {
                return ResourceManager.GetString("Help__ScreenTip_UI_DocumentViewer_ShowUserIcons__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Com esse comando você pode atribuir um nome de código à cadeia de caracteres que está selecionada no texto do documento primário para criar uma citação. Citações são a base para toda a criação de vínculos semânticos. Atflhos: F5 (cria uma citação que recebe a cor padrão que está associada ao código selecionado) ou alt + F5 (abre uma caixa de diálogo onde pode ser assinalada a cor da citação que será criada)..
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_CodeInVivo_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_CodeInVivo_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Atribuindo códigos a citações.
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_CodeInVivo_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_CodeInVivo_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Com esse botão você pode criar uma citação a partir de uma única palavra selecionada ou pode informar um texto livre manualmente que está relacionado a aquela cadeia de caracteres selecionada.
        ///Quando a cadeia de caracteres selecionada consiste em uma palavra a citação é marcada com o prefixo [F]; essa marca se refere a uma palavra livre. É possível pesquisar estas citações na caixa de diálogo de pesquisa sem utilizar códigos. Isto pode ser vantajoso dependendo do método de pesquisa..
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_CreateFreeQuotation_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_CreateFreeQuotation_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Criar anotação para citações.
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_CreateFreeQuotation_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_CreateFreeQuotation_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Com esse botão você pode digitar ou alterar o comentário de uma entidade independentemente do tipo. A exceção aqui é o código propriamente dito e a família de códigos que possuem caixas de edição no painel de códigos separadas..
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_EditComment_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_EditComment_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Editando comentários para todas as entidades.
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_EditComment_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_EditComment_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Com essa caixa de seleção você pode ativar ou desativar a exibição de todas as citações que foram realçadas. As citações serão destacadas com as mesmas cores dos códigos associados (cores padrão ou cores que as diferem do padrão). Caso um determinado código possua mais de uma cor associada a ele, a citação será exibida nas duas cores..
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_HighlightQuotation_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_HighlightQuotation_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Realçando citações.
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_HighlightQuotation_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_HighlightQuotation_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Com esse botão o documento será apresentado no formato de uma lista de tabelas, onde as colunas representam cada um dos códigos utilizados no documento. Com esse apontamento você pode em uma argumentação suportada por vários documentos, arbitrar parágrafos que apóiam, contradizem (disputam) ou tratam de um assunto de modo geral..
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_ListCoding_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ListCoding_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Exibindo lista de código.
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_ListCoding_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ListCoding_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Com esse botão todas as citações existentes no documento primário exibido na guia ativa são comparadas. Quando alguma citação coincidir com as citações presentes nesse documento significa que as cadeias de caracteres selecionadas por você previamente neste documento foram numeradas e identificadas no outro documento. Vá para a guia apropriada..
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_OpenCoding_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_OpenCoding_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Codificando um documento em aberto.
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_OpenCoding_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_OpenCoding_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Com esse botão o documento será apresentado com as palavras que foram citadas (transparência) ou que pertencem a citações com códigos induzindo a uma estrutura de conceitos. As palavras que mais aparecem citadas e sua ordem de aparecimento já indicam sobre os conceitos chaves identificados. O percentual de codificação aumenta com menores quantidades de códigos e quando textos são mais curtos..
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_QuotationsDensity_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_QuotationsDensity_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Exibindo detalhes de citações.
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_QuotationsDensity_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_QuotationsDensity_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Com esse botão o documento será apresentado com todas as palavras que foram citadas diretamente ou que pertencem a citações com códigos. Significa que você pode visualizar uma representação do percentual de codificação ou percentual de citação..
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_QuotationsDetails_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_QuotationsDetails_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Densidade de citações.
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_QuotationsDetails_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_QuotationsDetails_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Com esse botão você pode exibir o documento enfatizando somente algumas citações que aparecem separadas por cores levando em consideração apenas uma palavra ou um texto, e ocultar o restante..
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_QuotationsOverview_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_QuotationsOverview_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Realçando citações selecionadas.
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_QuotationsOverview_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_QuotationsOverview_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Com esse comando você pode ativar ou desativar a exibição de notas. A forma de exibir pode ser modificada na aba Documentos da caixa de diálogo Opções..
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_ShowAllAnnotations_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowAllAnnotations_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Exibindo / ocultando todas as notas.
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_ShowAllAnnotations_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowAllAnnotations_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Com esse comando você pode ativar ou desativar a exibição de todos os tipos de entidades de uma vez..
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_ShowAllEntityTypes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowAllEntityTypes_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Exibindo/ocultando todos os tipos de entidades.
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_ShowAllEntityTypes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowAllEntityTypes_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Clicando nessa caixa de seleção os códigos ou as cadeias de caracteres que estão relacionadas as citações serão exibidas ou ocultadas. Os códigos compõem parte das citações..
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_ShowCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowCodes_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Exibindo / ocultando os códigos atribuídos às citações.
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_ShowCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowCodes_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Clicando nessa caixa de seleção os ícones que representam os tipos de entidades dentro da margem do documento serão exibidos ou ocultados. Os ícones representam o tipo de entidade que estão ligados no momento (código, código de uma família de códigos, memorando ou comentário)..
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_ShowEntityIcons_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowEntityIcons_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Exibindo / ocultando os ícones dos tipos de entidades.
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_ShowEntityIcons_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowEntityIcons_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Com esse comando você pode ativar ou desativar todos os tipos da classe de entidades do domínio Vínculos. As citações passam a ser destacadas nas cores padrão. Códigos costumam receber uma cor padrão escolhida aleatoriamente pelo programa, mas a cor também pode ser alterada pelo usuário..
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_ShowHyperlinks_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowHyperlinks_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Exibindo/ocultando citações.
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_ShowHyperlinks_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowHyperlinks_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Clicando nessa caixa de seleção a margem do documento será ocultada ou exibida. Os ícones representam o tipo de entidade que está exibido(memorando ou comentário) no momento..
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_ShowMargin_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowMargin_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Mostrar margem.
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_ShowMargin_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowMargin_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Com esse comando você pode ativar ou desativar a exibição de todos os tipos da classe de entidades do domínio Memorandos, ou seja: memorandos gerais, memorandos dedicados a citação, memorandos dedicados ao código, memorandos analíticos, etc. O termo grupo aqui está relacionado a códigos de memorandos..
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_ShowMemoGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowMemoGroups_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Exibindo/ocultando memorandos de documento.
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_ShowMemoGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowMemoGroups_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Clicando nessa caixa de seleção os memorandos serão exibidos ou ocultados. Memorandos são criados dentro ou fora da margem do documento.
        ///A exibição de memorando fora da margem desse documento pode se tornar uma experiência negativa quando o usuário esquece que esse tipo de entidade ainda não foi descoberto/enxergado ou quando o valor exibido é pequeno se comparado com um mínimo de escala exibida como máximo. A grande maioria dos documentos não possuem memorandos em mais do que 30 parágrafos..
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_ShowMemos_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowMemos_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Exibindo / ocultando conteúdos dos memorandos.
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_ShowMemos_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowMemos_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Com esse comando você pode ativar ou desativar a exibição esquemática/gráfica de todos os vínculos semânticos..
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_ShowNetworkViews_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowNetworkViews_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Exibindo / ocultando vínculos.
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_ShowNetworkViews_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowNetworkViews_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Com esse comando você pode ativar ou desativar a exibição de todas as citações existentes no documento primário exibido na guia ativa além daquelas relacionadas aos tipos de entidades relacionados a notas (códigos, códigos de uma família de códigos, memorandos, comentários), e a realces de citações e exibição de documentos geolocalizados..
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_ShowNone_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowNone_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Restaurar a aparência padrão do documento.
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_ShowNone_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowNone_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Com esse comando você pode ativar ou desativar a exibição de todos os tipos da classe de entidades do domínio Códigos, ou seja: famílias de códigos e códigos propriamente ditos. Nomes de grupos aqui se refere a nomes de famílias de códigos..
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_ShowTagGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowTagGroups_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Exibindo/ocultando códigos no documento.
        /// </summary>
        internal static string Help_ScreenTip_UI_DocumentViewer_ShowTagGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_UI_DocumentViewer_ShowTagGroups_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a OK.
        /// </summary>
        internal static string MessageBoxEmbeddedDialog_EmbeddedDialog_Grid_Border_UniformGrid_Button {
            get {
                return ResourceManager.GetString("MessageBoxEmbeddedDialog_EmbeddedDialog_Grid_Border_UniformGrid_Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a {Binding Source={StaticResource LocalizedStrings}, Path=LocalizedResources.MessageBoxEmbeddedDialog__EmbeddedDialog_Grid_Border_UniformGrid_Button__Yes}.
        /// </summary>
        internal static string MessageBoxEmbeddedDialog_EmbeddedDialog_Grid_Border_UniformGrid_Button2 {
            get {
                return ResourceManager.GetString("MessageBoxEmbeddedDialog_EmbeddedDialog_Grid_Border_UniformGrid_Button2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a {Binding Source={StaticResource LocalizedStrings}, Path=LocalizedResources.MessageBoxEmbeddedDialog__EmbeddedDialog_Grid_Border_UniformGrid_Button__No}.
        /// </summary>
        internal static string MessageBoxEmbeddedDialog_EmbeddedDialog_Grid_Border_UniformGrid_Button3 {
            get {
                return ResourceManager.GetString("MessageBoxEmbeddedDialog_EmbeddedDialog_Grid_Border_UniformGrid_Button3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a {Binding Source={StaticResource LocalizedStrings}, Path=LocalizedResources.MessageBoxEmbeddedDialog__EmbeddedDialog_Grid_Border_UniformGrid_Button__Cancel}.
        /// </summary>
        internal static string MessageBoxEmbeddedDialog_EmbeddedDialog_Grid_Border_UniformGrid_Button4 {
            get {
                return ResourceManager.GetString("MessageBoxEmbeddedDialog_EmbeddedDialog_Grid_Border_UniformGrid_Button4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a OK.
        /// </summary>
        internal static string WorkEmbeddedDialog_EmbeddedDialog_Grid_Border_Button {
            get {
                return ResourceManager.GetString("WorkEmbeddedDialog_EmbeddedDialog_Grid_Border_Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a OK.
        /// </summary>
        internal static string WorkNormalDialog_NormalDialog_Grid_Border_Button {
            get {
                return ResourceManager.GetString("WorkNormalDialog_NormalDialog_Grid_Border_Button", resourceCulture);
            }
        }
    }
}
