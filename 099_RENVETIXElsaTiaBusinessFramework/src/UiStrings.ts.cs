/*
 * Maps each entry of one embedded string table to a static string property, so callers get
 * localized text by reading a property instead of passing key strings around. Every string
 * property goes through the same lazily built ResourceManager and the same shared culture field,
 * asking it for the key that equals the property name. Nothing has to be set up first: the first
 * read creates the manager, and later reads reuse it. Setting Culture once changes the language of
 * every later read on any thread, while leaving it null lets each read follow the calling thread's
 * UI culture. A key with no entry yields null rather than an exception, but finding no table at
 * all makes the lookup throw.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.I18N.I18N {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class UiStrings_ts {
        
        /// <summary>
        /// Shared by every string property, but reached only through the ResourceManager getter,
        /// which fills it on first use; reading this field directly elsewhere would see null before
        /// that first call. Once set it stays for the lifetime of the loaded class, so the table
        /// name and assembly are resolved only once.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null by default. GetString treats a null culture as the calling thread's
        /// CurrentUICulture, so until Culture is assigned, two threads with different UI cultures
        /// reading the same property can get different texts. Because the field is static, one
        /// assignment redirects every property for every thread.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// Internal and empty: the class exposes only static members, so an instance would hold no
        /// state and callers have no reason to create one. The attribute silences the analyzer rule
        /// about code that is never called, which would otherwise flag this constructor.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UiStrings_ts() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            // Creating the manager here, on demand, leaves the resource table untouched until some
            // property is first read; merely referring to the class type costs no lookup.
            get {
                // The null check is not guarded by a lock. When two threads reach it together
                // before the field is set, each builds its own manager and the later store is the
                // one kept; both managers target the same base name and assembly, so either
                // answers the same keys.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must equal the manifest name of the embedded table, including
                    // the '.ts' segment that the class name writes as '_ts'. A mismatch is not
                    // detected here but later, when GetString finds no table for any culture and
                    // throws MissingManifestResourceException. Passing this class's assembly makes
                    // the manager look for the neutral table there and for culture tables in
                    // satellite assemblies beside it.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENVETIX.ElsaTia.BusinessFramework.I18N.I18N.UiStrings.ts", typeof(UiStrings_ts).Assembly);
                    // The new manager is held in a local and stored only after its constructor
                    // returns, so if construction throws, the field stays null and the next read
                    // tries again.
                    resourceMan = temp;
                }
                // Later calls return this one instance, so the resource sets it loads and caches
                // per culture are reused by every property rather than loaded again.
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            // Returns the stored override, which is null unless set; null here means the thread's
            // UI culture decides, not that the neutral strings are used.
            get {
                return resourceCulture;
            }
            // Accepts any value without checks, including null, which restores per-thread
            // behaviour. Example: with Culture set to fr-FR, a thread whose UI culture is de-DE
            // still asks for fr-FR; GetString then tries fr-FR, then fr, then the neutral table,
            // and takes the first that holds the key.
            set {
                // A plain static store with no lock and no per-thread copy, so the choice is
                // global: code that changes it for one task changes it for all concurrent readers
                // too.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Each string property, this one included, passes its own name as the key and the shared
        /// culture field as the culture. The string literal and the property name are written
        /// separately, so renaming the property with a refactoring tool keeps the lookup working,
        /// while editing the literal alone breaks it.
        /// </summary>
        public static string AddVersionIdToTextFilesStep__get_ProgressStatusText {
            get {
                // GetString compares keys case-sensitively by default, so the literal must match
                // the table entry character for character. When the key is absent from every
                // culture in the chain, it returns null instead of throwing, and the caller
                // receives that null.
                return ResourceManager.GetString("AddVersionIdToTextFilesStep__get_ProgressStatusText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Nothing is cached in this class: each read repeats the lookup, so a change to Culture
        /// between two reads of this property can yield two different texts.
        /// </summary>
        public static string AddVersionIdToTextFilesStep__Process {
            get {
                return ResourceManager.GetString("AddVersionIdToTextFilesStep__Process", resourceCulture);
            }
        }
        
        /// <summary>
        /// From here to BundleModelProcessor__ProcessModel9 the keys share the prefix
        /// BundleModelProcessor__; each is a separate table entry, so editing one text leaves its
        /// neighbours as they are.
        /// </summary>
        public static string BundleModelProcessor__ConsolidateProject {
            get {
                return ResourceManager.GetString("BundleModelProcessor__ConsolidateProject", resourceCulture);
            }
        }
        
        /// <summary>
        /// A key is resolved only when its property is read, so an entry absent from one culture
        /// table goes unnoticed until this getter runs under that culture.
        /// </summary>
        public static string BundleModelProcessor__EnsureProjectCreated {
            get {
                return ResourceManager.GetString("BundleModelProcessor__EnsureProjectCreated", resourceCulture);
            }
        }
        
        /// <summary>
        /// The unnumbered key is an entry of its own; the numbered keys that follow are not derived
        /// from it, and no key in this run ends in a bare 1.
        /// </summary>
        public static string BundleModelProcessor__ProcessModel {
            get {
                return ResourceManager.GetString("BundleModelProcessor__ProcessModel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The properties are in alphabetical order of the key text, which compares digit by digit:
        /// '1' sorts before '2', so ProcessModel10 and ProcessModel11 come ahead of ProcessModel2.
        /// The listing order therefore says nothing about any order of use.
        /// </summary>
        public static string BundleModelProcessor__ProcessModel10 {
            get {
                return ResourceManager.GetString("BundleModelProcessor__ProcessModel10", resourceCulture);
            }
        }
        
        /// <summary>
        /// The trailing number is fixed text inside the key, not an index. No member of this class
        /// accepts a number and builds a key from it, so each numbered text must be fetched through
        /// its own property.
        /// </summary>
        public static string BundleModelProcessor__ProcessModel11 {
            get {
                return ResourceManager.GetString("BundleModelProcessor__ProcessModel11", resourceCulture);
            }
        }
        
        public static string BundleModelProcessor__ProcessModel2 {
            get {
                return ResourceManager.GetString("BundleModelProcessor__ProcessModel2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Example of a lookup: with Culture null and a thread UI culture of de-DE, reading this
        /// property asks for BundleModelProcessor__ProcessModel3 in de-DE, then de, then the
        /// neutral table, and returns the first value found.
        /// </summary>
        public static string BundleModelProcessor__ProcessModel3 {
            get {
                return ResourceManager.GetString("BundleModelProcessor__ProcessModel3", resourceCulture);
            }
        }
        
        public static string BundleModelProcessor__ProcessModel4 {
            get {
                return ResourceManager.GetString("BundleModelProcessor__ProcessModel4", resourceCulture);
            }
        }
        
        public static string BundleModelProcessor__ProcessModel5 {
            get {
                return ResourceManager.GetString("BundleModelProcessor__ProcessModel5", resourceCulture);
            }
        }
        
        public static string BundleModelProcessor__ProcessModel6 {
            get {
                return ResourceManager.GetString("BundleModelProcessor__ProcessModel6", resourceCulture);
            }
        }
        
        public static string BundleModelProcessor__ProcessModel7 {
            get {
                return ResourceManager.GetString("BundleModelProcessor__ProcessModel7", resourceCulture);
            }
        }
        
        public static string BundleModelProcessor__ProcessModel8 {
            get {
                return ResourceManager.GetString("BundleModelProcessor__ProcessModel8", resourceCulture);
            }
        }
        
        public static string BundleModelProcessor__ProcessModel9 {
            get {
                return ResourceManager.GetString("BundleModelProcessor__ProcessModel9", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns the stored text as it is. If the text holds format placeholders,
        /// filling them is left to the caller, and a null result from an absent key would reach
        /// that formatting call unchanged.
        /// </summary>
        public static string BundleVersionNotSupported__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("BundleVersionNotSupported__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys in this run keep their exact spelling and letter case, which is what GetString
        /// matches; changing either in the literal without changing the table entry the same way
        /// makes the getter return null.
        /// </summary>
        public static string CheckGrahicsFileQualityStep__Process {
            get {
                return ResourceManager.GetString("CheckGrahicsFileQualityStep__Process", resourceCulture);
            }
        }
        
        public static string CheckMultimediaFileQualityStep__Process {
            get {
                return ResourceManager.GetString("CheckMultimediaFileQualityStep__Process", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the next differ only by the final 2. Both must exist as separate rows in
        /// every table meant to translate them; where one row is absent, only that one falls back
        /// to a parent culture.
        /// </summary>
        public static string CheckPDFFileQualitystep__Process {
            get {
                return ResourceManager.GetString("CheckPDFFileQualitystep__Process", resourceCulture);
            }
        }
        
        public static string CheckPDFFileQualitystep__Process2 {
            get {
                return ResourceManager.GetString("CheckPDFFileQualitystep__Process2", resourceCulture);
            }
        }
        
        public static string CheckTextFileQuality__Process {
            get {
                return ResourceManager.GetString("CheckTextFileQuality__Process", resourceCulture);
            }
        }
        
        public static string CheckTranscriptTextFileQuality__Process {
            get {
                return ResourceManager.GetString("CheckTranscriptTextFileQuality__Process", resourceCulture);
            }
        }
        
        /// <summary>
        /// Read-only: like every string property here it has no setter, so texts can be changed
        /// only in the resource tables, not at run time through this class.
        /// </summary>
        public static string ConvertTextFilesStep__Process {
            get {
                return ResourceManager.GetString("ConvertTextFilesStep__Process", resourceCulture);
            }
        }
        
        public static string ConvertTranscriptFileStep__Process {
            get {
                return ResourceManager.GetString("ConvertTranscriptFileStep__Process", resourceCulture);
            }
        }
        
        /// <summary>
        /// Five keys start with CreateQDAProjectExchangeBundleAction_ and end with
        /// __get_DefaultErrorText; only the middle part tells them apart.
        /// </summary>
        public static string CreateQDAProjectExchangeBundleAction_DocumentsWithoutContent__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CreateQDAProjectExchangeBundleAction_DocumentsWithoutContent__get_DefaultErrorText", resourceCulture);
            }
        }
        
        public static string CreateQDAProjectExchangeBundleAction_InvalidBundlePath__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CreateQDAProjectExchangeBundleAction_InvalidBundlePath__get_DefaultErrorText", resourceCulture);
            }
        }
        
        public static string CreateQDAProjectExchangeBundleAction_NotEnoughSpaceOnDrive__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CreateQDAProjectExchangeBundleAction_NotEnoughSpaceOnDrive__get_DefaultErrorText", resourceCulture);
            }
        }
        
        public static string CreateQDAProjectExchangeBundleAction_ProjectBundleExportFailedError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CreateQDAProjectExchangeBundleAction_ProjectBundleExportFailedError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        public static string CreateQDAProjectExchangeBundleAction_UnusableBundlePath__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CreateQDAProjectExchangeBundleAction_UnusableBundlePath__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Six keys under CreateTransferBundleProjectAction_ follow. Some share their middle part
        /// with the group above, such as DocumentsWithoutContent, yet the differing prefix makes
        /// them separate entries whose texts may differ.
        /// </summary>
        public static string CreateTransferBundleProjectAction_DocumentsWithoutContent__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CreateTransferBundleProjectAction_DocumentsWithoutContent__get_DefaultErrorText", resourceCulture);
            }
        }
        
        public static string CreateTransferBundleProjectAction_ExcludedDocumentContents__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CreateTransferBundleProjectAction_ExcludedDocumentContents__get_DefaultErrorText", resourceCulture);
            }
        }
        
        public static string CreateTransferBundleProjectAction_InvalidBundlePath__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CreateTransferBundleProjectAction_InvalidBundlePath__get_DefaultErrorText", resourceCulture);
            }
        }
        
        public static string CreateTransferBundleProjectAction_NotEnoughSpaceOnDrive__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CreateTransferBundleProjectAction_NotEnoughSpaceOnDrive__get_DefaultErrorText", resourceCulture);
            }
        }
        
        public static string CreateTransferBundleProjectAction_TrandferBundleFailedError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CreateTransferBundleProjectAction_TrandferBundleFailedError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        public static string CreateTransferBundleProjectAction_UnusableBundlePath__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CreateTransferBundleProjectAction_UnusableBundlePath__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The text depends on Culture at the moment this getter runs; a caller that keeps the
        /// returned string keeps that language even if Culture changes later.
        /// </summary>
        public static string ExternalContentFileIsNotAvailable__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("ExternalContentFileIsNotAvailable__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Seven keys begin with GenerateProject and contain __InternalExecute. Five of them end in
        /// __heading, while the IllegalCharsByPDF pair ends right after InternalExecute, with or
        /// without a 2.
        /// </summary>
        public static string GenerateProjectBrokenAtextLocationsMigrationPlanService__InternalExecute__heading {
            get {
                return ResourceManager.GetString("GenerateProjectBrokenAtextLocationsMigrationPlanService__InternalExecute__heading", resourceCulture);
            }
        }
        
        public static string GenerateProjectCommentsMigrationPlanService__InternalExecute__heading {
            get {
                return ResourceManager.GetString("GenerateProjectCommentsMigrationPlanService__InternalExecute__heading", resourceCulture);
            }
        }
        
        public static string GenerateProjectDocumentsMigrationPlanService__InternalExecute__heading {
            get {
                return ResourceManager.GetString("GenerateProjectDocumentsMigrationPlanService__InternalExecute__heading", resourceCulture);
            }
        }
        
        public static string GenerateProjectIllegalCharsByPDFMigrationPlanService__InternalExecute {
            get {
                return ResourceManager.GetString("GenerateProjectIllegalCharsByPDFMigrationPlanService__InternalExecute", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 2 makes this a second, independent entry beside the key above; if no table in the
        /// culture chain holds this row, this property returns null even when the other one
        /// resolves.
        /// </summary>
        public static string GenerateProjectIllegalCharsByPDFMigrationPlanService__InternalExecute2 {
            get {
                return ResourceManager.GetString("GenerateProjectIllegalCharsByPDFMigrationPlanService__InternalExecute2", resourceCulture);
            }
        }
        
        public static string GenerateProjectMemosMigrationPlanService__InternalExecute__heading {
            get {
                return ResourceManager.GetString("GenerateProjectMemosMigrationPlanService__InternalExecute__heading", resourceCulture);
            }
        }
        
        public static string GenerateProjectTextLocationsMigrationPlanService__InternalExecute__heading {
            get {
                return ResourceManager.GetString("GenerateProjectTextLocationsMigrationPlanService__InternalExecute__heading", resourceCulture);
            }
        }
        
        /// <summary>
        /// Five keys start with GetSupported and end in __InternalExecute__description, one of them
        /// with an extra 2; each is looked up on its own.
        /// </summary>
        public static string GetSupportedGraphicsFileTypesService__InternalExecute__description {
            get {
                return ResourceManager.GetString("GetSupportedGraphicsFileTypesService__InternalExecute__description", resourceCulture);
            }
        }
        
        public static string GetSupportedMultimediaFileTypesService__InternalExecute__description {
            get {
                return ResourceManager.GetString("GetSupportedMultimediaFileTypesService__InternalExecute__description", resourceCulture);
            }
        }
        
        public static string GetSupportedMultimediaFileTypesService__InternalExecute__description2 {
            get {
                return ResourceManager.GetString("GetSupportedMultimediaFileTypesService__InternalExecute__description2", resourceCulture);
            }
        }
        
        public static string GetSupportedPDFFileTypesService__InternalExecute__description {
            get {
                return ResourceManager.GetString("GetSupportedPDFFileTypesService__InternalExecute__description", resourceCulture);
            }
        }
        
        public static string GetSupportedTextFileTypesService__InternalExecute__description {
            get {
                return ResourceManager.GetString("GetSupportedTextFileTypesService__InternalExecute__description", resourceCulture);
            }
        }
        
        /// <summary>
        /// Three LegacyProjectReader__ groups follow: one key for ConvertPendingLocations,
        /// twenty-four for PrepareCardHandlers, and one for SetProgress.
        /// </summary>
        public static string LegacyProjectReader__ConvertPendingLocations__this_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("LegacyProjectReader__ConvertPendingLocations__this_AsyncClient_StatusText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The twenty-four PrepareCardHandlers keys, from cmLink here to teamLibrary, share the
        /// same text before and after a middle segment, and only that segment tells them apart; a
        /// change to the shared part has to be repeated in every literal and every table row.
        /// </summary>
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__cmLink__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__cmLink__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__code__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__code__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__codeFamily__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__codeFamily__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__codeLink__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__codeLink__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__codeRelation__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__codeRelation__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__cq__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__cq__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__dataSource__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__dataSource__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__hermUnit__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__hermUnit__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__hyperLink__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__hyperLink__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__hyperRelation__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__hyperRelation__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__mcLink__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__mcLink__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        /// <summary>
        /// The middle segment is compared with its letter case, so memo here and memoFamily below
        /// are distinct keys, and a table row written with a different case would not be found.
        /// </summary>
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__memo__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__memo__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__memoFamily__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__memoFamily__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__mmLink__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__mmLink__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__mq__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__mq__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__netWork__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__netWork__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        /// <summary>
        /// Short middle segments such as pt or q still form full keys once the shared parts are
        /// added; no special lookup rule applies to them.
        /// </summary>
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__pt__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__pt__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__ptFamily__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__ptFamily__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__q__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__q__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__scf__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__scf__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__scode__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__scode__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__smf__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__smf__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__spf__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__spf__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__teamLibrary__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__teamLibrary__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        /// <summary>
        /// Last LegacyProjectReader__ key. The tail __this_AsyncClient_StatusText also ends the
        /// ConvertPendingLocations key above, but the different middle part makes them two entries.
        /// </summary>
        public static string LegacyProjectReader__SetProgress__this_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("LegacyProjectReader__SetProgress__this_AsyncClient_StatusText", resourceCulture);
            }
        }
        
        public static string LocationConverter__ConvertTextLocations__message {
            get {
                return ResourceManager.GetString("LocationConverter__ConvertTextLocations__message", resourceCulture);
            }
        }
        
        /// <summary>
        /// Four MergeBundleToProjectAction_ keys follow, each ending in __get_DefaultErrorText.
        /// </summary>
        public static string MergeBundleToProjectAction_PasswordRequiredForBundle__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("MergeBundleToProjectAction_PasswordRequiredForBundle__get_DefaultErrorText", resourceCulture);
            }
        }
        
        public static string MergeBundleToProjectAction_UnspecifiedBundle__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("MergeBundleToProjectAction_UnspecifiedBundle__get_DefaultErrorText", resourceCulture);
            }
        }
        
        public static string MergeBundleToProjectAction_UnspecifiedMergeStrategy__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("MergeBundleToProjectAction_UnspecifiedMergeStrategy__get_DefaultErrorText", resourceCulture);
            }
        }
        
        public static string MergeBundleToProjectAction_WrongPasswordForBundle__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("MergeBundleToProjectAction_WrongPasswordForBundle__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Three MigrateTransferBundleProjectAction_ keys follow with the same ending; the Unsolved
        /// pair differs only by the ButAccepted part.
        /// </summary>
        public static string MigrateTransferBundleProjectAction_UnsolvedButAcceptedContentIssues__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("MigrateTransferBundleProjectAction_UnsolvedButAcceptedContentIssues__get_DefaultErrorText", resourceCulture);
            }
        }
        
        public static string MigrateTransferBundleProjectAction_UnsolvedContentIssues__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("MigrateTransferBundleProjectAction_UnsolvedContentIssues__get_DefaultErrorText", resourceCulture);
            }
        }
        
        public static string MigrateTransferBundleProjectAction_UnsupportedVersion__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("MigrateTransferBundleProjectAction_UnsupportedVersion__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Four MobileBundleProjectProcessor__ keys: three end in __this_FailureDescription and one
        /// in __this_AsyncClient_StatusText.
        /// </summary>
        public static string MobileBundleProjectProcessor__AddComment__this_FailureDescription {
            get {
                return ResourceManager.GetString("MobileBundleProjectProcessor__AddComment__this_FailureDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// The same ConvertPendingLocations tail appears under LegacyProjectReader and
        /// TransferBundleProjectProcessor; the three keys are separate rows and can carry different
        /// texts in each culture.
        /// </summary>
        public static string MobileBundleProjectProcessor__ConvertPendingLocations__this_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("MobileBundleProjectProcessor__ConvertPendingLocations__this_AsyncClient_StatusText", resourceCulture);
            }
        }
        
        public static string MobileBundleProjectProcessor__ProcessDocumentsSection__this_FailureDescription {
            get {
                return ResourceManager.GetString("MobileBundleProjectProcessor__ProcessDocumentsSection__this_FailureDescription", resourceCulture);
            }
        }
        
        public static string MobileBundleProjectProcessor__ValidateMemoMedium__this_FailureDescription {
            get {
                return ResourceManager.GetString("MobileBundleProjectProcessor__ValidateMemoMedium__this_FailureDescription", resourceCulture);
            }
        }
        
        public static string NoValidBundleHasBeenChoosen__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NoValidBundleHasBeenChoosen__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key holds no __get_ or __this_ part. Such segments are plain characters of the name
        /// and play no role in the lookup, which treats the whole key as one string.
        /// </summary>
        public static string PendingSynchronizationTextPositionEntry__DescribeLocationOrigin {
            get {
                return ResourceManager.GetString("PendingSynchronizationTextPositionEntry__DescribeLocationOrigin", resourceCulture);
            }
        }
        
        public static string Plugin__ApplicationSessionCreated__text {
            get {
                return ResourceManager.GetString("Plugin__ApplicationSessionCreated__text", resourceCulture);
            }
        }
        
        public static string PresentationInfoNotGenerated__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("PresentationInfoNotGenerated__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Twenty-four keys start with QDPX, running to
        /// QDPXTextDocumentNotImportedWarning__get_DefaultErrorText: fifteen end in
        /// __get_DefaultErrorText, four in __this_Title, four in __messageTemplate with or without
        /// a 2, and one in __prolog.
        /// </summary>
        public static string QDPXConvertedSmartCodeExportWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("QDPXConvertedSmartCodeExportWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        public static string QDPXConvertedSmartGroupExportWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("QDPXConvertedSmartGroupExportWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        public static string QDPXDocumentNotImportedWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("QDPXDocumentNotImportedWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        public static string QDPXEmptyGroupExportWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("QDPXEmptyGroupExportWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        public static string QDPXEmptyGroupNotImportedWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("QDPXEmptyGroupNotImportedWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        public static string QDPXGeoDocumentDroppedExportWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("QDPXGeoDocumentDroppedExportWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        public static string QDPXGraphVertexDropped__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("QDPXGraphVertexDropped__get_DefaultErrorText", resourceCulture);
            }
        }
        
        public static string QDPXMissingLinkMemberWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("QDPXMissingLinkMemberWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        public static string QDPXMixedSetSubstitutedByNetworkWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("QDPXMixedSetSubstitutedByNetworkWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        public static string QDPXNetworkGroupDroppedExportWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("QDPXNetworkGroupDroppedExportWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the next differ only by the final 2; each template is a separate string,
        /// and this class does no formatting with either.
        /// </summary>
        public static string QDPXNetworkNodeDroppedExportWarning__messageTemplate {
            get {
                return ResourceManager.GetString("QDPXNetworkNodeDroppedExportWarning__messageTemplate", resourceCulture);
            }
        }
        
        public static string QDPXNetworkNodeDroppedExportWarning__messageTemplate2 {
            get {
                return ResourceManager.GetString("QDPXNetworkNodeDroppedExportWarning__messageTemplate2", resourceCulture);
            }
        }
        
        public static string QDPXNoUsersSpecifiedImportWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("QDPXNoUsersSpecifiedImportWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Paired by prefix with the __get_DefaultErrorText key above, but the two are fetched
        /// separately, so a culture table holding only one of them gives that language for one and
        /// the fallback language for the other.
        /// </summary>
        public static string QDPXNoUsersSpecifiedImportWarning__this_Title {
            get {
                return ResourceManager.GetString("QDPXNoUsersSpecifiedImportWarning__this_Title", resourceCulture);
            }
        }
        
        public static string QDPXPasswordProtectedExportWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("QDPXPasswordProtectedExportWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        public static string QDPXPasswordProtectedExportWarning__this_Title {
            get {
                return ResourceManager.GetString("QDPXPasswordProtectedExportWarning__this_Title", resourceCulture);
            }
        }
        
        public static string QDPXPDFQuotationsSplittedExportWarning__messageTemplate {
            get {
                return ResourceManager.GetString("QDPXPDFQuotationsSplittedExportWarning__messageTemplate", resourceCulture);
            }
        }
        
        public static string QDPXPDFQuotationsSplittedExportWarning__messageTemplate2 {
            get {
                return ResourceManager.GetString("QDPXPDFQuotationsSplittedExportWarning__messageTemplate2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The prolog is fetched on its own; this class does not join it with the two
        /// messageTemplate entries above, so any combining happens in the caller.
        /// </summary>
        public static string QDPXPDFQuotationsSplittedExportWarning__prolog {
            get {
                return ResourceManager.GetString("QDPXPDFQuotationsSplittedExportWarning__prolog", resourceCulture);
            }
        }
        
        public static string QDPXRelationTypesWillBeDroppedExportWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("QDPXRelationTypesWillBeDroppedExportWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        public static string QDPXRelationTypesWillBeDroppedExportWarning__this_Title {
            get {
                return ResourceManager.GetString("QDPXRelationTypesWillBeDroppedExportWarning__this_Title", resourceCulture);
            }
        }
        
        public static string QDPXStopAndGoListsWillBeDroppedExportWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("QDPXStopAndGoListsWillBeDroppedExportWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        public static string QDPXStopAndGoListsWillBeDroppedExportWarning__this_Title {
            get {
                return ResourceManager.GetString("QDPXStopAndGoListsWillBeDroppedExportWarning__this_Title", resourceCulture);
            }
        }
        
        public static string QDPXTextDocumentNotImportedWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("QDPXTextDocumentNotImportedWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        public static string SchemaValidationFailed__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("SchemaValidationFailed__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Two SelectionToQuotationConverter__PerformConvertions__ keys follow, told apart by their
        /// last segment, locationDescription and message.
        /// </summary>
        public static string SelectionToQuotationConverter__PerformConvertions__locationDescription {
            get {
                return ResourceManager.GetString("SelectionToQuotationConverter__PerformConvertions__locationDescription", resourceCulture);
            }
        }
        
        public static string SelectionToQuotationConverter__PerformConvertions__message {
            get {
                return ResourceManager.GetString("SelectionToQuotationConverter__PerformConvertions__message", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectBuilder__EnsureMemoNameToBeValid__rule_Name {
            get {
                return ResourceManager.GetString("TransferBundleProjectBuilder__EnsureMemoNameToBeValid__rule_Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// TransferBundleProjectProcessor__ keys follow: one ConvertPendingLocations status key,
        /// then the ProcessModel run.
        /// </summary>
        public static string TransferBundleProjectProcessor__ConvertPendingLocations__this_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ConvertPendingLocations__this_AsyncClient_StatusText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ProcessModel run here is in alphabetical order, so the two-digit keys 10 to 22 come
        /// before 2 to 9. The numbers are fixed labels inside the key text, not indices, so each
        /// text is reached only through its own property.
        /// </summary>
        public static string TransferBundleProjectProcessor__ProcessModel {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__ProcessModel10 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel10", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__ProcessModel11 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel11", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__ProcessModel12 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel12", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__ProcessModel13 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel13", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__ProcessModel14 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel14", resourceCulture);
            }
        }
        
        /// <summary>
        /// Example: reading TransferBundleProjectProcessor__ProcessModel15 with Culture set to
        /// en-US asks GetString for that exact key in en-US, then en, then the neutral table; a
        /// property with a neighbouring number is never consulted.
        /// </summary>
        public static string TransferBundleProjectProcessor__ProcessModel15 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel15", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__ProcessModel16 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel16", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__ProcessModel17 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel17", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__ProcessModel18 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel18", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__ProcessModel19 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel19", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__ProcessModel2 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel2", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__ProcessModel20 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel20", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__ProcessModel21 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel21", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__ProcessModel22 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel22", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__ProcessModel3 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel3", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__ProcessModel4 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel4", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__ProcessModel5 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel5", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__ProcessModel6 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel6", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__ProcessModel7 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel7", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__ProcessModel9 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel9", resourceCulture);
            }
        }
        
        /// <summary>
        /// Twenty-eight XMLExportGenerator__ keys follow, grouped by the part after the double
        /// underscore, with Header, Info, Legend, SemanticDomain and Title keys among them.
        /// </summary>
        public static string XMLExportGenerator__WriteCoefficient2 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteCoefficient2", resourceCulture);
            }
        }
        
        public static string XMLExportGenerator__WriteDocument {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteDocument", resourceCulture);
            }
        }
        
        public static string XMLExportGenerator__WriteDocumentsList {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteDocumentsList", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Header keys carry the numbers 3, 5, 6, 7, 8 and 9; the number is part of the key
        /// text, so each is a separate table row and nothing looks them up by number.
        /// </summary>
        public static string XMLExportGenerator__WriteHeader3 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteHeader3", resourceCulture);
            }
        }
        
        public static string XMLExportGenerator__WriteHeader5 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteHeader5", resourceCulture);
            }
        }
        
        public static string XMLExportGenerator__WriteHeader6 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteHeader6", resourceCulture);
            }
        }
        
        public static string XMLExportGenerator__WriteHeader7 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteHeader7", resourceCulture);
            }
        }
        
        public static string XMLExportGenerator__WriteHeader8 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteHeader8", resourceCulture);
            }
        }
        
        public static string XMLExportGenerator__WriteHeader9 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteHeader9", resourceCulture);
            }
        }
        
        public static string XMLExportGenerator__WriteInfo {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteInfo", resourceCulture);
            }
        }
        
        public static string XMLExportGenerator__WriteInfo2 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteInfo2", resourceCulture);
            }
        }
        
        public static string XMLExportGenerator__WriteInfo3 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteInfo3", resourceCulture);
            }
        }
        
        public static string XMLExportGenerator__WriteInfo4 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteInfo4", resourceCulture);
            }
        }
        
        public static string XMLExportGenerator__WriteInfo5 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteInfo5", resourceCulture);
            }
        }
        
        /// <summary>
        /// WriteLegend plus WriteLegend2 to WriteLegend9 make nine separate keys; each is fetched
        /// only through its own property.
        /// </summary>
        public static string XMLExportGenerator__WriteLegend {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteLegend", resourceCulture);
            }
        }
        
        public static string XMLExportGenerator__WriteLegend2 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteLegend2", resourceCulture);
            }
        }
        
        public static string XMLExportGenerator__WriteLegend3 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteLegend3", resourceCulture);
            }
        }
        
        public static string XMLExportGenerator__WriteLegend4 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteLegend4", resourceCulture);
            }
        }
        
        public static string XMLExportGenerator__WriteLegend5 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteLegend5", resourceCulture);
            }
        }
        
        public static string XMLExportGenerator__WriteLegend6 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteLegend6", resourceCulture);
            }
        }
        
        public static string XMLExportGenerator__WriteLegend7 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteLegend7", resourceCulture);
            }
        }
        
        public static string XMLExportGenerator__WriteLegend8 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteLegend8", resourceCulture);
            }
        }
        
        public static string XMLExportGenerator__WriteLegend9 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteLegend9", resourceCulture);
            }
        }
        
        public static string XMLExportGenerator__WriteObserver {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteObserver", resourceCulture);
            }
        }
        
        /// <summary>
        /// XMLExportGenerator__WriteSemanticDomain and XMLReportGenerator2__WriteSemanticDomains
        /// further down are different keys, differing in prefix and in the final s, so neither
        /// resolves the other's row.
        /// </summary>
        public static string XMLExportGenerator__WriteSemanticDomain {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteSemanticDomain", resourceCulture);
            }
        }
        
        public static string XMLExportGenerator__WriteSemanticDomain2 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteSemanticDomain2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Title keys end in __method2 and __project; the doubled underscore is plain key text,
        /// and case and spelling must match the table exactly.
        /// </summary>
        public static string XMLExportGenerator__WriteTitle__method2 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteTitle__method2", resourceCulture);
            }
        }
        
        public static string XMLExportGenerator__WriteTitle__project {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteTitle__project", resourceCulture);
            }
        }
        
        /// <summary>
        /// Twelve XMLReportGenerator2__SetCellPattern__ keys follow. Each holds a digit from 0 to 3
        /// between underscores and, in two of every three, a trailing 2 or 3; for example
        /// CellPatterns_1_2 is one complete key, not a pair of indices, and no member here computes
        /// these keys.
        /// </summary>
        public static string XMLReportGenerator2__SetCellPattern__this_CellPatterns_0_ {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__SetCellPattern__this_CellPatterns_0_", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator2__SetCellPattern__this_CellPatterns_0_2 {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__SetCellPattern__this_CellPatterns_0_2", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator2__SetCellPattern__this_CellPatterns_0_3 {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__SetCellPattern__this_CellPatterns_0_3", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator2__SetCellPattern__this_CellPatterns_1_ {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__SetCellPattern__this_CellPatterns_1_", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator2__SetCellPattern__this_CellPatterns_1_2 {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__SetCellPattern__this_CellPatterns_1_2", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator2__SetCellPattern__this_CellPatterns_1_3 {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__SetCellPattern__this_CellPatterns_1_3", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator2__SetCellPattern__this_CellPatterns_2_ {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__SetCellPattern__this_CellPatterns_2_", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator2__SetCellPattern__this_CellPatterns_2_2 {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__SetCellPattern__this_CellPatterns_2_2", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator2__SetCellPattern__this_CellPatterns_2_3 {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__SetCellPattern__this_CellPatterns_2_3", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator2__SetCellPattern__this_CellPatterns_3_ {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__SetCellPattern__this_CellPatterns_3_", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator2__SetCellPattern__this_CellPatterns_3_2 {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__SetCellPattern__this_CellPatterns_3_2", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator2__SetCellPattern__this_CellPatterns_3_3 {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__SetCellPattern__this_CellPatterns_3_3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Five WriteDataTableHeader keys follow, the unnumbered one and 2 to 5, each fetched on
        /// its own.
        /// </summary>
        public static string XMLReportGenerator2__WriteDataTableHeader {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__WriteDataTableHeader", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator2__WriteDataTableHeader2 {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__WriteDataTableHeader2", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator2__WriteDataTableHeader3 {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__WriteDataTableHeader3", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator2__WriteDataTableHeader4 {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__WriteDataTableHeader4", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator2__WriteDataTableHeader5 {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__WriteDataTableHeader5", resourceCulture);
            }
        }
        
        /// <summary>
        /// Nothing here lists or enumerates keys, so adding a text means a new table row plus a new
        /// property whose literal matches that row exactly.
        /// </summary>
        public static string XMLReportGenerator2__WriteMainDataTable {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__WriteMainDataTable", resourceCulture);
            }
        }
        
        /// <summary>
        /// Last property. Like the rest, it returns null when the key is in no table of the culture
        /// chain, and the lookup throws only when not even the neutral table can be found.
        /// </summary>
        public static string XMLReportGenerator2__WriteSemanticDomains {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__WriteSemanticDomains", resourceCulture);
            }
        }
    }
}
