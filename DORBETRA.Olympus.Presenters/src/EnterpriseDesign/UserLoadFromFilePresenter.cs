/*
 * Wires the view's save and update events to handlers that check a UsersRegistration field by
 * field, map it onto Usuario, Persona and Puesto objects, and pass them to ModelEnterpriseDesign.
 * Each handler reports its outcome only through the returned string: the first validation message,
 * a model message, an exception's text, or "ok". The constructor subscribes the handlers, so they
 * run whenever the view raises those events. The three public getters read settings scoped to the
 * view's current company ID.
 */
using System;

using DORBETRA.Olympus.Presenters;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using DORBETRA.Olympus.Model.BusinessLogic;

using DORBETRA.Elrerio.Model;

namespace DORBETRA.Olympus.Presenters.EnterpriseDesign
{
    public class UserLoadFromFilePresenter : BasePresenter
    {
        #region "Global Variables"

        /// <summary>
        /// Kept so the handlers and getters can read CurrentCompanyConfiguration.CompanyID at call
        /// time rather than at construction.
        /// </summary>
        IUserLoadFromFileView objView;
        /// <summary>
        /// Created once and shared by both event handlers; the public getters use their own local
        /// instances that shadow this field.
        /// </summary>
        ModelEnterpriseDesign objModel;

        #endregion

        #region Constructors

        public UserLoadFromFilePresenter(IUserLoadFromFileView view) : base(view)
        {
            objView = view;
            objModel = new ModelEnterpriseDesign();
            // The handlers are private and reachable only through these events; the view's
            // delegates also hold a reference to this presenter.
            objView.SaveUserCA += new SaveUserCAHandler(SaveUserCA);
            objView.UpdUserCA += new UpdUserCAHandler(UpdUserCA);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Required fields are checked in a fixed order and the first failure is returned.
        /// MiddleName, SecondLastName, PhoneNumber and the job fields may be empty. On success the
        /// model's own message is returned unchanged.
        /// </summary>
        private string SaveUserCA(UsersRegistration userToRegister, int daysExpiration)
        {
            string strMessageError = string.Empty;
            if (NullOrEmpty(userToRegister.UserName, "UserName", out strMessageError))
                return strMessageError;
            if (NullOrEmpty(userToRegister.Password, "Password", out strMessageError))
                return strMessageError;
            if (NullOrEmpty(userToRegister.FirstName, "FirstName", out strMessageError))
                return strMessageError;
            if (NullOrEmpty(userToRegister.FirstLastName, "FirstLastName", out strMessageError))
                return strMessageError;
            if (NullOrEmpty(userToRegister.Birthday, "BirthDay", out strMessageError))
                return strMessageError;
            if (NullOrEmpty(userToRegister.Gender, "Gender", out strMessageError))
                return strMessageError;
            if (NullOrEmpty(userToRegister.Email, "Email", out strMessageError))
                return strMessageError;
            if (NullOrEmpty(userToRegister.PersonalIdentifier, "PersonalIdentifier", out strMessageError))
                return strMessageError;
            // The comparison is case-sensitive, so "m" or "f" is rejected.
            if ((userToRegister.Gender != "M") && (userToRegister.Gender != "F"))
            {
                return "Gender must be F for Female or M for Male";
            }

            Usuario objUser = new Usuario();
            objUser.login = userToRegister.UserName;
            objUser.password = userToRegister.Password;

            Persona objPerson = new Persona();
            objPerson.primer_nombre = userToRegister.FirstName;
            objPerson.segundo_nombre = userToRegister.MiddleName;
            objPerson.apellido_paterno = userToRegister.FirstLastName;
            objPerson.apellido_materno = userToRegister.SecondLastName;
            try
            {
                // Parsing is strict, so "07/03/1990" passes but "7/3/1990" fails. The date is then
                // re-rendered with ToShortDateString, so the stored text follows the current
                // culture's short pattern, not the input.
                objPerson.fecha_nacimiento = System.DateTime.ParseExact(userToRegister.Birthday, "dd/MM/yyyy", null).ToShortDateString();
            }
            catch
            {
                return "Malformed format date, acepted dd/MM/yyyy";
            }
            objPerson.sexo = userToRegister.Gender;
            // When no phone is supplied, the Persona keeps its default value for this field.
            if (userToRegister.PhoneNumber != null)
                objPerson.telefono_particular = userToRegister.PhoneNumber;
            objPerson.correo_electronico = userToRegister.Email;
            objPerson.id_empresa = objView.CurrentCompanyConfiguration.CompanyID;
            objPerson.fecha_registro = DateTime.Now;
            objPerson.bit_candidato = true;

            Puesto objJob = new Puesto();
            objJob.codigo = userToRegister.JobPositionCode;
            objJob.nombre = userToRegister.JobPositionName;

            objPerson.identificador_personal = userToRegister.PersonalIdentifier;

            string strMessage;
            try
            {
                // A null Ingles becomes "NO". The value is written back onto the caller's object,
                // so the caller sees the change.
                userToRegister.Ingles = userToRegister.Ingles == null ? "NO" : userToRegister.Ingles;
                strMessage = objModel.RegisterNewUserUV(objPerson, objUser, objJob,
                    userToRegister.CompanyNameToEvent, userToRegister.UserOwner, daysExpiration, userToRegister.Ingles);
                return strMessage;
            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, becomes the result string.
                return ex.ToString();
            }
        }

        /// <summary>
        /// Finds the user by the old credentials, then optionally changes login and password,
        /// overwrites the person data, and finally updates owner, event and job position. Unlike
        /// SaveUserCA, the date is parsed before the gender check, so a bad date is reported first.
        /// </summary>
        private string UpdUserCA(UsersRegistration userToUpd)
        {
            string msgError = string.Empty;
            if (NullOrEmpty(userToUpd.OldUserName, "OldUserName", out msgError))
                return msgError;
            if (NullOrEmpty(userToUpd.OldPassword, "OldPassword", out msgError))
                return msgError;
            if (NullOrEmpty(userToUpd.UserName, "UserName", out msgError))
                return msgError;
            if (NullOrEmpty(userToUpd.Password, "Password", out msgError))
                return msgError;
            if (NullOrEmpty(userToUpd.FirstName, "FirstName", out msgError))
                return msgError;
            if (NullOrEmpty(userToUpd.FirstLastName, "FirstLastName", out msgError))
                return msgError;
            if (NullOrEmpty(userToUpd.Birthday, "BirthDay", out msgError))
                return msgError;
            if (NullOrEmpty(userToUpd.Gender, "Gender", out msgError))
                return msgError;
            if (NullOrEmpty(userToUpd.Email, "Email", out msgError))
                return msgError;
            if (NullOrEmpty(userToUpd.PersonalIdentifier, "PersonalIdentifier", out msgError))
                return msgError;

            DateTime datBirthDay;
            try
            {
                datBirthDay = System.DateTime.ParseExact(userToUpd.Birthday, "dd/MM/yyyy", null);
            }
            catch
            {
                return "Malformed format date, acepted dd/MM/yyyy";
            }

            if ((userToUpd.Gender != "M") && (userToUpd.Gender != "F"))
            {
                return "Gender must be F for Female or M for Male";
            }

            // A result of 0 is treated as "no user matches these old credentials".
            int intIdUser = objModel.GetUserIdByLoginPwd(userToUpd.OldUserName, userToUpd.OldPassword);
            if (intIdUser == 0)
                return "Could not find the user to update";
            else
            {
                // Runs only if the login or the password changed. The availability check applies
                // only when the login itself changes. For example, OldUserName "ana" with UserName
                // "ana" and a new password skips the check and goes straight to the update.
                if ((userToUpd.OldUserName != userToUpd.UserName) || (userToUpd.OldPassword != userToUpd.Password))
                {
                    if (userToUpd.OldUserName != userToUpd.UserName && new ModelTracking().ExistUserName(userToUpd.UserName, objView.CurrentCompanyConfiguration.CompanyID))
                        return "User login not available";
                    objModel.UpdUserPwsByUserId(intIdUser, userToUpd.UserName, userToUpd.Password);
                }

                Persona objPerson = new Persona();
                objPerson.primer_nombre = userToUpd.FirstName;
                objPerson.segundo_nombre = userToUpd.MiddleName;
                objPerson.apellido_paterno = userToUpd.FirstLastName;
                objPerson.apellido_materno = userToUpd.SecondLastName;
                objPerson.sexo = userToUpd.Gender;
                objPerson.fecha_nacimiento = datBirthDay.ToShortDateString();
                if (userToUpd.PhoneNumber != null)
                    objPerson.telefono_particular = userToUpd.PhoneNumber;
                objPerson.correo_electronico = userToUpd.Email;
                objPerson.identificador_personal = userToUpd.PersonalIdentifier;

                // The returned person ID keys the owner, event and job updates below.
                int intIdPerson = objModel.UpdPersonInformationByUserId(intIdUser, objPerson);

                // Either value alone triggers the owner and event update. A non-empty message
                // stops processing before the job update, but the login and person changes already
                // made in this method are not undone here.
                if ((!string.IsNullOrEmpty(userToUpd.UserOwner)) || (!string.IsNullOrEmpty(userToUpd.CompanyNameToEvent)))
                {
                    msgError = objModel.UpdUserOwnerAndEventToPerson(userToUpd.UserOwner, userToUpd.CompanyNameToEvent, intIdPerson);
                    if (msgError.Length > 0)
                        return msgError;
                }

                // The job update runs only when a code or a name is given. If it is skipped,
                // msgError is still empty from the earlier steps, so the result is "ok".
                if ((!string.IsNullOrEmpty(userToUpd.JobPositionCode)) || (!string.IsNullOrEmpty(userToUpd.JobPositionName)))
                    msgError = objModel.UpdJobPositionToPerson(userToUpd.JobPositionCode, userToUpd.JobPositionName, intIdPerson,userToUpd.Ingles);
                if (msgError.Length > 0)
                    return msgError;
                else
                    return "ok";
            }

        }
        #endregion

        #region Private methods

        /// <summary>
        /// Always assigns message and returns true with "&lt;name&gt; is null" or "&lt;name&gt; is
        /// empty". A whitespace-only string counts as present.
        /// </summary>
        private bool NullOrEmpty(string data, string nameCampo, out string message)
        {
            if (data == null)
            {
                message = nameCampo + " is null";
                return true;
            }
            else if (data.Length == 0)
            {
                message = nameCampo + " is empty";
                return true;
            }
            else
            {
                message = string.Empty;
                return false;
            }
        }

        /// <summary>
        /// Each getter builds a fresh model and queries it with the company ID current at the time
        /// of the call.
        /// </summary>
        public string GetUbicacionInteractive()
        {
            ModelEnterpriseDesign objModel = new ModelEnterpriseDesign();
            return objModel.GetUbicacionInt(this.objView.CurrentCompanyConfiguration.CompanyID);
        }
        public string GetMainMessage()
        {
            ModelEnterpriseDesign objModel = new ModelEnterpriseDesign();
            return objModel.GetMainMessageInteractive(this.objView.CurrentCompanyConfiguration.CompanyID);
        }

        public int GetDaysExpiration()
        {
            ModelEnterpriseDesign objModel = new ModelEnterpriseDesign();
            return objModel.GetDaysExpiration(this.objView.CurrentCompanyConfiguration.CompanyID);
        }

        #endregion
    }
}
