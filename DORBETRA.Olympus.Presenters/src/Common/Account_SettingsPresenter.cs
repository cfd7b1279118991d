/*
 * Backs the account settings screen. It loads the current user's login and password from the
 * security model, checks and saves a new login and password, and saves or binds the user's
 * personal information through the tracking model. The constructor subscribes SaveUser and
 * GetPersonalInformationUser to view events. ChangePassword is subscribed only in Initialize, so
 * Initialize must run before the view raises ChangePassword, and calling Initialize twice
 * subscribes the handler twice.
 */
using System.Data;
using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Olympus.Views.Common;
using DORBETRA.Olympus.Views.ProcessTracking;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Elrerio.Model;

namespace DORBETRA.Olympus.Presenters.Common
{
	public class Account_SettingsPresenter : BasePresenter
	{
		#region Atributtes
		IAccount_SettingsView objAccountView;
		ModelTracking objModelTracking;
		ModelSecurityManager objModelSecurity;
		bool blnIsPostBack;

		#endregion

		#region Constructors
		public Account_SettingsPresenter (IAccount_SettingsView view, bool isPostBack) : base (view)
		{
			objAccountView = view;
			blnIsPostBack = isPostBack;
			objModelTracking = new ModelTracking();
			objModelSecurity = new ModelSecurityManager();
			objAccountView.SaveUser += new SaveUserHandler(SaveUser);
			objAccountView.GetPersonalInformationUser += new SearchPersonalInformationUserHandler(GetPersonalInformationUser);
		}
		#endregion

		#region Methods

		public void Initialize(bool isPostback)
		{
			objAccountView.ChangePassword += new ChangePasswordAccountHandler(ChangePassword);
			GetUserData(isPostback);
		}

		private void GetUserData (bool isPostback)
		{
			// Fetches the settings row for the current user ID. When no row comes back, none of
			// the view's login or password properties are set.
			DataTable dtSettings = this.objModelSecurity.GetSettings(objAccountView.CurrentIdentity.UserID, null, objAccountView.KeyCode);
			if(dtSettings.Rows.Count>0)
			{
				// UserLogin is filled only on the first request, so a login the user typed
				// survives a postback. ActualLogin and ActualPassword are refreshed on every call
				// and are the reference values ChangePassword compares against.
				if(!isPostback)
					this.objAccountView.UserLogin =dtSettings.Rows[0]["login"].ToString();
				this.objAccountView.ActualLogin =dtSettings.Rows[0]["login"].ToString();
				this.objAccountView.ActualPassword=dtSettings.Rows[0]["password"].ToString();
			}
		}

		private void SendMail()
		{
		}

		public string ChangePassword()
		{
			// The checks run in order: the typed current password must equal ActualPassword, then
			// VerifyPassword must equal NewPassword. The first check that fails returns its
			// message and nothing is saved.
			if(this.objAccountView.ActualPassword == this.objAccountView.UserPassword)
			{
				if(this.objAccountView.VerifyPassword==this.objAccountView.NewPassword)
				{
					//Encripcion nueva_password
					string encryptedLogin =  new ModelBase().Encrypt(this.objAccountView.UserLogin);
					string encryptedPassword = new ModelBase().Encrypt(this.objAccountView.NewPassword);
					// An unchanged login is saved directly. A changed login is first looked up in
					// its encrypted form; if any settings row already uses it, UserLogin is reset
					// to ActualLogin and an already-exists message is returned without saving.
					if(this.objAccountView.ActualLogin==this.objAccountView.UserLogin)	
					{
						this.objModelSecurity.ChangeUserAccount(this.objAccountView.CurrentIdentity.UserID, encryptedLogin, encryptedPassword, this.objAccountView.KeyCode);
						this.objAccountView.ValidateDorbetra = true;
						return "Usuario modificado correctamente";
					}
					else
					{
						DataTable dtSettings = this.objModelSecurity.GetSettings(null, encryptedLogin, this.objAccountView.KeyCode);
						if(dtSettings.Rows.Count>0)
						{
							this.objAccountView.UserLogin = this.objAccountView.ActualLogin;
							return "Usuario ya existente";
						}
						else
						{
							this.objModelSecurity.ChangeUserAccount(this.objAccountView.CurrentIdentity.UserID, encryptedLogin, encryptedPassword, this.objAccountView.KeyCode);
							this.objAccountView.ValidateDorbetra = true;
							return "Usuario modificado correctamente";
						}
					}
					
				}
				else
				{
					return "Las contraseñas no coinciden";
				}
			}
			else 
				return "Contraseña actual incorrecta";
		}
        
		private void SaveUser()
		{
			int newPersonId=this.objModelTracking.SavePersonalInformationUser(this.objAccountView.CurrentIdentity.Id_Persona,
				this.objAccountView.PersonalIdentifier,this.objAccountView.FirstName, this.objAccountView.MiddleName, this.objAccountView.FirstLastName,this.objAccountView.SecondLastName,
				this.objAccountView.Email,this.objAccountView.CurrentCompanyConfiguration.CompanyID, 1, false);
		}

		private void GetPersonalInformationUser()
		{
			DataTable dtInformationUser = new DataTable();
			string msg = string.Empty;
			dtInformationUser = this.objModelTracking.GetPersonalInformationUser(this.objAccountView.CurrentIdentity.Id_Persona);
			this.objAccountView.GetPersonalInformationBind(dtInformationUser);
        }
		#endregion
	}
}
