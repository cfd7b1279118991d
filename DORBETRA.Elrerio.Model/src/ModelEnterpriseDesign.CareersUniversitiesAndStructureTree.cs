/*
 * Data-access methods for careers, universities and a per-company business-structure tree, each
 * opening its own ElrerioDataContext, running one LINQ query or change set, and disposing the
 * context in a finally block, so no context is shared between calls. Careers and universities are
 * tied to companies through the Empresa_Carreras and Empresa_Universidades link tables, while the
 * existence checks look at Persona rows that point to a career or university. The deletes remove
 * link rows before the entity itself. UpdateUniversity inserts or updates a university and, for
 * corporative callers, rebuilds its company links from CompanyAssociatedCorporative. The tree
 * methods flatten structure rows into "id,name,parentId" strings and save one node per call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using DORBETRA.Elrerio.Model.LINQExtensions;
namespace DORBETRA.Elrerio.Model {
    public partial class ModelEnterpriseDesign:ModelBase {
        #region Carreras

        /// <summary>
        /// Get List of current careers by name
        /// </summary>
        /// <param name="companyID">Company Id</param>
        /// <param name="careerName">Career name</param>
        /// <param name="CurrentPage">Current page</param>
        /// <param name="MaxRowsByPage">Rows by page</param>
        /// <returns></returns>
        public DataTable GetCurrentCareers(int companyID, string careerName, int CurrentPage, int MaxRowsByPage) {
            // The context is disposed in the finally block, so the result has to be built into a
            // DataTable before the method returns.
            ElrerioDataContext DB= new ElrerioDataContext();
            try {
                 // Contains gives a substring match, and an empty careerName matches every
                 // description. Ordering is only by bit_publico, with false before true, so rows
                 // with the same flag have no fixed order from this query.
                 var query = from EC in DB.Empresa_Carreras
                           join C in DB.Carreras on EC.id_carrera equals C.id_carrera
                           where EC.id_empresa == companyID && C.descripcion.Contains(careerName)
                           orderby C.bit_publico
                           select new { id_carrera = C.id_carrera, descripcion = C.descripcion, bit_generico = C.bit_generico, bit_publico = C.bit_publico };
                // CurrentPage counts from 1; for example, page 3 with MaxRowsByPage 10 skips 20
                // rows and takes the next 10.
                return query.Skip((CurrentPage - 1) * MaxRowsByPage).Take(MaxRowsByPage).AsDataTable();
            }
            finally {
                if(DB != null) DB.Dispose();
            }
        }
        /// <summary>
        /// Existe Relación carrera - Persona
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="careerID"></param>
        /// <returns></returns>
        public bool ExistRelationCareerPerson(int companyID, int careerID) {
            ElrerioDataContext DB = new ElrerioDataContext();
            IQueryable<int> query;
            try {
                // The filter uses only the career id, so a person in any company counts, whatever
                // companyID is passed.
                query = from P in DB.Persona
                        where P.id_titulo_profesional == careerID
                        select P.id_persona;
                // Every matching id is loaded in order to count them; any one match gives true.
                if (query.ToList().Count > 0)
                    return true;
                else
                    return false;




            }
            finally {
                if (DB != null) DB.Dispose();
            }
        }

        public bool ExistCareer(string careerName) {
            ElrerioDataContext DB = new ElrerioDataContext();
            IQueryable<int> query;
            try {
                // This is a substring match, not an exact one: any career whose description
                // contains careerName makes the result true.
                query = from Car in DB.Carreras
                        where Car.descripcion.Contains(careerName)
                        select Car.id_carrera;
                if (query.ToList().Count > 0)
                    return true;
                else
                    return false;




            }
            finally {
                if (DB != null) DB.Dispose();
            }
        }
        /// <summary>
        /// Relacion para la actualizacion
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="careerID"></param>
        /// <returns></returns>
        public bool ExistRelationByUpdate(int companyID, int careerID) {
            ElrerioDataContext DB = new ElrerioDataContext();
            IQueryable<int> query;
            try {
                // Only persons of other companies count, so a career used only inside the caller's
                // company gives false.
                query = from P in DB.Persona
                        where P.id_titulo_profesional == careerID && P.id_empresa != companyID
                        select P.id_persona;
                if (query.ToList().Count > 0)
                    return true;
                else
                    return false;




            }
            finally {
                if (DB != null) DB.Dispose();
            }
        }
        /// <summary>
        /// Delete career by ID and their relations
        /// </summary>
        /// <param name="careerID"></param>
        public void DeleteCareer(int careerID) {

            ElrerioDataContext DB = new ElrerioDataContext();
            try {
                List<Empresa_Carreras> emp;
                emp = new List<Empresa_Carreras>();
                // The link rows are loaded and deleted and submitted first, so no link still
                // points to the career when its row is removed.
                emp = (from EC in DB.Empresa_Carreras where EC.id_carrera == careerID select EC).ToList();
                if (emp.Count > 0) DB.Empresa_Carreras.DeleteAllOnSubmit(emp);
                // This submit runs even when there were no links; with nothing pending it changes
                // nothing.
                DB.SubmitChanges();

                // SingleOrDefault throws if more than one row has this id; a missing career leaves
                // nothing to delete. Persona rows that reference the career are not touched.
                Carreras car = (from c in DB.Carreras where c.id_carrera==careerID select c).SingleOrDefault();
                if (car != null) DB.Carreras.DeleteOnSubmit(car);
                DB.SubmitChanges();

           



            }
            finally {
                if (DB != null) DB.Dispose();
            }
        }

        #endregion


        #region Universities
        /// <summary>
        /// Actualizar universidad
        /// IsCorporative: true si es corporativa y false si no.
        /// </summary>
        /// <param name="currentUniversity"></param>
        /// <param name="IsCorporative"></param>
        public void UpdateUniversity(Universidades currentUniversity, int companyID, bool IsCorporative) {
            ElrerioDataContext DB = new ElrerioDataContext();
            try {
                // A null university makes the whole call do nothing.
                if (currentUniversity != null) {
                    List<Empresa_Universidades> ListAsociatedCorporative = new List<Empresa_Universidades>();

                    // An id of 0 marks a university not yet stored, so this branch inserts it.
                    if (currentUniversity.id_universidad == 0) {
                        //INSERT
                        DB.Universidades.InsertOnSubmit(currentUniversity);
                        // Submitting here lets the database assign the new id, which the link row
                        // built next reads from currentUniversity.
                        DB.SubmitChanges();
                        Empresa_Universidades emp_uni = new Empresa_Universidades();
                        emp_uni.id_empresa = companyID;
                        emp_uni.id_universidad = currentUniversity.id_universidad;
                        emp_uni.fecha_registro = System.DateTime.Now;
                        DB.Empresa_Universidades.InsertOnSubmit(emp_uni);
                    }
                    else {
                        //UPDATE
                        Universidades uni;
                        // The stored row is loaded and its fields overwritten; if no row has this
                        // id, uni is null and the next line throws.
                        uni = (from c in DB.Universidades where c.id_universidad == currentUniversity.id_universidad select c).SingleOrDefault();
                        uni.bit_publico = currentUniversity.bit_publico;
                        uni.nombre_universidad = currentUniversity.nombre_universidad;
                        uni.siglas = currentUniversity.siglas;
                        uni.id_estado = currentUniversity.id_estado;
                        uni.bit_generico = currentUniversity.bit_generico;
                    }
                    // Commits either the new company link or the copied fields.
                    DB.SubmitChanges();

                    if (IsCorporative) {
                        // Borro la relación de empresa-universidad de las empresas que no son de la del usuario en sesion.
                        List<Empresa_Universidades> List;
                        // Removes the university's links to every company except the caller's, so
                        // afterwards only the caller's link can remain.
                        List = (from EC in DB.Empresa_Universidades where EC.id_universidad == currentUniversity.id_universidad && EC.id_empresa != companyID select EC).ToList();
                        DB.Empresa_Universidades.DeleteAllOnSubmit(List);
                        DB.SubmitChanges();

                        // Asocio la relacón de la empresa que no es la del usuario en sesion SI la universidad es publica.
                        if (currentUniversity.bit_publico) {
                            // Gets the company ids tied to the caller; links are added to those
                            // companies only for a public university, so a private one stays
                            // linked to the caller alone.
                            List<int> List_Empresas_Corporativo = CompanyAssociatedCorporative(companyID);
                            if (List_Empresas_Corporativo.Count > 0) {

                                foreach (int empresaID in List_Empresas_Corporativo) {

                                    // The caller's company is skipped, so its own link is neither
                                    // duplicated nor created here.
                                    if (empresaID != companyID) {
                                        Empresa_Universidades emp = new Empresa_Universidades();
                                        emp.id_empresa = empresaID;
                                        emp.id_universidad = currentUniversity.id_universidad;
                                        emp.fecha_registro = System.DateTime.Now;
                                        ListAsociatedCorporative.Add(emp);
                                    }


                                }
                                // All new links are queued together and stored with one submit.
                                DB.Empresa_Universidades.InsertAllOnSubmit(ListAsociatedCorporative);
                                DB.SubmitChanges();



                            }

                        }

                    }
                }
            }
            finally {
                if (DB != null) DB.Dispose();
            }
        }

        public Universidades GetUniversityByID(int universityID) {
            ElrerioDataContext DB = new ElrerioDataContext();
            try {
                // Returns null when no university has this id and throws if several do.
                return (from universidad in DB.Universidades where universidad.id_universidad == universityID select universidad).SingleOrDefault();


            }
            finally {
                if (DB != null) DB.Dispose();
            }
        }
        /// <summary>
        /// Obtener el total de universidades que tiene la tabla.
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="universityName"></param>
        /// <returns></returns>
        public int GetUniversityTotalOfPages(int companyID, string universityName,string siglas,int estado) {
            ElrerioDataContext DB = new ElrerioDataContext();
            IQueryable<int> query;
            try {


              // Despite the name, this counts matching rows, not pages. An estado of 0 turns off
              // the state filter, and empty name or siglas strings match every value; for example,
              // ("", "", 0) counts every university linked to the company.
              query = from EU in DB.Empresa_Universidades
                        join U in DB.Universidades on EU.id_universidad equals U.id_universidad
                        where EU.id_empresa == companyID && U.nombre_universidad.Contains(universityName) &&  U.siglas.Contains(siglas) && (estado==0 ||U.id_estado==estado)
                        select EU.id_universidad;
                // The count is taken by loading every matching id into a list.
                return query.ToList().Count;


            }
            finally {
                if (DB != null) DB.Dispose();
            }
        }
        /// <summary>
        /// Existe Relación universidad - Persona
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="universityID"></param>
        /// <returns></returns>
        public bool ExistRelationUniversityPerson(int companyID, int universityID) {
            ElrerioDataContext DB = new ElrerioDataContext();
            IQueryable<int> query;
            try {
                // As with careers, persons of any company count here.
                query = from P in DB.Persona
                        where P.id_universidad == universityID
                        select P.id_persona;
                if (query.ToList().Count > 0)
                    return true;
                else
                    return false;




            }
            finally {
                if (DB != null) DB.Dispose();
            }
        }

        public bool ExistUniversity(string universityName,int estado) {
            ElrerioDataContext DB = new ElrerioDataContext();
            IQueryable<int> query;
            try {
                // Substring match on the name, combined with the same estado rule as above, where
                // 0 means any state.
                query = from UNI in DB.Universidades
                        where UNI.nombre_universidad.Contains(universityName) && (estado==0 ||UNI.id_estado==estado)
                        select UNI.id_universidad;
                if (query.ToList().Count > 0)
                    return true;
                else
                    return false;




            }
            finally {
                if (DB != null) DB.Dispose();
            }
        }
        /// <summary>
        /// Relacion para la actualizacion
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="universityID"></param>
        /// <returns></returns>
        public bool ExistRelationByUpdateUniversity(int companyID, int universityID) {
            ElrerioDataContext DB = new ElrerioDataContext();
            IQueryable<int> query;
            try {
                // Only persons outside the caller's company count toward a true result.
                query = from P in DB.Persona
                        where P.id_universidad == universityID && P.id_empresa != companyID
                        select P.id_persona;
                if (query.ToList().Count > 0)
                    return true;
                else
                    return false;




            }
            finally {
                if (DB != null) DB.Dispose();
            }
        }
        /// <summary>
        /// Borra la universidad seleccionada.
        /// </summary>
        /// <param name="universityID"></param>
        public void DeleteUniversity( int universityID) {

            ElrerioDataContext DB = new ElrerioDataContext();
            try {
                List<Empresa_Universidades> emp;
                emp = new List<Empresa_Universidades>();
                // The link rows are deleted and submitted before the university row, the same
                // order DeleteCareer uses.
                emp = (from EU in DB.Empresa_Universidades where EU.id_universidad == universityID select EU).ToList();
                if (emp.Count > 0) DB.Empresa_Universidades.DeleteAllOnSubmit(emp);
                DB.SubmitChanges();
                // A missing id leaves nothing to delete, and Persona rows that reference the
                // university stay as they are.
                Universidades uni = (from c in DB.Universidades where c.id_universidad == universityID select c).SingleOrDefault();
                    if (uni != null) DB.Universidades.DeleteOnSubmit(uni);
                DB.SubmitChanges();




            }
            finally {
                if (DB != null) DB.Dispose();
            }
        }
        #endregion


        /// <summary>
        /// Get all business structures in TreeView style
        /// </summary>
        /// <param name="idEmpresa">Company Id</param>
        /// <returns></returns>
        public DataTable GetBusinessStructureElements_TreeView(int idEmpresa) {

            ElrerioDataContext DB = new ElrerioDataContext();

            try {



                // Each row becomes "id,name,parent" ordered by id, with a null parent written as
                // 0; for example, node 5 named Sales with no parent gives "5,Sales,0". A name
                // containing a comma splits into more than three parts.
                var query = DB.Estructura_Negocio.Where(EUA => EUA.id_empresa == idEmpresa).OrderBy(EUA => EUA.id_estructura_negocio).Select(EUA => new { elemento = (EUA.id_estructura_negocio + "," + EUA.nombre_estructura + ","+ (EUA.id_estructura_negocio_padre == null ? 0 : EUA.id_estructura_negocio_padre)), id_estructura_negocio = EUA.id_estructura_negocio});
                // Called as a static method; it is the same AsDataTable extension that
                // GetCurrentCareers uses.
                return LINQExtensions.DataTableExtensions.AsDataTable(query);



            }
            finally {
                if (DB != null) DB.Dispose();
            }
        }
        /// <summary>
        /// Save Business Structure in TreeView style
        /// </summary>
        /// <param name="CompanyID">Company Id</param>
        /// <param name="AUEID">Business Structure Id</param>
        /// <param name="Name">Business Structure Name</param>
        /// <param name="AUE_ParentID">Business Estructure Parent Id</param>
        /// <param name="UserID">User Id</param>
        /// <param name="date">Update Date</param>
        /// <param name="Active">Active</param>
        public void SaveBusinessStructure_TreeView(int CompanyID,int AUEID, string Name, int AUE_ParentID, int UserID, DateTime date, bool Active)
        {
            ElrerioDataContext DB = new ElrerioDataContext();
            try
            {
                // AUEID 0 creates a new node; any other id loads the stored one, and an unknown id
                // gives null, so the next line throws.
                Estructura_Negocio structure = AUEID == 0 ? new Estructura_Negocio() : DB.Estructura_Negocio.Where(r => r.id_estructura_negocio == AUEID).SingleOrDefault();
                structure.nombre_estructura = Name;
                structure.id_empresa = CompanyID;
                // If the parent equals the node's own id, the old parent is kept, so a node is
                // never set as its own parent. For a new node, an AUE_ParentID of 0 equals AUEID,
                // so the parent stays unset; for an existing node, 0 is stored as given.
                structure.id_estructura_negocio_padre = AUEID == AUE_ParentID ? structure.id_estructura_negocio_padre : AUE_ParentID;
                structure.id_persona_modifica = UserID;
                structure.fecha_modificacion = date;
                // Every save clears bit_Default, whatever value the node had before.
                structure.bit_Default = false;
                // Only a new node still has id 0, so only that one is queued for insert; a loaded
                // node is already tracked by the context and is updated by the submit.
                if (structure.id_estructura_negocio == 0) DB.Estructura_Negocio.InsertOnSubmit(structure);
                DB.SubmitChanges();



            }
            finally
            {
                if (DB != null) DB.Dispose();
            }
        }

      
    }
}
