/*
 * Maintains the color range configuration for competence and psychometric results of a company and
 * organizational level. The constructor subscribes handlers to the view's events, and Initialize
 * fills the level combo and the range options only on the first load. Save turns the view's detail
 * table into Color_Detalle objects and works out whether the chosen range count matches the
 * company default. It stores everything through the model and, for psychometric ranges,
 * recalculates existing candidates. ColorRangeSearch, GetRanges and UpdateColorRanges reload data
 * into the view when the user changes criteria.
 */
namespace DORBETRA.Olympus.Presenters.EnterpriseDesign
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using DORBETRA.Olympus.Views;
    using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
    using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
    using DORBETRA.Elrerio.Model.Classes;
    using System.Linq;
    using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Model.BusinessLogic;

    /// <summary>
    /// Clase que se encarga de guardar los valores de las configuraciones
    /// de los rangos de colores.
    /// </summary>
    public class CompetenceColorRangePresenter : BasePresenter
    {
        #region Private global variables
        
        /// <summary>
        /// Set once by the constructor; Initialize uses it to skip loading the screen again on
        /// postbacks.
        /// </summary>
        private bool blnIsPostBack;
        private ICompetenceColorRangeView objView;
        private ModelEnterpriseDesign objBusinessComponent;
        /// <summary>
        /// Recalculates stored candidate results after psychometric ranges are saved.
        /// </summary>
        private CleaverProcess CleaverProcess;
        
        #endregion

        #region Public methods

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="view">View 'ICompetenceColorRanveVies'.</param>
        /// <param name="isPostBack">isPostBack.</param>
        public CompetenceColorRangePresenter(ICompetenceColorRangeView view, bool isPostBack) : base(view)
        {
            this.objView = view;
            this.blnIsPostBack = isPostBack;

            this.objBusinessComponent = new ModelEnterpriseDesign();
            this.CleaverProcess = new CleaverProcess();

            /// Asocia un método al evento registrado
            this.objView.ColorRangeSave += new ColorRangeSaveHandler(this.Save);
            // Every handler reads its criteria from view properties; only ColorRangeSearch also
            // receives a value, the language id.
            this.objView.ColorRangeSearch += new ColorRangeSearchHandler(this.ColorRangeSearch);
            this.objView.ColorRangeGetOrganizationalLevelList += new ColorRangeGetOrganizationalLevelListHandler(this.ColorRangeGetOrganizationalLevelList);
            this.objView.UpdateColorRanges += new UpdateColorRanges(UpdateColorRanges);
        }

        /// <summary>
        /// Inicializa el presentador y arma la pantalla.
        /// </summary>
        public void Initialize()
        {
            // On postbacks the combo and range options are left as the view already holds them.
            if (!this.blnIsPostBack)
            {
                this.ColorRangeGetOrganizationalLevelList();
                this.GetRanges();
            }
        }
        #endregion

        #region Other methods
        /// <summary>
        /// Salva los datos del color range.
        /// </summary>
        public void Save()
        {
            List<Color_Detalle> lst = new List<Color_Detalle>();
            List<int> ColorDeleteList = new List<int>();
            Color_Detalle color;
            // When the view holds no detail table, both lists stay empty and the save below still
            // runs with them.
            if (objView.ColorRangeDetail!=null)
            {
                if (objView.ColorRangeDetail.Rows.Count > 0)
                {
                    
                    foreach (DataRow row in objView.ColorRangeDetail.Rows)
                    {
                        color = new Color_Detalle();
                        color.id_color = Convert.ToInt32(row["id_configuracion_color_comp_det"]);    
                        // Every detail id also goes into ColorDeleteList, which is passed to the
                        // model next to the detail objects.
                        ColorDeleteList.Add(color.id_color);
                        color.id_rango_color = Convert.ToInt32(row["id_configuracion_color_comp"]);
                        color.rango = Convert.ToInt32(row["rango"]);
                        color.bit_excedido = Convert.ToBoolean(row["bit_excedido"]);
                        color.bit_excluido = Convert.ToBoolean(row["bit_excluyente"]);
                        color.nombre = row["nombre"].ToString();
                        color.descripcion = row["descripcion"].ToString();
                        color.color = row["color"].ToString();
                        color.nombre_color = row["nombre_color"].ToString();
                        color.lim_inf = Convert.ToInt32(row["lim_inf"]);
                        color.lim_sup = Convert.ToInt32(row["lim_sup"]);
                        color.excedente = Convert.ToInt32(row["excedente"]);
                        lst.Add(color);
                    }
                }
                // After sorting, entry n of ColorDeleteList is the id of entry n of lst; for
                // example, ids 9, 4, 7 become 4, 7, 9 in both.
                ColorDeleteList.Sort();
                lst = lst.OrderBy((c) => c.id_color).ToList();

            }

            bool blnIsDefault = false;

            // Company parameters are read here with CompanyID, while the searches use
            // CompanyIdCalculate. If the dictionary is null, blnIsDefault stays false.
            Dictionary<string, string> dctParametersCompany = objBusinessComponent.getParametersCompany(objView.CurrentCompanyConfiguration.CompanyID);
            if (dctParametersCompany != null)
            {
                // The dictionary must hold "rangos_psi" and "rangos_comp" as integer text; a
                // missing key or a non-numeric value throws here.
                int psychometricRangeCount = int.Parse(dctParametersCompany["rangos_psi"].ToString());
                int competenceRangeCount = int.Parse(dctParametersCompany["rangos_comp"].ToString());

                // The count is the default when it equals the company's count for the active kind.
                // With rangos_comp 4 and Bit_Psi false, Range_Number 4 gives true and 5 gives
                // false.
                if (this.objView.Bit_Psi)
                {
                    if (this.objView.Range_Number == psychometricRangeCount)
                        blnIsDefault = true;
                    else
                        blnIsDefault = false;
                }
                else
                {
                    if (this.objView.Range_Number == competenceRangeCount)
                        blnIsDefault = true;
                    else
                        blnIsDefault = false;
                }
            }

            // Passed unchanged to the model as the system type argument.
            int systemTypeId = 2;
            this.objBusinessComponent.SaveCompetenceColorRange(lst, ColorDeleteList, this.objView.CurrentCompanyConfiguration.CompanyID,
                                                      this.objView.Organizational_LevelID, this.objView.ColorConfigurationID,
                                                      this.objView.CurrentIdentity.UserID, this.objView.Bit_Default,
                                                      this.objView.Range_Number,
                                                      this.objView.Bit_Tope, blnIsDefault, this.objView.Bit_Psi,
                                                     objView.ShowPsychometrics, objView.ShowCompetences, objView.ShowInterview, systemTypeId, this.objView.CurrentCompanyConfiguration.SchemaCentralCorp, objView.languageId);

            // Only psychometric saves trigger recalculation; a competence save ends after the
            // model call.
            if (this.objView.Bit_Psi)
            {
                DataTable dtCandidatos = this.objBusinessComponent.ColorGetFilter(this.objView.CurrentCompanyConfiguration.CompanyID, this.objView.Organizational_LevelID);
                for (int r = 0; r < dtCandidatos.Rows.Count; r++)
                {
                    // Each candidate row must carry numeric id_examen_persona and
                    // id_persona_proceso. Results are recalculated one by one for the current
                    // company.
                    this.CleaverProcess.CalculateResults(long.Parse(dtCandidatos.Rows[r]["id_examen_persona"].ToString()), Int32.Parse(dtCandidatos.Rows[r]["id_persona_proceso"].ToString()), 1, this.objView.CurrentCompanyConfiguration.CompanyID);
                }
            }
        }

        /// <summary>
        /// Busca los valores del rango de colores.
        /// </summary>
        private void ColorRangeSearch(int langId)
        {
            //Se usa el id de la empresa corporativo porque la configuracion de colores esta guardada a nivel corporativo
            this.objView.ColorRangeDetail = objBusinessComponent.GetColorRangeDetail(this.objView.CurrentCompanyConfiguration.CompanyIdCalculate, this.objView.Organizational_LevelID, this.objView.Range_Number, this.objView.Bit_Tope, this.objView.Bit_Psi, langId);
            // SetInformation runs after ColorRangeDetail is assigned, so the view renders the
            // freshly loaded detail.
            this.objView.SetInformation();
        }

        /// <summary>
        /// Obtiene los datos del nivel organizacional.
        /// </summary>
        private void ColorRangeGetOrganizationalLevelList()
        {
            //Se usa el id de la empresa corporativo porque la configuracion de colores esta guardada a nivel corporativo
            DataTable dtable = this.objBusinessComponent.GetOrganizationalsLevels(this.objView.CurrentCompanyConfiguration.CompanyIdCalculate, this.objView.Bit_Todos, null);
            // The level table is passed through GetDictionary before the combo is bound.
            this.objView.OrganizationalLevelComboBind( GetDictionary(dtable));
        }

        /// <summary>
        /// Public entry for reloading the organizational level combo from outside the presenter.
        /// </summary>
        public void CargaNivelOrganizacional()
        {
            this.ColorRangeGetOrganizationalLevelList();
        }

        /// <summary>
        /// Builds the fixed list of range choices 3, 4 and 5, marks the company's configured count
        /// as active, and hands the list to the view together with the interface languages.
        /// </summary>
        private void GetRanges()
        {
            List<Lista_Parametros> languages = this.objBusinessComponent.GetLanguagesIU(this.LanguageID);
            DataTable dtRangeOptions = new DataTable();
            dtRangeOptions.Columns.Add("id_rango", System.Type.GetType("System.Int32"));
            dtRangeOptions.Columns.Add("rango", Type.GetType("System.String"));
            dtRangeOptions.Columns.Add("descripcion", Type.GetType("System.String"));
            dtRangeOptions.Columns.Add("bit_activo", Type.GetType("System.Boolean"));

            // Rows are added in the order 3, 4, 5, so the row indexes 0, 1 and 2 used below map to
            // those counts.
            DataRow dr = dtRangeOptions.NewRow();
            dr[0] = 3;
            dr[1] = "3 Rangos";
            dr[2] = "3 Rangos";
            dr[3] = false;
            dtRangeOptions.Rows.Add(dr);
            dr = dtRangeOptions.NewRow();
            dr[0] = 4;
            dr[1] = "4 Rangos";
            dr[2] = "4 Rangos";
            dr[3] = false;
            dtRangeOptions.Rows.Add(dr);
            dr = dtRangeOptions.NewRow();
            dr[0] = 5;
            dr[1] = "5 Rangos";
            dr[2] = "5 Rangos";
            dr[3] = false;
            dtRangeOptions.Rows.Add(dr);

            // Here the parameters are read with CompanyIdCalculate, unlike in Save.
            Dictionary<string, string> dctParametersCompany = objBusinessComponent.getParametersCompany(((IBaseView)objView).CurrentCompanyConfiguration.CompanyIdCalculate);
            if (dctParametersCompany != null)
            {
                int psychometricRangeCount = int.Parse(dctParametersCompany["rangos_psi"].ToString());
                int competenceRangeCount = int.Parse(dctParametersCompany["rangos_comp"].ToString());
                // With Bit_Psi true and rangos_psi 5, row 2 becomes active. A count outside 3 to
                // 5, or a null dictionary, leaves every option inactive.
                if (this.objView.Bit_Psi)
                {
                            switch (psychometricRangeCount)
                            {
                                case 3:
                                    dtRangeOptions.Rows[0]["bit_activo"] = true;
                                    break;
                                case 4:
                                    dtRangeOptions.Rows[1]["bit_activo"] = true;
                                    break;
                                case 5:
                                    dtRangeOptions.Rows[2]["bit_activo"] = true;
                                    break;
                            }
                        
                }
                else
                {
                                switch (competenceRangeCount)
                                {
                                    case 3:
                                        dtRangeOptions.Rows[0]["bit_activo"] = true;
                                        break;
                                    case 4:
                                        dtRangeOptions.Rows[1]["bit_activo"] = true;
                                        break;
                                    case 5:
                                        dtRangeOptions.Rows[2]["bit_activo"] = true;
                                        break;
                                }
                        
                }
            }
            
            this.objView.GetRanges(dtRangeOptions, languages);
        }

        /// <summary>
        /// Updates the range status for the company through the model, then rebuilds the options so
        /// the active flag reflects the stored count.
        /// </summary>
        private void UpdateColorRanges()
        {
            objBusinessComponent.UpdateStatusRangebyCompany(this.objView.CurrentCompanyConfiguration.CompanyID, this.objView.Range_Number, this.objView.Bit_Psi, this.objView.ShowCompetences);
            GetRanges();
        }
        #endregion
    }
}
