#pragma warning disable 1591

namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class XamlStrings {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal XamlStrings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENVETIX.ElsaTia.ApplicationModules.Common.I18N.XamlStrings", typeof(XamlStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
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
        
        internal static string AboutAtlasControl__EmbeddedDialog__Grid__Button {
            get {
                return ResourceManager.GetString("AboutAtlasControl__EmbeddedDialog__Grid__Button", resourceCulture);
            }
        }

        internal static string AboutAtlasControl__EmbeddedDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("AboutAtlasControl__EmbeddedDialog__Grid__TextBlock", resourceCulture);
            }
        }

        internal static string AboutAtlasControl_EmbeddedDialog_Grid_Grid_TextBlock {
            get {
                return ResourceManager.GetString("AboutAtlasControl_EmbeddedDialog_Grid_Grid_TextBlock", resourceCulture);
            }
        }

        internal static string ActionPageView__UserControl__Grid__RadioButton {
            get {
                return ResourceManager.GetString("ActionPageView__UserControl__Grid__RadioButton", resourceCulture);
            }
        }

        internal static string ActionPageView__UserControl__Grid__RadioButton2 {
            get {
                return ResourceManager.GetString("ActionPageView__UserControl__Grid__RadioButton2", resourceCulture);
            }
        }

        internal static string ActionPageView__UserControl__Grid__RadioButton3 {
            get {
                return ResourceManager.GetString("ActionPageView__UserControl__Grid__RadioButton3", resourceCulture);
            }
        }

        internal static string ActionPageView__UserControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ActionPageView__UserControl__Grid__TextBlock", resourceCulture);
            }
        }

        internal static string AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_Grid_TextBlock_TextBlock_Text_Binding_Binding_StringFormat {
            get {
                return ResourceManager.GetString("AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_Grid_TextBlock_TextBlock_Text_Bind" +
                        "ing_Binding_StringFormat", resourceCulture);
            }
        }

        internal static string AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_Grid_TextBlock_TextBlock_Text_Binding_Binding_StringFormat2 {
            get {
                return ResourceManager.GetString("AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_Grid_TextBlock_TextBlock_Text_Bind" +
                        "ing_Binding_StringFormat2", resourceCulture);
            }
        }

        internal static string AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_Grid_TextBlock_TextBlock_Text_Binding_Binding_StringFormat3 {
            get {
                return ResourceManager.GetString("AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_Grid_TextBlock_TextBlock_Text_Bind" +
                        "ing_Binding_StringFormat3", resourceCulture);
            }
        }

        internal static string AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_TextBlock {
            get {
                return ResourceManager.GetString("AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_TextBlock", resourceCulture);
            }
        }

        internal static string AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_TextBlock_TextBlock_Style_Style {
            get {
                return ResourceManager.GetString("AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_TextBlock_TextBlock_Style_Style", resourceCulture);
            }
        }

        internal static string AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_TextBlock_TextBlock_Style_Style_Style_Triggers_DataTrigger {
            get {
                return ResourceManager.GetString("AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_TextBlock_TextBlock_Style_Style_Sty" +
                        "le_Triggers_DataTrigger", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__Elsatia__LicenseAndVersion__ReleaseNotes__TextBlock__Hyperlink__Run {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Elsatia__LicenseAndVersion__ReleaseNotes__TextBlock__Hyperlink__" +
                        "Run", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__Elsatia__Preferences {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Elsatia__Preferences", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__Elsatia__Preferences__ButtonPreference {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Elsatia__Preferences__ButtonPreference", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__Elsatia__Preferences__ButtonPreference2 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Elsatia__Preferences__ButtonPreference2", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__Elsatia__Preferences__ButtonPreference3 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Elsatia__Preferences__ButtonPreference3", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__Elsatia__Privacy {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Elsatia__Privacy", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__Elsatia__Privacy__TelemetryPolicy__ManualCheckBox__TextBlock__Hyperlink__Run {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Elsatia__Privacy__TelemetryPolicy__ManualCheckBox__TextBlock__Hy" +
                        "perlink__Run", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__Elsatia__Privacy__TelemetryPolicy__ManualCheckBox__TextBlock__Run {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Elsatia__Privacy__TelemetryPolicy__ManualCheckBox__TextBlock__Ru" +
                        "n", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__Elsatia__PrivacyPolicy__TextBlock__Hyperlink__Run {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Elsatia__PrivacyPolicy__TextBlock__Hyperlink__Run", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__Elsatia__SupportAndInfo {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Elsatia__SupportAndInfo", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__Elsatia__SupportAndInfo__ButtonPreference {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Elsatia__SupportAndInfo__ButtonPreference", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__Elsatia__SupportAndInfo__ButtonPreference2 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Elsatia__SupportAndInfo__ButtonPreference2", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__Elsatia__SupportAndInfo__ButtonPreference3 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Elsatia__SupportAndInfo__ButtonPreference3", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__Elsatia__SupportAndInfo__ButtonPreference4 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Elsatia__SupportAndInfo__ButtonPreference4", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__DocumentsPath__DirectoryPathPreference_ChooseHelpText {
            get {
                return ResourceManager.GetString("ApplicationPreferences__DocumentsPath__DirectoryPathPreference_ChooseHelpText", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__DocumentsPath__DirectoryPathPreference_DirectoryDialogTitle {
            get {
                return ResourceManager.GetString("ApplicationPreferences__DocumentsPath__DirectoryPathPreference_DirectoryDialogTitle", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__DocumentsPath__DirectoryPathPreference_Heading {
            get {
                return ResourceManager.GetString("ApplicationPreferences__DocumentsPath__DirectoryPathPreference_Heading", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__DocumentsPath__DirectoryPathPreference_HelpText {
            get {
                return ResourceManager.GetString("ApplicationPreferences__DocumentsPath__DirectoryPathPreference_HelpText", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__DocumentsPath__DirectoryPathPreference_PathTooLongErrorMessage {
            get {
                return ResourceManager.GetString("ApplicationPreferences__DocumentsPath__DirectoryPathPreference_PathTooLongErrorMessage", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__DocumentsPath__DirectoryPathPreference_PathTooLongWarnMessage {
            get {
                return ResourceManager.GetString("ApplicationPreferences__DocumentsPath__DirectoryPathPreference_PathTooLongWarnMessage", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__DocumentsPath__DirectoryPathPreference_ResetHelpText {
            get {
                return ResourceManager.GetString("ApplicationPreferences__DocumentsPath__DirectoryPathPreference_ResetHelpText", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__DocumentsPathGroup {
            get {
                return ResourceManager.GetString("ApplicationPreferences__DocumentsPathGroup", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__Documents__CheckBoxPreference__Heading {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__Documents__CheckBoxPreference__Head" +
                        "ing", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__Documents__CheckBoxPreference__HelpText {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__Documents__CheckBoxPreference__Help" +
                        "Text", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__Documents__Heading {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__Documents__Heading", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__Managers__CheckBoxPreference__Heading {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__Managers__CheckBoxPreference__Headi" +
                        "ng", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__Managers__CheckBoxPreference__HelpText {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__Managers__CheckBoxPreference__HelpT" +
                        "ext", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__Managers__Heading {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__Managers__Heading", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DescriptionPreference {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__Description" +
                        "Preference", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DescriptionPreference2 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__Description" +
                        "Preference2", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPrefe" +
                        "rence", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference10 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPrefe" +
                        "rence10", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference11 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPrefe" +
                        "rence11", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference12 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPrefe" +
                        "rence12", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference13 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPrefe" +
                        "rence13", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference14 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPrefe" +
                        "rence14", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference15 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPrefe" +
                        "rence15", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference16 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPrefe" +
                        "rence16", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference17 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPrefe" +
                        "rence17", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference18 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPrefe" +
                        "rence18", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference19 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPrefe" +
                        "rence19", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference2 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPrefe" +
                        "rence2", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference20 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPrefe" +
                        "rence20", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference21 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPrefe" +
                        "rence21", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference22 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPrefe" +
                        "rence22", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference23 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPrefe" +
                        "rence23", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference24 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPrefe" +
                        "rence24", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference25 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPrefe" +
                        "rence25", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference26 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPrefe" +
                        "rence26", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference3 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPrefe" +
                        "rence3", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference4 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPrefe" +
                        "rence4", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference5 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPrefe" +
                        "rence5", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference6 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPrefe" +
                        "rence6", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference7 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPrefe" +
                        "rence7", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference8 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPrefe" +
                        "rence8", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPreference9 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__ProjectAutoOpenOptions__DropDownPrefe" +
                        "rence9", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DescriptionPreference {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__Descrip" +
                        "tionPreference", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DescriptionPreference2 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__Descrip" +
                        "tionPreference2", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DescriptionPreference3 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__Descrip" +
                        "tionPreference3", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDown" +
                        "Preference", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference10 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDown" +
                        "Preference10", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference11 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDown" +
                        "Preference11", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference12 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDown" +
                        "Preference12", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference13 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDown" +
                        "Preference13", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference14 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDown" +
                        "Preference14", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference15 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDown" +
                        "Preference15", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference16 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDown" +
                        "Preference16", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference17 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDown" +
                        "Preference17", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference18 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDown" +
                        "Preference18", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference19 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDown" +
                        "Preference19", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference2 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDown" +
                        "Preference2", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference20 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDown" +
                        "Preference20", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference21 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDown" +
                        "Preference21", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference22 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDown" +
                        "Preference22", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference23 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDown" +
                        "Preference23", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference24 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDown" +
                        "Preference24", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference25 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDown" +
                        "Preference25", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference26 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDown" +
                        "Preference26", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference27 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDown" +
                        "Preference27", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference28 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDown" +
                        "Preference28", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference3 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDown" +
                        "Preference3", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference4 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDown" +
                        "Preference4", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference5 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDown" +
                        "Preference5", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference6 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDown" +
                        "Preference6", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference7 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDown" +
                        "Preference7", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference8 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDown" +
                        "Preference8", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDownPreference9 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations__DropDown" +
                        "Preference9", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__GlobalProjectPreferences2 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__GlobalProjectPreferences2", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__WelcomeWindow {
            get {
                return ResourceManager.GetString("ApplicationPreferences__WelcomeWindow", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__WelcomeWindow__CheckBoxPreference {
            get {
                return ResourceManager.GetString("ApplicationPreferences__WelcomeWindow__CheckBoxPreference", resourceCulture);
            }
        }

        internal static string ApplicationPreferences__WelcomeWindow__CheckBoxPreference2 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__WelcomeWindow__CheckBoxPreference2", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
