namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    using System;
    
    
    internal partial class XamlStrings_pt {
        
        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Cooc&#237;ncias de c&#243;digos.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Cooc_CoocExplorer_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Cooc_CoocExplorer_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Edite coment&#225;rios de projeto.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_EditProjectComment_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_EditProjectComment_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Editar coment&#225;rio do projeto.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_EditProjectComment_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_EditProjectComment_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra um gerente para grupos de documentos.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenDocumentGroupsManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenDocumentGroupsManager_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abrir Grupo de Documentos.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenDocumentGroupsManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenDocumentGroupsManager_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra um gerente para grupos de memorandos.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenMemoGroupsManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenMemoGroupsManager_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra um gerente para grupos de memorandos.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenMemoGroupsManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenMemoGroupsManager_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra um gerente para grupos de visualiza&#231;&#227;o de rede.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenNetworkViewGroupsManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenNetworkViewGroupsManager_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra um gerente para grupos de visualiza&#231;&#227;o de rede.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenNetworkViewGroupsManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenNetworkViewGroupsManager_T" +
                        "itle", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra um gerente para grupos de tags.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenTagGroupsManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenTagGroupsManager_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra Tag Groups Manager.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenTagGroupsManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_GroupManager_OpenTagGroupsManager_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Use este comando para adicionar novos documentos a um projeto existente.

        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Home_AddDocuments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Home_AddDocuments_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Adicionar documentos a um projeto.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Home_AddDocuments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Home_AddDocuments_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Use esta guia principal para acessar os principais managers e navegadores de projetos. Para cada um deles, existem pain&#233;is de navega&#231;&#227;o em toda a IU.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Home_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Home_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Casa.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Home_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Home_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra um gerente para documentos.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenDocumentsManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenDocumentsManager_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra Documentos Manager.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenDocumentsManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenDocumentsManager_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra um gerente para links.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenLinksManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenLinksManager_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra o Links Manager.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenLinksManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenLinksManager_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra um gerente para memorandos.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenMemosManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenMemosManager_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra o memorando Manager.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenMemosManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenMemosManager_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra um gerente para visualiza&#231;&#245;es de rede.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenNetworkViewsManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenNetworkViewsManager_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra as visualiza&#231;&#245;es de rede Manager.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenNetworkViewsManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenNetworkViewsManager_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra um explorador de cooc&#237;ncia de c&#243;digo.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_CodeCooccurrenceExplorer_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_CodeCoocc" +
                        "urrenceExplorer_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra o explorador de cooc&#237;ncia de c&#243;digo.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_CodeCooccurrenceExplorer_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_CodeCoocc" +
                        "urrenceExplorer_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra um gerente para florestas de c&#243;digo.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_CodeForest_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_CodeFores" +
                        "t_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abrir um gerente para florestas de c&#243;digo.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_CodeForest_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_CodeFores" +
                        "t_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra um gerente para explora&#231;&#245;es.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra o Object Explorer Manager.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenObjectExplorerManager_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra um gerente para cita&#231;&#245;es.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenQuotationManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenQuotationManager_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra o gerente de cita&#231;&#245;es.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenQuotationManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenQuotationManager_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra um editor para tipos de rela&#231;&#245;es personalizadas.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenRelationTypeEditor_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenRelationTypeEditor_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra o gerente de tipo de rela&#231;&#227;o.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenRelationTypeEditor_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenRelationTypeEditor_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra um gerente para tags.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenTagsManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenTagsManager_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra o gerente de tags.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenTagsManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenTagsManager_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra o usu&#225;rio do manager.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenUserManager_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenUserManager_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Usu&#225;rio Manager.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenUserManager_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_OpenUserManager_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra a caixa de di&#225;logo para selecionar um usu&#225;rio diferente do atual.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_SwitchUser_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_SwitchUser_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Alterar usu&#225;rio.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Managers_SwitchUser_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Managers_SwitchUser_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra um documento ou uma navega&#231;&#227;o a partir de uma navega&#231;&#227;o active
        ///d ou escolha um existente.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavDocuments_NewBrowser_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavDocuments_NewBrowser_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra o navegador Documentos.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavDocuments_NewBrowser_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavDocuments_NewBrowser_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Clique aqui para abrir uma navega&#231;&#227;o com todos os documentos da this
        /// p na tela atual.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavDocuments_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavDocuments_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra um novo documento do navegador.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavDocuments_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavDocuments_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra um memorando ou uma navega&#231;&#227;o a partir de uma navega&#231;&#227;o active
        ///d ou escolha um existente.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavMemos_NewBrowser_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavMemos_NewBrowser_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Navegador memorando aberto.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavMemos_NewBrowser_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavMemos_NewBrowser_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra uma vis&#227;o de rede ou uma navega&#231;&#227;o a partir de uma navega&#231;&#227;o ative
        ///d ou escolha um existente.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavNetworkViews_NewBrowser_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavNetworkViews_NewBrowser_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abrir visualiza&#231;&#227;o de rede do navegador.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavNetworkViews_NewBrowser_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavNetworkViews_NewBrowser_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Clique aqui para abrir um navegador de cooc&#237;ncia de c&#243;digo ancorado na tela atual.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeCooccurrenceExplorer_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeCooccurrenceExplorer_T" +
                        "ext", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra o explorador de cooc&#237;ncia de c&#243;digo.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeCooccurrenceExplorer_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeCooccurrenceExplorer_T" +
                        "itle", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Clique aqui para abrir um explorador de floresta de c&#243;digo ancorado na tela atual.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeForest_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeForest_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abrir a floresta de c&#243;digos.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeForest_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_CodeForest_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Clique aqui para abrir um explorador e ancor&#225;-lo na tela atual.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_NewExplorer_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_NewExplorer_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra um Object Explorer ancorado na tela atual.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_NewExplorer_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavObjectExplorer_NewExplorer_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Abra uma cita&#231;&#227;o ou uma janela de navega&#231;&#227;o de uma navega&#231;&#227;o ativa
        ///d ou escolha uma existente.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavQuotations_NewBrowser_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavQuotations_NewBrowser_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Open Quotations Browser.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NavQuotations_NewBrowser_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NavQuotations_NewBrowser_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Clique aqui para exibir todos os itens selecionados em uma vis&#227;o de rede.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Networkview_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Networkview_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Visualizar itens selecionados.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Networkview_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Networkview_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Clique aqui para criar um c&#243;digo livre.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeCodes_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Criar novo c&#243;digo.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeCodes_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Clique aqui para criar um novo memorando livre.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeMemo_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeMemo_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Criar novo memorando.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeMemo_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_FreeMemo_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Use os comandos para criar entidades diretamente de qualquer local da IU.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Criar novo.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_NewEntities_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Clique aqui para selecionar todos os documentos de um autor especificado em documentos.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Search_Author_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Search_Author_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Procurar um autor.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Search_Author_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Search_Author_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Clique neste item para enviar um relat&#243;rio de problem
        ///a sua equipe de desenvolvimento. Se voc&#234; n&#227;o conseg
        ///uir enviar o relat&#243;rio, entre em contato conosco por e-mail.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_SendProblemReport_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_SendProblemReport_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Relat&#243;rio de erro Enviar.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_SendProblemReport_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_SendProblemReport_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Clique neste item para enviar suas sugest&#245;es de aprimoramento de produto.

        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_SendSuggestion_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_SendSuggestion_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Enviar sugest&#227;o de melhoria.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_SendSuggestion_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_SendSuggestion_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Clique aqui para selecionar todos os grupos de c&#243;digos no Browser ativo que contenham um texto definido.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_CodeGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_CodeGroups_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Procurar grupos de c&#243;digos.

        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_CodeGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_CodeGroups_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Clique aqui para selecionar todos os links de c&#243;digo no navegador ativo que contenham um texto definido.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_CodeLinks_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_CodeLinks_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Links de c&#243;digo de pesquisa.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_CodeLinks_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_CodeLinks_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Clique aqui para selecionar c&#243;digos no navegador ativo que cont&#234;m um texto definido.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Codes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Codes_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Procurar c&#243;digos.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Codes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Codes_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Clique aqui para selecionar todos os grupos de documentos no Browser ativo que contenham um texto definido.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_DocumentGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_DocumentGroups_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Grupos de documentos de pesquisa.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_DocumentGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_DocumentGroups_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Clique aqui para selecionar documentos no navegador ativo que cont&#234;m um texto definido.

        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Documents_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Documents_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Documentos de pesquisa.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Documents_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Documents_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Clique aqui para selecionar links de m&#237;dia dentro de memorandos ativos no Browser que contenham um texto definido.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_HyperLinks_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_HyperLinks_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Links da web de pesquisa.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_HyperLinks_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_HyperLinks_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Clique aqui para selecionar todos os grupos de memorandos no navegador ativo que contenham um texto definido.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_MemoGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_MemoGroups_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Grupos de memorandos de pesquisa.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_MemoGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_MemoGroups_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Clique aqui para selecionar memorandos no Browser ativo que cont&#234;m um texto definido.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Memos_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Memos_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Memorandos de pesquisa.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Memos_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Memos_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Clique aqui para selecionar todos os grupos de vis&#227;o de rede no Browser ativo que contenham um texto definido.

        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_NetworkViewGroups_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_NetworkViewGroups_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Search Network View Groups.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_NetworkViewGroups_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_NetworkViewGroups_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Clique aqui para selecionar as visualiza&#231;&#245;es de rede no navegador ativo que cont&#234;m um texto definido.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_NetworkViews_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_NetworkViews_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Pesquisar vis&#245;es de rede.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_NetworkViews_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_NetworkViews_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Clique aqui para selecionar cita&#231;&#245;es no navegador ativo que cont&#234;m um texto definido.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Quotations_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Quotations_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Cita&#231;&#245;es de pesquisa.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Quotations_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TextSearch_Quotations_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Clique aqui para filtrar documentos no navegador ativo de acordo com autor.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_Manager_Author_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Author_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Filtrar por autor.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_Manager_Author_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Author_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Desativado porque nenhum item da lista est&#225; selecionado.

        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_Manager_Delete_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Delete_DisableReason", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Clique aqui para excluir os itens selecionados.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_Manager_Delete_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Delete_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Excluir os itens selecionados.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_Manager_Delete_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Delete_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Impossibilitado porque nenhum item da lista est&#225; selecionado.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_Manager_EditComment_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_EditComment_DisableReason", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Clique aqui para editar o coment&#225;rio do item, como tendo especificado no final da lista.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_Manager_EditComment_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_EditComment_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Editar coment&#225;rios.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_Manager_EditComment_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_EditComment_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Clique aqui para mostrar apenas c&#243;digos de resumo no navegador ativo.
        ///
        ///
        ///.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_AbstractCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_AbstractCodes_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Mostrar apenas c&#243;digos de resumo.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_AbstractCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_AbstractCodes_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Clique aqui para selecionar todos os itens no navegador ativo.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_AllItems_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_AllItems_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Cancelar a sele&#231;&#227;o de todos os itens.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_AllItems_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_AllItems_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Clique aqui para mostrar apenas itens no navegador ativo com um coment&#225;rio.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_Commented_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_Commented_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Restringir a apenas aqueles itens comentados.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_Commented_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_Commented_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Clique aqui para mostrar c&#243;digos livres no documento ativo.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_FreeCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_FreeCodes_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Restringir a c&#243;digos livres.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_FreeCodes_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_FreeCodes_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Clique aqui para inverter a sele&#231;&#227;o de documentos no navegador ativo.

        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_Inverted_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_Inverted_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Sele&#231;&#227;o invertida.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_Inverted_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_Inverted_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Clique aqui para mostrar apenas itens de sua propriedade no navegador ativo.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_OnlyMine_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_OnlyMine_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Restrinja-se a itens de sua propriedade.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_OnlyMine_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_OnlyMine_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Retorna a cadeia de caracteres de localiza&#231;&#227;o formatada, semelhante a Clique aqui para mostrar apenas c&#243;digos Smart no navegador ativo.
        ///
        ///
        ///.
        /// </summary>
        internal static string Help_ScreenTip_AppModule_Common_Manager_Filter_SmartCodes_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Manager_Filter_SmartCodes_Text", resourceCulture);
            }
        }
    }
}
