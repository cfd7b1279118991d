namespace DORBETRA.Elrerio.Language
{
    /// <summary>
    /// The helper site's texts under the name the sites call them by.
    /// </summary>
    public class LngElrerioHelper : LngPyxoomHelper
    {
        internal LngElrerioHelper() { }
    }

    /// <summary>
    /// The interactive site's texts under the name the sites call them by.
    /// </summary>
    public class LngElrerioInt : LngPyxoomInt
    {
        internal LngElrerioInt() { }
    }

    /// <summary>
    /// Validation messages of the MVC view models.
    /// </summary>
    public class LngValidatorMVC
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal LngValidatorMVC() { }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("DORBETRA.Elrerio.Language.LngValidatorMVC", typeof(LngValidatorMVC).Assembly);
                return resourceMan;
            }
        }

        public static global::System.Globalization.CultureInfo Culture { get; set; }

        public static string EmailAddressAttribute_Invalid => ResourceManager.GetString("EmailAddressAttribute_Invalid", Culture);

        public static string TelephoneAttribute_Invalid => ResourceManager.GetString("TelephoneAttribute_Invalid", Culture);
    }
}
