using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using DORBETRA.Olympus.Presenters.CustomControls;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views.CustomControls.Interfaces;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using SecurityManager.Security;

namespace DORBETRA.Olympus.Application.Resources.UIControls
{
    /// <summary>
    /// Columnas para las personas a mostrar
    /// </summary>
    public partial class UserColumnsDocumentsControl : System.Web.UI.UserControl, IUserColumnsControl
    {
        private UserColumnsControlPresenter objPresenter;

        public event SaveUserColumnsHandler SaveUserColumns;
        public event SaveUserColumnsHandler SaveUserColumnsDocuments;

        public event SearchUserColumnsHandler SearchUserColumns;
        public event SearchUserColumnsHandler SearchUserColumnsDocuments;

        #region Propiedades
        private IDorbetraIdentity objCurrentUser;
        public IDorbetraIdentity CurrentUser
        {
            get { return objCurrentUser; }
            set { objCurrentUser = value; }
        }

        private ICompanyConfiguration objCurrentCompany;
        public ICompanyConfiguration CurrentCompany
        {
            get { return objCurrentCompany; }
            set { objCurrentCompany = value; }
        }

        private string strUserColumns;
        public string UserColumnsForSave
        {
            get { return strUserColumns; }
            set { strUserColumns = value; }
        }

        private DataTable objUserColumnsSource;
        public DataTable dtUserColumns
        {
            get { return objUserColumnsSource; }
            set { objUserColumnsSource = value; }
        }

        private bool blnIsPostBack;
        public bool IsPagePostBack
        {
            get { return blnIsPostBack; }
            set { blnIsPostBack = value; }
        }

        private bool blnShowBtnSave;
        public bool ShowBtnSave
        {
            get { return blnShowBtnSave; }
            set { blnShowBtnSave = value; }
        }
        #endregion Propiedades

        #region Eventos
        /// <summary>
        /// Método que respondé al evento page load y inicializa el presenter
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The presenter is rebuilt on every request. The events below are raised without a
            // null check, so a handler must be attached before they run.
            objPresenter = new UserColumnsControlPresenter(this, IsPostBack);
            objPresenter.Initialize();
            if (!IsPostBack)
            {
                // CheckUncheckUserColumns reads dtUserColumns, so the search must have set it
                // first or the loop throws.
                SearchUserColumnsDocuments();
                CheckUncheckUserColumns();
                // Set only on the first load; the button keeps its visibility through view state
                // on postbacks.
                btnGuardarColumnas.Visible = ShowBtnSave;
            }
        }

        /// <summary>
        /// Método que llama a la lógica para actualizar las columnas 
        /// del usuario de los datagrid de la página.
        /// </summary>
        protected void btnGuardarColumnas_Click(object sender, EventArgs e)
        {
            Save();
        }
        #endregion Eventos

        #region Locales
        /// <summary>
        /// Método que marca o desmarca el check en pantalla
        /// de las columnas que el usuario tiene guardadas.        
        /// </summary>
        private void CheckUncheckUserColumns()
        {
            // Rows whose codigo is not in the list are ignored. bit_activo must be a non-null
            // boolean or the cast throws.
            foreach (DataRow rColumns in dtUserColumns.Rows)
            {
                if (cblPersonasEvaluadas.Items.FindByValue(rColumns["codigo"].ToString()) != null)
                {
                    if ((Boolean)rColumns["bit_activo"]){
                        cblPersonasEvaluadas.Items.FindByValue(rColumns["codigo"].ToString()).Selected = true;
                    }else{
                        cblPersonasEvaluadas.Items.FindByValue(rColumns["codigo"].ToString()).Selected = false;
                    }
                }
            }
        }

        /// <summary>
        /// Metodo para cargar las columnas del repeater.
        /// </summary>
        public void UserColumnsBind(DataTable data)
        {
            dtUserColumns = data;

            cblPersonasEvaluadas.DataSource = data;
            cblPersonasEvaluadas.DataBind();
        }

        /// <summary>
        /// Carga todas las columnas seleccionadas para guardar en BD.
        /// Se crea una cadena con las columnas que el usuario tiene seleccionadas.
        /// </summary>
        public void Save()
        {
            // Builds a pipe-separated list, e.g. RP and EP selected give "RP|EP". Concatenating
            // onto null yields just the new text.
            foreach (ListItem item in cblPersonasEvaluadas.Items)
            {
                if (item.Selected)
                    UserColumnsForSave = UserColumnsForSave + item.Value.Trim() + "|";
            }

            // Stays null when nothing is selected, so trimming the trailing pipe is skipped and
            // null is saved.
            if (UserColumnsForSave != null)
                UserColumnsForSave = UserColumnsForSave.Substring(0, UserColumnsForSave.Length - 1);

            SaveUserColumnsDocuments();
            // Registered after the save handler returns, so it shows only if that handler does not
            // throw.
            ScriptManager.RegisterStartupScript(Page, GetType(), "Mensaje", "alert('La información ha sido guardada.');", true);
        }
        #endregion Locales

    }
}
