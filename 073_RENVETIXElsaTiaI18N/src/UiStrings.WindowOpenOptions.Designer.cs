namespace RENVETIX.ElsaTia.I18N {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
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
