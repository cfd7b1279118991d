/*
 * Login form model: userName and password are Required with the Platform "Required" message, while
 * language has no validation attribute.
 */
using DORBETRA.Elrerio.Language;
using System.ComponentModel.DataAnnotations;
using System.Web;
using Language = DORBETRA.Elrerio.Language;

namespace DORBETRA.Elrerio.GestionInteractive.Classes
{
    public class LoginViewModel
    {
        [Required(ErrorMessageResourceName = "Required", ErrorMessageResourceType = typeof(Language.Platform))]
        [DisplayLanguage("LoginUser", typeof(Language.Platform))]
        public string userName { get; set; }


        [Required(ErrorMessageResourceName = "Required", ErrorMessageResourceType = typeof(Language.Platform))]
        [DisplayLanguage("LoginPwd", typeof(Language.Platform))]
        [DataType(DataType.Password)]
        public string password { get; set; }

        public string language { get; set; }
    }
}
