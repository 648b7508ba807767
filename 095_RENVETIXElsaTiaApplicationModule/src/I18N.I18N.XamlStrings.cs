namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Color ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__MenuItem__Header {
            // The value is looked up again on every read and never cached here. A change of
            // display culture therefore shows up on the next read, but an already bound XAML text
            // keeps its old value until it is bound again.
            get {
                // The key must match the resource entry name exactly, character for character. If
                // the key is renamed only here or only in the resource file, GetString finds no
                // entry in any culture and returns null, so the label shows up empty.
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__MenuItem__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Select the color that the indicator color value will use.  Note: The first 23 colors may not be changed.  In the future, we might allow users to change more colors.  This feature will likely go away in the future and text-based weighted indicator I/DX values will be used instead. ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__MenuItem__ToolTip__ScreenTip_Text {
            get {
                // ResourceManager.GetString falls back from the requested culture to its parent
                // cultures and then to the neutral resources. A language that lacks this entry
                // shows the neutral text rather than null.
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__MenuItem__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Indicator I/DX Color ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__MenuItem__ToolTip__ScreenTip_Title {
            get {
                // Title and text are separate entries so the screen tip heading and body can be
                // translated on their own. Both keys share the element path and differ only in the
                // last segment.
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__MenuItem__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diagram ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ShowDiagram__CheckBox__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ShowDiagram__CheckBox__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Table ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ShowTable__CheckBox__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ShowTable__CheckBox__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auto-Layout ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleAutoLayout__ToggleButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleAutoLayout__ToggleButton__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Turn Auto Layout on or off, which when on arranges diagram elements using a force-based graph layout algorithm.  When off, you can manually control the arrangement of diagram elements. ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleAutoLayout__ToggleButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleAutoLayout__ToggleButton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auto-Layout ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleAutoLayout__ToggleButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleAutoLayout__ToggleButton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Icons ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleDisplayIconsTemplate__ToggleButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleDisplayIconsTemplate__ToggleButton__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text may overlap if this option is toggled on, so sometimes it may be desirable to keep it off. ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleDisplayIconsTemplate__ToggleButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleDisplayIconsTemplate__ToggleButton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Toggle Display Icons ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleDisplayIconsTemplate__ToggleButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleDisplayIconsTemplate__ToggleButton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Layout Mode ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleLayoutMode__ToggleButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleLayoutMode__ToggleButton__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Current layout mode: Free Move. In this mode, you can move diagram elements anywhere you like. ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleLayoutMode__ToggleButton__ToolTip__ScreenTip_Text {
            // This tooltip describes a single mode of a toggle. If the mode text is meant to
            // follow the toggle state, that switching has to happen where the value is used,
            // because this getter always returns the same entry.
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleLayoutMode__ToggleButton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Layout Mode: Free Move ähnelt.
        /// </summary>
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleLayoutMode__ToggleButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleLayoutMode__ToggleButton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Documents ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__ButtonPreference__ButtonHeading {
            get {
                // This entry and the Heading entry below hold the same neutral text but stay
                // separate keys. A translation may need different wording for a button caption
                // than for a group heading.
                return ResourceManager.GetString("ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__ButtonPreference__ButtonHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Documents ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__ButtonPreference__Heading {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__ButtonPreference__Heading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Set a global document and project backup path. This path is used by default when creating projects or assigning documents to projects. ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__ButtonPreference__HelpText {
            get {
                // The neutral text is the same as the TextAnalysisPath help text below. Editing
                // one entry does not change the other, so a wording change has to be made in both
                // entries.
                return ResourceManager.GetString("ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__ButtonPreference__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Choose a directory ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__TextAnalysisPath__ChooseHelpText {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__TextAnalysisPath__ChooseHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Select a desired directory for saving documents ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__TextAnalysisPath__DirectoryDialogTitle {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__TextAnalysisPath__DirectoryDialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text Analysis Documents ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__TextAnalysisPath__Heading {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__TextAnalysisPath__Heading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Set a global document and project backup path. This path is used by default when creating projects or assigning documents to projects. ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__TextAnalysisPath__HelpText {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__TextAnalysisPath__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die We have enhanced the path length of documents by including also a few enhanced functionalities. However, the path remains too long (problems occur with longer path). Please choose another path. ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__TextAnalysisPath__PathTooLongErrorMessage {
            get {
                // The error and warning messages below differ only in wording. Callers pick one by
                // key, so the two entries must not be merged even though their texts overlap.
                return ResourceManager.GetString("ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__TextAnalysisPath__PathTooLongErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die We have enhanced the path length of documents by including also a few enhanced functionalities. However, the path remains too long (problems may occur with longer path). ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__TextAnalysisPath__PathTooLongWarnMessage {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__TextAnalysisPath__PathTooLongWarnMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die     Show experimental features. These features are under test, and you may experience bugs. ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_ApplicationPreferences__ExperimentalFeaturesGroup__CheckBoxPreference__Heading {
            get {
                // The neutral value starts with leading spaces, and those spaces are part of the
                // stored text. Trimming them in the resource file changes how the heading is laid
                // out wherever it is shown.
                return ResourceManager.GetString("ApplicationModules_Common_ApplicationPreferences__ExperimentalFeaturesGroup__CheckBoxPreference__Heading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Here you have the opportunity to activate experimental features for testing purposes. ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_ApplicationPreferences__ExperimentalFeaturesGroup__CheckBoxPreference__HelpText {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_ApplicationPreferences__ExperimentalFeaturesGroup__CheckBoxPreference__HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die         This feature is not finished, yet. It still needs more development and testing before we can say that it is ready,
        ///        and we’re finishing this release, so we include it here as an experimental feature.ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_ApplicationPreferences__ExperimentalFeaturesGroup__DescriptionPreference__Heading {
            get {
                // This neutral value runs over a line break, and that break is part of the string.
                // Any layout that relies on a single line has to account for it.
                return ResourceManager.GetString("ApplicationModules_Common_ApplicationPreferences__ExperimentalFeaturesGroup__DescriptionPreference__Heading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Experimental Features ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_ApplicationPreferences__ExperimentalFeaturesGroup__Heading {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_ApplicationPreferences__ExperimentalFeaturesGroup__Heading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Provide the path to the directory where ATLAS.ti should store projects. The project is a container for the data you load for analysis as well as any analysis work product. The project starts as an empty shell into which you import your analysis data, such as documents to be analyzed. ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Controls_CreateProjectControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_CreateProjectControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Choose the export method to suit you best. The export is saved to the specified path as a single file in form of a ZIP archive. ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Controls_ExportControl_TheExportControl__Grid__TabControl__TabItem_Content__Grid__CheckBox__Content {
            get {
                // The key ends in the XAML element path of the control that uses the text. Moving
                // that element in the XAML does not change this key, so the two can drift apart
                // without any error.
                return ResourceManager.GetString("ApplicationModules_Common_Controls_ExportControl_TheExportControl__Grid__TabControl__TabItem_Content__Grid__CheckBox__Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Full export of currently selected project includes project data and all document files, also if they are currently not available. A missing document file might be retrieved again after import. ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Controls_ExportControl_TheExportControl__Grid__TabControl__TabItem_Content__Grid__TextBlock {
            get {
                // Element paths that repeat get the suffixes 2, 3 and so on, here TextBlock,
                // TextBlock2 and TextBlock3. Each suffix is tied to one element, so renumbering
                // the keys attaches each text to a different element.
                return ResourceManager.GetString("ApplicationModules_Common_Controls_ExportControl_TheExportControl__Grid__TabControl__TabItem_Content__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Basic export includes project data only, no document content files are included! After import, missing content files have to be provided manually for each document. ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Controls_ExportControl_TheExportControl__Grid__TabControl__TabItem_Content__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_ExportControl_TheExportControl__Grid__TabControl__TabItem_Content__Grid__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Select a format for the export ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Controls_ExportControl_TheExportControl__Grid__TabControl__TabItem_Content__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_ExportControl_TheExportControl__Grid__TabControl__TabItem_Content__Grid__TextBlock3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Download bundle ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Controls_ExportControl_TheExportControl__Grid__TabControl__TransferBundleTab__TabItem_Content__Grid__Border__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_ExportControl_TheExportControl__Grid__TabControl__TransferBundleTab__TabItem_Content__Grid__Border__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die You can load project data from an .atbx file, which is a … ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Controls_ImportProjectControl_TheImportDialog__Grid__TextBlock__Run__Text {
            get {
                // The neutral value ends in an ellipsis character, the single character U+2026,
                // and not three dots. Translations should keep whichever form the layout expects.
                return ResourceManager.GetString("ApplicationModules_Common_Controls_ImportProjectControl_TheImportDialog__Grid__TextBlock__Run__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Close this dialog box and start merging the selected projects ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Controls_MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__StartMerge__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__StartMerge__Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Start Merge Process ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Controls_MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__StartMerge__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__StartMerge__Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die To start a project click on a project name. In this window you will find the most recently opened / considered projects ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Controls_ProjectListControl__Grid__EmptyStatesCtrl__Description {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_ProjectListControl__Grid__EmptyStatesCtrl__Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die What are projects? ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Controls_ProjectListControl__Grid__EmptyStatesCtrl__HelpLinkText {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_ProjectListControl__Grid__EmptyStatesCtrl__HelpLinkText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die You have no project yet. ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Controls_ProjectListControl__Grid__EmptyStatesCtrl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_ProjectListControl__Grid__EmptyStatesCtrl__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show all projects ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Controls_ProjectListControl__Grid__ShowAllCheckBox__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_ProjectListControl__Grid__ShowAllCheckBox__Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die You can bring the hidden projects back in the list by activating this option. ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Controls_ProjectListControl__Grid__ShowAllCheckBox__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_ProjectListControl__Grid__ShowAllCheckBox__ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Remove history entry ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Controls_ProjectListControl__UserControl_Resources__ProjectWelcomeWindowItemDataTemplate__Grid__NoChromeButton__Image__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_ProjectListControl__UserControl_Resources__ProjectWelcomeWindowItemDataTemplate__Grid__NoChromeButton__Image__ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Remove from history. The project data is not deleted, and will be added again to the list after activation. ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Controls_ProjectListControl__UserControl_Resources__ProjectWelcomeWindowItemDataTemplate__Grid__NoChromeButton__Image__ToolTip2 {
            get {
                // The plain ToolTip key and ToolTip2 belong to the same image button. They are
                // told apart only by the suffix, one holding a short label and the other a longer
                // explanation.
                return ResourceManager.GetString("ApplicationModules_Common_Controls_ProjectListControl__UserControl_Resources__ProjectWelcomeWindowItemDataTemplate__Grid__NoChromeButton__Image__ToolTip2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Missing Documents ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Controls_TransferBundleChooserControl_TheTransferBundleChooserControl__Grid__AbsentContentGroup__AbsentContentTitle__TextBlock_Text__MultiBinding__StringFormat {
            get {
                // This value is used as the StringFormat of a MultiBinding, so it is parsed as a
                // composite format string. A translation must keep any {n} placeholders valid and
                // double any literal braces, otherwise formatting fails when the binding runs.
                return ResourceManager.GetString("ApplicationModules_Common_Controls_TransferBundleChooserControl_TheTransferBundleChooserControl__Grid__AbsentContentGroup__AbsentContentTitle__TextBlock_Text__MultiBinding__StringFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Select a directory containing the missing document(s) ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Controls_TransferBundleChooserControl_TheTransferBundleChooserControl__Grid__AbsentContentGroup__ButtonPickMissingContentFolder__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_TransferBundleChooserControl_TheTransferBundleChooserControl__Grid__AbsentContentGroup__ButtonPickMissingContentFolder__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Opens a dialog to select the directory containing the missing document(s) ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Controls_TransferBundleChooserControl_TheTransferBundleChooserControl__Grid__AbsentContentGroup__ButtonPickMissingContentFolder__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_TransferBundleChooserControl_TheTransferBundleChooserControl__Grid__AbsentContentGroup__ButtonPickMissingContentFolder__ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Document name ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Controls_TransferBundleChooserControl_TheTransferBundleChooserControl__Grid__AbsentContentGroup__ListView_View__GridViewColumn__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_TransferBundleChooserControl_TheTransferBundleChooserControl__Grid__AbsentContentGroup__ListView_View__GridViewColumn__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Full path ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Controls_TransferBundleChooserControl_TheTransferBundleChooserControl__Grid__AbsentContentGroup__ListView_View__GridViewColumn__Header2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_TransferBundleChooserControl_TheTransferBundleChooserControl__Grid__AbsentContentGroup__ListView_View__GridViewColumn__Header2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Document found ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Controls_TransferBundleChooserControl_TheTransferBundleChooserControl__Grid__AbsentContentGroup__ListView_View__GridViewColumn__Header3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_TransferBundleChooserControl_TheTransferBundleChooserControl__Grid__AbsentContentGroup__ListView_View__GridViewColumn__Header3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The project with this name already exists and the data contained in the archive will be merged into this project. ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Controls_TransferBundleChooserControl_TheTransferBundleChooserControl__Grid__ProjectNameRenameGroup__ProjectRenameGroup__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_TransferBundleChooserControl_TheTransferBundleChooserControl__Grid__ProjectNameRenameGroup__ProjectRenameGroup__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Please name your project ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Dialogs_NewProjectDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Dialogs_NewProjectDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text Analysis ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Selected projects ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Selected documents ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header2 {
            get {
                // Header2 and Header4 hold the same neutral text apart from capitalization. They
                // stay distinct keys because each is bound to its own menu item.
                return ResourceManager.GetString("ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Selected HTML documents ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Selected Documents ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header4 {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Opens a dialog to configure text analysis of all projects currently selected. ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Opens a dialog to configure text analysis of documents currently selected. ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Don't use. Instead, use the option above to analyze HTML documents. ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text3 {
            get {
                // Text3 goes with Header3 and Title3. The numeric suffix pairs the header, screen
                // tip text and screen tip title of the same menu item, so all three must carry the
                // same number.
                return ResourceManager.GetString("ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Opens a dialog to configure text analysis of documents currently selected. ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text4 {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Announce selection ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Announce selection ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title2 {
            get {
                // The Title, Title2 and Title4 entries share one neutral text. Separate keys let a
                // language word each menu item's tip differently.
                return ResourceManager.GetString("ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die What is HTML? ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Announce selection ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title4 {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Opens a dialog to configure text analysis of documents currently selected. ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text Analysis ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Content Size ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Lists_ExportDocumentModelList__GenericListView_DetailsViewColumns__ContentSize__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Lists_ExportDocumentModelList__GenericListView_DetailsViewColumns__ContentSize__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Document content was found ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Lists_ExportDocumentModelList__GenericListView_DetailsViewColumns__DocumentAccessible__DataTemplate__Grid__Image__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Lists_ExportDocumentModelList__GenericListView_DetailsViewColumns__DocumentAccessible__DataTemplate__Grid__Image__ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Document ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Lists_ExportDocumentModelList__GenericListView_DetailsViewColumns__DocumentAccessible__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Lists_ExportDocumentModelList__GenericListView_DetailsViewColumns__DocumentAccessible__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ref ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Lists_QuotationList__GenericListView_DetailsViewColumns__Reference__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Lists_QuotationList__GenericListView_DetailsViewColumns__Reference__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Snippet ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_Lists_QuotationList__GenericListView_DetailsViewColumns__TextContent__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Lists_QuotationList__GenericListView_DetailsViewColumns__TextContent__Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Help ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Help__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Help__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Online ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Help__OnlineGroup__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Help__OnlineGroup__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Online Resources ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Help__OnlineGroup__OnlineResources__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Help__OnlineGroup__OnlineResources__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Social Media ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Help__OnlineGroup__SocialMedia__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Help__OnlineGroup__SocialMedia__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Social Media ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Help__OnlineGroup__SocialMedia__IS__Header {
            get {
                // The extra IS segment in the key marks a separate element that happens to share
                // its neutral text with the SocialMedia header above.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Help__OnlineGroup__SocialMedia__IS__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Help ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__HelpGroup__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__HelpGroup__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Open ATLAS.ti 9 Help ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__HelpGroup__OpenHelp__Header {
            get {
                // The neutral header includes a version number inside the text itself. When that
                // number changes, the entry for every culture has to be updated along with it.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__HelpGroup__OpenHelp__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ..\..\Help\ATLAS_ti_9_Quick-Tour.pdf ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__HelpGroup__QuickTour__CommandParameter {
            get {
                // This value is passed on as a command parameter and holds a relative file path,
                // not display text. Translating it changes which file the command receives, so a
                // localized copy must give a path that exists for that language.
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__HelpGroup__QuickTour__CommandParameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Add Documents ähnelt.
        /// </summary>
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Home__New__AddDocuments__MenuItem__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Home__New__AddDocuments__MenuItem__Header", resourceCulture);
            }
        }
    }
}
