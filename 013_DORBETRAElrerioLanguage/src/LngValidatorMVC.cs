namespace DORBETRA.Elrerio.Language {
    
    /// <summary>
    /// Resource class of the validation messages that the MVC view models name in their
    /// ErrorMessageResourceType attributes.
    /// </summary>
    public class LngValidatorMVC {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal LngValidatorMVC() {
        }
        
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("DORBETRA.Elrerio.Language.LngValidatorMVC", typeof(LngValidatorMVC).Assembly);
                }
                return resourceMan;
            }
        }
        
        public static global::System.Globalization.CultureInfo Culture { get; set; }
        
        public static string EmailAddressAttribute_Invalid {
            get {
                return ResourceManager.GetString("EmailAddressAttribute_Invalid", Culture);
            }
        }
        
        public static string TelephoneAttribute_Invalid {
            get {
                return ResourceManager.GetString("TelephoneAttribute_Invalid", Culture);
            }
        }
    }
}
