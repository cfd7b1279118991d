/*
 * Reads and writes through a LINQ data context that each method creates and disposes itself, so no
 * context or tracked entity is shared between calls. Required tests for a person process come from
 * the process's position: first the position's own active configuration, then the company's
 * organizational-level configuration. Tests are listed with their study names decrypted. The
 * companies grouped under a corporate record are resolved, and that list is used when saving a
 * public career in corporate mode to link it to the other group members. A career can also be
 * fetched by id, and a company's careers can be counted by a description filter.
 */
namespace DORBETRA.Elrerio.Model
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using DORBETRA.Elrerio.Model.LINQExtensions;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Web;
    public partial class ModelEnterpriseDesign : ModelBase
    {
        /// <summary>
        /// GEt the id of the tests required by the selected person process. The Position core/coreless determines the tests required.
        /// And the position plays a part with the employee process.
        /// </summary>
        /// <param name="PersonProcessID"></param>
        /// <param name="CompanyID"></param>
        /// <returns>List of possible tests</returns>
        public List<int> GetRequiredExamByPersonProcessId(int PersonProcessID, int CompanyID)
        {
            // List of the tests that has been configurated
            List<int> RequiredTests;
            // Results are copied into a list before the using block ends and the context is
            // disposed.
            using (var db = new ElrerioDataContext())
            {
                // Current position
                int? Puesto = (from PP in db.Persona_Proceso
                               where PP.id_persona_proceso == PersonProcessID
                               select PP.id_puesto).FirstOrDefault();

                // The query is deferred: Count() runs it once, and ToList() runs it again if no
                // fallback replaces it.
                var ConfiguracionPsi = (from PCP in db.Puesto_Configuracion_Psi
                                        where PCP.id_Puesto == Puesto
                                        && PCP.bit_activa == true
                                        select PCP.id_configuracion_psi);
                if (ConfiguracionPsi.Count() == 0)
                {
                    // This runs only when the position has no active configuration of its own. It
                    // takes the active configurations for the company's organizational level that
                    // the position belongs to.
                    ConfiguracionPsi = (from P in db.Puesto
                                        join CP in db.Nivel_Configuracion_Psi on P.id_nivel_organizacional equals CP.id_nivel_organizacional
                                        where CP.bit_activa == true
                                        && CP.id_empresa == CompanyID
                                        where Puesto == null || P.id_puesto == Puesto
                                        select CP.id_configuracion_psi);
                }
                var configuraciones = ConfiguracionPsi.ToList();
                // When no configuration is found at either level, the caller gets an empty list
                // rather than null.
                if (configuraciones.Count == 0)
                    return new List<int>();
                // Only the first configuration is used. The query sets no order, so with several
                // matches the choice follows the order the database returns.
                var tests = (from PCP in db.Prueba_Configuracion_Psi
                             where PCP.id_configuracion_psi == configuraciones[0]
                             select PCP.id_prueba);
                RequiredTests = tests.ToList();
            }
            return RequiredTests;
        }

        /// <summary>
        /// Gets the tests of the corporative or company.
        /// </summary>
        /// <param name="companyID">The company identifier.</param>
        /// <returns></returns>
        public DataTable GetCompanyTests(int companyID)
        {
            using (var db = new ElrerioDataContext())
            {
                // All tests are returned, ordered by orden, as four columns: id, name,
                // abbreviation and study name.
                var tests = (from P in db.Prueba
                             orderby P.orden
                             select new
                             {
                                 P.id_prueba,
                                 P.nombre,
                                 P.abreviatura,
                                 P.nombre_estudio
                             });
                // AsDataTable comes from the project's LINQExtensions and turns the anonymous
                // projection into rows with those column names, which the loop below relies on.
                var dt = tests.AsDataTable();
                foreach (DataRow row in dt.Rows)
                {
                    // Each study name goes through Decrypt and is written back into the same cell,
                    // so callers receive the decrypted text.
                    row["nombre_estudio"] = Decrypt(row["nombre_estudio"].ToString());
                }
                return dt;
            }
        }

        /// <summary>
        /// Parses the integer is is null
        /// </summary>
        /// <param name="num">The number</param>
        /// <returns></returns>
        public int ParseInt(int? num)
        {
            // Maps null to 0 and keeps any other value, e.g. null → 0, 5 → 5.
            return !num.HasValue ? 0 : num.Value;
        }

        /// <summary>
        /// Gets the list of companies that belongs to the corporative
        /// </summary>
        /// <param name="companyID">The company identifier.</param>
        /// <returns></returns>
        public List<int> CompanyAssociatedCorporative(int companyID)
        {
            using (var db = new ElrerioDataContext())
            {
                List<int> companies = new List<int>();
                // Stays 0 when the company is neither a corporate owner nor a member, and that 0
                // is still added to the result.
                int currentCompany = 0;
                // First checks whether the company owns a corporate record; if it owns several,
                // only the first row is used.
                var corpCurrentCompanyID = (from C in db.Corporativo
                                            where C.id_empresa == companyID
                                            select new
                                            {
                                                C.id_corporativo,
                                                C.id_empresa
                                            }).ToList();
                int corporativeID;
                if (corpCurrentCompanyID.ToList().Count > 0)
                {
                    corporativeID = corpCurrentCompanyID[0].id_corporativo;
                    currentCompany = corpCurrentCompanyID[0].id_empresa;
                }
                else
                {
                    // Otherwise the company is looked up as a member, and the owner company of its
                    // corporate becomes currentCompany.
                    var corporativeCompanies = (from EC in db.Corporativo_Empresa
                                                join Corp in db.Corporativo on EC.id_corporativo equals Corp.id_corporativo
                                                where EC.id_empresa == companyID
                                                select new
                                                {
                                                    EC.id_corporativo,
                                                    Corp.id_empresa
                                                }).ToList();
                    if (corporativeCompanies.ToList().Count > 0)
                    {
                        corporativeID = corporativeCompanies[0].id_corporativo;
                        currentCompany = corporativeCompanies[0].id_empresa;
                    }
                    else
                        corporativeID = 0;
                }

                // Replaces the initial empty list with every member company of the corporate
                // found, including the company passed in when it is a member.
                companies = (from CE in db.Corporativo_Empresa
                             where CE.id_corporativo == corporativeID
                             select CE.id_empresa).ToList();
                // The owner is appended without removing duplicates. Example: company 7 is a
                // member of corporate 3, owned by company 2, whose members are 7 and 9; the result
                // is [7, 9, 2].
                companies.Add(currentCompany);
                
                return companies;
            }
        }


        /// <summary>
        /// (if corporative)Updates the career on all the companies belonged to the corporative
        /// (if personal company)Updates the career on the company
        /// </summary>
        /// <param name="currentCareer">The actual career</param>
        /// <param name="companyID">The company identifier</param>
        /// <param name="IsCorporative">If true on corporative look of the session</param>
        public void UpdateCareer(Carreras currentCareer, int companyID, bool IsCorporative)
        {
            using (var db = new ElrerioDataContext())
            {
                // A null career does nothing.
                if (currentCareer != null)
                {
                    List<Empresa_Carreras> newcareerRel = new List<Empresa_Carreras>();
                    // An id of 0 marks a new career. It is submitted first so that id_carrera
                    // holds the value assigned on insert before the link row below copies it.
                    if (currentCareer.id_carrera == 0)
                    {
                        db.Carreras.InsertOnSubmit(currentCareer);
                        db.SubmitChanges();

                        var companyID_career = new Empresa_Carreras();
                        companyID_career.id_empresa = companyID;
                        companyID_career.id_carrera = currentCareer.id_carrera;
                        companyID_career.fecha_registro = DateTime.Now;
                        // Links the new career to the session company; the submit after the
                        // if/else saves this link.
                        db.Empresa_Carreras.InsertOnSubmit(companyID_career);
                    }
                    else
                    {
                        // An existing career is reloaded and only its public flag, description and
                        // generic flag are copied. An id with no row makes existCareer null, and
                        // the next line throws.
                        var existCareer = (from c in db.Carreras
                                           where c.id_carrera == currentCareer.id_carrera
                                           select c).SingleOrDefault();
                        existCareer.bit_publico = currentCareer.bit_publico;
                        existCareer.descripcion = currentCareer.descripcion;
                        existCareer.bit_generico = currentCareer.bit_generico;
                        
                    }
                    db.SubmitChanges();

                    
                    // In corporate mode, every link to companies other than the session company is
                    // removed first, and links are re-added only if the career is public. Clearing
                    // the public flag therefore leaves the career linked only to the session
                    // company.
                    if (IsCorporative)
                    {
                        var remCareers = (from EC in db.Empresa_Carreras
                                          where EC.id_carrera == currentCareer.id_carrera
                                          && EC.id_empresa != companyID
                                          select EC).ToList();

                        db.Empresa_Carreras.DeleteAllOnSubmit(remCareers);
                        db.SubmitChanges();

                        if (currentCareer.bit_publico == 1)
                        {
                            // Gets the session company's corporate group from
                            // CompanyAssociatedCorporative, which may include the session company
                            // itself and the owner company.
                            List<int> companies = CompanyAssociatedCorporative(companyID);
                            if (companies.Count > 0)
                            {
                                foreach (int comp in companies)
                                {
                                    // The session company is skipped because the deletion above
                                    // left its own link in place.
                                    if (comp != companyID)
                                    {
                                        var companyID_career = new Empresa_Carreras();
                                        companyID_career.id_empresa = comp;
                                        companyID_career.id_carrera = currentCareer.id_carrera;
                                        companyID_career.fecha_registro = DateTime.Now;
                                        newcareerRel.Add(companyID_career);
                                    }
                                }

                                // All new links are saved in a single submit.
                                db.Empresa_Carreras.InsertAllOnSubmit(newcareerRel);
                                db.SubmitChanges();
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Gets the career data by career id
        /// </summary>
        /// <param name="careerID">The career identifier</param>
        /// <returns>The career object</returns>
        public Carreras GetCarrerByID(int careerID)
        {
            using (var db = new ElrerioDataContext())
            {
                // Returns null when no career has this id; SingleOrDefault throws if more than one
                // row matches.
                return (from career in db.Carreras
                        where career.id_carrera == careerID
                        select career).SingleOrDefault();
            }
        }

        /// <summary>
        /// Gets the number of careers of the company whose description contains the given name
        /// </summary>
        /// <param name="companyID">The session Company identifier</param>
        /// <param name="careerName">The text to look for in the career description</param>
        /// <returns></returns>
        public int GetCarrersTotalOfPages(int companyID, string careerName)
        {
            using (var db = new ElrerioDataContext())
            {
                // Counts the company's careers whose description contains careerName. This is a
                // row count, not a number of pages, and a career linked to the company twice
                // counts twice.
                var careersOfCompany = (from EC in db.Empresa_Carreras
                                        join C in db.Carreras on EC.id_carrera equals C.id_carrera
                                        where EC.id_empresa == companyID
                                        && C.descripcion.Contains(careerName)
                                        select EC.id_carrera);
               // The matching ids are loaded into memory and counted there, not counted by the
               // database.
               return careersOfCompany.ToList().Count;
            }
        }
    }
}
