namespace RENVETIX.ElsaTia.TransferBundle.Migration.I18N {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class UiStrings_ts {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        internal UiStrings_ts() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENVETIX.ElsaTia.TransferBundle.Migration.I18N.UiStrings.ts", typeof(UiStrings_ts).Assembly);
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
        internal static string MergeBundleToProjectAction_PasswordRequiredForBundle__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("MergeBundleToProjectAction_PasswordRequiredForBundle__get_DefaultErrorText", resourceCulture);
            }
        }
        internal static string MergeBundleToProjectAction_UnspecifiedBundle__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("MergeBundleToProjectAction_UnspecifiedBundle__get_DefaultErrorText", resourceCulture);
            }
        }
        internal static string MergeBundleToProjectAction_UnspecifiedMergeStrategy__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("MergeBundleToProjectAction_UnspecifiedMergeStrategy__get_DefaultErrorText", resourceCulture);
            }
        }
        internal static string MergeBundleToProjectAction_WrongPasswordForBundle__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("MergeBundleToProjectAction_WrongPasswordForBundle__get_DefaultErrorText", resourceCulture);
            }
        }
        internal static string MigrateTransferBundleProjectAction_UnsupportedVersion__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("MigrateTransferBundleProjectAction_UnsupportedVersion__get_DefaultErrorText", resourceCulture);
            }
        }
        internal static string TransferBundleProjectProcessor__ConvertPendingLocations__this_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ConvertPendingLocations__this_AsyncClient_StatusText", resourceCulture);
            }
        }
        internal static string TransferBundleProjectProcessor__ProcessModel {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel", resourceCulture);
            }
        }
        internal static string TransferBundleProjectProcessor__ProcessModel10 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel10", resourceCulture);
            }
        }
        internal static string TransferBundleProjectProcessor__ProcessModel11 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel11", resourceCulture);
            }
        }
        internal static string TransferBundleProjectProcessor__ProcessModel12 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel12", resourceCulture);
            }
        }
        internal static string TransferBundleProjectProcessor__ProcessModel13 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel13", resourceCulture);
            }
        }
        internal static string TransferBundleProjectProcessor__ProcessModel14 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel14", resourceCulture);
            }
        }
        internal static string TransferBundleProjectProcessor__ProcessModel15 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel15", resourceCulture);
            }
        }
        internal static string TransferBundleProjectProcessor__ProcessModel16 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel16", resourceCulture);
            }
        }
        internal static string TransferBundleProjectProcessor__ProcessModel17 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel17", resourceCulture);
            }
        }
        internal static string TransferBundleProjectProcessor__ProcessModel18 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel18", resourceCulture);
            }
        }
        internal static string TransferBundleProjectProcessor__ProcessModel19 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel19", resourceCulture);
            }
        }
        internal static string TransferBundleProjectProcessor__ProcessModel2 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel2", resourceCulture);
            }
        }
        internal static string TransferBundleProjectProcessor__ProcessModel20 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel20", resourceCulture);
            }
        }
        internal static string TransferBundleProjectProcessor__ProcessModel21 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel21", resourceCulture);
            }
        }
        internal static string TransferBundleProjectProcessor__ProcessModel22 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel22", resourceCulture);
            }
        }
        internal static string TransferBundleProjectProcessor__ProcessModel3 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel3", resourceCulture);
            }
        }
        internal static string TransferBundleProjectProcessor__ProcessModel4 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel4", resourceCulture);
            }
        }
        internal static string TransferBundleProjectProcessor__ProcessModel5 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel5", resourceCulture);
            }
        }
        internal static string TransferBundleProjectProcessor__ProcessModel6 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel6", resourceCulture);
            }
        }
        internal static string TransferBundleProjectProcessor__ProcessModel7 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel7", resourceCulture);
            }
        }
        internal static string TransferBundleProjectProcessor__ProcessModel8 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel8", resourceCulture);
            }
        }
        internal static string TransferBundleProjectProcessor__ProcessModel9 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel9", resourceCulture);
            }
        }
    }
}
