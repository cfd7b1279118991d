/*
 * Login form model with a required user name and password. Display labels and the required-field
 * message come from the Platform language resources.
 */
using DORBETRA.Elrerio.Language;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Utility.ViewModels
{
    public class LoginViewModel
    {
        [DisplayLanguageAttribute("LoginUser", typeof(DORBETRA.Elrerio.Language.Platform))]
        [Required(ErrorMessageResourceName = "Required", ErrorMessageResourceType = typeof(DORBETRA.Elrerio.Language.Platform))]
        public string userName { get; set; }

        /// <summary>
        /// The Password data type makes MVC editor templates render this field as a masked password
        /// input.
        /// </summary>
        [Required(ErrorMessageResourceName = "Required", ErrorMessageResourceType = typeof(DORBETRA.Elrerio.Language.Platform))]
        [DisplayLanguageAttribute("LoginPwd", typeof(DORBETRA.Elrerio.Language.Platform))]
        [DataType(DataType.Password)]
        public string password { get; set; }

    }
}
