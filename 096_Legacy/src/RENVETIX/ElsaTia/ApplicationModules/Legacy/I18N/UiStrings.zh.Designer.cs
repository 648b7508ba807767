namespace RENVETIX.ElsaTia.ApplicationModules.Legacy.I18N {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class UiStrings_zh {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UiStrings_zh() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENVETIX.ElsaTia.ApplicationModules.Legacy.I18N.UiStrings.zh", typeof(UiStrings_zh).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ImportVersion7ProjectDialog__ButtonImport_Click {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ButtonImport_Click", resourceCulture);
            }
        }
        
        internal static string ImportVersion7ProjectDialog__ButtonImport_Click__Error_caption {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ButtonImport_Click__Error_caption", resourceCulture);
            }
        }
        
        internal static string ImportVersion7ProjectDialog__ButtonImport_Click__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ButtonImport_Click__Execute_cancelMessage", resourceCulture);
            }
        }
        
        internal static string ImportVersion7ProjectDialog__ButtonImport_Click__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ButtonImport_Click__Execute_savingChangesText", resourceCulture);
            }
        }
        
        internal static string ImportVersion7ProjectDialog__ButtonImport_Click__Execute_undoTitle {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ButtonImport_Click__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string ImportVersion7ProjectDialog__ButtonImport_Click2 {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ButtonImport_Click2", resourceCulture);
            }
        }
        
        internal static string ImportVersion7ProjectDialog__ButtonImport_Click3 {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ButtonImport_Click3", resourceCulture);
            }
        }
        
        internal static string ImportVersion7ProjectDialog__ButtonImport_Click4 {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ButtonImport_Click4", resourceCulture);
            }
        }
        
        internal static string ImportVersion7ProjectDialog__ButtonPickProject_Click__fileDialog_Title {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ButtonPickProject_Click__fileDialog_Title", resourceCulture);
            }
        }
        
        internal static string ImportVersion7ProjectDialog__ButtonPickProject_Click__filter {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ButtonPickProject_Click__filter", resourceCulture);
            }
        }
        
        internal static string ImportVersion7ProjectDialog__ButtonPickProject_Click__filter2 {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ButtonPickProject_Click__filter2", resourceCulture);
            }
        }
        
        internal static string ImportVersion7ProjectDialog__ButtonPickProject_Click__filter3 {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ButtonPickProject_Click__filter3", resourceCulture);
            }
        }
        
        internal static string ImportVersion7ProjectDialog__ChangePasswordResource__dlg__ctor_EnterPasswordDialog {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ChangePasswordResource__dlg__ctor_EnterPasswordDialog", resourceCulture);
            }
        }
        
        internal static string ImportVersion7ProjectDialog__ChangePasswordResource__dlg__ctor_EnterPasswordDialog2 {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ChangePasswordResource__dlg__ctor_EnterPasswordDialog2", resourceCulture);
            }
        }
        
        internal static string ImportVersion7ProjectDialog__ChangePasswordResource__dlg__ctor_EnterPasswordDialog3 {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ChangePasswordResource__dlg__ctor_EnterPasswordDialog3", resourceCulture);
            }
        }
        
        internal static string ImportVersion7ProjectDialog__ChangePasswordResource__dlg__ctor_EnterPasswordDialog4 {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ChangePasswordResource__dlg__ctor_EnterPasswordDialog4", resourceCulture);
            }
        }
        
        internal static string ImportVersion7ProjectDialog__ChangePasswordResource__dlg_ButtonText {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ChangePasswordResource__dlg_ButtonText", resourceCulture);
            }
        }
        
        internal static string ImportVersion7ProjectDialog__ChangePasswordResource__dlg_Subtitle {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ChangePasswordResource__dlg_Subtitle", resourceCulture);
            }
        }
        
        internal static string ImportVersion7ProjectDialog__ChangePasswordResource__dlg_Title {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ChangePasswordResource__dlg_Title", resourceCulture);
            }
        }
        
        internal static string ImportVersion7ProjectDialog__ChangeSecialPathResource__title {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ChangeSecialPathResource__title", resourceCulture);
            }
        }
        
        internal static string ImportVersion7ProjectDialog__ValidateNewProject__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ValidateNewProject__Execute_cancelMessage", resourceCulture);
            }
        }
        
        internal static string ImportVersion7ProjectDialog__ValidateNewProject__Execute_undoTitle {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ValidateNewProject__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string LegacyApplicationModule__GetTemplates__ctor_WelcomeWindowItem {
            get {
                return ResourceManager.GetString("LegacyApplicationModule__GetTemplates__ctor_WelcomeWindowItem", resourceCulture);
            }
        }
        
        internal static string LegacyApplicationModule__GetTemplates__ctor_WelcomeWindowItem2 {
            get {
                return ResourceManager.GetString("LegacyApplicationModule__GetTemplates__ctor_WelcomeWindowItem2", resourceCulture);
            }
        }
        
        internal static string LegacyProjectValidationResultViewModel__SpecialPathDescriptionFor__descr {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__SpecialPathDescriptionFor__descr", resourceCulture);
            }
        }
        
        internal static string LegacyProjectValidationResultViewModel__SpecialPathDescriptionFor__descr2 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__SpecialPathDescriptionFor__descr2", resourceCulture);
            }
        }
        
        internal static string LegacyProjectValidationResultViewModel__SpecialPathDescriptionFor__descr3 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__SpecialPathDescriptionFor__descr3", resourceCulture);
            }
        }
        
        internal static string LegacyProjectValidationResultViewModel__SpecialPathDescriptionFor__descr4 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__SpecialPathDescriptionFor__descr4", resourceCulture);
            }
        }
        
        internal static string LegacyProjectValidationResultViewModel__SpecialPathDescriptionFor__descr5 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__SpecialPathDescriptionFor__descr5", resourceCulture);
            }
        }
        
        internal static string LegacyProjectValidationResultViewModel__this_ButtonTipText {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__this_ButtonTipText", resourceCulture);
            }
        }
        
        internal static string LegacyProjectValidationResultViewModel__this_Description {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__this_Description", resourceCulture);
            }
        }
        
        internal static string LegacyProjectValidationResultViewModel__this_Description2 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__this_Description2", resourceCulture);
            }
        }
        
        internal static string LegacyProjectValidationResultViewModel__this_Description3 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__this_Description3", resourceCulture);
            }
        }
        
        internal static string LegacyProjectValidationResultViewModel__this_Topic {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__this_Topic", resourceCulture);
            }
        }
        
        internal static string LegacyProjectValidationResultViewModel__this_Topic2 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__this_Topic2", resourceCulture);
            }
        }
        
        internal static string LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_ButtonTipText {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_ButtonTipText", resourceCulture);
            }
        }
        
        internal static string LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_ButtonTipText2 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_ButtonTipText2", resourceCulture);
            }
        }
        
        internal static string LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_ButtonTipText3 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_ButtonTipText3", resourceCulture);
            }
        }
        
        internal static string LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description", resourceCulture);
            }
        }
        
        internal static string LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description2 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description2", resourceCulture);
            }
        }
        
        internal static string LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description3 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description3", resourceCulture);
            }
        }
        
        internal static string LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description4 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description4", resourceCulture);
            }
        }
        
        internal static string LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description5 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description5", resourceCulture);
            }
        }
        
        internal static string LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description6 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description6", resourceCulture);
            }
        }
        
        internal static string LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description7 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description7", resourceCulture);
            }
        }
        
        internal static string LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description8 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description8", resourceCulture);
            }
        }
        
        internal static string LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_ExtendedDescription {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_ExtendedDescription", resourceCulture);
            }
        }
        
        internal static string LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_ExtendedDescription2 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_ExtendedDescription2", resourceCulture);
            }
        }
        
        internal static string LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_ExtendedDescription3 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_ExtendedDescription3", resourceCulture);
            }
        }
    }
}
