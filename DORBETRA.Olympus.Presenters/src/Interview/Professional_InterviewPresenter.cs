/*
 * Moves professional-interview data between the view and ModelInterview. The constructor
 * subscribes ten view events, and Initialize, on a first request, pulls into the view the domain
 * ranges, the experience, achievement, training and knowledge tables, and the nineteen ranking
 * lists. Every read except the domain ranges is keyed on the view's PersonaProcesoID and
 * interviewer; the ranges use IdModel. Save handlers read the edited row's fields from view
 * properties at the moment the event fires, write through the model, then rebind one table. Delete
 * handlers remove a subsection by id_subseccion before reloading.
 */
using DORBETRA.Olympus.Views.Interview.Interfaces;
using DORBETRA.Elrerio.Model;


namespace DORBETRA.Olympus.Presenters.Interview
{
    /// <summary>
    /// Presenter for the professional interview: it loads each section for the process person and
    /// interviewer, and reloads the affected data after every save or delete.
    /// </summary>
    public class Professional_InterviewPresenter
    {
        /// <summary>
        /// Set once from the constructor argument; only Initialize reads it, and nothing changes it
        /// afterwards.
        /// </summary>
        bool blnPostBack;
        IProfessional_InterviewView objView;
        /// <summary>
        /// Created per presenter; every read, save and delete in this class goes through this one
        /// instance.
        /// </summary>
        ModelInterview objBusinessComponent;



        /// <summary>
        /// The postback flag comes from the caller, not from the view, so the caller alone decides
        /// whether Initialize loads anything.
        /// </summary>
        public Professional_InterviewPresenter(IProfessional_InterviewView view, bool isPostBack)
        {
            this.objView = view;
            blnPostBack = isPostBack;
            objBusinessComponent = new ModelInterview();
            // Events are wired on every construction so that postback actions reach the handlers.
            this.objView.SaveCon += new DORBETRA.Olympus.Views.Interview.Delegates.SaveCon(SaveCon);
            this.objView.SaveExp += new DORBETRA.Olympus.Views.Interview.Delegates.SaveExp(SaveExp);
            this.objView.SaveForm += new DORBETRA.Olympus.Views.Interview.Delegates.SaveForm(SaveForm);
            this.objView.SaveLog += new DORBETRA.Olympus.Views.Interview.Delegates.SaveLog(SaveLog);
            this.objView.SaveSeccionCaract += new DORBETRA.Olympus.Views.Interview.Delegates.SaveSeccionCaract(SaveSeccionCaract);
            this.objView.DeleteExp += new DORBETRA.Olympus.Views.Interview.Delegates.DeleteExp(DeleteExp);
            this.objView.DeleteLog += new DORBETRA.Olympus.Views.Interview.Delegates.DeleteLog(DeleteLog);
            this.objView.DeleteFor += new DORBETRA.Olympus.Views.Interview.Delegates.DeleteFor(DeleteFor);
            this.objView.DeleteCon += new DORBETRA.Olympus.Views.Interview.Delegates.DeleteCon(DeleteCon);
            // The one handler whose name differs from its event; it is wired the same way as the
            // other nine.
            this.objView.DeletePreviousInterview += new DORBETRA.Olympus.Views.Interview.Delegates.DeletePreviousInterview(objView_DeletePreviousInterview);
        }


        /// <summary>
        /// Must be called after construction; on a first request nothing else loads data, because
        /// the handlers run only when the view raises an event.
        /// </summary>
        public void Initialize()
        {

            // Data is loaded only on the first request; after that each save or delete handler
            // refreshes just what it changed.
            if (!blnPostBack)
            {
                GetDomainRangeList();
                GetExperiencieProfessional();
                GetLogProfessional();
                GetFormationProfessional();
                GetConProfessional();
                // The ranking lists load last, after the section tables, with nineteen separate
                // queries.
                GetAllRBLValues();


            }
        }
        /// <summary>
        /// Keyed on IdModel rather than on the person and interviewer, so the result depends only
        /// on the view's model id.
        /// </summary>
        private void GetDomainRangeList()
        {
            //Obtiene de la base de datos los valores de los ranking.
            System.Data.DataTable objTableData = objBusinessComponent.GetDomain_RangeList(objView.IdModel);
            objView.GetDomainRangeList(objTableData);


        }
        /// <summary>
        /// Each section loader makes one model call and hands the returned DataTable straight to
        /// the matching view method, with no checks here, so whatever the model returns is bound as
        /// is.
        /// </summary>
        private void GetExperiencieProfessional()
        {
            //Obtiene de la base de datos las experiencias profesionales.
            System.Data.DataTable objTableData = objBusinessComponent.Get_ExperienceProfessional(objView.PersonaProcesoID, objView.interviewer);
            objView.GetExperiencieProfessional(objTableData);
        }
        private void GetLogProfessional()
        {
            //Obtiene de la base de datos los logros alcanzados.
            System.Data.DataTable objTableData = objBusinessComponent.Get_LogrosAlcanzados(objView.PersonaProcesoID, objView.interviewer);
            objView.GetLogProfessional(objTableData);
        }
        private void GetFormationProfessional()
        {
            //Obtiene de la base de datos la formacion academica.
            System.Data.DataTable objTableData = objBusinessComponent.Get_FormacionAcademica(objView.PersonaProcesoID, objView.interviewer);
            objView.GetFormationProfessional(objTableData);

        }
        private void GetConProfessional()
        {
            //Obtiene de la base de datos los conocimientos.
            System.Data.DataTable objTableData = objBusinessComponent.Get_Conocimientos(objView.PersonaProcesoID, objView.interviewer);
            objView.GetConProfessional(objTableData);

        }


        private void SaveCon()
        {
            // Unlike the other section saves, this one passes the view's active_bit instead of a
            // fixed true.
            objBusinessComponent.SaveCon(objView.code, objView.PersonaProcesoID, objView.interviewer, objView.text, objView.active_bit, objView.actualizate_date, objView.id_caract, objView.teme, objView.institution, objView.domain_grade,
                objView.active_bit_sub, objView.newregister);
   
            // Reloads the section so that the view shows the row just saved.
            GetConProfessional();
        }
        /// <summary>
        /// Passes true as the active flag, so an experience row saved here is always sent as
        /// active, whatever the view's active_bit holds.
        /// </summary>
        private void SaveExp()
        {
            objBusinessComponent.SaveExp(objView.code, objView.PersonaProcesoID, objView.interviewer, objView.text, true, objView.actualizate_date, objView.id_caract, objView.area, objView.position, objView.years, objView.responsabilites, objView.active_bit_sub, objView.newregister);
            // Only the experience table is rebound; the ranking lists and domain ranges keep their
            // old bindings, unlike after a delete.
            GetExperiencieProfessional();
        }
        /// <summary>
        /// Same shape as SaveExp, with especiality, institution, periode and titles as the section
        /// fields and true as the active flag.
        /// </summary>
        private void SaveForm()
        {
            objBusinessComponent.SaveForm(objView.code, objView.PersonaProcesoID, objView.interviewer, objView.text, true, objView.actualizate_date, objView.id_caract, objView.especiality, objView.institution, objView.periode, objView.titles, objView.active_bit_sub, objView.newregister);
            GetFormationProfessional();
        }
        /// <summary>
        /// periode is shared with SaveForm, so the view must hold the value for whichever section
        /// raised the event before it fires.
        /// </summary>
        private void SaveLog()
        {
            objBusinessComponent.SaveLog(objView.code, objView.PersonaProcesoID, objView.interviewer, objView.text, true, objView.actualizate_date, objView.id_caract, objView.description_logre, objView.indicator,
                objView.periode, objView.place, objView.active_bit_sub, objView.newregister);
            GetLogProfessional();
        }
        /// <summary>
        /// Takes id_domain and complete, which the section saves do not, and none of the
        /// section-specific fields or newregister.
        /// </summary>
        private void SaveSeccionCaract()
        {
            // Does not reload anything afterwards; the view keeps whatever it currently shows.
            objBusinessComponent.SaveSeccionCaract(objView.code, objView.PersonaProcesoID, objView.interviewer, objView.text, true, objView.actualizate_date, objView.id_domain, objView.id_caract, objView.complete);
        }


        #region GetRBLValsValues
        /// <summary>
        /// Every ranking loader follows one pattern: a model query keyed on PersonaProcesoID and
        /// interviewer, bound to the view method of the same name.
        /// </summary>
        private void GetRPExpValues()
        {
            System.Data.DataTable objTableData = objBusinessComponent.GetRPExpValues(objView.PersonaProcesoID, objView.interviewer);
            objView.GetRPExpValues(objTableData);
        }
        private void GetRPLogValues()
        {
            System.Data.DataTable objTableData = objBusinessComponent.GetRPLogValues(objView.PersonaProcesoID, objView.interviewer);
            objView.GetRPLogValues(objTableData);
        }
        private void GetRPFormValues()
        {
            System.Data.DataTable objTableData = objBusinessComponent.GetRPFormValues(objView.PersonaProcesoID, objView.interviewer);
            objView.GetRPFormValues(objTableData);
        }
        private void GetRPConValues()
        {
            System.Data.DataTable objTableData = objBusinessComponent.GetRPConValues(objView.PersonaProcesoID, objView.interviewer);
            objView.GetRPConValues(objTableData);
        }
        /// <summary>
        /// Like its neighbours, this loader is private and runs only through GetAllRBLValues.
        /// </summary>
        private void GetRPSitValues()
        {
            System.Data.DataTable objTableData = objBusinessComponent.GetRPSitValues(objView.PersonaProcesoID, objView.interviewer);
            objView.GetRPSitValues(objTableData);
        }
        private void GetRPMetCValues()
        {
            System.Data.DataTable objTableData = objBusinessComponent.GetRPMetCValues(objView.PersonaProcesoID, objView.interviewer);
            objView.GetRPMetCValues(objTableData);
        }
        private void GetRPMetMValues()
        {
            System.Data.DataTable objTableData = objBusinessComponent.GetRPMetMValues(objView.PersonaProcesoID, objView.interviewer);
            objView.GetRPMetMValues(objTableData);
        }
        private void GetRPMetLValues()
        {
            System.Data.DataTable objTableData = objBusinessComponent.GetRPMetLValues( objView.PersonaProcesoID, objView.interviewer);
            objView.GetRPMetLValues(objTableData);
        }
        private void GetRPExpPValues()
        {
            System.Data.DataTable objTableData = objBusinessComponent.GetRPExpPValues(objView.PersonaProcesoID, objView.interviewer);
            objView.GetRPExpPValues(objTableData);
        }
        private void GetRPExpEValues()
        {
            System.Data.DataTable objTableData = objBusinessComponent.GetRPExpEValues(objView.PersonaProcesoID, objView.interviewer);
            objView.GetRPExpEValues(objTableData);
        }
        private void GetRPMotAPValues()
        {
            System.Data.DataTable objTableData = objBusinessComponent.GetRPMotAPValues(objView.PersonaProcesoID, objView.interviewer);
            objView.GetRPMotAPValues(objTableData);
        }
        private void GetRPMotEValues()
        {
            System.Data.DataTable objTableData = objBusinessComponent.GetRPMotEValues(objView.PersonaProcesoID, objView.interviewer);
            objView.GetRPMotEValues(objTableData);
        }
        private void GetRPAdapValues()
        {
            System.Data.DataTable objTableData = objBusinessComponent.GetRPAdapValues(objView.PersonaProcesoID, objView.interviewer);
            objView.GetRPAdapValues(objTableData);
        }
        private void GetRPDispRValues()
        {
            System.Data.DataTable objTableData = objBusinessComponent.GetRPDispRValues(objView.PersonaProcesoID, objView.interviewer);
            objView.GetRPDispRValues(objTableData);
        }
        private void GetRPDispVValues()
        {
            System.Data.DataTable objTableData = objBusinessComponent.GetRPDispVValues(objView.PersonaProcesoID, objView.interviewer);
            objView.GetRPDispVValues(objTableData);
        }
        private void GetRPDispHValues()
        {
            System.Data.DataTable objTableData = objBusinessComponent.GetRPDispHValues(objView.PersonaProcesoID, objView.interviewer);
            objView.GetRPDispHValues(objTableData);
        }
        private void GetRPIngSValues()
        {
            System.Data.DataTable objTableData = objBusinessComponent.GetRPIngSValues(objView.PersonaProcesoID, objView.interviewer);
            objView.GetRPIngSValues(objTableData);
        }
        private void GetRPIngCValues()
        {
            System.Data.DataTable objTableData = objBusinessComponent.GetRPIngCValues(objView.PersonaProcesoID, objView.interviewer);
            objView.GetRPIngCValues(objTableData);
        }
        private void GetRPIngPValues()
        {
            System.Data.DataTable objTableData = objBusinessComponent.GetRPIngPValues(objView.PersonaProcesoID, objView.interviewer);
            objView.GetRPIngPValues(objTableData);
        }
        #endregion

        /// <summary>
        /// After a delete, the ranking values, the domain ranges and the affected section are all
        /// reloaded, so every control bound from them stays consistent.
        /// </summary>
        public void DeleteCon()
        {
            // The delete runs first so that the reloads below read data without the removed
            // subsection.
            objBusinessComponent.DeleteFieldConRP(objView.id_subseccion);
            // A delete therefore costs twenty-one reads: nineteen ranking lists, one domain range
            // list and one section table.
            GetAllRBLValues();
            GetDomainRangeList();
            GetConProfessional();
        }
        public void DeleteExp()
        {
            // Same order as DeleteCon: delete, rankings, domain ranges, then the experience table.
            objBusinessComponent.DeleteFieldExpRP(objView.id_subseccion);
            GetAllRBLValues();
            GetDomainRangeList();
            GetExperiencieProfessional();
        }
        public void DeleteLog()
        {
            // Same order again, ending with the achievements table.
            objBusinessComponent.DeleteFieldLogRP(objView.id_subseccion);
            GetAllRBLValues();
            GetDomainRangeList();
            GetLogProfessional();
        }
        public void DeleteFor()
        {
            // Same order again, ending with the training table.
            objBusinessComponent.DeleteFieldForRP(objView.id_subseccion);
            GetAllRBLValues();
            GetDomainRangeList();
            GetFormationProfessional();
        }
        /// <summary>
        /// Deletes the whole interview for this process person and interviewer, and reloads
        /// nothing.
        /// </summary>
        public void objView_DeletePreviousInterview()
        {
            // Keyed on PersonaProcesoID and interviewer, not on id_subseccion like the field
            // deletes; the section tables stay bound to their old data.
            objBusinessComponent.DeletePreviousInterview(objView.PersonaProcesoID, objView.interviewer);
        }
        /// <summary>
        /// Returns the domain ranges to the caller directly instead of binding them to the view.
        /// </summary>
        public System.Data.DataTable RangeDomainObj()
        {
            // Reads IdModel at call time, so the view must have it set; the view's bound range
            // list is left untouched.
            return objBusinessComponent.GetDomain_RangeList(objView.IdModel);
        }
        /// <summary>
        /// Loads all nineteen ranking lists, one model call for each.
        /// </summary>
        private void GetAllRBLValues()
        {
            // Calls run in sequence and are independent, so an exception from one query stops the
            // ones after it and leaves later lists with their previous bindings.
            GetRPExpValues();
            GetRPLogValues();
            GetRPFormValues();
            GetRPConValues();
            GetRPSitValues();
            GetRPMetCValues();
            GetRPMetMValues();
            GetRPMetLValues();
            GetRPExpPValues();
            GetRPExpEValues();
            GetRPMotAPValues();
            GetRPMotEValues();
            GetRPAdapValues();
            GetRPDispRValues();
            GetRPDispVValues();
            GetRPDispHValues();
            GetRPIngSValues();
            GetRPIngCValues();
            GetRPIngPValues();
        }
       




    }
}
