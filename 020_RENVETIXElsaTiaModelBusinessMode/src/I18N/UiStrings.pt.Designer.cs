namespace RENVETIX.ElsaTia.Model.BusinessModel.I18N {
    /// <summary>
    ///   Uma classe de recurso fortemente tipado, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Esta classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente com a opção /str,
    // ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class UiStrings_pt {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UiStrings_pt() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENVETIX.ElsaTia.Model.BusinessModel.I18N.UiStrings.pt", typeof(UiStrings_pt).Assembly);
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
        
        internal static string AddDocumentsToDocumentGroupAction__get_ItemAlreadyInGroupText {
            get {
                return ResourceManager.GetString("AddDocumentsToDocumentGroupAction__get_ItemAlreadyInGroupText", resourceCulture);
            }
        }
        
        internal static string AddDocumentWorkItem__CreateDocumentName {
            get {
                return ResourceManager.GetString("AddDocumentWorkItem__CreateDocumentName", resourceCulture);
            }
        }
        
        internal static string AddDocumentWorkItem__CreateDocumentName2 {
            get {
                return ResourceManager.GetString("AddDocumentWorkItem__CreateDocumentName2", resourceCulture);
            }
        }
        
        internal static string AddDocumentWorkItem__SetPath {
            get {
                return ResourceManager.GetString("AddDocumentWorkItem__SetPath", resourceCulture);
            }
        }
        
        internal static string AddDocumentWorkItem__SetPath2 {
            get {
                return ResourceManager.GetString("AddDocumentWorkItem__SetPath2", resourceCulture);
            }
        }
        
        internal static string AddMemosToMemoGroupAction__get_ItemAlreadyInGroupText {
            get {
                return ResourceManager.GetString("AddMemosToMemoGroupAction__get_ItemAlreadyInGroupText", resourceCulture);
            }
        }
        
        internal static string AddNetworkViewsToNetworkViewGroupAction__get_ItemAlreadyInGroupText {
            get {
                return ResourceManager.GetString("AddNetworkViewsToNetworkViewGroupAction__get_ItemAlreadyInGroupText", resourceCulture);
            }
        }
        
        internal static string AddNodesToNetworkViewAction__get_NodeAlreadyInNetworkViewText {
            get {
                return ResourceManager.GetString("AddNodesToNetworkViewAction__get_NodeAlreadyInNetworkViewText", resourceCulture);
            }
        }
        
        internal static string AddTagsToTagGroupAction__get_ItemAlreadyInGroupText {
            get {
                return ResourceManager.GetString("AddTagsToTagGroupAction__get_ItemAlreadyInGroupText", resourceCulture);
            }
        }
        
        internal static string AllEntitiesAlreadyLinkedWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("AllEntitiesAlreadyLinkedWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string AllQuotationsLinkedValidationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("AllQuotationsLinkedValidationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string AllRelationTypesInUseValidationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("AllRelationTypesInUseValidationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string AlreadyCurrentUserWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("AlreadyCurrentUserWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string AlreadyLockedByAnotherUserError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("AlreadyLockedByAnotherUserError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string AlreadyLockedByAnotherUserWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("AlreadyLockedByAnotherUserWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string AlreadyUnlockedByAnotherUserWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("AlreadyUnlockedByAnotherUserWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string AppendArityError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("AppendArityError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string AppendToComplementError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("AppendToComplementError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string AppendToRootError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("AppendToRootError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string BaseDirectoryDoesNotExistError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("BaseDirectoryDoesNotExistError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string CannotDeleteOpenProjectError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CannotDeleteOpenProjectError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string CannotLinkToItselfError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CannotLinkToItselfError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string CannotSaveRegularNetworkViewError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CannotSaveRegularNetworkViewError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string CheckExistingStep__get_ProgressStatusText {
            get {
                return ResourceManager.GetString("CheckExistingStep__get_ProgressStatusText", resourceCulture);
            }
        }
        
        internal static string CheckFileQualityStep__get_ProgressStatusText {
            get {
                return ResourceManager.GetString("CheckFileQualityStep__get_ProgressStatusText", resourceCulture);
            }
        }
        
        internal static string CheckLinkedVideoStep__Execute {
            get {
                return ResourceManager.GetString("CheckLinkedVideoStep__Execute", resourceCulture);
            }
        }
        
        internal static string CodesIncludeSmartCodesError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CodesIncludeSmartCodesError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string CollectProjectMergeConflictsAction__InternalExecute {
            get {
                return ResourceManager.GetString("CollectProjectMergeConflictsAction__InternalExecute", resourceCulture);
            }
        }
        
        internal static string CollectProjectMergeConflictsAction__InternalExecute10 {
            get {
                return ResourceManager.GetString("CollectProjectMergeConflictsAction__InternalExecute10", resourceCulture);
            }
        }
        
        internal static string CollectProjectMergeConflictsAction__InternalExecute11 {
            get {
                return ResourceManager.GetString("CollectProjectMergeConflictsAction__InternalExecute11", resourceCulture);
            }
        }
        
        internal static string CollectProjectMergeConflictsAction__InternalExecute2 {
            get {
                return ResourceManager.GetString("CollectProjectMergeConflictsAction__InternalExecute2", resourceCulture);
            }
        }
        
        internal static string CollectProjectMergeConflictsAction__InternalExecute3 {
            get {
                return ResourceManager.GetString("CollectProjectMergeConflictsAction__InternalExecute3", resourceCulture);
            }
        }
        
        internal static string CollectProjectMergeConflictsAction__InternalExecute4 {
            get {
                return ResourceManager.GetString("CollectProjectMergeConflictsAction__InternalExecute4", resourceCulture);
            }
        }
        
        internal static string CollectProjectMergeConflictsAction__InternalExecute5 {
            get {
                return ResourceManager.GetString("CollectProjectMergeConflictsAction__InternalExecute5", resourceCulture);
            }
        }
        
        internal static string CollectProjectMergeConflictsAction__InternalExecute6 {
            get {
                return ResourceManager.GetString("CollectProjectMergeConflictsAction__InternalExecute6", resourceCulture);
            }
        }
        
        internal static string CollectProjectMergeConflictsAction__InternalExecute7 {
            get {
                return ResourceManager.GetString("CollectProjectMergeConflictsAction__InternalExecute7", resourceCulture);
            }
        }
        
        internal static string CollectProjectMergeConflictsAction__InternalExecute8 {
            get {
                return ResourceManager.GetString("CollectProjectMergeConflictsAction__InternalExecute8", resourceCulture);
            }
        }
        
        internal static string CollectProjectMergeConflictsAction__InternalExecute9 {
            get {
                return ResourceManager.GetString("CollectProjectMergeConflictsAction__InternalExecute9", resourceCulture);
            }
        }
        
        internal static string CommentsWillBeMergedAsPlainTextWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CommentsWillBeMergedAsPlainTextWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string ConvertFilesStep__get_ProgressStatusText {
            get {
                return ResourceManager.GetString("ConvertFilesStep__get_ProgressStatusText", resourceCulture);
            }
        }
        
        internal static string CreateCodesStep__get_ProgressStatusText {
            get {
                return ResourceManager.GetString("CreateCodesStep__get_ProgressStatusText", resourceCulture);
            }
        }
        
        internal static string CreateEndnoteCommentsStep__CreateUrlComment {
            get {
                return ResourceManager.GetString("CreateEndnoteCommentsStep__CreateUrlComment", resourceCulture);
            }
        }
        
        internal static string CreateEndnoteCommentsStep__CreateUrlComment2 {
            get {
                return ResourceManager.GetString("CreateEndnoteCommentsStep__CreateUrlComment2", resourceCulture);
            }
        }
        
        internal static string CreateEndnoteCommentsStep__CreateUrlComment3 {
            get {
                return ResourceManager.GetString("CreateEndnoteCommentsStep__CreateUrlComment3", resourceCulture);
            }
        }
        
        internal static string CreateEndnoteCommentsStep__CreateUrlComment4 {
            get {
                return ResourceManager.GetString("CreateEndnoteCommentsStep__CreateUrlComment4", resourceCulture);
            }
        }
        
        internal static string CreateEndnoteCommentsStep__Execute {
            get {
                return ResourceManager.GetString("CreateEndnoteCommentsStep__Execute", resourceCulture);
            }
        }
        
        internal static string CreateEndnoteCommentsStep__Execute2 {
            get {
                return ResourceManager.GetString("CreateEndnoteCommentsStep__Execute2", resourceCulture);
            }
        }
        
        internal static string CreateEndnoteCommentsStep__Execute3 {
            get {
                return ResourceManager.GetString("CreateEndnoteCommentsStep__Execute3", resourceCulture);
            }
        }
        
        internal static string CreateGroupsStep__get_ProgressStatusText {
            get {
                return ResourceManager.GetString("CreateGroupsStep__get_ProgressStatusText", resourceCulture);
            }
        }
        
        internal static string CreateModelStep__get_ProgressStatusText {
            get {
                return ResourceManager.GetString("CreateModelStep__get_ProgressStatusText", resourceCulture);
            }
        }
        
        internal static string CreateNewGISDocumentAction__InternalExecute__action__ctor_CreateDocumentAction {
            get {
                return ResourceManager.GetString("CreateNewGISDocumentAction__InternalExecute__action__ctor_CreateDocumentAction", resourceCulture);
            }
        }
        
        internal static string CreateNewTextDocumentAction__InternalExecute__ctor_CreateDocumentAction {
            get {
                return ResourceManager.GetString("CreateNewTextDocumentAction__InternalExecute__ctor_CreateDocumentAction", resourceCulture);
            }
        }
        
        internal static string CreateNewTextDocumentAction__InternalExecute__targetMediaAccessor {
            get {
                return ResourceManager.GetString("CreateNewTextDocumentAction__InternalExecute__targetMediaAccessor", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_comment {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_comment", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_comment10 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_comment10", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_comment11 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_comment11", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_comment12 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_comment12", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_comment2 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_comment2", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_comment3 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_comment3", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_comment4 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_comment4", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_comment5 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_comment5", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_comment6 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_comment6", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_comment7 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_comment7", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_comment8 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_comment8", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_comment9 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_comment9", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_name {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_name", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_name10 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_name10", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_name11 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_name11", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_name12 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_name12", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_name13 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_name13", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_name14 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_name14", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_name15 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_name15", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_name2 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_name2", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_name3 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_name3", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_name4 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_name4", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_name5 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_name5", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_name6 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_name6", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_name7 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_name7", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_name8 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_name8", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_name9 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_name9", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName10 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName10", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName11 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName11", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName12 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName12", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName13 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName13", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName14 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName14", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName2 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName2", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName3 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName3", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName4 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName4", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName5 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName5", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName6 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName6", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName7 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName7", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName8 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName8", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName9 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_shortName9", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName10 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName10", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName11 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName11", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName12 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName12", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName13 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName13", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName14 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName14", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName2 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName2", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName3 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName3", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName4 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName4", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName5 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName5", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName6 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName6", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName7 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName7", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName8 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName8", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName9 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__AddRelationType_symbolicName9", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__black__CreateColor_name {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__black__CreateColor_name", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__CreateColor_name {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__CreateColor_name", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__CreateColor_name10 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__CreateColor_name10", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__CreateColor_name11 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__CreateColor_name11", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__CreateColor_name12 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__CreateColor_name12", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__CreateColor_name2 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__CreateColor_name2", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__CreateColor_name3 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__CreateColor_name3", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__CreateColor_name4 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__CreateColor_name4", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__CreateColor_name5 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__CreateColor_name5", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__CreateColor_name6 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__CreateColor_name6", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__CreateColor_name7 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__CreateColor_name7", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__CreateColor_name8 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__CreateColor_name8", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__CreateColor_name9 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__CreateColor_name9", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__ctor_MemoType_name {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__ctor_MemoType_name", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__ctor_MemoType_name2 {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__ctor_MemoType_name2", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__project_DefaultMemoType__ctor_MemoType_name {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__project_DefaultMemoType__ctor_MemoType_name", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__project_MemoMemoRelationType__ctor_RelationType {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__project_MemoMemoRelationType__ctor_RelationType", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__project_MemoMemoRelationType__ctor_RelationType_symbolicName {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__project_MemoMemoRelationType__ctor_RelationType_symbolicName", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__project_MemoQuotationRelationType__ctor_RelationType {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__project_MemoQuotationRelationType__ctor_RelationType", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__project_MemoQuotationRelationType__ctor_RelationType_symbolicName {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__project_MemoQuotationRelationType__ctor_RelationType_symbolicName", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__project_MemoTagRelationType__ctor_RelationType {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__project_MemoTagRelationType__ctor_RelationType", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__project_MemoTagRelationType__ctor_RelationType_symbolicName {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__project_MemoTagRelationType__ctor_RelationType_symbolicName", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__project_TagDocumentRelationType__ctor_RelationType {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__project_TagDocumentRelationType__ctor_RelationType", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__project_TagDocumentRelationType__ctor_RelationType_symbolicName {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__project_TagDocumentRelationType__ctor_RelationType_symbolicName", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__project_TagMemoRelationType__ctor_RelationType {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__project_TagMemoRelationType__ctor_RelationType", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__project_TagMemoRelationType__ctor_RelationType_symbolicName {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__project_TagMemoRelationType__ctor_RelationType_symbolicName", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__project_TagQuotationRelationType__ctor_RelationType {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__project_TagQuotationRelationType__ctor_RelationType", resourceCulture);
            }
        }
        
        internal static string CreateProjectAction__AddLibraryDefaults__project_TagQuotationRelationType__ctor_RelationType_symbolicName {
            get {
                return ResourceManager.GetString("CreateProjectAction__AddLibraryDefaults__project_TagQuotationRelationType__ctor_RelationType_symbolicName", resourceCulture);
            }
        }
        
        internal static string CreateQuotationStep__get_ProgressStatusText {
            get {
                return ResourceManager.GetString("CreateQuotationStep__get_ProgressStatusText", resourceCulture);
            }
        }
        
        internal static string CreateSmartCodeSnapshotAction__InternalExecute__comment {
            get {
                return ResourceManager.GetString("CreateSmartCodeSnapshotAction__InternalExecute__comment", resourceCulture);
            }
        }
        
        internal static string CurrentUserError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CurrentUserError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string DocumentAssociationNamingRule__DefaultName {
            get {
                return ResourceManager.GetString("DocumentAssociationNamingRule__DefaultName", resourceCulture);
            }
        }
        
        internal static string DocumentAssociationNamingRule__DocumentId {
            get {
                return ResourceManager.GetString("DocumentAssociationNamingRule__DocumentId", resourceCulture);
            }
        }
        
        internal static string DocumentCollectionIsEmptyError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("DocumentCollectionIsEmptyError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string DocumentGroupLinkRule__get_UndoTitle {
            get {
                return ResourceManager.GetString("DocumentGroupLinkRule__get_UndoTitle", resourceCulture);
            }
        }
        
        internal static string DocumentGroupWordCountAction__CreateWordCloudTitle {
            get {
                return ResourceManager.GetString("DocumentGroupWordCountAction__CreateWordCloudTitle", resourceCulture);
            }
        }
        
        internal static string DocumentGroupWordCountAction__CreateWordCloudTitle2 {
            get {
                return ResourceManager.GetString("DocumentGroupWordCountAction__CreateWordCloudTitle2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupWordCountAction__get_EntityTypeName {
            get {
                return ResourceManager.GetString("DocumentGroupWordCountAction__get_EntityTypeName", resourceCulture);
            }
        }
        
        internal static string DocumentUsedInDocumentAssociationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("DocumentUsedInDocumentAssociationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string DocumentUsedInDocumentAssociationError__get_DefaultErrorText__docString {
            get {
                return ResourceManager.GetString("DocumentUsedInDocumentAssociationError__get_DefaultErrorText__docString", resourceCulture);
            }
        }
        
        internal static string DocumentUsedInQueryError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("DocumentUsedInQueryError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string DocumentUsedInQueryError__get_DefaultErrorText__docString {
            get {
                return ResourceManager.GetString("DocumentUsedInQueryError__get_DefaultErrorText__docString", resourceCulture);
            }
        }
        
        internal static string DocumentWordCountAction__CreateWordCloudTitle {
            get {
                return ResourceManager.GetString("DocumentWordCountAction__CreateWordCloudTitle", resourceCulture);
            }
        }
        
        internal static string DocumentWordCountAction__CreateWordCloudTitle2 {
            get {
                return ResourceManager.GetString("DocumentWordCountAction__CreateWordCloudTitle2", resourceCulture);
            }
        }
        
        internal static string DocumentWordCountAction__get_EntityTypeName {
            get {
                return ResourceManager.GetString("DocumentWordCountAction__get_EntityTypeName", resourceCulture);
            }
        }
        
        internal static string DuplicateArgumentError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("DuplicateArgumentError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string EmptyLocationValidationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("EmptyLocationValidationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string EndnoteCheckExistingStep__Execute__message {
            get {
                return ResourceManager.GetString("EndnoteCheckExistingStep__Execute__message", resourceCulture);
            }
        }
        
        internal static string EndnoteCheckExistingStep__Execute__message2 {
            get {
                return ResourceManager.GetString("EndnoteCheckExistingStep__Execute__message2", resourceCulture);
            }
        }
        
        internal static string EntitiesAlreadyLinkedError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("EntitiesAlreadyLinkedError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string EntitiesNotLinkableError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("EntitiesNotLinkableError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string EntityNameValidator__ValidateCodeName {
            get {
                return ResourceManager.GetString("EntityNameValidator__ValidateCodeName", resourceCulture);
            }
        }
        
        internal static string EntityNameValidator__ValidateDocumentName {
            get {
                return ResourceManager.GetString("EntityNameValidator__ValidateDocumentName", resourceCulture);
            }
        }
        
        internal static string EntityNameValidator__ValidateMemoName {
            get {
                return ResourceManager.GetString("EntityNameValidator__ValidateMemoName", resourceCulture);
            }
        }
        
        internal static string EntityNameValidator__ValidateProjectName__validName {
            get {
                return ResourceManager.GetString("EntityNameValidator__ValidateProjectName__validName", resourceCulture);
            }
        }
        
        internal static string EvernoteCheckExistingStep__get_ProgressStatusText {
            get {
                return ResourceManager.GetString("EvernoteCheckExistingStep__get_ProgressStatusText", resourceCulture);
            }
        }
        
        internal static string ExecutionError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("ExecutionError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string ExplicitRelationTypeNotGivenError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("ExplicitRelationTypeNotGivenError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string FailedToCreateLinkedDocumentsFolder__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("FailedToCreateLinkedDocumentsFolder__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string FlushLastENImportStep__Execute__caption {
            get {
                return ResourceManager.GetString("FlushLastENImportStep__Execute__caption", resourceCulture);
            }
        }
        
        internal static string FlushLastENImportStep__Execute__caption2 {
            get {
                return ResourceManager.GetString("FlushLastENImportStep__Execute__caption2", resourceCulture);
            }
        }
        
        internal static string FlushLastENImportStep__Execute__success {
            get {
                return ResourceManager.GetString("FlushLastENImportStep__Execute__success", resourceCulture);
            }
        }
        
        internal static string FlushLastENImportStep__Execute__success2 {
            get {
                return ResourceManager.GetString("FlushLastENImportStep__Execute__success2", resourceCulture);
            }
        }
        
        internal static string FlushLastENImportStep__Execute__undoText {
            get {
                return ResourceManager.GetString("FlushLastENImportStep__Execute__undoText", resourceCulture);
            }
        }
        
        internal static string FlushLastENImportStep__Execute__undoText2 {
            get {
                return ResourceManager.GetString("FlushLastENImportStep__Execute__undoText2", resourceCulture);
            }
        }
        
        internal static string GivenTagIsNotSmartError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("GivenTagIsNotSmartError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string GroupInSmartTagError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("GroupInSmartTagError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string GroupUsedInQueryError__get_DefaultErrorText2 {
            get {
                return ResourceManager.GetString("GroupUsedInQueryError__get_DefaultErrorText2", resourceCulture);
            }
        }
        
        internal static string GroupUsedInQueryError__ToolTip {
            get {
                return ResourceManager.GetString("GroupUsedInQueryError__ToolTip", resourceCulture);
            }
        }
        
        internal static string GroupUsedInScopeError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("GroupUsedInScopeError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string GroupUsedInSmartCodeError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("GroupUsedInSmartCodeError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string GroupUsedInSmartCodeError__get_DefaultErrorText2 {
            get {
                return ResourceManager.GetString("GroupUsedInSmartCodeError__get_DefaultErrorText2", resourceCulture);
            }
        }
        
        internal static string ImportCodebookAction__MigrateCode {
            get {
                return ResourceManager.GetString("ImportCodebookAction__MigrateCode", resourceCulture);
            }
        }
        
        internal static string ImportCodebookAction__MigrateCodebook {
            get {
                return ResourceManager.GetString("ImportCodebookAction__MigrateCodebook", resourceCulture);
            }
        }
        
        internal static string ImportCodesAction__CreateCodes__this_Client_StatusText {
            get {
                return ResourceManager.GetString("ImportCodesAction__CreateCodes__this_Client_StatusText", resourceCulture);
            }
        }
        
        internal static string ImportCodesAction__CreateGroups__this_Client_StatusText {
            get {
                return ResourceManager.GetString("ImportCodesAction__CreateGroups__this_Client_StatusText", resourceCulture);
            }
        }
        
        internal static string ImportCodesAction__InternalExecute__this_Client_StatusText {
            get {
                return ResourceManager.GetString("ImportCodesAction__InternalExecute__this_Client_StatusText", resourceCulture);
            }
        }
        
        internal static string IncompatibleLocalLibraryVersionError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("IncompatibleLocalLibraryVersionError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string IncompatibleProjectLibraryVersionError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("IncompatibleProjectLibraryVersionError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string IncompatibleRalationTypeError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("IncompatibleRalationTypeError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string IncompleteAuthentificationDataError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("IncompleteAuthentificationDataError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string InvalidAssociationNameError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("InvalidAssociationNameError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string InvalidCodeNameError__get_DefaultErrorText__term {
            get {
                return ResourceManager.GetString("InvalidCodeNameError__get_DefaultErrorText__term", resourceCulture);
            }
        }
        
        internal static string InvalidCodeNameError__get_DefaultErrorText__term2 {
            get {
                return ResourceManager.GetString("InvalidCodeNameError__get_DefaultErrorText__term2", resourceCulture);
            }
        }
        
        internal static string InvalidCodeNameError__get_DefaultErrorText__term3 {
            get {
                return ResourceManager.GetString("InvalidCodeNameError__get_DefaultErrorText__term3", resourceCulture);
            }
        }
        
        internal static string InvalidCodeNameError__get_DefaultErrorText__term4 {
            get {
                return ResourceManager.GetString("InvalidCodeNameError__get_DefaultErrorText__term4", resourceCulture);
            }
        }
        
        internal static string InvalidCodeNameError__get_ValidationText__term {
            get {
                return ResourceManager.GetString("InvalidCodeNameError__get_ValidationText__term", resourceCulture);
            }
        }
        
        internal static string InvalidCodeNameError__get_ValidationText__term2 {
            get {
                return ResourceManager.GetString("InvalidCodeNameError__get_ValidationText__term2", resourceCulture);
            }
        }
        
        internal static string InvalidCodeNameError__get_ValidationText__term3 {
            get {
                return ResourceManager.GetString("InvalidCodeNameError__get_ValidationText__term3", resourceCulture);
            }
        }
        
        internal static string InvalidCodeNameError__get_ValidationText__term4 {
            get {
                return ResourceManager.GetString("InvalidCodeNameError__get_ValidationText__term4", resourceCulture);
            }
        }
        
        internal static string InvalidDocumentMediaTypesError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("InvalidDocumentMediaTypesError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string InvalidLibraryDirectoryStructureError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("InvalidLibraryDirectoryStructureError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string InvalidLocalLibraryError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("InvalidLocalLibraryError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string InvalidNameError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("InvalidNameError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string InvalidParameterError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("InvalidParameterError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string InValidPasswordError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("InValidPasswordError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string InvalidPathError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("InvalidPathError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string InvalidPointError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("InvalidPointError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string InvalidProjectFileError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("InvalidProjectFileError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string InvalidSetupValidationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("InvalidSetupValidationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string LibraryDisposedError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("LibraryDisposedError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string LibraryMissingWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("LibraryMissingWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string LibraryPathNotFoundError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("LibraryPathNotFoundError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string LinkAction__InternalCheckRules__this_UndoTitle {
            get {
                return ResourceManager.GetString("LinkAction__InternalCheckRules__this_UndoTitle", resourceCulture);
            }
        }
        
        internal static string LinkCodesAndQuotationsStep__get_ProgressStatusText {
            get {
                return ResourceManager.GetString("LinkCodesAndQuotationsStep__get_ProgressStatusText", resourceCulture);
            }
        }
        
        internal static string LinkNotReversibleError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("LinkNotReversibleError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string MemoGroupLinkRule__get_UndoTitle {
            get {
                return ResourceManager.GetString("MemoGroupLinkRule__get_UndoTitle", resourceCulture);
            }
        }
        
        internal static string MemoMemoLinkRule__get_UndoTitle {
            get {
                return ResourceManager.GetString("MemoMemoLinkRule__get_UndoTitle", resourceCulture);
            }
        }
        
        internal static string MemoQuotationLinkRule__get_UndoTitle {
            get {
                return ResourceManager.GetString("MemoQuotationLinkRule__get_UndoTitle", resourceCulture);
            }
        }
        
        internal static string MemoTagLinkRule__get_UndoTitle {
            get {
                return ResourceManager.GetString("MemoTagLinkRule__get_UndoTitle", resourceCulture);
            }
        }
        
        internal static string MergeCodesAction__InternalCheckRules__ctor_TagUsedInQueryError {
            get {
                return ResourceManager.GetString("MergeCodesAction__InternalCheckRules__ctor_TagUsedInQueryError", resourceCulture);
            }
        }
        
        internal static string MergeProjectAction__InternalExecute {
            get {
                return ResourceManager.GetString("MergeProjectAction__InternalExecute", resourceCulture);
            }
        }
        
        internal static string MergeProjectAction__InternalExecute10 {
            get {
                return ResourceManager.GetString("MergeProjectAction__InternalExecute10", resourceCulture);
            }
        }
        
        internal static string MergeProjectAction__InternalExecute11 {
            get {
                return ResourceManager.GetString("MergeProjectAction__InternalExecute11", resourceCulture);
            }
        }
        
        internal static string MergeProjectAction__InternalExecute12 {
            get {
                return ResourceManager.GetString("MergeProjectAction__InternalExecute12", resourceCulture);
            }
        }
        
        internal static string MergeProjectAction__InternalExecute13 {
            get {
                return ResourceManager.GetString("MergeProjectAction__InternalExecute13", resourceCulture);
            }
        }
        
        internal static string MergeProjectAction__InternalExecute14 {
            get {
                return ResourceManager.GetString("MergeProjectAction__InternalExecute14", resourceCulture);
            }
        }
        
        internal static string MergeProjectAction__InternalExecute2 {
            get {
                return ResourceManager.GetString("MergeProjectAction__InternalExecute2", resourceCulture);
            }
        }
        
        internal static string MergeProjectAction__InternalExecute3 {
            get {
                return ResourceManager.GetString("MergeProjectAction__InternalExecute3", resourceCulture);
            }
        }
        
        internal static string MergeProjectAction__InternalExecute4 {
            get {
                return ResourceManager.GetString("MergeProjectAction__InternalExecute4", resourceCulture);
            }
        }
        
        internal static string MergeProjectAction__InternalExecute5 {
            get {
                return ResourceManager.GetString("MergeProjectAction__InternalExecute5", resourceCulture);
            }
        }
        
        internal static string MergeProjectAction__InternalExecute6 {
            get {
                return ResourceManager.GetString("MergeProjectAction__InternalExecute6", resourceCulture);
            }
        }
        
        internal static string MergeProjectAction__InternalExecute7 {
            get {
                return ResourceManager.GetString("MergeProjectAction__InternalExecute7", resourceCulture);
            }
        }
        
        internal static string MergeProjectAction__InternalExecute8 {
            get {
                return ResourceManager.GetString("MergeProjectAction__InternalExecute8", resourceCulture);
            }
        }
        
        internal static string MergeProjectAction__InternalExecute9 {
            get {
                return ResourceManager.GetString("MergeProjectAction__InternalExecute9", resourceCulture);
            }
        }
        
        internal static string MergeQuotationsAction__MergeComments__mergeCommentTemplate {
            get {
                return ResourceManager.GetString("MergeQuotationsAction__MergeComments__mergeCommentTemplate", resourceCulture);
            }
        }
        
        internal static string MergeQuotationsAction__MergeComments__mergeCommentTemplate2 {
            get {
                return ResourceManager.GetString("MergeQuotationsAction__MergeComments__mergeCommentTemplate2", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictDataTerm__term {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictDataTerm__term", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictDataTerm__term10 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictDataTerm__term10", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictDataTerm__term11 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictDataTerm__term11", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictDataTerm__term12 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictDataTerm__term12", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictDataTerm__term13 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictDataTerm__term13", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictDataTerm__term14 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictDataTerm__term14", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictDataTerm__term15 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictDataTerm__term15", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictDataTerm__term2 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictDataTerm__term2", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictDataTerm__term3 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictDataTerm__term3", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictDataTerm__term4 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictDataTerm__term4", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictDataTerm__term5 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictDataTerm__term5", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictDataTerm__term6 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictDataTerm__term6", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictDataTerm__term7 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictDataTerm__term7", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictDataTerm__term8 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictDataTerm__term8", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictDataTerm__term9 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictDataTerm__term9", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictTerm__term {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictTerm__term10 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term10", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictTerm__term11 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term11", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictTerm__term12 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term12", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictTerm__term13 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term13", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictTerm__term14 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term14", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictTerm__term15 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term15", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictTerm__term16 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term16", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictTerm__term17 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term17", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictTerm__term18 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term18", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictTerm__term19 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term19", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictTerm__term2 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term2", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictTerm__term20 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term20", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictTerm__term21 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term21", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictTerm__term22 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term22", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictTerm__term23 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term23", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictTerm__term24 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term24", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictTerm__term25 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term25", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictTerm__term26 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term26", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictTerm__term27 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term27", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictTerm__term3 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term3", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictTerm__term4 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term4", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictTerm__term5 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term5", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictTerm__term6 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term6", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictTerm__term7 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term7", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictTerm__term8 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term8", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__CreateConflictTerm__term9 {
            get {
                return ResourceManager.GetString("MergeResultHelper__CreateConflictTerm__term9", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__EntityTypeName {
            get {
                return ResourceManager.GetString("MergeResultHelper__EntityTypeName", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__EntityTypeName__type2 {
            get {
                return ResourceManager.GetString("MergeResultHelper__EntityTypeName__type2", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__EntityTypeName__type3 {
            get {
                return ResourceManager.GetString("MergeResultHelper__EntityTypeName__type3", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__EntityTypeName__type4 {
            get {
                return ResourceManager.GetString("MergeResultHelper__EntityTypeName__type4", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__EntityTypeName__type5 {
            get {
                return ResourceManager.GetString("MergeResultHelper__EntityTypeName__type5", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__EntityTypeName__type6 {
            get {
                return ResourceManager.GetString("MergeResultHelper__EntityTypeName__type6", resourceCulture);
            }
        }
        
        internal static string MergeResultHelper__EntityTypeName__type7 {
            get {
                return ResourceManager.GetString("MergeResultHelper__EntityTypeName__type7", resourceCulture);
            }
        }
        
        internal static string MergeSourceNotDefinedError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("MergeSourceNotDefinedError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string MergeSourcesMustNotIncludeTargetError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("MergeSourcesMustNotIncludeTargetError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string MissingUserError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("MissingUserError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string NameAlreadyExists__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NameAlreadyExists__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string NameNotUniqueError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NameNotUniqueError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupLinkRule__get_UndoTitle {
            get {
                return ResourceManager.GetString("NetworkViewGroupLinkRule__get_UndoTitle", resourceCulture);
            }
        }
        
        internal static string NoAssociationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NoAssociationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string NoAssociationPointError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NoAssociationPointError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string NoHyperLinkRelationValidationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NoHyperLinkRelationValidationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string NoHyperLinkSourceValidationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NoHyperLinkSourceValidationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string NoHyperLinkTargetValidationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NoHyperLinkTargetValidationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string NotAnExplicitGroupError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NotAnExplicitGroupError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string NotASpreadsheetFile__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NotASpreadsheetFile__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string NotEnoughDocumentsError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NotEnoughDocumentsError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string NotEnoughSpaceOnTargetValidationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NotEnoughSpaceOnTargetValidationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string NoTextValidationResultError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NoTextValidationResultError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string NoTextValidationResultError__this_Reason {
            get {
                return ResourceManager.GetString("NoTextValidationResultError__this_Reason", resourceCulture);
            }
        }
        
        internal static string NoTextValidationResultError__this_Reason2 {
            get {
                return ResourceManager.GetString("NoTextValidationResultError__this_Reason2", resourceCulture);
            }
        }
        
        internal static string NoTextValidationResultError__this_Reason3 {
            get {
                return ResourceManager.GetString("NoTextValidationResultError__this_Reason3", resourceCulture);
            }
        }
        
        internal static string NoTextValidationResultError__this_Reason4 {
            get {
                return ResourceManager.GetString("NoTextValidationResultError__this_Reason4", resourceCulture);
            }
        }
        
        internal static string NoTextValidationResultError__this_Reason5 {
            get {
                return ResourceManager.GetString("NoTextValidationResultError__this_Reason5", resourceCulture);
            }
        }
        
        internal static string ProjectNameNotUniqueError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("ProjectNameNotUniqueError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string QuotationAlreadyExistsValidationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("QuotationAlreadyExistsValidationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string QuotationQuotationLinkRule__get_UndoTitle {
            get {
                return ResourceManager.GetString("QuotationQuotationLinkRule__get_UndoTitle", resourceCulture);
            }
        }
        
        internal static string QuotationWordCountAction__CreateWordCloudTitle {
            get {
                return ResourceManager.GetString("QuotationWordCountAction__CreateWordCloudTitle", resourceCulture);
            }
        }
        
        internal static string QuotationWordCountAction__CreateWordCloudTitle2 {
            get {
                return ResourceManager.GetString("QuotationWordCountAction__CreateWordCloudTitle2", resourceCulture);
            }
        }
        
        internal static string QuotationWordCountAction__get_EntityTypeName {
            get {
                return ResourceManager.GetString("QuotationWordCountAction__get_EntityTypeName", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsDetectAction__GetRedundantCodingPairs__workClient_StatusText {
            get {
                return ResourceManager.GetString("RedundantCodingsDetectAction__GetRedundantCodingPairs__workClient_StatusText", resourceCulture);
            }
        }
        
        internal static string RejectTranscriptUnsuportedFileStep__get_Reason {
            get {
                return ResourceManager.GetString("RejectTranscriptUnsuportedFileStep__get_Reason", resourceCulture);
            }
        }
        
        internal static string RejectUnrecognizedFilesSteps__get_ProgressStatusText {
            get {
                return ResourceManager.GetString("RejectUnrecognizedFilesSteps__get_ProgressStatusText", resourceCulture);
            }
        }
        
        internal static string RejectUnrecognizedFilesSteps__RejectUnrecognizedFiles {
            get {
                return ResourceManager.GetString("RejectUnrecognizedFilesSteps__RejectUnrecognizedFiles", resourceCulture);
            }
        }
        
        internal static string RejectUnsupportedEndnoteFilesStep__Execute {
            get {
                return ResourceManager.GetString("RejectUnsupportedEndnoteFilesStep__Execute", resourceCulture);
            }
        }
        
        internal static string RejectUnsupportedFilesStep__Execute {
            get {
                return ResourceManager.GetString("RejectUnsupportedFilesStep__Execute", resourceCulture);
            }
        }
        
        internal static string RelationTypeNotOfSameCategoryError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("RelationTypeNotOfSameCategoryError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string RemoveDocumentsFromDocumentGroupAction__get_ItemNotInGroupText {
            get {
                return ResourceManager.GetString("RemoveDocumentsFromDocumentGroupAction__get_ItemNotInGroupText", resourceCulture);
            }
        }
        
        internal static string RemoveMemosFromMemoGroupAction__get_ItemNotInGroupText {
            get {
                return ResourceManager.GetString("RemoveMemosFromMemoGroupAction__get_ItemNotInGroupText", resourceCulture);
            }
        }
        
        internal static string RemoveNetworkViewsFromNetworkViewGroupAction__get_ItemNotInGroupText {
            get {
                return ResourceManager.GetString("RemoveNetworkViewsFromNetworkViewGroupAction__get_ItemNotInGroupText", resourceCulture);
            }
        }
        
        internal static string RemoveTagsFromTagGroupAction__get_ItemNotInGroupText {
            get {
                return ResourceManager.GetString("RemoveTagsFromTagGroupAction__get_ItemNotInGroupText", resourceCulture);
            }
        }
        
        internal static string RepairLinkedDocumentSourceInvalidParametersError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("RepairLinkedDocumentSourceInvalidParametersError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string RepairLinkedDocumentSourceTargetAbsentError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("RepairLinkedDocumentSourceTargetAbsentError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string RepairLinkedDocumentSourceTargetMismatchError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("RepairLinkedDocumentSourceTargetMismatchError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string ResolveEndnoteStep__CreateFailedWorkItem__title {
            get {
                return ResourceManager.GetString("ResolveEndnoteStep__CreateFailedWorkItem__title", resourceCulture);
            }
        }
        
        internal static string ResolveEndnoteStep__Execute {
            get {
                return ResourceManager.GetString("ResolveEndnoteStep__Execute", resourceCulture);
            }
        }
        
        internal static string ResolveEndnoteStep__Execute2 {
            get {
                return ResourceManager.GetString("ResolveEndnoteStep__Execute2", resourceCulture);
            }
        }
        
        internal static string ResolveEvernoteStep__Execute {
            get {
                return ResourceManager.GetString("ResolveEvernoteStep__Execute", resourceCulture);
            }
        }
        
        internal static string ResolveEvernoteStep__Execute2 {
            get {
                return ResourceManager.GetString("ResolveEvernoteStep__Execute2", resourceCulture);
            }
        }
        
        internal static string ResolveEvernoteStep__get_ProgressStatusText {
            get {
                return ResourceManager.GetString("ResolveEvernoteStep__get_ProgressStatusText", resourceCulture);
            }
        }
        
        internal static string ResolveFoldersStep__Execute {
            get {
                return ResourceManager.GetString("ResolveFoldersStep__Execute", resourceCulture);
            }
        }
        
        internal static string ResolveFoldersStep__Execute__addDocItem_PreferredName {
            get {
                return ResourceManager.GetString("ResolveFoldersStep__Execute__addDocItem_PreferredName", resourceCulture);
            }
        }
        
        internal static string ResolveItemsStep__get_ProgressStatusText {
            get {
                return ResourceManager.GetString("ResolveItemsStep__get_ProgressStatusText", resourceCulture);
            }
        }
        
        internal static string ResolveShortcutsStep__get_ProgressStatusText {
            get {
                return ResourceManager.GetString("ResolveShortcutsStep__get_ProgressStatusText", resourceCulture);
            }
        }
        
        internal static string ResolveStep__get_ProgressStatusText {
            get {
                return ResourceManager.GetString("ResolveStep__get_ProgressStatusText", resourceCulture);
            }
        }
        
        internal static string RootUserMismatchError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("RootUserMismatchError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string SameTermOperatorTypeWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("SameTermOperatorTypeWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string SetDocumentFilterAction__this_Criterion {
            get {
                return ResourceManager.GetString("SetDocumentFilterAction__this_Criterion", resourceCulture);
            }
        }
        
        internal static string SetDocumentFilterAction__this_Criterion2 {
            get {
                return ResourceManager.GetString("SetDocumentFilterAction__this_Criterion2", resourceCulture);
            }
        }
        
        internal static string SetDocumentFilterAction__this_Criterion3 {
            get {
                return ResourceManager.GetString("SetDocumentFilterAction__this_Criterion3", resourceCulture);
            }
        }
        
        internal static string SetDocumentFilterAction__this_QuotationCriterion {
            get {
                return ResourceManager.GetString("SetDocumentFilterAction__this_QuotationCriterion", resourceCulture);
            }
        }
        
        internal static string SetDocumentFilterAction__this_QuotationCriterion2 {
            get {
                return ResourceManager.GetString("SetDocumentFilterAction__this_QuotationCriterion2", resourceCulture);
            }
        }
        
        internal static string SetDocumentFilterAction__this_QuotationCriterion3 {
            get {
                return ResourceManager.GetString("SetDocumentFilterAction__this_QuotationCriterion3", resourceCulture);
            }
        }
        
        internal static string SetDocumentNamesStep__SetDocumentName__item_DocumentName {
            get {
                return ResourceManager.GetString("SetDocumentNamesStep__SetDocumentName__item_DocumentName", resourceCulture);
            }
        }
        
        internal static string SetEndnoteDocumentNamesStep__SetDocumentName__workItem_DocumentName {
            get {
                return ResourceManager.GetString("SetEndnoteDocumentNamesStep__SetDocumentName__workItem_DocumentName", resourceCulture);
            }
        }
        
        internal static string SetEndnoteDocumentNamesStep__TitlePart__title {
            get {
                return ResourceManager.GetString("SetEndnoteDocumentNamesStep__TitlePart__title", resourceCulture);
            }
        }
        
        internal static string SetEndnoteDocumentNamesStep__TitlePart__title2 {
            get {
                return ResourceManager.GetString("SetEndnoteDocumentNamesStep__TitlePart__title2", resourceCulture);
            }
        }
        
        internal static string SetMemoFilterAction__this_Criterion {
            get {
                return ResourceManager.GetString("SetMemoFilterAction__this_Criterion", resourceCulture);
            }
        }
        
        internal static string SetMemoFilterAction__this_Criterion2 {
            get {
                return ResourceManager.GetString("SetMemoFilterAction__this_Criterion2", resourceCulture);
            }
        }
        
        internal static string SetMemoFilterAction__this_Criterion3 {
            get {
                return ResourceManager.GetString("SetMemoFilterAction__this_Criterion3", resourceCulture);
            }
        }
        
        internal static string SetNetworkViewFilterAction__this_Criterion {
            get {
                return ResourceManager.GetString("SetNetworkViewFilterAction__this_Criterion", resourceCulture);
            }
        }
        
        internal static string SetNetworkViewFilterAction__this_Criterion2 {
            get {
                return ResourceManager.GetString("SetNetworkViewFilterAction__this_Criterion2", resourceCulture);
            }
        }
        
        internal static string SetNetworkViewFilterAction__this_Criterion3 {
            get {
                return ResourceManager.GetString("SetNetworkViewFilterAction__this_Criterion3", resourceCulture);
            }
        }
        
        internal static string SetQuotationFilterAction__this_Criterion {
            get {
                return ResourceManager.GetString("SetQuotationFilterAction__this_Criterion", resourceCulture);
            }
        }
        
        internal static string SetQuotationFilterAction__this_Criterion2 {
            get {
                return ResourceManager.GetString("SetQuotationFilterAction__this_Criterion2", resourceCulture);
            }
        }
        
        internal static string SetQuotationFilterAction__this_Criterion3 {
            get {
                return ResourceManager.GetString("SetQuotationFilterAction__this_Criterion3", resourceCulture);
            }
        }
        
        internal static string SetTagFilterAction__this_Criterion {
            get {
                return ResourceManager.GetString("SetTagFilterAction__this_Criterion", resourceCulture);
            }
        }
        
        internal static string SetTagFilterAction__this_Criterion2 {
            get {
                return ResourceManager.GetString("SetTagFilterAction__this_Criterion2", resourceCulture);
            }
        }
        
        internal static string SetTagFilterAction__this_Criterion3 {
            get {
                return ResourceManager.GetString("SetTagFilterAction__this_Criterion3", resourceCulture);
            }
        }
        
        internal static string SmartCodeSnapshotNamingRule__get_UniqueNamePattern {
            get {
                return ResourceManager.GetString("SmartCodeSnapshotNamingRule__get_UniqueNamePattern", resourceCulture);
            }
        }
        
        internal static string SPSSExportGenerator__WriteSPSSJob__this_Client_StatusText {
            get {
                return ResourceManager.GetString("SPSSExportGenerator__WriteSPSSJob__this_Client_StatusText", resourceCulture);
            }
        }
        
        internal static string SPSSExportGenerator__WriteSPSSJob__this_Client_StatusText2 {
            get {
                return ResourceManager.GetString("SPSSExportGenerator__WriteSPSSJob__this_Client_StatusText2", resourceCulture);
            }
        }
        
        internal static string StopWordFilter__AllStopwordsUsed {
            get {
                return ResourceManager.GetString("StopWordFilter__AllStopwordsUsed", resourceCulture);
            }
        }
        
        internal static string SymmetricLinkPointlessReverseWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("SymmetricLinkPointlessReverseWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string TagDocumentLinkRule__get_UndoTitle {
            get {
                return ResourceManager.GetString("TagDocumentLinkRule__get_UndoTitle", resourceCulture);
            }
        }
        
        internal static string TagGroupLinkRule__get_UndoTitle {
            get {
                return ResourceManager.GetString("TagGroupLinkRule__get_UndoTitle", resourceCulture);
            }
        }
        
        internal static string TagGroupWordCountAction__CreateWordCloudTitle {
            get {
                return ResourceManager.GetString("TagGroupWordCountAction__CreateWordCloudTitle", resourceCulture);
            }
        }
        
        internal static string TagGroupWordCountAction__CreateWordCloudTitle2 {
            get {
                return ResourceManager.GetString("TagGroupWordCountAction__CreateWordCloudTitle2", resourceCulture);
            }
        }
        
        internal static string TagGroupWordCountAction__get_EntityTypeName {
            get {
                return ResourceManager.GetString("TagGroupWordCountAction__get_EntityTypeName", resourceCulture);
            }
        }
        
        internal static string TagMemoLinkRule__get_UndoTitle {
            get {
                return ResourceManager.GetString("TagMemoLinkRule__get_UndoTitle", resourceCulture);
            }
        }
        
        internal static string TagQuotationLinkRule__get_UndoTitle {
            get {
                return ResourceManager.GetString("TagQuotationLinkRule__get_UndoTitle", resourceCulture);
            }
        }
        
        internal static string TagTagLinkRule__get_UndoTitle {
            get {
                return ResourceManager.GetString("TagTagLinkRule__get_UndoTitle", resourceCulture);
            }
        }
        
        internal static string TagUsedInQueryError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("TagUsedInQueryError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string TagUsedInQueryError__get_DefaultErrorText3 {
            get {
                return ResourceManager.GetString("TagUsedInQueryError__get_DefaultErrorText3", resourceCulture);
            }
        }
        
        internal static string TagUsedInQueryError__ToolTip {
            get {
                return ResourceManager.GetString("TagUsedInQueryError__ToolTip", resourceCulture);
            }
        }
        
        internal static string TagWordCountAction__CreateWordCloudTitle {
            get {
                return ResourceManager.GetString("TagWordCountAction__CreateWordCloudTitle", resourceCulture);
            }
        }
        
        internal static string TagWordCountAction__CreateWordCloudTitle2 {
            get {
                return ResourceManager.GetString("TagWordCountAction__CreateWordCloudTitle2", resourceCulture);
            }
        }
        
        internal static string TagWordCountAction__CreateWordCloudTitle3 {
            get {
                return ResourceManager.GetString("TagWordCountAction__CreateWordCloudTitle3", resourceCulture);
            }
        }
        
        internal static string TagWordCountAction__CreateWordCloudTitle4 {
            get {
                return ResourceManager.GetString("TagWordCountAction__CreateWordCloudTitle4", resourceCulture);
            }
        }
        
        internal static string TagWordCountAction__get_EntityTypeName {
            get {
                return ResourceManager.GetString("TagWordCountAction__get_EntityTypeName", resourceCulture);
            }
        }
        
        internal static string TermOperatorIncompatibleError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("TermOperatorIncompatibleError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string TermRecursionError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("TermRecursionError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string TextLookupTableNotGeneratedError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("TextLookupTableNotGeneratedError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string TransferBundleNamingRule__get_BundleName {
            get {
                return ResourceManager.GetString("TransferBundleNamingRule__get_BundleName", resourceCulture);
            }
        }
        
        internal static string TransferBundleNamingRule__OpenFileDialogTitle {
            get {
                return ResourceManager.GetString("TransferBundleNamingRule__OpenFileDialogTitle", resourceCulture);
            }
        }
        
        internal static string TransferBundleNamingRule__SaveFileDialogTitle {
            get {
                return ResourceManager.GetString("TransferBundleNamingRule__SaveFileDialogTitle", resourceCulture);
            }
        }
        
        internal static string UnspecifiedLinkedDocumentsFolder__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("UnspecifiedLinkedDocumentsFolder__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string UpdateTwitterDefaultsAction__InternalExecute__creatorMentionRoleIdentityColor__GetOrInitializeColor_name {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__creatorMentionRoleIdentityColor__GetOrInit" +
                        "ializeColor_name", resourceCulture);
            }
        }
        
        internal static string UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeColor_name {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeColor_name", resourceCulture);
            }
        }
        
        internal static string UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeColor_name2 {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeColor_name2", resourceCulture);
            }
        }
        
        internal static string UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_name {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_name", resourceCulture);
            }
        }
        
        internal static string UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_name2 {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_name2", resourceCulture);
            }
        }
        
        internal static string UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_name3 {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_name3", resourceCulture);
            }
        }
        
        internal static string UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_name4 {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_name4", resourceCulture);
            }
        }
        
        internal static string UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_shortName {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_shortName", resourceCulture);
            }
        }
        
        internal static string UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_shortName2 {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_shortName2", resourceCulture);
            }
        }
        
        internal static string UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_shortName3 {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_shortName3", resourceCulture);
            }
        }
        
        internal static string UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_shortName4 {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_shortName4", resourceCulture);
            }
        }
        
        internal static string UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_symbolicName {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_symbolicName", resourceCulture);
            }
        }
        
        internal static string UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_symbolicName2 {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_symbolicName2", resourceCulture);
            }
        }
        
        internal static string UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_symbolicName3 {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_symbolicName3", resourceCulture);
            }
        }
        
        internal static string UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_symbolicName4 {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__GetOrInitializeRelationType_symbolicName4", resourceCulture);
            }
        }
        
        internal static string UpdateTwitterDefaultsAction__InternalExecute__locationColor__GetOrInitializeColor_name {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__locationColor__GetOrInitializeColor_name", resourceCulture);
            }
        }
        
        internal static string UpdateTwitterDefaultsAction__InternalExecute__menticonColor__GetOrInitializeColor_name {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__InternalExecute__menticonColor__GetOrInitializeColor_name", resourceCulture);
            }
        }
        
        internal static string UserAuthorshipError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("UserAuthorshipError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string UserOwnershipError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("UserOwnershipError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        internal static string ValidateAfterRejectStep__Execute {
            get {
                return ResourceManager.GetString("ValidateAfterRejectStep__Execute", resourceCulture);
            }
        }
        
        internal static string WordCountAction__get_EntityTypeName {
            get {
                return ResourceManager.GetString("WordCountAction__get_EntityTypeName", resourceCulture);
            }
        }
        
        internal static string XMLCodeListExportGenerator__WriteHeader {
            get {
                return ResourceManager.GetString("XMLCodeListExportGenerator__WriteHeader", resourceCulture);
            }
        }
        
        internal static string XMLCodeListExportGenerator__WriteHeader__groupHeader {
            get {
                return ResourceManager.GetString("XMLCodeListExportGenerator__WriteHeader__groupHeader", resourceCulture);
            }
        }
        
        internal static string XMLCodeListExportGenerator__WriteHeader2 {
            get {
                return ResourceManager.GetString("XMLCodeListExportGenerator__WriteHeader2", resourceCulture);
            }
        }
    }
}
