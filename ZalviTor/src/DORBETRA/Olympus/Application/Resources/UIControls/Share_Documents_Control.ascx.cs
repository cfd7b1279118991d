/*
 * Code-behind for a user control that lets a user pick documents and people to share them with. It
 * exposes its state to `ShareDocumentsPresenter` through `IShareDocuments`, which the presenter
 * receives in `Page_Load` together with the postback flag. Documents arrive as a dictionary whose
 * keys are '|'-separated. The third segment of each key picks one of five checkbox lists, and the
 * first segment is passed to the client script `AgregaDocumento2`. Selections travel between
 * browser and server in hidden fields, and the save button raises `SaveShareDocumets` for whoever
 * subscribed.
 */
namespace DORBETRA.Olympus.Application.Resources.UIControls
{
    #region Using Directives
    using System;
    using System.Linq;
    using System.Web.UI;
    using DORBETRA.Olympus.Application.Utils;
    using DORBETRA.Olympus.Presenters.CustomControls;
    using DORBETRA.Olympus.Views.CustomControls.Interfaces;
    using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
    #endregion
    public partial class Share_Documents_Control : UserControl, IShareDocuments
    {
        #region IShareDocuments Members

        /// <summary>
        /// Like the next four properties, this reads and writes a hidden field. A value set here is
        /// rendered into the page and comes back with the next post, so client script can change it
        /// between requests.
        /// </summary>
        public string IsCloud
        {
            get
            {
                return hdnIsCloud.Value;
            }
            set
            {
                hdnIsCloud.Value = value;
            }
        }

        public string IsTraking
        {
            get
            {
                return hdnIsTraking.Value;
            }
            set
            {
                hdnIsTraking.Value = value;
            }
        }

        public string arrayIdUser
        {
            get
            {
                return hdnRegistersSelected.Value;
            }
            set
            {
                hdnRegistersSelected.Value = value;
            }
        }

        public string arrayIdDocuments
        {
            get
            {
                return hdnDocumentsId.Value;
            }
            set
            {
                hdnDocumentsId.Value = value;
            }
        }

        public string arrayIdCandidates
        {
            get
            {
                return hdnArrayUsersId.Value;
            }
            set
            {
                hdnArrayUsersId.Value = value;
            }
        }

        private int _CompanyID;
        /// <summary>
        /// This property, `CurrenUserId` and `VacanteId` use plain instance fields. They hold only
        /// what is set during the current request and start at zero on every postback.
        /// </summary>
        public int CompanyID
        {
            get
            {
                return this._CompanyID;
            }
            set
            {
                this._CompanyID = value;
            }
        }

        private int _currentUserId;
        public int CurrenUserId
        {
            get
            {
                return this._currentUserId;
            }
            set
            {
                this._currentUserId = value;
            }
        }

        private int _vacanteId;
        public int VacanteId
        {
            get
            {
                return this._vacanteId;
            }
            set
            {
                this._vacanteId = value;
            }
        }

        #endregion

        #region Variables Locales
        // Variables que nos permiten saber si se controlaron las acciones de postback
        // de los controles del usuario
        private bool blnIsPostBack;
        // Define el objeto presentador
        private ShareDocumentsPresenter objPresenter;

        #endregion

        #region Implementacion de la interfaz

        // Este evento carga los documentos disponibles para compartir
        public event LoadShareDocuments LoadShareDocuments;

        // Este evento es para cargar los candidatos de la vacante seleccionada
        public event SearchPeopleShareDocumentsHandler SearchPeopleShareDocumets;

        // Este evento carga los documentos seleccionados a compartir
        public event ShareDocumentsSaveHandler SaveShareDocumets;

        public DateTime FechaVigencia
        {
            get
            {
                // Returns the current time when the box is empty or still shows the bare mask. Any
                // other text goes through `Convert.ToDateTime` with the current culture and throws
                // `FormatException` if it cannot be parsed.
                return (!txtFecha.Text.Equals(string.Empty) && !txtFecha.Text.Equals("__/__/____")) ? Convert.ToDateTime(txtFecha.Text) : System.DateTime.Now;
            }
        }

        #endregion

        #region Events OnPage_Load

        /// <summary>
        /// A new presenter is built on every request, postbacks included, so the events below have
        /// subscribers only after `Initialize` has run.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Crea el Presenter pasándole el control por el contructor
            objPresenter = new ShareDocumentsPresenter(this, IsPostBack);
            objPresenter.Initialize();

                // `ListItem` attributes are not kept in view state, so the onclick handlers are
                // added again on each load. Only items already in the lists when these loops run
                // get them. For a value "15|a|CV" the handler is "AgregaDocumento2(this,15);".
                foreach (System.Web.UI.WebControls.ListItem item in cblCV.Items)
                    item.Attributes.Add("onclick", "AgregaDocumento2(this," + item.Value.Split('|')[0] + ");");

                foreach (System.Web.UI.WebControls.ListItem item in cblPsi.Items)
                    item.Attributes.Add("onclick", "AgregaDocumento2(this," + item.Value.Split('|')[0] + ");");

                foreach (System.Web.UI.WebControls.ListItem item in cblCom.Items)
                    item.Attributes.Add("onclick", "AgregaDocumento2(this," + item.Value.Split('|')[0] + ");");

                foreach (System.Web.UI.WebControls.ListItem item in cblDv.Items)
                    item.Attributes.Add("onclick", "AgregaDocumento2(this," + item.Value.Split('|')[0] + ");");

                foreach (System.Web.UI.WebControls.ListItem item in cblEnt.Items)
                    item.Attributes.Add("onclick", "AgregaDocumento2(this," + item.Value.Split('|')[0] + ");");
        }
        #endregion

        #region Methods Specifics
        // Este metodo realiza el enlace de los documentos a los controles especificos
        /// <summary>
        /// Este metodo realiza el enlace de los documentos a los controles especificos
        /// </summary>
        public void LoadShareDocumentsBind(System.Collections.Generic.Dictionary<string, string> docs)
        {
            // Each key must have at least three '|' segments, or `Split('|')[2]` throws
            // `IndexOutOfRangeException`. A key "7|x|DV" goes only to `cblDv`, because the segment
            // is compared exactly and is case-sensitive. The CV and DV lists are bound
            // unconditionally.
            CheckBoxLisFill(cblCV, from p in docs
                                   where (p.Key.Split('|')[2].Equals("CV"))
                                   select p);

            // Casting to `BasePage` throws `InvalidCastException` if the control sits on any other
            // page type. When a flag is off, its list is left unbound and its section stays
            // hidden.
            if (((BasePage)this.Page).ShowPsychometrics)
            {
                CheckBoxLisFill(cblPsi, from p in docs
                                        where (p.Key.Split('|')[2].Equals("PSI"))
                                        select p);
                // Each section uses its own script key, so the three show scripts can all be
                // registered in one request without replacing one another.
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "ShowPsicometrics", @"$('#PSI').show();", true);
            }

            if (((BasePage)this.Page).ShowCompetences)
            {
                CheckBoxLisFill(cblCom, from p in docs
                                        where (p.Key.Split('|')[2].Equals("COM"))
                                        select p);
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "ShowCompetences", @"$('#COMP').show();", true);
            }

            CheckBoxLisFill(cblDv, from p in docs
                                   where (p.Key.Split('|')[2].Equals("DV"))
                                   select p);

            if (((BasePage)this.Page).ShowInterview)
            {
                CheckBoxLisFill(cblEnt, from p in docs
                                        where (p.Key.Split('|')[2].Equals("ENT"))
                                        select p);
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "ShowInterview", @"$('#ENT').show();", true);
            }
        }

        public void SharePeopleDocumentsBind(System.Collections.Generic.Dictionary<string, string> usuarios)
        {
            // Fills the people drop-down from the dictionary, with the
            // `SelectionOptions.Seleccione` option passed along.
            UIUtils.SetDictionaryInList(this.ddlPersonas, usuarios, SelectionOptions.Seleccione);
        }

        private void CheckBoxLisFill(System.Web.UI.WebControls.CheckBoxList cbl, System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, string>> dictionary)
        {
            // Dictionary keys become the item values that `Page_Load` splits, and dictionary
            // values become the visible text. The LINQ query passed in is deferred and only runs
            // during `DataBind`.
            cbl.DataValueField = "Key";
            cbl.DataTextField = "Value";
            cbl.DataSource = dictionary;
            cbl.DataBind();
        }
        #endregion

        protected void imgAddPerson_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        { }

        protected void btn_Guardar_Click(object sender, EventArgs e)
        {
            // Nothing is saved here. The work happens only in a subscribed handler, and with no
            // subscriber the call is skipped.
            if (SaveShareDocumets != null) SaveShareDocumets();
            // The success alert is registered whenever the line above returns, including when no
            // handler was attached. If the handler throws, this line is not reached.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "mensaje", "alert('Los documentos han sido compartidos con éxito.');", true);
        }
    }
}
