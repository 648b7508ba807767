namespace RENVETIX.ElsaTia.ApplicationModules.TranscriptImport.I18N {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class UiStrings_ts {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal UiStrings_ts() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENVETIX.ElsaTia.ApplicationModules.TranscriptImport.I18N.UiStrings.ts", typeof(UiStrings_ts).Assembly);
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
        
        internal static string ImportTranscriptService__InternalExecute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("ImportTranscriptService__InternalExecute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        internal static string ImportTranscriptService__InternalExecute__Execute_caption {
            get {
                return ResourceManager.GetString("ImportTranscriptService__InternalExecute__Execute_caption", resourceCulture);
            }
        }
        
        internal static string ImportTranscriptService__InternalExecute__Execute_errorMessage {
            get {
                return ResourceManager.GetString("ImportTranscriptService__InternalExecute__Execute_errorMessage", resourceCulture);
            }
        }
        
        internal static string ImportTranscriptService__InternalExecute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("ImportTranscriptService__InternalExecute__Execute_savingChangesText", resourceCulture);
            }
        }
        
        internal static string ImportTranscriptService__InternalExecute__Execute_successMessage {
            get {
                return ResourceManager.GetString("ImportTranscriptService__InternalExecute__Execute_successMessage", resourceCulture);
            }
        }
        
        internal static string ImportTranscriptService__InternalExecute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("ImportTranscriptService__InternalExecute__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string TextHostExtensionViewModel__UpdateSynchronizeCommandDisableReason__this_SynchronizeCommandDisableReason {
            get {
                return ResourceManager.GetString("TextHostExtensionViewModel__UpdateSynchronizeCommandDisableReason__this_SynchronizeComm" +
                        "andDisableReason", resourceCulture);
            }
        }
        
        internal static string TextHostExtensionViewModel__UpdateSynchronizeCommandDisableReason__this_SynchronizeCommandDisableReason2 {
            get {
                return ResourceManager.GetString("TextHostExtensionViewModel__UpdateSynchronizeCommandDisableReason__this_SynchronizeComm" +
                        "andDisableReason2", resourceCulture);
            }
        }
        
        internal static string UserInterfaceServiceProvider__RequestTranscriptFile__fileDialog_Filter {
            get {
                return ResourceManager.GetString("UserInterfaceServiceProvider__RequestTranscriptFile__fileDialog_Filter", resourceCulture);
            }
        }
        
        internal static string UserInterfaceServiceProvider__RequestTranscriptFile__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("UserInterfaceServiceProvider__RequestTranscriptFile__parameters__DialogTitle", resourceCulture);
            }
        }
        
        internal static string ViewModel__Import_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("ViewModel__Import_Execute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        internal static string ViewModel__Import_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("ViewModel__Import_Execute__Execute_caption", resourceCulture);
            }
        }
        
        internal static string ViewModel__Import_Execute__Execute_errorMessage {
            get {
                return ResourceManager.GetString("ViewModel__Import_Execute__Execute_errorMessage", resourceCulture);
            }
        }
        
        internal static string ViewModel__Import_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("ViewModel__Import_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
        
        internal static string ViewModel__Import_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("ViewModel__Import_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        internal static string ViewModel__Import_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("ViewModel__Import_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string ViewModel__ImportTranscriptDefaultHelpText {
            get {
                return ResourceManager.GetString("ViewModel__ImportTranscriptDefaultHelpText", resourceCulture);
            }
        }
        
        internal static string ViewModel__ImportTranscriptDisabledReasonNoSelectionTemplate {
            get {
                return ResourceManager.GetString("ViewModel__ImportTranscriptDisabledReasonNoSelectionTemplate", resourceCulture);
            }
        }
        
        internal static string ViewModel__ImportTranscriptHelpTextTemplate {
            get {
                return ResourceManager.GetString("ViewModel__ImportTranscriptHelpTextTemplate", resourceCulture);
            }
        }
        
        internal static string ViewModel__UpdateSynchronizeCommandDisableReason__this_SynchronizeCommandDisableReason {
            get {
                return ResourceManager.GetString("ViewModel__UpdateSynchronizeCommandDisableReason__this_SynchronizeCommandDisableReason", resourceCulture);
            }
        }
    }
}
