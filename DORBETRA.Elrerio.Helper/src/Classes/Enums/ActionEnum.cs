/*
 * Holds action names as public static strings, grouped by area, so callers use a field instead of
 * repeating the literal text. The fields are neither const nor readonly, so any code can reassign
 * them at run time.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Classes.Enums
{
    public class ActionEnum
    {
        #region Home
        public static string Home_About = "About";
        public static string Home_Login = "Login";
        public static string Home_Resources = "LanguageResourcesList";
        public static string Home_CheckSession = "CheckSession";
        public static string Home_Ping = "Ping";
        public static string Home_Set_Lang = "SetLanguage";
        /// <summary>
        /// The value is the exact text used as the action name, so it must match the action as
        /// written.
        /// </summary>
        public static string Home_SessionManager = "SesionManager";
        #endregion Home

        /// <summary>
        /// The Process, Person, Position, Profile, Segment and LinkedDocument index fields all hold
        /// "Index"; only the prefix tells which area each is for.
        /// </summary>
        public static string Process_Index = "Index";
        public static string Process_Token = "GetToken";
        #region Person
        public static string Person_Index = "Index";
        #endregion Person

        public static string Position_Index = "Index";

        public static string Profile_Index = "Index";

        public static string Segment_Index = "Index";

        public static string LinkedDocument_Index = "Index";
    }
}
