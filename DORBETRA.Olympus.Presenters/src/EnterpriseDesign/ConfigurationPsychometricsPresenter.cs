/*
 * Drives the psychometric configuration screen for organizational levels and positions. The
 * constructors store the view and model and subscribe one handler per view event. Most handlers
 * read the current selection from view properties, call a single model method, and either return
 * the result or push it into the view. SaveConfigPsi is the write path: it creates a new
 * configuration, deactivates the previous one, links it to a level or a position, stores its tests
 * and saves changed baremos. When the psychometric module is on, it also recalculates affected
 * candidates. Two plain data classes carry the configuration header and each test's weight into
 * that method.
 */
namespace DORBETRA.Olympus.Presenters.EnterpriseDesign
{
    using System;
    using System.Collections;
    using System.Data;    
    using System.Collections.Generic;
    using Elrerio.Model;
    using Views.EnterpriseDesign.Interfaces;
    using Views.EnterpriseDesign.Delegates;
    using Olympus.Model.BusinessLogic;

    /// <summary>
    /// Presentador de pantalla de configuración psicométrica.
    /// </summary>
    public class ConfigurationPsychometricsPresenter : BasePresenter
    {
        #region Private global variables

        /// <summary>
        /// Postback flag from the page; Initialize loads the level list only when it is false.
        /// </summary>
        private bool blnIsPostBack;
        private IConfiguration_Psychometrics objView;
        /// <summary>
        /// Shared model instance; every query and save of the presenter goes through it.
        /// </summary>
        private ModelPsychometric objMPsychometric;

        #endregion

        #region Public methods

        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="ConfigurationPsychometricsPresenter"/>.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="isPostBack">if set to <c>true</c> [is post back].</param>
        public ConfigurationPsychometricsPresenter(IConfiguration_Psychometrics view, bool isPostBack)
            : this(view, new ModelPsychometric(), isPostBack)
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationPsychometricsPresenter"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="modeloDatos">The modelo datos.</param>
        /// <param name="isPostBack">if set to <c>true</c> [is post back].</param>
        public ConfigurationPsychometricsPresenter(IConfiguration_Psychometrics view, ModelPsychometric modeloDatos, bool isPostBack)
            : base(view)
        {
            this.objView = view;
            this.blnIsPostBack = isPostBack;
            // Lets a caller supply its own ModelPsychometric; the two-argument constructor passes
            // a new instance.
            this.objMPsychometric = modeloDatos;

            /// Asocia un método al evento registrado
            this.objView.OrganizationalLevelsListDropDrownEvent += new SetConfigHandlerGnrl(this.FillOrganizationalLevelsListDropDownList);
            this.objView.SetConfigByLevelOrganizationalAndCompanyEvent += new SetConfigHandlerGnrl(this.SetConfigByLevelOrganizationalAndCompany);
            this.objView.SetBaremosByLevelOrganizationalAndCompanyEvent += new SetConfigHandlerGnrl(this.SetBaremosByLevelOrganizationalAndCompany);
            this.objView.Fill_ddl_CompetencesConfigurationsEvent += new DropDownListBindHandlerGnrl(this.Fill_ddl_CompetencesConfigurations);
            this.objView.FillPositionsDropDownListEvent += new DropDownListBindHandlerGnrl(this.FillPositionsDropDownList);
            // Handlers of this delegate return their DataTable to the view instead of pushing it
            // in.
            this.objView.GetConfigCompByPuestoEvent += new GetConfigHandlerGnrl(GetConfigCompByPuesto);
            this.objView.GetConfigPsiPuestoByIdPuestoEvent += new GetConfigHandlerGnrl(GetConfigPsiPuestoByIdPuesto);
            this.objView.GetConfigPsiPuestoEvent += new GetConfigHandlerGnrl(GetConfigPsiPuesto);
            this.objView.GetPruebasNivelOrgEvent += new GetConfigHandlerGnrl(GetPruebasNivelOrg);
            this.objView.SaveConfigPsiEvent += new SaveHandlerGnrl(this.SaveConfigPsi);
            this.objView.InsertUpdateCompetenceConfigurationEvent += new InsUpdHandlerGnrl(this.InsertUpdateCompetenceConfiguration);
            this.objView.LoadSelectedCompetenceConfigurationEvent += new GetIdHandlerGnrl(this.LoadSelectedCompetenceConfiguration);
            this.objView.InsertaNuevasPruebasEvent += new InsertaNuevasPruebasGnrl(this.InsertaNuevasPruebas);
            this.objView.ObtieneConfiguracionActualEvent += new ObtenerConfiguracionActualGnrl(this.ObtieneConfiguracionActual);
            this.objView.EnablePanelData += new EnabledData(this.VerifyLevelType);
        }

        #endregion

        #region Public

        /// <summary>
        /// Inicializa el presentador y arma la pantalla.
        /// </summary>
        public void Initialize()
        {
            if (!this.blnIsPostBack)
            {
                this.FillOrganizationalLevelsListDropDownList();
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Llenar informacion en organizational levels drop drown list.
        /// </summary>
        private void FillOrganizationalLevelsListDropDownList()
        {
            // The level list depends on the selected companies and the ShowAllLevels flag.
            this.objView.FillOrganizationalLevelsDropDownList(this.objMPsychometric.GetOrganizationalsLevels(this.objView.SelectedCompanies, this.objView.ShowAllLevels));
        }

        /// <summary>
        /// Public entry to rebuild the level list from outside the presenter.
        /// </summary>
        public void ReloadDropDownList()
        {
            this.FillOrganizationalLevelsListDropDownList();
        }

        /// <summary>
        /// Llenar informacion en dropdrownlist competences configurations.
        /// </summary>
        private void Fill_ddl_CompetencesConfigurations()
        {
            this.objView.Fill_ddl_CompetencesConfigurations(this.objMPsychometric.GetCompetencesConfigurations(this.objView.CurrentCompanyConfiguration.CompanyIdCalculate));
        }

        /// <summary>
        /// Llenar informacion en el dropdrownlist positions.
        /// </summary>
        private void FillPositionsDropDownList()
        {
            // Positions are filtered by the selected companies and the chosen level.
            this.objView.FillPositionsDropDownList(this.objMPsychometric.GetPositionsByCompanyAndLevelOrg(this.objView.SelectedCompanies, this.objView.LevelOrgID));
        }

        /// <summary>
        /// Obtener config por nivel organizacional y empresa.
        /// </summary>
        private void SetConfigByLevelOrganizationalAndCompany()
        {
            objView.SetConfigByLevelOrganizationalAndCompany(this.objMPsychometric.GetConfigByLevelOrganizationalAndCompany(this.objView.SelectedCompanies, this.objView.LevelOrgID));
        }

        private void SetBaremosByLevelOrganizationalAndCompany()
        {
            objView.SetBaremosByLevelOrganizationalAndCompany(this.objMPsychometric.GetBaremosByLevelOrganizationalAndCompany(this.objView.SelectedCompanies, this.objView.LevelOrgID));
        }

        private void InsertUpdateCompetenceConfiguration()
        {
            // Uses CompanyID, LevelOrgID and CompetenceID as currently set on the view.
            this.objMPsychometric.InsertUpdateCompetenceConfiguration(this.objView.CompanyID, this.objView.LevelOrgID, this.objView.CompetenceID);
        }

        private void InsertaNuevasPruebas()
        {
            // Forwards the view's ConfiguracionBateriaAntes together with the current company,
            // level and position.
            this.objMPsychometric.InsertaNuevasPruebasCambioBateria(this.objView.CompanyID, this.objView.LevelOrgID, this.objView.PositionID, this.objView.ConfiguracionBateriaAntes);
        }

        private List<int> ObtieneConfiguracionActual()
        {
            // Returns the model's list of ints for the view's company, level and position.
            return this.objMPsychometric.ObtieneConfiguracionActual(this.objView.CompanyID, this.objView.LevelOrgID, this.objView.PositionID);

        }
        

        /// <summary>
        /// Carga segun la configuración de competencia seleccionada 
        /// </summary>
        /// <returns></returns>
        private string LoadSelectedCompetenceConfiguration()
        {
            return this.objMPsychometric.GetIdConfigurationCompetence(this.objView.CompanyID, this.objView.LevelOrgID);
        }

        /// <summary>
        /// Guarda la configuración psiocométrica
        /// </summary>
        /// <param name="alConfigPsi">ArrayList (guarda toda la información de la configuración psicométrica.</param>
        /// <param name="arr_det_config_psi">ArrayList (guarda todas la pruebas).</param>
        /// <returns></returns>
        private int SaveConfigPsi(ArrayList alConfigPsi, ArrayList arr_det_config_psi, DataTable baremos, DataTable baremos_ant)
        {
            // Only the first element is read, and it must be a ConfigPsicometrica. This cast runs
            // before the try block, so a wrong type or an empty list throws to the caller instead
            // of returning 0.
            ConfigPsicometrica _alConfigPsi = (ConfigPsicometrica)alConfigPsi[0];
            int id_config_nueva;
            bool isForNivelOrg = false;

            // Every step from here through the recalculation runs inside one try. Any exception
            // makes the method return 0, and steps completed before it are not undone here.
            try
            {
                /// Guardar Configuración Psicométrica
                id_config_nueva = this.objMPsychometric.SaveConfigPsi(_alConfigPsi.Bit_Prorrateada, _alConfigPsi.UseCleaverOperario, _alConfigPsi.Id_Persona, _alConfigPsi.Fecha, _alConfigPsi.Id_Config_Psi);
                //Desactivar configuración anterior
                this.objMPsychometric.DeactivateConfigPsi(_alConfigPsi.Id_Config_Psi, _alConfigPsi.Id_Persona, _alConfigPsi.Fecha);

                /// Recorremos el ArrayList de la configuración para guardar la relación con el nivel organizacional o con el puesto
                if (_alConfigPsi.Id_Nivel_Organizacional != 0)
                {
                    // The level id is checked first, so when both ids are non-zero only the level
                    // link is stored, and the baremos logic below follows the level path.
                    isForNivelOrg = true;
                    /// Guarda la relación con el nivel organizacional
                    this.objMPsychometric.SaveNivelConfigPsi(_alConfigPsi.Id_Empresa, _alConfigPsi.Id_Nivel_Organizacional, id_config_nueva);
                }
                else if (_alConfigPsi.Id_Puesto != 0)
                {
                    /// Guarda la relación con el puesto
                    this.objMPsychometric.SavePuestoConfigPsi(id_config_nueva, _alConfigPsi.Id_Puesto);
                }
               
                /// Recorremos el ArrayList de las pruebas para guardar la configuración
                int id_config_pruebas = id_config_nueva;
                // id_config_pruebas keeps the real id because id_config_nueva may be zeroed inside
                // the loop. A failing test save makes the method return 0, but the remaining
                // tests, the baremos and the recalculation still run.
                foreach(ConfigTestPsychometric det_config in arr_det_config_psi)
                {
                    // Overwrites whatever ConfigPsiID the caller set, tying each test to the new
                    // configuration.
                    det_config.ConfigPsiID = id_config_pruebas;
                    if(!this.objMPsychometric.SavePruebasPsi(det_config.ConfigPsiID, det_config.PruebaID, det_config.Peso))
                        id_config_nueva = 0;
                    
                }
                //Detecta si se cambiaron baremos
                DataTable baremosModificados = baremos.Clone();
                DataTable baremosAnteriores = new DataTable();
                DataTable baremosNR = new DataTable();
                // baremosNR receives one record per changed test, with the ids the recalculation
                // steps need.
                baremosNR.Columns.Add("id_nivel_organizacional", typeof(int));
                baremosNR.Columns.Add("id_prueba", typeof(int));                
                baremosNR.Columns.Add("id_empresa", typeof(int));
                baremosNR.Columns.Add("Id_puesto", typeof(int));
                baremosNR.Columns.Add("HasPsi", typeof(bool));
                baremosNR.Columns.Add("HasComp", typeof(bool));

                baremosAnteriores = baremos_ant;
                
                // Tracks the last test id added, so consecutive changed rows of the same test
                // produce a single record.
                int idprueba = 0;

                // Rows of baremos and baremos_ant are compared by position, so both must list the
                // same rows in the same order. The bound is the previous table's count for a level
                // and the current table's count for a position. If the other table is shorter,
                // indexing throws and the method returns 0.
                for (int i = 0; i < (isForNivelOrg?baremosAnteriores.Rows.Count:baremos.Rows.Count); i++)
                {
                    // Values are compared as text: activo True against False, or peso 10 against
                    // 15, marks the row as changed.
                    if (baremosAnteriores.Rows[i]["activo"].ToString() != baremos.Rows[i]["activo"].ToString() || baremosAnteriores.Rows[i]["peso"].ToString() != baremos.Rows[i]["peso"].ToString())
                    {
                        // Example: changed rows for tests 5, 5, 8, 5 give records 5, 8, 5; only
                        // repeats that follow each other collapse.
                        if (idprueba != Convert.ToInt32(baremos.Rows[i]["id_prueba"].ToString()))
                        {
                            DataRow nr = baremosNR.NewRow();
                            idprueba = Convert.ToInt32(baremos.Rows[i]["id_prueba"]);
                            nr["id_prueba"] = baremos.Rows[i]["id_prueba"];
                            // For a position configuration, id_nivel_organizacional stays DBNull
                            // in the record.
                            if (isForNivelOrg)
                                nr["id_nivel_organizacional"] = baremos.Rows[i]["id_nivel_organizacional"];
                            
                            // The column was added as "Id_puesto"; DataTable column lookup ignores
                            // case when the name is unique, so this fills that column.
                            nr["id_puesto"] = _alConfigPsi.Id_Puesto;
                            nr["id_empresa"] = baremos.Rows[i]["id_empresa"];
                            nr["HasPsi"] = this.objView.ShowPsychometrics;
                            nr["HasComp"] = this.objView.ShowCompetences;
                            baremosNR.Rows.Add(nr);
                        }
                    }
                }
                
                // baremosModificados starts as an empty clone of baremos and receives only the
                // rows with activo true, and that table is the one saved below.
                foreach (DataRow dr in baremos.Select("activo=true"))
                {
                    baremosModificados.ImportRow(dr);                    
                }

                baremos = baremosModificados;
                // Two separate copies of the change records go to the level recalculation and to
                // the candidate recalculation.
                DataTable baremossave = baremosNR.Copy();
                DataTable baremosrecalcular = baremosNR.Copy();

                int topePsicometrico = objMPsychometric.ObtenerTopeRendimiento(this.objView.CurrentCompanyConfiguration.CompanyID);
                
                /// Actualizamos la configuración de baremos.
                int schemaCentralCorp = this.objView.CurrentCompanyConfiguration.CompanyIdCalculate;
                // Level configurations save the active baremos and recalculate the level from the
                // change records. Position configurations call the position recalculation with the
                // position id only, without either baremos table.
                if (isForNivelOrg)
                {
                    //Guarda baremos en nivel organizacional
                    objMPsychometric.SaveOrgLevelBaremos(baremos, _alConfigPsi.Id_Empresa, _alConfigPsi.Id_Nivel_Organizacional);
                    objMPsychometric.RecalculateNivel(baremossave, objView.CompanyID, this.objView.ShowPsychometrics, this.objView.ShowCompetences, schemaCentralCorp);
                }
                else
                    //Guarda baremos en puesto
                    objMPsychometric.RecalularPuesto(_alConfigPsi.Id_Puesto, this.objView.ShowPsychometrics, this.objView.ShowCompetences, this.objView.CurrentCompanyConfiguration.CompanyID, schemaCentralCorp);

                //Recalcular personas existentes si existieron cambios en los pesos
                //Solo si el módulo psicométrico esta activo
                if (this.objView.ShowPsychometrics)
                {
                    // Recalculation needs at least one changed test. Only the first record
                    // supplies the level or position and the company for the candidate query.
                    if (baremosrecalcular.Rows.Count > 0)
                    {
                        // Each cast reads the column that its branch filled; the other column
                        // holds DBNull.
                        int? id_nivel_organizacional_r = isForNivelOrg ? (int?)baremosrecalcular.Rows[0]["id_nivel_organizacional"] : null;
                        int? id_puesto_r = !isForNivelOrg ? (int?)baremosrecalcular.Rows[0]["id_puesto"]: null;
                        int id_empresa_r = (int)baremosrecalcular.Rows[0]["id_empresa"];

                        DataTable dtcandidatos = objMPsychometric.GetCandidatosRecalcular(id_empresa_r, id_nivel_organizacional_r, id_puesto_r);
                        CleaverProcess objProcess = new CleaverProcess();
                        // Each candidate needs numeric id_examen_persona and id_persona_proceso.
                        // Results are recomputed with the configuration's company.
                        foreach (DataRow drcand in dtcandidatos.Rows)
                        {
                            objProcess.CalculateResults(long.Parse(drcand["id_examen_persona"].ToString()), Int32.Parse(drcand["id_persona_proceso"].ToString()), 1, _alConfigPsi.Id_Empresa);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The caller sees 0 both for an exception and for a failed test save; a positive
                // value is the new configuration id.
                id_config_nueva = 0;
            }
            return id_config_nueva;
        }

        #endregion

        #region Other Methods

        /// <summary>
        /// Obtener el total de pruebas del nivel organizacional seleccionado.
        /// </summary>
        /// <returns></returns>
        private DataTable GetPruebasNivelOrg()
        {
            //Se recibe solo el ID de la empresa fisica, ya encapsula tambien el del corporativo            
            return this.objMPsychometric.GetPruebasNivelOrg(this.objView.CurrentCompanyConfiguration.CompanyID,this.objView.CompetenceID);
        }

        /// <summary>
        /// Obtener la configuración psicométrica según el puesto.
        /// </summary>
        /// <returns></returns>
        private DataTable GetConfigPsiPuesto()
        {
            // Position queries use the view's CompanyID and PositionID.
            return this.objMPsychometric.GetConfigPsiPuesto(this.objView.CompanyID, this.objView.PositionID);
        }

        /// <summary>
        /// Obtener la configuración de competencia según el puesto.
        /// </summary>
        /// <returns></returns>
        private DataTable GetConfigCompByPuesto()
        {
            // Uses CompanyIdCalculate, unlike GetConfigPsiPuesto.
            return this.objMPsychometric.GetConfigCompByPuesto(this.objView.PositionID, this.objView.CurrentCompanyConfiguration.CompanyIdCalculate);
        }

        /// <summary>
        /// Obtener la configuración psicométrica según el puesto.
        /// </summary>
        /// <returns></returns>
        private DataTable GetConfigPsiPuestoByIdPuesto()
        {
            return this.objMPsychometric.GetConfigPsiPuestoByIdPuesto((int?)this.objView.PositionID);
        }

        #endregion

        #region Metodo para obtener los valores del suspenso.
        /// <summary>
        /// Verifica el tipo del nivel organizacional seleccionado.
        /// </summary>
        /// <returns></returns>
        private bool VerifyLevelType()
        {
            // The result answers the view's EnablePanelData event for the selected level and
            // company.
            return this.objMPsychometric.VerifyLevelType(this.objView.LevelOrgID,this.objView.CurrentCompanyConfiguration.CompanyID);
        }

        #endregion
    }

    #region Estructura Configuración Psicométrica

    /// <summary>
    /// Estructura necesaria para los elementos das la configuración psicométrica.
    /// </summary>
    public class ConfigPsicometrica
    {
        /// <summary>
        /// SaveConfigPsi treats this as the configuration being replaced, which is deactivated
        /// after the new one is saved.
        /// </summary>
        private int id_config_psi;
        private string nombre;
        private bool bit_prorrateada;
        /// <summary>
        /// Sent to the model's SaveConfigPsi together with Bit_Prorrateada.
        /// </summary>
        private bool use_cleaver_operario;
        private int id_empresa;
        /// <summary>
        /// Zero means no level, and SaveConfigPsi then looks at Id_Puesto.
        /// </summary>
        private int id_nivel_organizacional;
        /// <summary>
        /// Zero means no position; with both ids zero, the configuration is saved without any link
        /// and follows the position path.
        /// </summary>
        private int id_puesto;
        /// <summary>
        /// Fecha and Id_Persona are passed both to the new save and to the deactivation of the
        /// previous configuration.
        /// </summary>
        private DateTime fecha;
        private int id_persona;

        #region Propiedades

        public int Id_Config_Psi
        {
            get { return this.id_config_psi; }
            set { this.id_config_psi = value; }
        }

        public string Nombre
        {
            get { return this.nombre; }
            set { this.nombre = value; }
        }

        public bool Bit_Prorrateada
        {
            get { return this.bit_prorrateada; }
            set { this.bit_prorrateada = value; }
        }
        public bool UseCleaverOperario
        {
            get { return this.use_cleaver_operario; }
            set { this.use_cleaver_operario = value; }
        }

        public int Id_Empresa
        {
            get { return this.id_empresa; }
            set { this.id_empresa = value; }
        }

        public int Id_Nivel_Organizacional
        {
            get { return this.id_nivel_organizacional; }
            set { this.id_nivel_organizacional = value; }
        }

        public int Id_Puesto
        {
            get { return this.id_puesto; }
            set { this.id_puesto = value; }
        }

        public DateTime Fecha
        {
            get { return this.fecha; }
            set { this.fecha = value; }
        }

        public int Id_Persona
        {
            get { return this.id_persona; }
            set { this.id_persona = value; }
        }

        #endregion

    }

    /// <summary>
    /// Estructura necesaria para las pruebas para las pruebas de la configuración psicométrica.
    /// </summary>
    public class ConfigTestPsychometric
    {
        /// <summary>
        /// SaveConfigPsi sets this to the new configuration id before saving, so a caller's value
        /// is ignored.
        /// </summary>
        private int configPsiID;
        private int pruebaID;
        /// <summary>
        /// Weight passed to SavePruebasPsi for this test.
        /// </summary>
        private decimal peso;

        #region Propiedades

        public int ConfigPsiID
        {
            get { return this.configPsiID; }
            set { this.configPsiID = value; }
        }

        public int PruebaID
        {
            get { return this.pruebaID; }
            set { this.pruebaID = value; }
        }

        public decimal Peso
        {
            get { return this.peso; }
            set { this.peso = value; }
        }

        #endregion

    }

    #endregion
}
