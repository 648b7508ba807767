namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    using System;
    
    
    public partial class UiStrings_de {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Datei ist mein QDPA-Projektarchiv ähnelt.
        /// </summary>
        public static string QueryProjecImportFormatServiceImplementation__QueryProjecImportFormatServiceImplementation_QdpaFormat {
            get {
                return ResourceManager.GetString("QueryProjecImportFormatServiceImplementation__QueryProjecImportFormatServiceImplementati" +
                        "on_QdpaFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Datei mein ATLAS.ti 7-Projektbündel ähnelt.
        /// </summary>
        public static string QueryProjecImportFormatServiceImplementation__QueryProjecImportFormatServiceImplementation_TransfereBundleFormat {
            get {
                return ResourceManager.GetString("QueryProjecImportFormatServiceImplementation__QueryProjecImportFormatServiceImplementati" +
                        "on_TransfereBundleFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Suche in nach ähnelt.
        /// </summary>
        public static string QueryToolEditorViewModel__InitializeFilter__this_SearchNameCriterion__ctor_QuotationNameCriterion {
            get {
                return ResourceManager.GetString("QueryToolEditorViewModel__InitializeFilter__this_SearchNameCriterion__ctor_QuotationName" +
                        "Criterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag {0} wurde erfolgreich hinzugefügt ähnelt.
        /// </summary>
        public static string QueryToolViewModel__AddTagArgument_Execute__caption {
            get {
                return ResourceManager.GetString("QueryToolViewModel__AddTagArgument_Execute__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Query-Arg {0}-Tag wurde hinzugefügt ähnelt.
        /// </summary>
        public static string QueryToolViewModel__AddTagArgument_Execute__caption2 {
            get {
                return ResourceManager.GetString("QueryToolViewModel__AddTagArgument_Execute__caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Query hinzufügen ähnelt.
        /// </summary>
        public static string QueryToolViewModel__AddTagArgument_Execute__undoTitle {
            get {
                return ResourceManager.GetString("QueryToolViewModel__AddTagArgument_Execute__undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Query-Arg {0}-Tag hinzufügen ähnelt.
        /// </summary>
        public static string QueryToolViewModel__AddTagArgument_Execute__undoTitle2 {
            get {
                return ResourceManager.GetString("QueryToolViewModel__AddTagArgument_Execute__undoTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag-Gruppe {0} wurde erfolgreich hinzugefügt ähnelt.
        /// </summary>
        public static string QueryToolViewModel__AddTagGroupArgument_Execute__caption {
            get {
                return ResourceManager.GetString("QueryToolViewModel__AddTagGroupArgument_Execute__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Query-Args {0}-Tag-Gruppe wurde hinzugefügt ähnelt.
        /// </summary>
        public static string QueryToolViewModel__AddTagGroupArgument_Execute__caption2 {
            get {
                return ResourceManager.GetString("QueryToolViewModel__AddTagGroupArgument_Execute__caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Query hinzufügen ähnelt.
        /// </summary>
        public static string QueryToolViewModel__AddTagGroupArgument_Execute__undoTitle {
            get {
                return ResourceManager.GetString("QueryToolViewModel__AddTagGroupArgument_Execute__undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Query-Arg {0}-Tag-Gruppe hinzufügen ähnelt.
        /// </summary>
        public static string QueryToolViewModel__AddTagGroupArgument_Execute__undoTitle2 {
            get {
                return ResourceManager.GetString("QueryToolViewModel__AddTagGroupArgument_Execute__undoTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Query hinzufügen ähnelt.
        /// </summary>
        public static string QueryToolViewModel__Cooccur_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QueryToolViewModel__Cooccur_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Query hinzufügen ähnelt.
        /// </summary>
        public static string QueryToolViewModel__Down_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QueryToolViewModel__Down_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Query hinzufügen ähnelt.
        /// </summary>
        public static string QueryToolViewModel__Encloses_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QueryToolViewModel__Encloses_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Query hinzufügen ähnelt.
        /// </summary>
        public static string QueryToolViewModel__Follows_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QueryToolViewModel__Follows_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benachrichtigung ähnelt.
        /// </summary>
        public static string QueryToolViewModel__HandleTagGroupRecursionValidationError__Inform_caption {
            get {
                return ResourceManager.GetString("QueryToolViewModel__HandleTagGroupRecursionValidationError__Inform_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler bei Abfrage Gruppe Rekursion ähnelt.
        /// </summary>
        public static string QueryToolViewModel__HandleTagGroupRecursionValidationError__Inform_text {
            get {
                return ResourceManager.GetString("QueryToolViewModel__HandleTagGroupRecursionValidationError__Inform_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benachrichtigung ähnelt.
        /// </summary>
        public static string QueryToolViewModel__HandleTagRecursionValidationError__Inform_caption {
            get {
                return ResourceManager.GetString("QueryToolViewModel__HandleTagRecursionValidationError__Inform_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler bei Abfrage tagrecursion ähnelt.
        /// </summary>
        public static string QueryToolViewModel__HandleTagRecursionValidationError__Inform_text {
            get {
                return ResourceManager.GetString("QueryToolViewModel__HandleTagRecursionValidationError__Inform_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Codes und Super Code in nach ähnelt.
        /// </summary>
        public static string QueryToolViewModel__InitalizeFilters__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("QueryToolViewModel__InitalizeFilters__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Suche in nach ähnelt.
        /// </summary>
        public static string QueryToolViewModel__InitalizeFilters__ctor_QuotationNameCriterion {
            get {
                return ResourceManager.GetString("QueryToolViewModel__InitalizeFilters__ctor_QuotationNameCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Query hinzufügen ähnelt.
        /// </summary>
        public static string QueryToolViewModel__OverlappedBy_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QueryToolViewModel__OverlappedBy_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Query hinzufügen ähnelt.
        /// </summary>
        public static string QueryToolViewModel__Overlaps_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QueryToolViewModel__Overlaps_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Query hinzufügen ähnelt.
        /// </summary>
        public static string QueryToolViewModel__Precedes_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QueryToolViewModel__Precedes_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Query hinzufügen ähnelt.
        /// </summary>
        public static string QueryToolViewModel__Siblings_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QueryToolViewModel__Siblings_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Query hinzufügen ähnelt.
        /// </summary>
        public static string QueryToolViewModel__Up_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QueryToolViewModel__Up_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Query hinzufügen ähnelt.
        /// </summary>
        public static string QueryToolViewModel__Within_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QueryToolViewModel__Within_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abfrage {0}-Tool ähnelt.
        /// </summary>
        public static string QueryToolViewModelBase__GetReportSettings {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__GetReportSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ihr Filter ähnelt.
        /// </summary>
        public static string QueryToolViewModelBase__GetReportSettings__FilterGeneric {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__GetReportSettings__FilterGeneric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Query ähnelt.
        /// </summary>
        public static string QueryToolViewModelBase__GetReportSettings__reportTitle {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__GetReportSettings__reportTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abfrage ähnelt.
        /// </summary>
        public static string QueryToolViewModelBase__GetReportSettings__reportTitle2 {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__GetReportSettings__reportTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} Filter ähnelt.
        /// </summary>
        public static string QueryToolViewModelBase__GetReportSettings__titleTemplate {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__GetReportSettings__titleTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abfragefilter ähnelt.
        /// </summary>
        public static string QueryToolViewModelBase__GetReportSettings__titleTemplate2 {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__GetReportSettings__titleTemplate2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benachrichtigung ähnelt.
        /// </summary>
        public static string QueryToolViewModelBase__HandleTagGroupRecursionValidationError__Inform_caption {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__HandleTagGroupRecursionValidationError__Inform_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler bei Abfrage Gruppe Rekursion ähnelt.
        /// </summary>
        public static string QueryToolViewModelBase__HandleTagGroupRecursionValidationError__Inform_text {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__HandleTagGroupRecursionValidationError__Inform_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benachrichtigung ähnelt.
        /// </summary>
        public static string QueryToolViewModelBase__HandleTagRecursionValidationError__Inform_caption {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__HandleTagRecursionValidationError__Inform_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler bei Abfrage tagrecursion ähnelt.
        /// </summary>
        public static string QueryToolViewModelBase__HandleTagRecursionValidationError__Inform_text {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__HandleTagRecursionValidationError__Inform_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Query mit Schnittpunkt {1} ähnelt.
        /// </summary>
        public static string QueryToolViewModelBase__Intersection_Execute {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__Intersection_Execute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Query hinzufügen ähnelt.
        /// </summary>
        public static string QueryToolViewModelBase__SwapArgumentsCommand_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__SwapArgumentsCommand_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Query mit symmetry_difference {1} ähnelt.
        /// </summary>
        public static string QueryToolViewModelBase__SymmetricalDifference_Execute {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__SymmetricalDifference_Execute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Query mit vereinigen {1} ähnelt.
        /// </summary>
        public static string QueryToolViewModelBase__Union_Execute {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__Union_Execute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Term {0} ähnelt.
        /// </summary>
        public static string QuickCodingHelpTextConverter__Convert__baseTerm {
            get {
                return ResourceManager.GetString("QuickCodingHelpTextConverter__Convert__baseTerm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abfrage ähnelt.
        /// </summary>
        public static string QuotationExcelExporter__CreateGroupingDefinition__groupByLabel {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__CreateGroupingDefinition__groupByLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Codierung ähnelt.
        /// </summary>
        public static string QuotationExcelExporter__CreateGroupingDefinition__reportLabel {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__CreateGroupingDefinition__reportLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mit Ihrem Excel-Export ist ein Problem aufgetreten {0} {1}. ähnelt.
        /// </summary>
        public static string QuotationExcelExporter__Export_Error__message {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__Export_Error__message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Export ähnelt.
        /// </summary>
        public static string QuotationExcelExporter__Export_Error__title {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__Export_Error__title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Excel-Export {0} abgebrochen ähnelt.
        /// </summary>
        public static string QuotationExcelExporter__ExportExcel__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__ExportExcel__Execute_cancelMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Excel-Export ähnelt.
        /// </summary>
        public static string QuotationExcelExporter__ExportExcel__Execute_caption {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__ExportExcel__Execute_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Export-Datei {0} erfolgreich erstellt ähnelt.
        /// </summary>
        public static string QuotationExcelExporter__ExportExcel__Execute_successMessage {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__ExportExcel__Execute_successMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abfrage ähnelt.
        /// </summary>
        public static string QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Absatztext ähnelt.
        /// </summary>
        public static string QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition" +
                        "2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Liste Codes ähnelt.
        /// </summary>
        public static string QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition" +
                        "3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Notizen ähnelt.
        /// </summary>
        public static string QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition4 {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition" +
                        "4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abfrage ähnelt.
        /// </summary>
        public static string QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefi" +
                        "nition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datum ähnelt.
        /// </summary>
        public static string QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefi" +
                        "nition2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Host ähnelt.
        /// </summary>
        public static string QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefi" +
                        "nition3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Primärdokument ähnelt.
        /// </summary>
        public static string QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4 {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefi" +
                        "nition4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Primärdokument-ID ähnelt.
        /// </summary>
        public static string QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition5 {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefi" +
                        "nition5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datum des Absatzes ähnelt.
        /// </summary>
        public static string QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition6 {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefi" +
                        "nition6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Host des Absatzes ähnelt.
        /// </summary>
        public static string QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition7 {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefi" +
                        "nition7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Primärdokument des Absatzes ähnelt.
        /// </summary>
        public static string QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition8 {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefi" +
                        "nition8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abfrage ähnelt.
        /// </summary>
        public static string QuotationExcelExporter__GetExcelExportMetaData__meta_GroundednessText {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__GetExcelExportMetaData__meta_GroundednessText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Excel ähnelt.
        /// </summary>
        public static string QuotationExcelExporter__UseExportAsExcel_Execute__dialogTitle {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__UseExportAsExcel_Execute__dialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abfrage ähnelt.
        /// </summary>
        public static string QuotationExcelExporter__UseExportAsExcel_Execute__this_ReportTitle {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__UseExportAsExcel_Execute__this_ReportTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} Codierungen ähnelt.
        /// </summary>
        public static string QuotationItem__UpdateNumberOfCodings__moreCodings {
            get {
                return ResourceManager.GetString("QuotationItem__UpdateNumberOfCodings__moreCodings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die keine Codierungen ähnelt.
        /// </summary>
        public static string QuotationItem__UpdateNumberOfCodings__noCodings {
            get {
                return ResourceManager.GetString("QuotationItem__UpdateNumberOfCodings__noCodings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} Codierung ähnelt.
        /// </summary>
        public static string QuotationItem__UpdateNumberOfCodings__oneCoding {
            get {
                return ResourceManager.GetString("QuotationItem__UpdateNumberOfCodings__oneCoding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuvor verwendete Codes anwenden {0} ähnelt.
        /// </summary>
        public static string QuotationReaderListViewModel__ApplyLastRecentCodes__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QuotationReaderListViewModel__ApplyLastRecentCodes__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen {0} ähnelt.
        /// </summary>
        public static string QuotationReaderListViewModel__DeleteQuotations__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QuotationReaderListViewModel__DeleteQuotations__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorschlag akzeptieren {0} ähnelt.
        /// </summary>
        public static string QuotationReaderListViewModel__RealizeQuotation__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QuotationReaderListViewModel__RealizeQuotation__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Vorschläge akzeptieren {0} ähnelt.
        /// </summary>
        public static string QuotationReaderListViewModel__RealizeSuggestedCodings__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QuotationReaderListViewModel__RealizeSuggestedCodings__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Vorschlag ablehnen ähnelt.
        /// </summary>
        public static string QuotationReaderListViewModel__UnlinkSuggestedCode__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QuotationReaderListViewModel__UnlinkSuggestedCode__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} - {1} (Datei: {2})​ ähnelt.
        /// </summary>
        public static string QuotationReaderViewModel__SetCaption__format2 {
            get {
                return ResourceManager.GetString("QuotationReaderViewModel__SetCaption__format2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} - {1} (Datei: {2}, Status: {3} of {4}) ​ ähnelt.
        /// </summary>
        public static string QuotationReaderViewModel__SetCaption__format3 {
            get {
                return ResourceManager.GetString("QuotationReaderViewModel__SetCaption__format3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} - {1} (Datei: {2}) ​ ähnelt.
        /// </summary>
        public static string QuotationReaderViewModel__SetCaption__format4 {
            get {
                return ResourceManager.GetString("QuotationReaderViewModel__SetCaption__format4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} - {1} (Datei: {2}, Status: {3} of {4}) ​ ähnelt.
        /// </summary>
        public static string QuotationReaderViewModel__SetCaption__format5 {
            get {
                return ResourceManager.GetString("QuotationReaderViewModel__SetCaption__format5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} - {1} (Name: {2})​ ähnelt.
        /// </summary>
        public static string QuotationReaderViewModel__SetCaption__format6 {
            get {
                return ResourceManager.GetString("QuotationReaderViewModel__SetCaption__format6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} - {1} (Name: {2}, Status: {3} of {4}) ​ ähnelt.
        /// </summary>
        public static string QuotationReaderViewModel__SetCaption__format7 {
            get {
                return ResourceManager.GetString("QuotationReaderViewModel__SetCaption__format7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} - {1} (Name: {2}) ​ ähnelt.
        /// </summary>
        public static string QuotationReaderViewModel__SetCaption__format8 {
            get {
                return ResourceManager.GetString("QuotationReaderViewModel__SetCaption__format8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} - {1} (Name: {2}, Status: {3} of {4}) ​ ähnelt.
        /// </summary>
        public static string QuotationReaderViewModel__SetCaption__format9 {
            get {
                return ResourceManager.GetString("QuotationReaderViewModel__SetCaption__format9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lesen {0}-Tool ähnelt.
        /// </summary>
        public static string QuotationReaderViewModel__SetDefaultCaption__this_Caption {
            get {
                return ResourceManager.GetString("QuotationReaderViewModel__SetDefaultCaption__this_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zitation ähnelt.
        /// </summary>
        public static string QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Zitat wurden erfolgreich gelöscht ähnelt.
        /// </summary>
        public static string QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zitat: {0} ähnelt.
        /// </summary>
        public static string QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zitate: {0} ähnelt.
        /// </summary>
        public static string QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen {0} ähnelt.
        /// </summary>
        public static string QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}-Zitate löschen ähnelt.
        /// </summary>
        public static string QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Suche in nach ähnelt.
        /// </summary>
        public static string QuotationsBrowser__InitializeFilters__criterion__ctor_QuotationNameCriterion {
            get {
                return ResourceManager.GetString("QuotationsBrowser__InitializeFilters__criterion__ctor_QuotationNameCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zusammenführen mit {0} ähnelt.
        /// </summary>
        public static string QuotationsManager__ExecuteMerge {
            get {
                return ResourceManager.GetString("QuotationsManager__ExecuteMerge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geben Sie den Namen der Manager-Query ein ähnelt.
        /// </summary>
        public static string QuotationsManager__PromptEnterCodes {
            get {
                return ResourceManager.GetString("QuotationsManager__PromptEnterCodes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Manager-Query ähnelt.
        /// </summary>
        public static string QuotationsManager__PromptEnterCodes2 {
            get {
                return ResourceManager.GetString("QuotationsManager__PromptEnterCodes2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gefilterte Manager-Query ({0}) ähnelt.
        /// </summary>
        public static string QuotationsManager__this_ReportTexts_ReportTitle_ReportType_SimpleList_ToString___ {
            get {
                return ResourceManager.GetString("QuotationsManager__this_ReportTexts_ReportTitle_ReportType_SimpleList_ToString___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abbrechen {0} ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__ClearGlobalQuotationFilter_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ClearGlobalQuotationFilter_Execute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} Änderungen werden gespeichert ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__ClearGlobalQuotationFilter_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ClearGlobalQuotationFilter_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Array-Filter für erfolgreichen Clear-Zitat {0} ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__ClearGlobalQuotationFilter_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ClearGlobalQuotationFilter_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} erfolgreich gelöscht ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__ClearGlobalQuotationFilter_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ClearGlobalQuotationFilter_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anwenden {0} ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__CodeInVivoCommand_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CodeInVivoCommand_Execute__Execute_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Änderungen werden gespeichert ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__CodeInVivoCommand_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CodeInVivoCommand_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Code-in-vivo ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__CodeInVivoCommand_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CodeInVivoCommand_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Codierung ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__CreateGroupingDefinition__groupByLabel {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateGroupingDefinition__groupByLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abfrage ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__CreateGroupingDefinition__reportLabel {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateGroupingDefinition__reportLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Grouping-Array wird auf der Grundlage von Filterkriterien erstellt ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__CreateGroupingList {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateGroupingList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Quellen: Folgende Codes ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__CreateGroupingList2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateGroupingList2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Quellen: Folgende Dokumente ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__CreateGroupingList3 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateGroupingList3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Folgende Codes ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__CreateGroupingList4 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateGroupingList4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Folgende Dokumente ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__CreateGroupingList5 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateGroupingList5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Code ist „Vollständig in“ folgende Quellen codiert ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__CreateGroupingList6 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateGroupingList6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nach Code gruppierte codierte Quellen ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__CreateGroupingList7 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateGroupingList7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nach Dokument gruppierte codierte Quellen ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__CreateGroupingList8 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateGroupingList8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Liste der Quellen ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__CreateHitListTitle {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateHitListTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppierte Quellen ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__CreateHitListTitle2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateHitListTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppierung mit {0} ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__CreateHitListTitle3 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateHitListTitle3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Codes und Super Code in nach ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Suche in nach ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__CreateSearchForItemsCriterion__ctor_QuotationNameCriterion {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateSearchForItemsCriterion__ctor_QuotationNameCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Intelligenter Code {0} ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__CreateSmartCodeCommand_Execute {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__CreateSmartCodeCommand_Execute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Excel-Export ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__ExcelExport_Execute__key {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ExcelExport_Execute__key", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Export im Gange ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__ExcelExport_Execute__key2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ExcelExport_Execute__key2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die exportieren abgebrochen ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__ExcelExport_Execute__key3 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ExcelExport_Execute__key3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ihr Excel-Export ist fehlgeschlagen: &lt;Explanation&gt;. Bitte schließen Sie Excel und erstellen Sie den Export erneut. ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__ExcelExport_Execute__key5 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ExcelExport_Execute__key5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Export ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__ExcelExport_Execute__key6 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ExcelExport_Execute__key6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EntityExcelReport ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Excel-Export ist abgeschlossen ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__ExcelExport_Execute__result {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__ExcelExport_Execute__result", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abdecken ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__get_MultipleGroupsIntersectionFilterHeading {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__get_MultipleGroupsIntersectionFilterHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vereinigungsmenge ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__get_MultipleGroupsUnionFilterHeading {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__get_MultipleGroupsUnionFilterHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugehörig zu Code: ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__get_SingleGroupFilterHeading {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__get_SingleGroupFilterHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abfrage ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__GetCommonExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCommonExcelExportDefinitions__definition__ctor_ExcelExportC" +
                        "olumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Absatztext ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__GetCommonExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCommonExcelExportDefinitions__definition__ctor_ExcelExportC" +
                        "olumnDefinition2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gelistet ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nein ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion" +
                        "2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedB" +
                        "yUserCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ja ähnelt.
        /// </summary>
        public static string QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedB" +
                        "yUserCriterion2", resourceCulture);
            }
        }
    }
}
