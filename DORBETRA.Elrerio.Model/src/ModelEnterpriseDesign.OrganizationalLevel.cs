/*
 * Maintains organizational levels per company through a LINQ to SQL data context.
 * UpdateOrganizationalLevel creates or edits a level, its company link and a dated history trail.
 * GetLevelOrganizationalById reads a level only through its company link.
 * NivelOrganizacionalAdmTalento_Nuevo copies the development recommendations of the level named
 * "Estratégico" onto another level for one company. Each method opens and disposes its own
 * ElrerioDataContext, so no tracked entity carries over between calls. Keys generated by the
 * database are read back after SubmitChanges, which is why an insert that a later row depends on
 * is submitted on its own first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using DORBETRA.Olympus.Model.BusinessLogic;


namespace DORBETRA.Elrerio.Model
{
    public partial class ModelEnterpriseDesign : ModelBase
    {

        #region Nivel Organizacional Empresa

        /// <summary>
        /// An id_nivel_organizacional of 0 in currentLevel means create a new level; any other
        /// value edits the stored level and its link for companyID. With IsCorporative the level's
        /// links to other companies are rebuilt, and every call ends by opening a new history row.
        /// </summary>
        public void UpdateOrganizationalLevel(Nivel_Organizacional currentLevel, bool isCurrent, bool isActive, int companyID, bool IsCorporative)
        {
            int Value = 0;
            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                bool isExistingLevel;
                bool validatedRelatedLevel;
                Nivel_Organizacional objLevelBase;
                List<Empresa_Nivel_Org> lstItems = new List<Empresa_Nivel_Org>();

                // For an edit, these three rows are tracked by db, so the field assignments below
                // are written by whichever SubmitChanges runs next, including the one in the else
                // branch.
                var objLevel = currentLevel.id_nivel_organizacional == 0 ? new Nivel_Organizacional() :
                         db.Nivel_Organizacional.SingleOrDefault(n => n.id_nivel_organizacional == currentLevel.id_nivel_organizacional);

                var objLevelByCompany = currentLevel.id_nivel_organizacional == 0 ? new Empresa_Nivel_Org() :
                        db.Empresa_Nivel_Org.SingleOrDefault(e => e.id_nivel_organizacional == currentLevel.id_nivel_organizacional && e.id_empresa == companyID);

                Historia_Nivel_Organizacional objHistory = currentLevel.id_nivel_organizacional == 0 ? new Historia_Nivel_Organizacional() :
                            db.Historia_Nivel_Organizacional.SingleOrDefault(n => n.id_nivel_organizacional == currentLevel.id_nivel_organizacional &&
                                                                                      n.fin_historico == MaxDate);

                // Only a row loaded from the database has a positive key; a new object still holds
                // 0 here.
                isExistingLevel = (objLevel.id_nivel_organizacional > 0);

                // Read before id_nivel_basado is overwritten below, so it tells whether the base
                // level changed. For a new level it is true only when a base is given.
                validatedRelatedLevel = (objLevel.id_nivel_basado != currentLevel.id_nivel_basado);

                objLevel.nombre = currentLevel.nombre;
                objLevel.descripcion = currentLevel.descripcion;
                objLevel.bit_generico = currentLevel.bit_generico;
                objLevel.id_persona_crea = currentLevel.id_persona_crea;
                objLevel.id_persona_modifica = currentLevel.id_persona_modifica;
                objLevel.id_nivel_basado = currentLevel.id_nivel_basado;
                objLevel.bit_publico = currentLevel.bit_publico;

                // A level built on a base level takes the base level's bilingue value.
                if (currentLevel.id_nivel_basado != null && currentLevel.id_nivel_basado > 0)
                {
                    objLevelBase = db.Nivel_Organizacional.Where(p => p.id_nivel_organizacional == currentLevel.id_nivel_basado).SingleOrDefault();
                    objLevel.bilingue = objLevelBase.bilingue;
                }

                // An existing level may have no link for this company, so the link is only updated
                // when one was found.
                if (objLevelByCompany != null)
                    objLevelByCompany.bit_activo = isActive;

                Value = 0;

                //Update records...
                if (currentLevel.id_nivel_organizacional == 0)
                {
                    // The level is submitted alone so its generated key is filled in before the
                    // company link at 68 refers to it.
                    objLevel.id_persona_crea = currentLevel.id_persona_crea;
                    db.Nivel_Organizacional.InsertOnSubmit(objLevel);
                    db.SubmitChanges();

                    objLevelByCompany.id_empresa = companyID;
                    objLevelByCompany.id_nivel_organizacional = objLevel.id_nivel_organizacional;
                    objLevelByCompany.bit_activo = isActive;
                    db.Empresa_Nivel_Org.InsertOnSubmit(objLevelByCompany);
                    db.SubmitChanges();

                    Value = objLevelByCompany.id_nivel_organizacional;
                    // Color ranges are saved only once the level and its link both exist.
                    SaveColorRanges(objLevel.id_nivel_organizacional, objLevel.id_persona_crea.Value, companyID);
                }
                else
                {
                    // Closes the open history row, the one whose fin_historico is MaxDate, at the
                    // current time. This SubmitChanges also saves the edited level fields and the
                    // link's bit_activo.
                    objHistory.fin_historico = DateTime.Now;
                    db.SubmitChanges();
                }

                //Se notifica a Olimipo que se realizan cambios en el Nivel Organizacional
                if (validatedRelatedLevel)
                {
                    TrackingBusinessComponent tracking = new TrackingBusinessComponent();
                    // Raised only when the base level changed, and passes whether the level
                    // existed before this call.
                    tracking.OrganizationLevel_Based(companyID, objLevelByCompany.id_nivel_organizacional, currentLevel.id_nivel_basado, isExistingLevel);
                }

                if (IsCorporative)
                {
                    // Every link of this level to a company other than companyID is removed first.
                    // For a public level the links are then recreated, so a non-public corporate
                    // level ends up linked to the owning company alone.
                    db.Empresa_Nivel_Org.DeleteAllOnSubmit(db.Empresa_Nivel_Org.Where(ENO => ENO.id_nivel_organizacional == objLevelByCompany.id_nivel_organizacional
                                                                && ENO.id_empresa != companyID).ToList<DORBETRA.Elrerio.Model.Empresa_Nivel_Org>());
                    db.SubmitChanges();

                    if (objLevel.bit_publico == 1)
                    {
                        // Example: if the associated companies are 5, 7 and 9 and companyID is 5,
                        // new links are built for 7 and 9. Each copies the owner's bit_activo.
                        List<int> companiesOwner = CompanyAssociatedCorporative(companyID);
                        if (companiesOwner.Count > 0)
                        {
                            foreach (int Company in companiesOwner)
                            {
                                if (Company != companyID)
                                {
                                    Empresa_Nivel_Org objEmpNivOrg = new Empresa_Nivel_Org();
                                    objEmpNivOrg.id_empresa = Company;
                                    objEmpNivOrg.id_nivel_organizacional = objLevelByCompany.id_nivel_organizacional;
                                    objEmpNivOrg.bit_activo = objLevelByCompany.bit_activo;

                                    lstItems.Add(objEmpNivOrg);
                                }
                            }

                            //Save data in a batch
                            db.Empresa_Nivel_Org.InsertAllOnSubmit(lstItems);
                            db.SubmitChanges();
                        }
                    }
                }


                // Opens a new history period running from now to MaxDate. On an edit, the previous
                // open row was closed at 78, so a level keeps one open row. On a create, this
                // replaces the unused object from 33.
                objHistory = new Historia_Nivel_Organizacional();
                objHistory.id_nivel_organizacional = objLevel.id_nivel_organizacional;
                objHistory.nombre = objLevel.nombre;
                objHistory.descripcion = objLevel.descripcion;
                objHistory.bit_generico = objLevel.bit_generico;
                objHistory.id_persona_crea = objLevel.id_persona_crea;
                // Creation and modification dates are copied from the level as it stands, not set
                // here.
                objHistory.fecha_creacion = objLevel.fecha_creacion;
                objHistory.id_persona_modifica = objLevel.id_persona_modifica;
                objHistory.fecha_modificacion = objLevel.fecha_modificacion;

                objHistory.inicio_historico = DateTime.Now;
                objHistory.fin_historico = this.MaxDate;

                db.Historia_Nivel_Organizacional.InsertOnSubmit(objHistory);
                db.SubmitChanges();

            }
        }

        public Nivel_Organizacional GetLevelOrganizationalById(int OrgLevelId, int company)
        {
            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                // The join returns the level only when it is linked to the given company. It
                // returns null when the level is unknown or not linked.
                return (from ENO in db.Empresa_Nivel_Org
                        join NO in db.Nivel_Organizacional on ENO.id_nivel_organizacional equals NO.id_nivel_organizacional
                        where NO.id_nivel_organizacional == OrgLevelId && ENO.id_empresa == company
                        select NO).FirstOrDefault();
            }
        }

        public void NivelOrganizacionalAdmTalento_Nuevo(int companyID, int idNivelOrganizacional)
        {
            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                // SingleOrDefault yields 0 when no level has this name and throws when several do.
                int nivEstrategico = (from N in db.Nivel_Organizacional
                                      where N.nombre == "Estratégico"
                                      select N.id_nivel_organizacional).SingleOrDefault();

                List<int> LstNivelDesarrollo = (from ND in db.Nivel_Desarrollo
                                                where ND.id_empresa == companyID
                                                select ND.id_nivel_desarrollo).ToList<int>();

                //max de variables de Competencias
                int maxVarComp = (from V in db.Var_Competencias select V.id_var_competencia).Max();

                List<int> lstIdVariables = (from C in db.Var_Competencias
                                            where C.id_var_competencia >= (maxVarComp - 29)
                                            && C.id_var_competencia <= maxVarComp && C.bit_Generica == true
                                            select C.id_var_competencia).ToList<int>();

                // Both queries stay deferred, are combined, and run as one joined query when
                // enumerated at 187.
                var recomendacionComp = from RC in db.Recomendacion_Desarrollo_Nivel_Organizacional
                                        where RC.id_nivel_organizacional == nivEstrategico
                                        select new { id_recomendacion = RC.id_recomendacion, id_var_competencia = RC.id_var_competencia, id_nivel_desarrollo = RC.id_nivel_desarrollo };

                var recomendacionesDesarrollo = from R in db.Recomendacion_Desarrollo
                                         join D in recomendacionComp on R.id_recomendacion equals D.id_recomendacion
                                         select new
                                         {
                                             texto_empresa = R.texto_empresa,
                                             texto_evaluado = R.texto_evaluado,
                                             id_var_competencia = D.id_var_competencia,
                                             id_nivel_desarrollo = D.id_nivel_desarrollo
                                         };


                int idRecomendacion = 0;
                // ToList reads all source recommendations before any insert. One source
                // recommendation linked to several competency and development-level pairs is
                // copied once per pair.
                foreach (var item in recomendacionesDesarrollo.ToList())
                {
                    Recomendacion_Desarrollo recomendacionDesRow = new Recomendacion_Desarrollo();
                    // Each copy is a new recommendation owned by companyID, with the source texts
                    // and the current time.
                    recomendacionDesRow.id_empresa = companyID;
                    recomendacionDesRow.texto_empresa = item.texto_empresa.ToString();
                    recomendacionDesRow.texto_evaluado = item.texto_evaluado.ToString();
                    recomendacionDesRow.fecha_registro = DateTime.Now;
                    db.Recomendacion_Desarrollo.InsertOnSubmit(recomendacionDesRow);
                    // Submitted per item so that id_recomendacion is generated before the link row
                    // below refers to it.
                    db.SubmitChanges();


                    //logica Guardando Recomendacion_Desarrollo_Nivel_Organizacional
                    idRecomendacion = recomendacionDesRow.id_recomendacion;

                    // The link keeps the source's competency variable and development level but
                    // points at the target level idNivelOrganizacional.
                    Recomendacion_Desarrollo_Nivel_Organizacional RDNO = new Recomendacion_Desarrollo_Nivel_Organizacional();
                    RDNO.id_recomendacion = idRecomendacion;
                    RDNO.id_var_competencia = item.id_var_competencia;
                    RDNO.id_nivel_organizacional = idNivelOrganizacional;
                    RDNO.id_nivel_desarrollo = item.id_nivel_desarrollo;
                    db.Recomendacion_Desarrollo_Nivel_Organizacional.InsertOnSubmit(RDNO);
                    db.SubmitChanges();
                }
            }
        }
        #endregion
    }
}
