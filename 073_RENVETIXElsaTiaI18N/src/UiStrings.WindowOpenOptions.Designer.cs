namespace RENVETIX.ElsaTia.I18N {
    public partial class UiStrings {
        
        /// <summary>
        ///   Looks up a localized string similar to Remember last state.
        /// </summary>
        public static string ApplicationPreferences__Remember_last_state {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Remember_last_state", resourceCulture);
            }
        }
    }
}
