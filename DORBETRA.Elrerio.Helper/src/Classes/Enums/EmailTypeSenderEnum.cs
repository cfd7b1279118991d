using System;

namespace DORBETRA.Elrerio.Helper.Classes.Enums
{
    /// <summary>
    /// Enum to sender mail type to send
    /// </summary>
    public enum EmailTypeSenderEnum
    {
        /// <summary>
        /// Enum sender by individual report
        /// </summary>
        ReActive = 38,
        /// <summary>
        /// Sender new mail campaign withcodes
        /// </summary>
        NewMail = 39,
        /// <summary>
        /// Share results
        /// </summary>
        ShareResults = 46
    }
}
