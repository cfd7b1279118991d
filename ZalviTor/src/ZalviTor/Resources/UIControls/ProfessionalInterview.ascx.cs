/*
 * A web user control that acts as the view for a professional interview form. Each section is
 * rated on a shared domain-range scale and holds either free text or a grid of entries. Most view
 * properties wrap hidden fields, so handlers set those properties and then raise an event, and the
 * subscriber reads the input back through the same properties. The general save gathers up to
 * nineteen section entries, raises the delete-previous event once, then raises the section save
 * event once per entry. The interface methods near the end bind the scale to the rating lists and
 * restore saved values into the controls.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DORBETRA.Olympus.Application;
using DORBETRA.Olympus.Views.Interview.Interfaces;
using DORBETRA.Olympus.Presenters.Interview;
using DORBETRA.Olympus.Views.Interview.Delegates;

namespace ZalviTor.Resources.UIControls
{
    public partial class ProfessionalInterview : System.Web.UI.UserControl, IProfessional_InterviewView
    {

        #region Attributes

        /// <summary>
        /// Created anew in every Page_Load, so it can only be used after Page_Load has run.
        /// GetDomainRangeId and GetValueDomainRange read the scale table through it.
        /// </summary>
        private Professional_InterviewPresenter objPresenter;
        /// <summary>
        /// Holds the entity objects built by GetEntityData. A new control instance starts it empty
        /// on each request. btnOk_Save clears it before gathering again, so entries are not doubled
        /// when it runs straight after bnt_Save_General_Click in the same request.
        /// </summary>
        private ArrayList EntityList = new ArrayList(); //Lista a guardar
        //Codigos de las seciones 
        private string Experiencia = "EXP";
        /// <summary>
        /// Together with EXP above, these nineteen codes tag the section entries. GetEntityData
        /// adds each code at most once, so a list of nineteen entities means every section was
        /// filled in.
        /// </summary>
        private string Logros = "LOG";
        private string Formacion = "FAC";
        private string Conocimiento = "CON";
        private string SituacionPersonal = "SIT";
        private string CortoPlazo = "CPL";
        private string MedianoPlazo = "MPL";
        private string LargoPlazo = "LPL";
        private string Profesionales = "PRO";
        private string Económicas = "ECO";
        private string AlPuesto = "PTO";
        private string AlaEmpresa = "EMP";
        private string Adaptación = "CUL";
        private string CambioResidencia = "RES";
        private string Viajar = "VIA";
        private string Horario = "HOR";
        private string SueldoBase = "SUE";
        private string Comisiones = "COM";
        private string Prestaciones = "PRE";
        /// <summary>
        /// Backing store for id_subseccion. Unlike the hidden-field properties it lasts only for
        /// the current request, so OnCommand sets it just before raising a delete event.
        /// </summary>
        private int subseccion;
        #endregion

        #region Delegates
        /// <summary>
        /// These events are raised with no arguments by the add handlers, OnCommand and btnOk_Save.
        /// Each raiser sets the matching view properties first, so a subscriber must read its input
        /// from those properties at the moment the event fires.
        /// </summary>
        public event SaveCon SaveCon;
        public event SaveExp SaveExp;
        public event SaveForm SaveForm;
        public event SaveLog SaveLog;
        public event SaveSeccionCaract SaveSeccionCaract;
        /// <summary>
        /// The four delete events depend on id_subseccion holding the row id parsed from the delete
        /// button's command argument.
        /// </summary>
        public event DeleteCon DeleteCon;
        public event DeleteExp DeleteExp;
        public event DeleteLog DeleteLog;
        public event DeleteFor DeleteFor;
        /// <summary>
        /// Raised once by btnOk_Save before any SaveSeccionCaract, so the new entries are sent only
        /// after the previous interview's records have been asked to be removed.
        /// </summary>
        public event DeletePreviousInterview DeletePreviousInterview;
        #endregion

        #region Methods

        /*
         * funcion para obtener el id de rango del dominio con su valor
         */ 
        protected int GetDomainRangeId(int value)
        {
            // Maps a rating value (the selected valor) to the id of the scale row holding it,
            // looking only at the first four rows. Each match overwrites result, so if two rows
            // share a value the later row wins, and an unmatched value returns 0. Example: rows
            // (7, valor 1), (8, 2), (9, 3), (10, 4) with value 3 give 9. The table is fetched from
            // the presenter again on every call.
            int result = 0;
            int id1, id2, id3, id4, value1, value2, value3, value4; 
            DataTable tbl = objPresenter.RangeDomainObj();
            // With zero or one row in the scale table no row is read and the result stays 0.
            if (tbl.Rows.Count > 1)
            {
                id1 = int.Parse(tbl.Rows[0]["id_rango_dominio"].ToString());//1
                value1 = int.Parse(tbl.Rows[0]["valor"].ToString());
                id2 = int.Parse(tbl.Rows[1]["id_rango_dominio"].ToString());//2
                value2 = int.Parse(tbl.Rows[1]["valor"].ToString());
                id3 = int.Parse(tbl.Rows[2]["id_rango_dominio"].ToString());//3
                value3 = int.Parse(tbl.Rows[2]["valor"].ToString());
                id4 = int.Parse(tbl.Rows[3]["id_rango_dominio"].ToString());//4
                value4 = int.Parse(tbl.Rows[3]["valor"].ToString());

                if (value == value1)
                    result = id1;
                if (value == value2)
                    result = id2;
                if (value == value3)
                    result = id3; 
                if (value == value4)
                    result = id4; 
            }
            return result;
        }

        /*
         * funcion para obtener el valor del dominio con su id
         */ 
        protected int GetValueDomainRange(int domainRange)
        {
            // The inverse of GetDomainRangeId: it turns a stored scale id back into its valor so a
            // radio list can reselect it. With the rows above, id 8 returns 2, and an id not found
            // among the first four rows returns 0.
            int result = 0;
            int id1, id2, id3, id4, value1, value2, value3, value4;
            DataTable tbl = objPresenter.RangeDomainObj();
            if (tbl.Rows.Count > 1)
            {
                id1 = int.Parse(tbl.Rows[0]["id_rango_dominio"].ToString());//1
                value1 = int.Parse(tbl.Rows[0]["valor"].ToString());
                id2 = int.Parse(tbl.Rows[1]["id_rango_dominio"].ToString());//2
                value2 = int.Parse(tbl.Rows[1]["valor"].ToString());
                id3 = int.Parse(tbl.Rows[2]["id_rango_dominio"].ToString());//3
                value3 = int.Parse(tbl.Rows[2]["valor"].ToString());
                id4 = int.Parse(tbl.Rows[3]["id_rango_dominio"].ToString());//4
                value4 = int.Parse(tbl.Rows[3]["valor"].ToString());

                if (domainRange == id1)
                    result = value1;
                if (domainRange == id2)
                    result = value2;
                if (domainRange == id3)
                    result = value3;
                if (domainRange == id4)
                    result = value4;
            }
            return result;
        }
        /*
         * Recoleccion de datos de toda el abordaje de entrevista
         */ 
        private void GetEntityData()
        {
            // Builds one entity per answered section. A section is skipped unless its rating is
            // chosen and it has content, meaning grid rows or non-empty text. All entities share
            // the candidate, interviewer, history group and vacancy read from hidden fields, plus
            // today's date and an active flag of true. If any of those hidden fields is empty or
            // not numeric, the int.Parse in its getter throws.
            entity Entity;

            // Grid sections store no text. Instead they point at the characteristic id held in a
            // hidden field on the first grid row and are marked incomplete. The text sections
            // further down use characteristic id 0 and set complete to true.
            if (rngo_dominio_Expreriencia.SelectedValue != "" && gvExperienciaProfesional.Rows.Count > 0)
            {
                Entity = new entity();
                Entity.Code = Experiencia;
                Entity.Id_candidate = PersonaProcesoID;
                Entity.Interviewer = interviewer;
                Entity.Id_history_group = id_history_group;
                Entity.Id_vacancy = id_vacancy;
                Entity.Text = "";
                Entity.Active_bit = true;
                Entity.Actualizate_date = DateTime.Today;
                // The selected item's value is its valor text, parsed to an int and turned into a
                // scale row id.
                Entity.Id_domain = GetDomainRangeId(int.Parse(rngo_dominio_Expreriencia.SelectedValue));
                // Only the first row's hidden field is read; later rows of the grid are not
                // consulted.
                Entity.Id_caract = int.Parse(((HiddenField)gvExperienciaProfesional.Rows[0].Cells[4].FindControl("hdfcaractId")).Value);
                Entity.Complete = false;
                EntityList.Add(Entity);
            }

            if (rngo_logros_alcanzados.SelectedValue != "" && gvLogrosAlcanzados.Rows.Count > 0)
            {
                Entity = new entity();
                Entity.Code = Logros;
                Entity.Id_candidate = PersonaProcesoID;
                Entity.Interviewer = interviewer;
                Entity.Id_history_group = id_history_group;
                Entity.Id_vacancy = id_vacancy;
                Entity.Text = "";
                Entity.Active_bit = true;
                Entity.Actualizate_date = DateTime.Today;
                Entity.Id_domain = GetDomainRangeId(int.Parse(rngo_logros_alcanzados.SelectedValue));
                // Achievements look up hdfCaracId, a different control id from the hdfcaractId
                // used by the other three grids.
                Entity.Id_caract = int.Parse(((HiddenField)gvLogrosAlcanzados.Rows[0].Cells[4].FindControl("hdfCaracId")).Value);
                Entity.Complete = false;
                EntityList.Add(Entity);
            }

            if (rngo_Formacion_academica.SelectedValue != "" && gvFormacionAcademica.Rows.Count > 0)
            {
                Entity = new entity();
                Entity.Code = Formacion;
                Entity.Id_candidate = PersonaProcesoID;
                Entity.Interviewer = interviewer;
                Entity.Id_history_group = id_history_group;
                Entity.Id_vacancy = id_vacancy;
                Entity.Text = "";
                Entity.Active_bit = true;
                Entity.Actualizate_date = DateTime.Today;
                Entity.Id_domain = GetDomainRangeId(int.Parse(rngo_Formacion_academica.SelectedValue));
                Entity.Id_caract = int.Parse(((HiddenField)gvFormacionAcademica.Rows[0].Cells[4].FindControl("hdfcaractId")).Value);
                Entity.Complete = false;
                EntityList.Add(Entity);
            }
            
            if (rngo_conocimientos.SelectedValue != "" && gvConocimientos.Rows.Count > 0)
            {
                Entity = new entity();
                Entity.Code = Conocimiento;
                Entity.Id_candidate = PersonaProcesoID;
                Entity.Interviewer = interviewer;
                Entity.Id_history_group = id_history_group;
                Entity.Id_vacancy = id_vacancy;
                Entity.Text = "";
                Entity.Active_bit = true;
                Entity.Actualizate_date = DateTime.Today;
                Entity.Id_domain = GetDomainRangeId(int.Parse(rngo_conocimientos.SelectedValue));
                // Knowledge reads through cell 3 of the first row, whereas experience,
                // achievements and training use cell 4.
                Entity.Id_caract = int.Parse(((HiddenField)gvConocimientos.Rows[0].Cells[3].FindControl("hdfcaractId")).Value);
                Entity.Complete = false;
                EntityList.Add(Entity);
            }

            // Personal situation needs both a rating and text; the text itself is what is stored
            // under SIT.
            if (rngo_situacion_personal.SelectedValue != "" && txt_sit_personal.Text != "") {
                Entity = new entity();
                Entity.Code = SituacionPersonal;
                Entity.Id_candidate = PersonaProcesoID;
                Entity.Interviewer = interviewer;
                Entity.Id_history_group = id_history_group;
                Entity.Id_vacancy = id_vacancy;
                Entity.Text = txt_sit_personal.Text;
                Entity.Active_bit = true;
                Entity.Actualizate_date = DateTime.Today;
                Entity.Id_domain = GetDomainRangeId(int.Parse(rngo_situacion_personal.SelectedValue));
                Entity.Id_caract = 0;
                Entity.Complete = true;
                EntityList.Add(Entity);
            }

            // The goals share one rating but are saved as three entries, CPL, MPL and LPL. Once
            // the rating and any one of the three texts are filled, all three are added even if
            // the other texts are empty, so this block always contributes three entries or none.
            if (rngo_metas_profesionales.SelectedValue != "" && (txtCortoPlazo.Text != "" || txtMedianoPlazo.Text != "" || txtLargoPlazo.Text != ""))
            {
                #region CortoPlazo
                Entity = new entity();
                Entity.Code = CortoPlazo;
                Entity.Id_candidate = PersonaProcesoID;
                Entity.Interviewer = interviewer;
                Entity.Id_history_group = id_history_group;
                Entity.Id_vacancy = id_vacancy;
                Entity.Text = txtCortoPlazo.Text;
                Entity.Active_bit = true;
                Entity.Actualizate_date = DateTime.Today;
                // GetDomainRangeId runs once per entry, so this block fetches the scale table
                // three times for the same selected value.
                Entity.Id_domain = GetDomainRangeId(int.Parse(rngo_metas_profesionales.SelectedValue));
                Entity.Id_caract = 0;
                Entity.Complete = true;
                EntityList.Add(Entity);

                #endregion

                #region MedianoPlazo
                Entity = new entity();
                Entity.Code = MedianoPlazo;
                Entity.Id_candidate = PersonaProcesoID;
                Entity.Interviewer = interviewer;
                Entity.Id_history_group = id_history_group;
                Entity.Id_vacancy = id_vacancy;
                Entity.Text = txtMedianoPlazo.Text;
                Entity.Active_bit = true;
                Entity.Actualizate_date = DateTime.Today;
                Entity.Id_domain = GetDomainRangeId(int.Parse(rngo_metas_profesionales.SelectedValue));
                Entity.Id_caract = 0;
                Entity.Complete = true;
                EntityList.Add(Entity);
                #endregion

                #region LargoPlazo
                Entity = new entity();
                Entity.Code = LargoPlazo;
                Entity.Id_candidate = PersonaProcesoID;
                Entity.Interviewer = interviewer;
                Entity.Id_history_group = id_history_group;
                Entity.Id_vacancy = id_vacancy;
                Entity.Text = txtLargoPlazo.Text;
                Entity.Active_bit = true;
                Entity.Actualizate_date = DateTime.Today;
                Entity.Id_domain = GetDomainRangeId(int.Parse(rngo_metas_profesionales.SelectedValue));
                Entity.Id_caract = 0;
                Entity.Complete = true;
                EntityList.Add(Entity);
                #endregion
            }

            // Same pattern as the goals: one rating yields two entries, PRO and ECO, and both are
            // added when either text is present.
            if (rngo_Expectativas.SelectedValue != "" && (txt_expectatives_Economic.Text != "" || txt_expectatives_Profesional.Text != "")) {

                #region Profesionales
                Entity = new entity();
                Entity.Code = Profesionales;
                Entity.Id_candidate = PersonaProcesoID;
                Entity.Interviewer = interviewer;
                Entity.Id_history_group = id_history_group;
                Entity.Id_vacancy = id_vacancy;
                Entity.Text = txt_expectatives_Profesional.Text;
                Entity.Active_bit = true;
                Entity.Actualizate_date = DateTime.Today;
                Entity.Id_domain = GetDomainRangeId(int.Parse(rngo_Expectativas.SelectedValue));
                Entity.Id_caract = 0;
                Entity.Complete = true;
                EntityList.Add(Entity);
                #endregion

                #region Economicas
                Entity = new entity();
                Entity.Code = Económicas;
                Entity.Id_candidate = PersonaProcesoID;
                Entity.Interviewer = interviewer;
                Entity.Id_history_group = id_history_group;
                Entity.Id_vacancy = id_vacancy;
                Entity.Text = txt_expectatives_Economic.Text;
                Entity.Active_bit = true;
                Entity.Actualizate_date = DateTime.Today;
                Entity.Id_domain = GetDomainRangeId(int.Parse(rngo_Expectativas.SelectedValue));
                Entity.Id_caract = 0;
                Entity.Complete = true;
                EntityList.Add(Entity);
                #endregion
            }

            // Motivation yields PTO and EMP under one rating, and both are added when either text
            // is present.
            if (rngo_Motivacion.SelectedValue != "" &&  (txt_motivacion_alPuesto.Text != "" || txt_motivacion_aEmpresa.Text != ""))
            {
	            #region AlPuesto
                Entity = new entity();
                Entity.Code = AlPuesto;
                Entity.Id_candidate = PersonaProcesoID;
                Entity.Interviewer = interviewer;
                Entity.Id_history_group = id_history_group;
                Entity.Id_vacancy = id_vacancy;
                Entity.Text = txt_motivacion_alPuesto.Text;
                Entity.Active_bit = true;
                Entity.Actualizate_date = DateTime.Today;
                Entity.Id_domain = GetDomainRangeId(int.Parse(rngo_Motivacion.SelectedValue));
                Entity.Id_caract = 0;
                Entity.Complete = true;
                EntityList.Add(Entity);
	            #endregion

	            #region AlaEmpresa
                Entity = new entity();
                Entity.Code = AlaEmpresa;
                Entity.Id_candidate = PersonaProcesoID;
                Entity.Interviewer = interviewer;
                Entity.Id_history_group = id_history_group;
                Entity.Id_vacancy = id_vacancy;
                Entity.Text = txt_motivacion_aEmpresa.Text;
                Entity.Active_bit = true;
                Entity.Actualizate_date = DateTime.Today;
                Entity.Id_domain = GetDomainRangeId(int.Parse(rngo_Motivacion.SelectedValue));
                Entity.Id_caract = 0;
                Entity.Complete = true;
                EntityList.Add(Entity);
	            #endregion
            }

            // Cultural adaptation needs both its rating and its text.
            if (rngo_AdaptaCulture.SelectedValue != "" && txt_AdaptacionCulture.Text != "")
            {
                #region Adaptación
                Entity = new entity();
                Entity.Code = Adaptación;
                Entity.Id_candidate = PersonaProcesoID;
                Entity.Interviewer = interviewer;
                Entity.Id_history_group = id_history_group;
                Entity.Id_vacancy = id_vacancy;
                Entity.Text = txt_AdaptacionCulture.Text;
                Entity.Active_bit = true;
                Entity.Actualizate_date = DateTime.Today;
                Entity.Id_domain = GetDomainRangeId(int.Parse(rngo_AdaptaCulture.SelectedValue));
                Entity.Id_caract = 0;
                Entity.Complete = true;
                EntityList.Add(Entity);
                #endregion
            }

            // The three availability sections have no rating list. They are saved whenever their
            // option list has a selection, with the scale id fixed to the row whose valor is 1.
            if (rbOptionCambioResidencia.SelectedValue != "") {
                #region CambioResidencia
                Entity = new entity();
                Entity.Code = CambioResidencia;
                Entity.Id_candidate = PersonaProcesoID;
                Entity.Interviewer = interviewer;
                Entity.Id_history_group = id_history_group;
                Entity.Id_vacancy = id_vacancy;
                // The text is the option value, then eleven spaces, then the limitation text.
                // GetRPDispRValues splits it back with Substring(0, 2) and Substring(13), which
                // lines up only when the option value is two characters long (2 + 11 = 13).
                // Example: value "XY" and limitation "abc" are stored as "XY", eleven spaces and
                // "abc", and are read back as "XY" and "abc".
                Entity.Text = rbOptionCambioResidencia.SelectedValue.ToString()+"           "+txtLimitacionesCambioResidencia.Text;
                Entity.Active_bit = true;
                Entity.Actualizate_date = DateTime.Today;
                Entity.Id_domain = GetDomainRangeId(1);
                Entity.Id_caract = 0;
                Entity.Complete = true;
                EntityList.Add(Entity);
                #endregion
            }

            if (rbOptionViajar.SelectedValue != "") {
                #region Viajar
                Entity = new entity();
                Entity.Code = Viajar;
                Entity.Id_candidate = PersonaProcesoID;
                Entity.Interviewer = interviewer;
                Entity.Id_history_group = id_history_group;
                Entity.Id_vacancy = id_vacancy;
                // Same layout as the residence entry; it is read back by GetRPDispVValues.
                Entity.Text = rbOptionViajar.SelectedValue.ToString() + "           " + txtLimitacionesViajar.Text;
                Entity.Active_bit = true;
                Entity.Actualizate_date = DateTime.Today;
                Entity.Id_domain = GetDomainRangeId(1);
                Entity.Id_caract = 0;
                Entity.Complete = true;
                EntityList.Add(Entity);
                #endregion
            }

            if (rbOptionHorario.SelectedValue != "") {
                #region Horario
                Entity = new entity();
                Entity.Code = Horario;
                Entity.Id_candidate = PersonaProcesoID;
                Entity.Interviewer = interviewer;
                Entity.Id_history_group = id_history_group;
                Entity.Id_vacancy = id_vacancy;
                // Same layout again; it is read back by GetRPDispHValues.
                Entity.Text = rbOptionHorario.SelectedValue.ToString() + "           " + txtLimitacionesHorario.Text;
                Entity.Active_bit = true;
                Entity.Actualizate_date = DateTime.Today;
                Entity.Id_domain = GetDomainRangeId(1);
                Entity.Id_caract = 0;
                Entity.Complete = true;
                EntityList.Add(Entity);
                #endregion

            }

            // Income yields SUE, COM and PRE under one rating, and all three are added when any of
            // the three texts is present.
            if (rngo_nivelIngresos.SelectedValue != "" && (txtSueldoBase.Text != "" || txtComisiones.Text != "" || txtPrestaciones.Text != ""))
            {
                #region SueldoBase
                Entity = new entity();
                Entity.Code = SueldoBase;
                Entity.Id_candidate = PersonaProcesoID;
                Entity.Interviewer = interviewer;
                Entity.Id_history_group = id_history_group;
                Entity.Id_vacancy = id_vacancy;
                Entity.Text = txtSueldoBase.Text;
                Entity.Active_bit = true;
                Entity.Actualizate_date = DateTime.Today;
                Entity.Id_domain = GetDomainRangeId(int.Parse(rngo_nivelIngresos.SelectedValue));
                Entity.Id_caract = 0;
                Entity.Complete = true;
                EntityList.Add(Entity);
                #endregion

                #region Comisiones
                Entity = new entity();
                Entity.Code = Comisiones;
                Entity.Id_candidate = PersonaProcesoID;
                Entity.Interviewer = interviewer;
                Entity.Id_history_group = id_history_group;
                Entity.Id_vacancy = id_vacancy;
                Entity.Text = txtComisiones.Text;
                Entity.Active_bit = true;
                Entity.Actualizate_date = DateTime.Today;
                Entity.Id_domain = GetDomainRangeId(int.Parse(rngo_nivelIngresos.SelectedValue));
                Entity.Id_caract = 0;
                Entity.Complete = true;
                EntityList.Add(Entity);
                #endregion
                #region Prestaciones
                Entity = new entity();
                Entity.Code = Prestaciones;
                Entity.Id_candidate = PersonaProcesoID;
                Entity.Interviewer = interviewer;
                Entity.Id_history_group = id_history_group;
                Entity.Id_vacancy = id_vacancy;
                Entity.Text = txtPrestaciones.Text;
                Entity.Active_bit = true;
                Entity.Actualizate_date = DateTime.Today;
                Entity.Id_domain = GetDomainRangeId(int.Parse(rngo_nivelIngresos.SelectedValue));
                Entity.Id_caract = 0;
                Entity.Complete = true;
                EntityList.Add(Entity);
                #endregion
            }
        }

        /*
         * funcion para validar los rangos en los acordeones cada vez que se cargue cualquier pagina o evento
         */ 
        private void ValidateRangos()
        {
            // Clears the warning text posted back in hdnValidator, which bnt_Save_General_Click
            // checks. It then queues scripts that hide the warning labels and rerun ValidateAll
            // for all sections. ScriptManager ignores a second registration with the same type and
            // key in one request, so calling this overload twice per request queues its scripts
            // only once.
            hdnValidator.Value = "";
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "HideAll1", "HideAllWarningLabels();", true);
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "ShowHide1", "ValidateAll('NONE');", true);
        }
        /*
         * funcion para validar los rangos en los acordeones cada vez que se cargue un evento de accordeones
         */ 
        private void ValidateRangos(string rblCurrent)
        {
            // The overload used when one radio list changes: it passes that list's validation
            // group name to ValidateAll in place of 'NONE'. Its keys differ from those of the
            // other overload, so both sets of scripts can be queued in the same request.
            hdnValidator.Value = "";
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "HideAll2", "HideAllWarningLabels();", true);
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "ShowHide2", "ValidateAll('" + rblCurrent + "');", true);
        }


        private void configPage(){
        }

        #endregion


        protected void Page_Load(object sender, EventArgs e)
        {
            // Validation scripts are queued here only on the first load; on postbacks the
            // individual handlers queue them.
            if(!IsPostBack)ValidateRangos();
            configPage();
            // hdn_title is cleared on every load, so a title reaches the save only when
            // btn_agrega_formacion_Click sets titles later in the same request.
            hdn_title.Value = "";
            // These hidden fields are written before the presenter is built and initialized, so
            // they already hold today's date and history group 2 when Initialize runs. The value 2
            // matches the constant returned by IdHistoryGroup.
            actualizate_date = DateTime.Today;
            id_history_group = 2;
            //Inicializa la ejecucion del presenter
            objPresenter = new Professional_InterviewPresenter(this, IsPostBack);
            objPresenter.Initialize();
        }

        #region Experiencia

        protected void btn_agrega_Experiencia_Click(object sender, EventArgs e)
        {
            // hdn_ValuesToSave carries the new row as pipe-separated fields in the order
            // area|position|years|responsibilities; fewer than four parts makes the indexing
            // throw. Example: "Sales|Manager|3|Accounts" sets area to "Sales" and years to "3".
            string[] values = hdn_ValuesToSave.Value.ToString().Split('|');
            area = values[0].ToString();
            position = values[1].ToString();
            years = values[2].ToString();
            responsabilites = values[3].ToString();
            code = Experiencia;
            active_bit = true;

            // If the grid already has rows, the new entry joins the existing characteristic:
            // newregister is false and the id comes from the first row. On an empty grid,
            // newregister is true and the id is 0, so the save subscriber can tell a first entry
            // from a later one.
            if (gvExperienciaProfesional.Rows.Count > 0)
            {
                string Id_caract = ((HiddenField)gvExperienciaProfesional.Rows[0].Cells[4].FindControl("hdfcaractId")).Value;                
                newregister = false;
                id_caract = int.Parse(Id_caract);
                // The event is raised only when something has subscribed; with no subscriber the
                // properties are set but nothing is stored.
                if (SaveExp != null)
                {                    
                    SaveExp();//save
                }                
            }
            else
            {
                newregister = true;
                id_caract = 0;
                if (SaveExp != null)
                {                    
                    SaveExp();//save
                }                
            }

            // Jumps the browser to the section anchor and reruns maxLength; the section accordion
            // is then set up again through BasePage after the partial postback.
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "location.href='#Experiencia'; maxLength();", true);
            ValidateRangos();
            ((BasePage)this.Page).ExecuteScriptInUpdatePanel("$('#divExperiencia').accordion({collapsible: true});");
        }

        #endregion

        #region Logro
        protected void btn_Agrega_Logro_Click(object sender, EventArgs e)
        {
            // Achievement values arrive as description|indicator|period|place. These setters share
            // hdnValue1 to hdnValue4 with the experience, training and knowledge properties, so
            // only the most recently set section's values are held at any time.
            string[] values = hdn_ValuesToSave.Value.ToString().Split('|');
            description_logre = values[0].ToString();
            indicator = values[1].ToString();
            periode = values[2].ToString();
            place = values[3].ToString();
            code = Logros;

            if (gvLogrosAlcanzados.Rows.Count > 0)
            {
                string Id_caract = ((HiddenField)gvLogrosAlcanzados.Rows[0].Cells[4].FindControl("hdfCaracId")).Value;
                newregister = false;
                id_caract = int.Parse(Id_caract);
                if (SaveLog != null)
                {
                    SaveLog();//save
                }
            }
            else
            {
                newregister = true;
                id_caract = 0;
                if (SaveLog != null)
                {
                    SaveLog();//save
                }
            }
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "location.href='#Logros';maxLength();", true);
            ValidateRangos();
            ((BasePage)this.Page).ExecuteScriptInUpdatePanel("$('#divLogros').accordion({collapsible: true});");
        }
        #endregion

        #region Formacion
        protected void btn_agrega_formacion_Click(object sender, EventArgs e)
        {
                // Training values arrive as specialty|institution|period|titles. The titles value
                // goes to hdn_title rather than hdnValue4.
                string[] values = hdn_ValuesToSave.Value.ToString().Split('|');
                especiality = values[0].ToString();
                institution = values[1].ToString();
                periode = values[2].ToString();
                titles = values[3].ToString();
                code = Formacion;

                if (gvFormacionAcademica.Rows.Count > 0)
                {
                    string Id_caract = ((HiddenField)gvFormacionAcademica.Rows[0].Cells[4].FindControl("hdfcaractId")).Value;
                    newregister = false;
                    id_caract = int.Parse(Id_caract);
                    if (SaveForm != null)
                    {
                        SaveForm();//save
                    }
                }
                else
                {
                    newregister = true;
                    id_caract = 0;
                    if (SaveForm != null)
                    {
                        SaveForm();//save
                    }
                }

                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "location.href='#Formacion';maxLength();", true);
                ValidateRangos();
                hdnValidator.Value = "";
            ((BasePage)this.Page).ExecuteScriptInUpdatePanel("$('#divFormacion').accordion({collapsible: true});");
        }
        #endregion

        #region Conocimientos
        protected void btn_agrega_conocimiento_Click(object sender, EventArgs e)
        {
            // Knowledge uses three parts, topic|institution|level, and no fourth part is read.
            string[] values = hdn_ValuesToSave.Value.ToString().Split('|');
            teme = values[0].ToString();
            institution = values[1].ToString();
            domain_grade = values[2].ToString();
            active_bit = true;
            code = Conocimiento;

            if (gvConocimientos.Rows.Count > 0)
            {
                string Id_caract = ((HiddenField)gvConocimientos.Rows[0].Cells[3].FindControl("hdfcaractId")).Value;
                newregister = false;
                id_caract = int.Parse(Id_caract);

                if (SaveCon != null)
                {
                    SaveCon();//save
                }
            }
            else
            {
                newregister = true;
                id_caract = 0;
                if (SaveCon != null)
                {
                    SaveCon();//save
                }
            }
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "location.href='#Conocimiento';maxLength();", true);
            ValidateRangos();
            ((BasePage)this.Page).ExecuteScriptInUpdatePanel("$('#divConocimientos').accordion({collapsible: true});");
        }
        #endregion

        protected void bnt_Save_General_Click(object sender, EventArgs e)
        {
                // An empty hdnValidator means the browser-side checks left no pending warning.
                // Only then are the entities gathered and counted.
                if (hdnValidator.Value.ToString() == "")
                {
                    GetEntityData();
                    // Nineteen entities means every section is filled, and the interview is saved
                    // straight away. One to eighteen shows the confirmation dialog first; for
                    // example, filling only experience and goals gives 1 + 3 = 4 entities. Zero
                    // entities shows an alert asking for at least one section.
                    if (EntityList.Count == 19)
                    {
                        btnOk_Save(sender, e);
                    }
                    else if (EntityList.Count > 0 && EntityList.Count < 19)
                        modal_Mensaje_confirm_save.Show();
                    else
                    {
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "idMensaje3", "alert('Evalue al menos una seccion de le Entrevista');maxLength();", true);
                        ValidateRangos();
                    }
                }
                else
                {
                    // Otherwise the pending warning text is shown in an alert.
                    // JavaScriptStringEncode escapes quotes and line breaks so the text stays
                    // inside the script's string literal.
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "idMensaje4", "alert('" + HttpUtility.JavaScriptStringEncode(hdnValidator.Value.ToString()) + "');maxLength();", true);
                    ValidateRangos();
                }
                // Queued on every path, so the accordions are configured again after the postback.
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "idMensaje29", "configAccordion();maxLength();", true);
        }
        protected void btnOk_Save(object sender, EventArgs e)
        {
            // The order matters here. Deletion of the previous interview is requested first, then
            // the list is cleared and rebuilt from the current form, because EntityList may
            // already hold the entries gathered by bnt_Save_General_Click.
            DeletePreviousInterview();
            EntityList.Clear();
            GetEntityData();
            foreach (entity Entity in EntityList)
            {
                //Asigna valores
                code = Entity.Code;
                // Each entity's fields are copied into the hidden-field properties before
                // SaveSeccionCaract is raised, so the subscriber sees exactly one entry per raise.
                // After the loop, the properties hold the last entity's values.
                PersonaProcesoID = Entity.Id_candidate;
                id_history_group = Entity.Id_history_group;
                id_vacancy = Entity.Id_vacancy;
                text = Entity.Text;
                active_bit = Entity.Active_bit;
                actualizate_date = Entity.Actualizate_date;
                id_domain = Entity.Id_domain;
                id_caract = Entity.Id_caract;
                complete = Entity.Complete;

                //Ejecuta evento encargado de enviar los valores a guardar en BD
                SaveSeccionCaract();
            }

            // Closes the dialog on the server side and also hides it in the browser, then shows
            // the success alert and restores the accordions.
            modal_Mensaje_confirm_save.Hide();
            ((BasePage)this.Page).ExecuteScriptInUpdatePanel("alert('Entrevista Guardada Satisfactoriamente');$('#modal_Mensaje_confirm_save').hide();configAccordion();");
            ValidateRangos();
        }
        protected void btnCancel(object sender, EventArgs e) { }

        protected void RadioButtonList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sender must be a RadioButtonList; its ValidationGroup names the section whose
            // warnings are rechecked.
            RadioButtonList Current_radiobutton = (RadioButtonList)sender;
            ValidateRangos(Current_radiobutton.ValidationGroup.ToString());
            ((BasePage)this.Page).ExecuteScriptInUpdatePanel("configAccordion();");
        }

        #region Eventos de eliminacion

        #region Comandos

        protected void OnCommand(object sender, CommandEventArgs e)
        {
            // Each delete button carries the sub-section row id as its command argument. The id is
            // parsed, stored in id_subseccion, and the matching delete event is raised, after
            // which that section's accordion is set up again. Any other command name does nothing.
            string commandName = e.CommandName;
            switch (commandName)
            {
                case "DELETE_FIELDEXP":
                    int idExp = int.Parse(e.CommandArgument.ToString());
                    id_subseccion = idExp;
                    // Validation scripts are queued only when a delete subscriber exists; the
                    // accordion script runs either way.
                    if (DeleteExp != null)
                    {
                        #region "Delete Experiencia"
                        DeleteExp();
                        ValidateRangos();
                        #endregion
                    }
                    ((BasePage)this.Page).ExecuteScriptInUpdatePanel("$('#divExperiencia').accordion({collapsible: true});");
                    break;
                case "DELETE_FIELDLOG":
                    int idLog = int.Parse(e.CommandArgument.ToString());
                    id_subseccion = idLog;
                    if (DeleteLog != null)
                    {
                        #region "Delete Logros"
                        DeleteLog();
                        ValidateRangos();
                        #endregion
                    }
                    ((BasePage)this.Page).ExecuteScriptInUpdatePanel("$('#divLogros').accordion({collapsible: true});");
                    break;
                case "DELETE_FIELDFORM":
                    int idFormacion = int.Parse(e.CommandArgument.ToString());
                    id_subseccion = idFormacion;
                    if (DeleteFor != null)
                    {
                        #region "Delete Formacion Academica"
                        DeleteFor();
                        ValidateRangos();
                        #endregion
                    }
                    ((BasePage)this.Page).ExecuteScriptInUpdatePanel("$('#divFormacion').accordion({collapsible: true});");
                    break;
                case "DELETE_FIELDCON":
                    int idConocimiento = int.Parse(e.CommandArgument.ToString());
                    id_subseccion = idConocimiento;
                    if (DeleteCon != null)
                    {
                        #region "Delete Conocimientos"
                        DeleteCon();
                        ValidateRangos();
                        #endregion
                    }
                    ((BasePage)this.Page).ExecuteScriptInUpdatePanel("$('#divConocimientos').accordion({collapsible: true});");
                    break;
            }
        }

        #endregion

        protected void gvExperienciaProfesional_RowDataBound(object sender, GridViewRowEventArgs e)
        { }

        protected void gvLogrosAlcanzados_RowDataBound(object sender, GridViewRowEventArgs e)
        { }

        protected void gvFormacionAcademica_RowDataBound(object sender, GridViewRowEventArgs e)
        { }

        protected void gvConocimientos_RowDataBound(object sender, GridViewRowEventArgs e)
        { }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the Id of the Candidate for the current Interview
        /// </summary>
        public int PersonaProcesoID
        {
            // Parsed from the hidden field on every read, so an empty or non-numeric value throws
            // FormatException. The same applies to the other int, bool and DateTime properties
            // below that parse hidden fields.
            get { return int.Parse(hdn_persona_proceso.Value); }
            set { hdn_persona_proceso.Value = value.ToString(); }

        }
        private int idModel;

        public int IdModel
        {
            // Kept in a private field, so the value lasts only for the current request.
            get { return idModel; }
            set { idModel = value; }
        }

        public int IdHistoryGroup
        {
            // Constant 2, the same number Page_Load writes into id_history_group.
            get { return 2; }
        }

        public int Id_Puesto
        {
            // Constant 1, independent of whatever the vacancy hidden field holds.
            get { return 1; }
        }
        public string code
        {
            // Holds the current section code. The add handlers and btnOk_Save set it before
            // raising a save event.
            get { return hdnIdSection.Value; }
            set { hdnIdSection.Value = value.ToString(); }
        }
        public int interviewer
        {
            get { return int.Parse(hdnInterviewer.Value); }
            set { hdnInterviewer.Value = value.ToString(); }
        }
        public int id_history_group
        {
            get { return int.Parse(hdn_idHistoryGroup.Value); }
            set { hdn_idHistoryGroup.Value = value.ToString(); }
        }
        public int id_vacancy
        {
            get { return int.Parse(hdn_IdVacancy.Value); }
            set { hdn_IdVacancy.Value = value.ToString(); }
        }
        public string text
        {
            get { return hdntext.Value; }
            set { hdntext.Value = value; }
        }
        public bool active_bit
        {
            get { return bool.Parse(hdn_activeBit.Value); }
            set { hdn_activeBit.Value = value.ToString(); }
        }
        public DateTime actualizate_date
        {
            get { return DateTime.Parse(hdnActualizateDate.Value); }
            // Written with ToString and read back with DateTime.Parse, both using the current
            // thread culture.
            set { hdnActualizateDate.Value = value.ToString(); }
        }
        public int id_caract
        {
            // Zero marks an entry without a characteristic: every text section, and the first
            // entry added to an empty grid.
            get { return int.Parse(hdnIdCaract.Value); }
            set { hdnIdCaract.Value = value.ToString(); }
        }
        public bool active_bit_sub
        {
            // Always true, whatever the state of the form.
            get { return true; }
        }
        public bool newregister
        {
            // True when the section's grid was empty at the time of the add, and false when the
            // new entry joins an existing characteristic.
            get { return bool.Parse(hdn_newregister.Value); }
            set { hdn_newregister.Value = value.ToString(); }
        }
        public int id_subseccion
        {
            // Not persisted between requests; OnCommand sets it right before raising a delete
            // event.
            get { return subseccion; }
            set { subseccion = value; }
        }
        /*
         * Formacion
         */
        public string teme
        {
            // teme, institution and domain_grade share hdnValue1 to hdnValue3 with the experience,
            // training and achievement properties below. For example, setting area also changes
            // teme, especiality and description_logre.
            get { return hdnValue1.Value; }
            set { hdnValue1.Value = value; }
        }
        public string institution
        {
            // Shared by knowledge and training, and by the hdnValue2 properties position and
            // indicator.
            get { return hdnValue2.Value; }
            set { hdnValue2.Value = value; }
        }
        public string domain_grade
        {
            get { return hdnValue3.Value; }
            set { hdnValue3.Value = value; }
        }
        
        /*
         * Experiencia
         */
        public string area
        {
            // Experience uses all four shared hidden fields, hdnValue1 to hdnValue4.
            get { return hdnValue1.Value; }
            set { hdnValue1.Value = value; }
        }
        public string position
        {
            get { return hdnValue2.Value; }
            set { hdnValue2.Value = value; }
        }
        public string years
        {
            get { return hdnValue3.Value; }
            set { hdnValue3.Value = value; }
        }
        public string responsabilites
        {
            get { return hdnValue4.Value; }
            set { hdnValue4.Value = value; }
        }
        /*
         * especialidad
         */
        public string especiality
        {
            get { return hdnValue1.Value; }
            set { hdnValue1.Value = value; }
        }
        public string periode
        {
            // Used by both training and achievements, and shares hdnValue3 with years and
            // domain_grade.
            get { return hdnValue3.Value; }
            set { hdnValue3.Value = value; }
        }
        public string titles
        {
            // Unlike the other training fields, titles has its own hidden field, which Page_Load
            // clears on every request.
            get { return hdn_title.Value; }
            set { hdn_title.Value = value; }
        }

        /*
         * Logros
         */
        public string description_logre
        {
            get { return hdnValue1.Value; }
            set { hdnValue1.Value = value; }
        }
        public string indicator
        {
            get { return hdnValue2.Value; }
            set { hdnValue2.Value = value; }
        }
        public string place
        {
            // Shares hdnValue4 with responsabilites.
            get { return hdnValue4.Value; }
            set { hdnValue4.Value = value; }
        }
        public int id_domain
        {
            // The scale row id of the current entry, copied from each entity in btnOk_Save.
            get { return int.Parse(hdn_idDomain.Value); }
            set { hdn_idDomain.Value = value.ToString(); }
        }
        public bool complete
        {
            // Copied from each entity: false for grid sections and true for text sections.
            get { return bool.Parse(hdnComplete.Value); }
            set { hdnComplete.Value = value.ToString(); }
        }
        #endregion

        #region Interface Methods
        public void GetDomainRangeList(object data)
        {
            //radio de seccion experiencia profesional
            this.rngo_dominio_Expreriencia.DataSource = data;
            // The same scale data is bound to ten rating lists and to gvDomainRangeValues. Only
            // DataTextField is set, so each item's value equals its valor text. That is why
            // SelectedValue can go through int.Parse into GetDomainRangeId, and why the GetRP
            // methods select items by the number that GetValueDomainRange returns.
            this.rngo_dominio_Expreriencia.DataTextField = "valor";
            rngo_dominio_Expreriencia.DataBind();

            //radio de seccion de accordeon 3
            this.rngo_AdaptaCulture.DataSource = data;
            this.rngo_AdaptaCulture.DataTextField = "valor";
            rngo_AdaptaCulture.DataBind();
            //radio de seccion de accordeon 4
            this.rngo_Expectativas.DataSource = data;
            this.rngo_Expectativas.DataTextField = "valor";
            rngo_Expectativas.DataBind();
            //radio de seccion de acordion 5
            this.rngo_Formacion_academica.DataSource = data;
            this.rngo_Formacion_academica.DataTextField = "valor";
            rngo_Formacion_academica.DataBind();
            //Rango de Dominio conocimientos
            this.rngo_conocimientos.DataSource = data;
            this.rngo_conocimientos.DataTextField = "valor";
            rngo_conocimientos.DataBind();
            //rangos de domino seccion logros
            this.rngo_logros_alcanzados.DataSource = data;
            this.rngo_logros_alcanzados.DataTextField = "valor";
            rngo_logros_alcanzados.DataBind();
            //radio de metas prodesionales
            this.rngo_metas_profesionales.DataSource = data;
            this.rngo_metas_profesionales.DataTextField = "valor";
            rngo_metas_profesionales.DataBind();
            //radio de seccion accordeon 3
            this.rngo_Motivacion.DataSource = data;
            this.rngo_Motivacion.DataTextField = "valor";
            rngo_Motivacion.DataBind();
            //rango de dominio de situacion personal
            this.rngo_situacion_personal.DataSource = data;
            this.rngo_situacion_personal.DataTextField = "valor";
            rngo_situacion_personal.DataBind();
            //radio de seccion accordeon 6
            this.rngo_nivelIngresos.DataSource = data;
            this.rngo_nivelIngresos.DataTextField = "valor";
            rngo_nivelIngresos.DataBind();

            //gridview de rango de dominio      
            this.gvDomainRangeValues.DataSource = data;
            this.gvDomainRangeValues.DataBind();
        }

        public void GetExperiencieProfessional(object data)
        {
            //gridview que contendra los valores o rows de la experiencia profesional
            this.gvExperienciaProfesional.DataSource = data;
            // Rebinding replaces the grid rows. GetEntityData and the add handler read the
            // characteristic id from the first row of this grid.
            this.gvExperienciaProfesional.DataBind();
        }

        public void GetLogProfessional(object data)
        {            
            //gridview para llenar los row de la seccion logros alcanzados
            this.gvLogrosAlcanzados.DataSource = data;
            // Rebinding here changes which row's hdfCaracId counts as the first for GetEntityData
            // and btn_Agrega_Logro_Click.
            this.gvLogrosAlcanzados.DataBind();
        }

        public void GetFormationProfessional(object data)
        {
            //gridview que contendra los row o valores de la seccion formaciones academicas
            this.gvFormacionAcademica.DataSource = data;
            // Rebinding here changes which row's hidden field counts as the first for
            // GetEntityData and btn_agrega_formacion_Click.
            this.gvFormacionAcademica.DataBind();
        }

        public void GetConProfessional(object data)
        {
            //gridview de los row o valores de la seccion conocimientos
            this.gvConocimientos.DataSource = data;
            // Rebinding here changes which row's hidden field, found through cell 3, counts as the
            // first for GetEntityData and btn_agrega_conocimiento_Click.
            this.gvConocimientos.DataBind();
        }

        /* from table Rp */

        /*
         * experiencia values
         */
        public void GetRPExpValues(DataTable data){

            // Restores the rating from the first row's scale id. With no rows, the list keeps its
            // current selection.
            if (data.Rows.Count > 0)
            {
                rngo_dominio_Expreriencia.SelectedValue = GetValueDomainRange(int.Parse(data.Rows[0]["id_rango_dominio"].ToString())).ToString();
            }
        }

        /*
         * logros values
         */
        public void GetRPLogValues(DataTable data)
        {
            if (data.Rows.Count > 0)
            {
                rngo_logros_alcanzados.SelectedValue = GetValueDomainRange(int.Parse(data.Rows[0]["id_rango_dominio"].ToString())).ToString();
            }
        }
        /*
         * formacion values
         */
        public void GetRPFormValues(DataTable data)
        {
            if (data.Rows.Count > 0)
            {
                rngo_Formacion_academica.SelectedValue = GetValueDomainRange(int.Parse(data.Rows[0]["id_rango_dominio"].ToString())).ToString();
            }
        }
        /*
         * conocimiento values
         */
        public void GetRPConValues(DataTable data)
        {
            if (data.Rows.Count > 0)
            {
                rngo_conocimientos.SelectedValue = GetValueDomainRange(int.Parse(data.Rows[0]["id_rango_dominio"].ToString())).ToString();
            }
        }

        /*
         * Situacion personal values
         */
        public void GetRPSitValues(DataTable data)
        {
            if (data.Rows.Count > 0)
            {
                rngo_situacion_personal.SelectedValue = GetValueDomainRange(int.Parse(data.Rows[0]["id_rango_dominio"].ToString())).ToString();
                // The personal situation text is restored from the same row as its rating.
                txt_sit_personal.Text = data.Rows[0]["situacion_personal"].ToString();
            }
        }

        /*
         * metas profesionales values
         */
        public void GetRPMetCValues(DataTable data)
        {
            if (data.Rows.Count > 0)
            {
                // The goals rating is restored only from the short-term table; GetRPMetMValues and
                // GetRPMetLValues set just their texts. This mirrors GetEntityData, which saves
                // the same rating under all three codes.
                rngo_metas_profesionales.SelectedValue = GetValueDomainRange(int.Parse(data.Rows[0]["id_rango_dominio"].ToString())).ToString();
                txtCortoPlazo.Text = data.Rows[0]["corto_plazo"].ToString();
            }
        }
        public void GetRPMetMValues(DataTable data)
        {
            if (data.Rows.Count > 0)
            {
                // Only the medium-term text is restored; the shared rating comes from
                // GetRPMetCValues.
                txtMedianoPlazo.Text = data.Rows[0]["mediano_plazo"].ToString();
            }
        }
        public void GetRPMetLValues(DataTable data)
        {
            if (data.Rows.Count > 0)
            {
                txtLargoPlazo.Text = data.Rows[0]["largo_plazo"].ToString();
            }
        }

        /*
         * Expectativas values
         */

        public void GetRPExpPValues(DataTable data) {
            if (data.Rows.Count > 0)
            {
                // The expectations rating is taken only from the professional table;
                // GetRPExpEValues restores just the economic text.
                rngo_Expectativas.SelectedValue = GetValueDomainRange(int.Parse(data.Rows[0]["id_rango_dominio"].ToString())).ToString();
                txt_expectatives_Profesional.Text = data.Rows[0]["expectativas_profesionales"].ToString();
            }
        }
        public void GetRPExpEValues(DataTable data)
        {
            if (data.Rows.Count > 0)
            {
                txt_expectatives_Economic.Text = data.Rows[0]["expectativas_economicas"].ToString();
            }
        }
        /*
         * Motivacion values
         */
        public void GetRPMotAPValues(DataTable data)
        {
            if (data.Rows.Count > 0)
            {
                // The motivation rating is taken only from the position table; GetRPMotEValues
                // restores just the company text.
                rngo_Motivacion.SelectedValue = GetValueDomainRange(int.Parse(data.Rows[0]["id_rango_dominio"].ToString())).ToString();
                txt_motivacion_alPuesto.Text = data.Rows[0]["motivacion_alpuesto"].ToString();
            }
        }
        public void GetRPMotEValues(DataTable data)
        {
            if (data.Rows.Count > 0)
            {
                txt_motivacion_aEmpresa.Text = data.Rows[0]["motivacion_alaempresa"].ToString();
            }
        }
        /*
         * Adaptacipn values
         */
        public void GetRPAdapValues(DataTable data)
        {
            if (data.Rows.Count > 0)
            {
                rngo_AdaptaCulture.SelectedValue = GetValueDomainRange(int.Parse(data.Rows[0]["id_rango_dominio"].ToString())).ToString();
                // Cultural adaptation restores both its rating and its text from one row, matching
                // its single entry in GetEntityData.
                txt_AdaptacionCulture.Text = data.Rows[0]["adaptacion_cultura"].ToString();
            }
        }

        /*
         * Disposicion values
         */
        public void GetRPDispRValues(DataTable data)
        {
            if (data.Rows.Count > 0)
            {
                // Reverses the layout written by GetEntityData: the first two characters select
                // the option, and everything from index 13 onward is the limitation text. The
                // stored text must be at least 13 characters long, or Substring throws.
                rbOptionCambioResidencia.SelectedValue = data.Rows[0]["cambio_residencia"].ToString().Substring(0, 2);
                txtLimitacionesCambioResidencia.Text = data.Rows[0]["cambio_residencia"].ToString().Substring(13);
            }
        }
        public void GetRPDispVValues(DataTable data)
        {
            if (data.Rows.Count > 0)
            {
                // Travel uses the same two-character option plus offset-13 layout as residence
                // change.
                rbOptionViajar.SelectedValue = data.Rows[0]["viajar"].ToString().Substring(0, 2);
                txtLimitacionesViajar.Text = data.Rows[0]["viajar"].ToString().Substring(13);
            }
        }
        public void GetRPDispHValues(DataTable data)
        {
            if (data.Rows.Count > 0)
            {
                // Schedule uses the same two-character option plus offset-13 layout as residence
                // change.
                rbOptionHorario.SelectedValue = data.Rows[0]["horario"].ToString().Substring(0, 2);
                txtLimitacionesHorario.Text = data.Rows[0]["horario"].ToString().Substring(13);
            }
        }

        /*
         * Ingresos values
         */
        public void GetRPIngSValues(DataTable data)
        {
            if (data.Rows.Count > 0)
            {
                // The income rating is taken only from the base salary table; GetRPIngCValues and
                // GetRPIngPValues restore just their texts.
                rngo_nivelIngresos.SelectedValue = GetValueDomainRange(int.Parse(data.Rows[0]["id_rango_dominio"].ToString())).ToString();
                txtSueldoBase.Text = data.Rows[0]["sueldo_base"].ToString();
            }
        }
        public void GetRPIngCValues(DataTable data)
        {
            if (data.Rows.Count > 0)
            {
                txtComisiones.Text = data.Rows[0]["comisiones"].ToString();
            }
        }
        public void GetRPIngPValues(DataTable data)
        {
            if (data.Rows.Count > 0)
            {
                txtPrestaciones.Text = data.Rows[0]["prestaciones"].ToString();
            }
        }


        #endregion

        /// <summary>
        /// A plain holder for one section entry built by GetEntityData. Its fields are copied into
        /// the view properties by btnOk_Save before each SaveSeccionCaract.
        /// </summary>
        public class entity
        {
            private string code;
            private int id_candidate;
            private int interviewer;
            private int id_history_group;
            private int id_vacancy;
            private string text;
            private bool active_bit;
            private DateTime actualizate_date;
            private int id_domain;
            private int id_caract;
            private bool complete;

            public string Code
            {
                get { return code; }
                set { code = value; }
            }

            public int Id_candidate
            {
                get { return id_candidate; }
                set { id_candidate = value; }
            }

            public int Interviewer
            {
                get { return interviewer; }
                set { interviewer = value; }
            }

            public int Id_history_group
            {
                get { return id_history_group; }
                set { id_history_group = value; }
            }

            public int Id_vacancy
            {
                get { return id_vacancy; }
                set { id_vacancy = value; }
            }

            public string Text
            {
                get { return text; }
                set { text = value; }
            }

            public bool Active_bit
            {
                get { return active_bit; }
                set { active_bit = value; }
            }

            public DateTime Actualizate_date
            {
                get { return actualizate_date; }
                set { actualizate_date = value; }
            }
            public int Id_domain
            {
                get { return id_domain; }
                set { id_domain = value; }
            }
            public int Id_caract
            {
                get { return id_caract; }
                set { id_caract = value; }
            }
            public bool Complete
            {
                get { return complete; }
                set { complete = value; }
            }
        }
    }
}
