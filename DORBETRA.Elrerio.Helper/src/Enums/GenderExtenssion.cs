/*
 * Turns a gender enum value into a one-character code taken from its name.
 */
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Enums
{
    public static class GenderExtenssion
    {
        /// <summary>
        /// Uses the first character of the member's name, so two members sharing an initial map to
        /// the same char.
        /// </summary>
        public static char ToChar(this GenderEnum gender)
        {
            return gender.ToString()[0];
        }

        public static string ToLetter(this GenderEnum gender)
        {
            return gender.ToChar().ToString();
        }
    }
}
