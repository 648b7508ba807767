namespace RENVETIX.ElsaTia.Core.I18N {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Build.Tasks.StronglyTypedResourceBuilder", "15.1.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class UiStrings_fr {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UiStrings_fr() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENVETIX.ElsaTia.Core.I18N.UiStrings_fr", typeof(UiStrings_fr).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string Global__Concept {
            get {
                return ResourceManager.GetString("Global__Concept", resourceCulture);
            }
        }
        
        public static string Global__Context_Memo_for_〳0〵_code_groups〳Colon〵_〳1〵 {
            get {
                return ResourceManager.GetString("Global__Context_Memo_for_〳0〵_code_groups〳Colon〵_〳1〵", resourceCulture);
            }
        }
        
        public static string Global__Context_Memo_for_〳0〵_code_groups〳Colon〵_〳1〵_〳Comma〵_〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Context_Memo_for_〳0〵_code_groups〳Colon〵_〳1〵_〳Comma〵_〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string Global__Context_Memo_for_〳0〵_codes〳Colon〵_〳1〵 {
            get {
                return ResourceManager.GetString("Global__Context_Memo_for_〳0〵_codes〳Colon〵_〳1〵", resourceCulture);
            }
        }
        
        public static string Global__Context_Memo_for_〳0〵_codes〳Colon〵_〳1〵_〳Comma〵_〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Context_Memo_for_〳0〵_codes〳Colon〵_〳1〵_〳Comma〵_〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string Global__Context_Memo_for_〳0〵_document_groups〳Colon〵_〳1〵 {
            get {
                return ResourceManager.GetString("Global__Context_Memo_for_〳0〵_document_groups〳Colon〵_〳1〵", resourceCulture);
            }
        }
        
        public static string Global__Context_Memo_for_〳0〵_document_groups〳Colon〵_〳1〵_〳Comma〵_〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Context_Memo_for_〳0〵_document_groups〳Colon〵_〳1〵_〳Comma〵_〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string Global__Context_Memo_for_〳0〵_documents〳Colon〵_〳1〵 {
            get {
                return ResourceManager.GetString("Global__Context_Memo_for_〳0〵_documents〳Colon〵_〳1〵", resourceCulture);
            }
        }
        
        public static string Global__Context_Memo_for_〳0〵_documents〳Colon〵_〳1〵_〳Comma〵_〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Context_Memo_for_〳0〵_documents〳Colon〵_〳1〵_〳Comma〵_〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string Global__Context_Memo_for_code_group〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Context_Memo_for_code_group〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string Global__Context_Memo_for_code〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Context_Memo_for_code〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string Global__Context_Memo_for_document_group〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Context_Memo_for_document_group〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string Global__Context_Memo_for_document〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Context_Memo_for_document〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string Global__Context_Memo_for_item〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Context_Memo_for_item〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string Global__Count {
            get {
                return ResourceManager.GetString("Global__Count", resourceCulture);
            }
        }
        
        public static string Global__Document {
            get {
                return ResourceManager.GetString("Global__Document", resourceCulture);
            }
        }
        
        public static string Global__Document_import_could_not_be_completed {
            get {
                return ResourceManager.GetString("Global__Document_import_could_not_be_completed", resourceCulture);
            }
        }
        
        public static string Global__Memo {
            get {
                return ResourceManager.GetString("Global__Memo", resourceCulture);
            }
        }
        
        public static string Global__Memo_for_〳0〵_items〳Colon〵_〳1〵 {
            get {
                return ResourceManager.GetString("Global__Memo_for_〳0〵_items〳Colon〵_〳1〵", resourceCulture);
            }
        }
        
        public static string Global__Memo_for_〳0〵_items〳Colon〵_〳1〵_〳Comma〵_〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Memo_for_〳0〵_items〳Colon〵_〳1〵_〳Comma〵_〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string Global__Memo_for_item〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Memo_for_item〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string Global__Noun_Phrases {
            get {
                return ResourceManager.GetString("Global__Noun_Phrases", resourceCulture);
            }
        }
        
        public static string LeaseUserNotification__If_you_are_in_an_ElsaTia_product_training_session〳Comma〵 {
            get {
                return ResourceManager.GetString("LeaseUserNotification__If_you_are_in_an_ElsaTia_product_training_session〳Comma〵", resourceCulture);
            }
        }
        
        public static string LeaseUserNotification__No_Valid_License_Found {
            get {
                return ResourceManager.GetString("LeaseUserNotification__No_Valid_License_Found", resourceCulture);
            }
        }
        
        public static string LeaseUserNotification__No_valid_license_found_for_〳0〵_〳Period〵_Please_click {
            get {
                return ResourceManager.GetString("LeaseUserNotification__No_valid_license_found_for_〳0〵_〳Period〵_Please_click", resourceCulture);
            }
        }
        
        public static string LeaseUserNotification__This_is_the_last_trial_day_of_your_trial_license {
            get {
                return ResourceManager.GetString("LeaseUserNotification__This_is_the_last_trial_day_of_your_trial_license", resourceCulture);
            }
        }
        
        public static string LeaseUserNotification__Title_License_Expired {
            get {
                return ResourceManager.GetString("LeaseUserNotification__Title_License_Expired", resourceCulture);
            }
        }
        
        public static string LeaseUserNotification__Title_License_Will_Expire_Soon {
            get {
                return ResourceManager.GetString("LeaseUserNotification__Title_License_Will_Expire_Soon", resourceCulture);
            }
        }
        
        public static string LeaseUserNotification__You_can_continue_using_ElsaTia_until_date {
            get {
                return ResourceManager.GetString("LeaseUserNotification__You_can_continue_using_ElsaTia_until_date", resourceCulture);
            }
        }
        
        public static string LeaseUserNotification__You_can_continue_using_ElsaTia_with_reduced_functionality {
            get {
                return ResourceManager.GetString("LeaseUserNotification__You_can_continue_using_ElsaTia_with_reduced_functionality", resourceCulture);
            }
        }
        
        public static string LeaseUserNotification__You_have_number_trial_days_left_on_your_trial_license {
            get {
                return ResourceManager.GetString("LeaseUserNotification__You_have_number_trial_days_left_on_your_trial_license", resourceCulture);
            }
        }
        
        public static string LeaseUserNotification__You_have_one_trial_day_left_on_your_trial_license {
            get {
                return ResourceManager.GetString("LeaseUserNotification__You_have_one_trial_day_left_on_your_trial_license", resourceCulture);
            }
        }
        
        public static string LeaseUserNotification__Your_license_expired_on_date {
            get {
                return ResourceManager.GetString("LeaseUserNotification__Your_license_expired_on_date", resourceCulture);
            }
        }
        
        public static string LeaseUserNotification__Your_license_will_expire_in_number_days_on_date {
            get {
                return ResourceManager.GetString("LeaseUserNotification__Your_license_will_expire_in_number_days_on_date", resourceCulture);
            }
        }
        
        public static string LeaseUserNotification__Your_license_will_expire_today {
            get {
                return ResourceManager.GetString("LeaseUserNotification__Your_license_will_expire_today", resourceCulture);
            }
        }
        
        public static string LeaseUserNotification__Your_license_will_expire_tomorrow {
            get {
                return ResourceManager.GetString("LeaseUserNotification__Your_license_will_expire_tomorrow", resourceCulture);
            }
        }
        
        public static string MemoSource__Created〳Colon〵 {
            get {
                return ResourceManager.GetString("MemoSource__Created〳Colon〵", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentViewRibbonTemplates__Transcript {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__Transcript", resourceCulture);
            }
        }
        
        public static string ShareCloudService__You_cannot_upload_this_project_because_you_only_have {
            get {
                return ResourceManager.GetString("ShareCloudService__You_cannot_upload_this_project_because_you_only_have", resourceCulture);
            }
        }
    }
}
