using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// This class contains all the methods to get data from database
    /// </summary>
    public partial class ModelTalentManagement : ModelBase
    {
        /// <summary>
        /// Get a page with records of courses by companyID.
        /// </summary>
        /// <param name="companyID">Company ID</param>
        /// <param name="courseCode">Course Code for filter</param>
        /// <param name="courseName">Course Name for filter</param>
        /// <param name="courseDescription">Course Description for filter</param>
        /// <param name="courseProvider">Course Provider for filter</param>
        /// <param name="courseContact">Course Contact for filter</param>
        /// <param name="courseLink">Course Link for filter</param>
        /// <param name="isProgram">Is Program</param>
        /// <param name="sede">Sede for filter</param>
        /// <param name="pageNum">Page number</param>
        /// <param name="rowsRet">Rows retrieve</param>
        /// <returns>Datatable with the records</returns>
        public DataTable GetCoursesByPage(int companyID, string courseCode, string courseName, string courseDescription, string courseProvider, string courseContact, string courseLink, bool isProgram, string sede, int coursetypeid, int pageNum, int rowsRet)
        {
            using (ElrerioDataContext objContext = new ElrerioDataContext())
            {
                        // Every text filter wraps null columns as an empty string so Contains can
                        // run on them, and an empty filter argument matches every row. With
                        // isProgram false the flag test compares the column with itself, so
                        // programs and courses both pass; with true only programs pass. These
                        // conditions must stay identical to GetCoursesRowCount, or the page count
                        // will disagree with the pages.
                        var lstCourses = from record in objContext.Curso
                             where record.id_empresa == companyID &&
                        (record.clave == null ? string.Empty : record.clave).Contains(courseCode) &&
                        (record.nombre_curso).Contains(courseName) &&
                        (record.descripcion == null ? string.Empty : record.descripcion).Contains(courseDescription) &&
                        (record.proveedor == null ? string.Empty : record.proveedor).Contains(courseProvider) &&
                        (record.contacto == null ? string.Empty : record.contacto).Contains(courseContact) &&
                        (record.link == null ? string.Empty : record.link).Contains(courseLink) &&
                        record.bit_programa == (isProgram == false ? record.bit_programa : isProgram) &&
                        (record.Sede == null ? string.Empty : record.Sede).Contains(sede)
                                 select new { 
                                     // id_tipo_curso is the string "0" in every returned row, not
                                     // the stored course type.
                                     id_curso = record.id_curso,
                                     nombre_curso = record.nombre_curso,
                                     clave = record.clave,
                                     descripcion = record.descripcion,
                                     proveedor = record.proveedor,
                                     contacto = record.contacto,
                                     link = record.link,
                                     bit_programa = record.bit_programa,
                                     fecha_registro = record.fecha_registro,
                                     Sede = record.Sede,
                                     id_tipo_curso = "0"
                                 };
                        // pageNum is 1-based. For example, pageNum 3 with rowsRet 20 skips 40 rows
                        // and returns rows 41 to 60. AsDataTable runs inside the using block so
                        // the query executes before the context is disposed.
                        return lstCourses.Skip((pageNum - 1) * rowsRet).Take(rowsRet).AsDataTable();
            }
        }

        /// <summary>
        /// Get a dictionary with all the courses
        /// </summary>
        /// <param name="companyID">Company ID</param>
        /// <returns>Dicionary</returns>
        public Dictionary<string, string> GetCoursesDictionary(int companyID)
        {
            using (ElrerioDataContext objContext = new ElrerioDataContext())
            {
                // Programs get the prefix "P - " so they can be told apart from courses in the
                // list. Ids become string keys, so "5" maps to "P - Course A" when course 5 is a
                // program.
                return objContext.Curso.Where(CUR => CUR.id_empresa == companyID)
                    .Select(CUR => new { id_curso = CUR.id_curso, nombre = (CUR.bit_programa == true ? "P - " : "") + CUR.nombre_curso }).ToDictionary(f => f.id_curso.ToString(), r => r.nombre);
            }
        }

        /// <summary>
        /// Get a dictionary with all the course types
        /// </summary>
        /// <param name="companyID">Company ID</param>
        /// <returns>Dicionary</returns>
        public Dictionary<string, string> GetCoursesTypeDictionary(int companyID)
        {
            using (ElrerioDataContext objContext = new ElrerioDataContext())
            {
                // Keys are course type ids as strings, and values are the type names.
                return objContext.Tipo_Curso.Where(CUR => CUR.id_empresa == companyID)
                    .Select(CUR => new { id_tipo_curso = CUR.id_tipo_curso, nombre = CUR.nombre_tipo }).ToDictionary(f => f.id_tipo_curso.ToString(), r => r.nombre);
            }
        }

        /// <summary>
        /// This method get the number of fields get with a particular filter, this result is used for make easy the pagination.
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="courseCode"></param>
        /// <param name="courseName"></param>
        /// <param name="courseDescription"></param>
        /// <param name="courseProvider"></param>
        /// <param name="courseContact"></param>
        /// <param name="courseLink"></param>
        /// <param name="isProgram"></param>
        /// <param name="sede"></param>
        /// <param name="coursetypeid"></param>
        /// <returns></returns>
        public int GetCoursesRowCount(int companyID, string courseCode, string courseName, string courseDescription, string courseProvider, string courseContact, string courseLink, bool isProgram, string sede, int coursetypeid)
        {
            using (ElrerioDataContext objContext = new ElrerioDataContext())
            {
                // The filters mirror GetCoursesByPage exactly. Only ids are selected because only
                // the count is needed.
                var lstCourses = from record in objContext.Curso
                         where record.id_empresa == companyID &&
                    (record.clave == null ? string.Empty : record.clave).Contains(courseCode) &&
                    (record.nombre_curso).Contains(courseName) &&
                    (record.descripcion == null ? string.Empty : record.descripcion).Contains(courseDescription) &&
                    (record.proveedor == null ? string.Empty : record.proveedor).Contains(courseProvider) &&
                    (record.contacto == null ? string.Empty : record.contacto).Contains(courseContact) &&
                    (record.link == null ? string.Empty : record.link).Contains(courseLink) &&
                    record.bit_programa == (isProgram == false ? record.bit_programa : isProgram) &&
                    (record.Sede == null ? string.Empty : record.Sede).Contains(sede)
                         select record.id_curso;

                // The ids are loaded into memory before counting.
                return lstCourses.ToList<int>().Count;
            }
        }


        /// <summary>
        /// This method persist a record in data base.
        /// </summary>
        /// <param name="course"></param>
        /// <returns></returns>
        public string SaveCourse(Curso course)
        {
            string strMessage = string.Empty;

            using (ElrerioDataContext objContext = new ElrerioDataContext())
            {
                //Check if exists a course with the same name
                if (course.id_curso == 0)
                {
                    // On insert, a duplicate is an exact match on company, code, name and program
                    // flag. A course and a program may share code and name because the flag
                    // differs.
                    if (objContext.Curso.Where(f =>
                        f.id_empresa == course.id_empresa &&
                        f.clave == course.clave &&
                        f.nombre_curso == course.nombre_curso &&
                        f.bit_programa == course.bit_programa).ToList().Count() > 0)
                    {
                        // Both a duplicate and a successful save return a message string. A
                        // duplicate returns before anything is written.
                        return "El " + (course.bit_programa == true ? "programa" : "curso") + " que intenta registrar ya existe en el sistema.";
                    }
                }
                else
                {
                    // On update, the record being saved is excluded so it does not count as its
                    // own duplicate.
                    if (objContext.Curso.Where(f =>
                        f.id_empresa == course.id_empresa &&
                        f.clave == course.clave &&
                        f.nombre_curso == course.nombre_curso &&
                        f.bit_programa == course.bit_programa &&
                        f.id_curso != course.id_curso).ToList().Count() > 0)
                    {
                        return "El " + (course.bit_programa == true ? "programa" : "curso") + " que intenta actualizar coincide con uno que ya existe en el sistema.";
                    }
                }

                // An update copies the incoming values onto the entity loaded by this context. A
                // new Curso is used for an insert, so the caller's object is never attached.
                Curso objQuery = course.id_curso == 0 ? new Curso() : objContext.Curso.SingleOrDefault(c => c.id_curso == course.id_curso);

                objQuery.bit_programa = course.bit_programa;
                objQuery.clave = course.clave;
                objQuery.contacto = course.contacto;
                objQuery.descripcion = course.descripcion;
                objQuery.id_empresa = course.id_empresa;
                objQuery.id_curso = course.id_curso;
                objQuery.link = course.link;
                objQuery.nombre_curso = course.nombre_curso;
                objQuery.proveedor = course.proveedor;
                objQuery.Sede = course.Sede;
                objQuery.id_tipo_curso = course.id_tipo_curso;

                // objQuery.id_curso was just copied from course.id_curso, so this decides insert
                // versus update the same way as the checks above.
                if (objQuery.id_curso == 0)
                {
                    // The registration date is set only on insert, so updates keep the original
                    // date.
                    objQuery.fecha_registro = System.DateTime.Now;
                    objContext.Curso.InsertOnSubmit(objQuery);
                    strMessage = "El " + (course.bit_programa == true ? "programa" : "curso") + " ha sido registrado.";
                }
                else
                {
                    strMessage = "El " + (course.bit_programa == true ? "programa" : "curso") + " ha sido actualizado.";
                }

                // A single submit writes either the insert or the update.
                objContext.SubmitChanges();
            }

            return strMessage;
        }

        /// <summary>
        /// Get the records of competences for the company passed by parameter.
        /// </summary>
        /// <param name="companyID"></param>
        /// <returns></returns>
        public DataTable GetCompetences(int companyID)
        {
            return new ModelCompetences().GetModelCompetencesByType(companyID, 1);
        }

        /// <summary>
        /// Get the records of organizational levels for the company passed by parameter.
        /// </summary>
        /// <param name="companyID"></param>
        /// <returns></returns>
        public DataTable GetOrganizationalLevels(int companyID)
        {
            // This matches GetOrganizationalLevels(companyID, false).
            return new ModelEnterpriseDesign().GetOrganizationalsLevels(companyID, false, null);
        }

        /// <summary>
        /// This method get all the organizational levels actives by company
        /// </summary>
        /// <param name="companyID">Company ID</param>
        /// <returns>Dictionary</returns>
        public Dictionary<int, string> GetOrganizationalLevelsActives(int companyID)
        {
            using (ElrerioDataContext objContext = new ElrerioDataContext())
            {
                // Only levels marked active for this company are returned. If the same level were
                // linked twice to the company, ToDictionary would throw on the duplicate key.
                var lstOL = from NIV in objContext.Nivel_Organizacional
                            join EMP in objContext.Empresa_Nivel_Org on NIV.id_nivel_organizacional equals EMP.id_nivel_organizacional
                            where EMP.id_empresa == companyID && EMP.bit_activo == true
                            select new { id_nivel_organizacional = NIV.id_nivel_organizacional, nombre = NIV.nombre };

                // Keys are organizational level ids as ints, unlike the string keys used for the
                // course dictionaries.
                return lstOL.ToDictionary(f => f.id_nivel_organizacional, r => r.nombre);
            }
        }

        /// <summary>
        /// This method gets coincidence (courses, competences, organizational levels and development levels)
        /// </summary>
        /// <param name="companyID">Company ID</param>
        /// <param name="competencesIds">Competences Ids</param>
        /// <param name="levelsOrgIds">Levels of Org Ids</param>
        /// <param name="levelsDevelopIds">Levels of Development Ids</param>
        /// <returns>List with the results</returns>
        public List<string> GetCompetencesVsCourses(int companyID, int[] competencesIds, int[] levelsOrgIds, int[] levelsDevelopIds)
        {
            using (ElrerioDataContext objContext = new ElrerioDataContext())
            {
                // Curso is left-joined, so a row whose course is missing still appears, with
                // course id 0 and an empty name. The three arrays must not be null. An empty array
                // matches nothing, so the result is empty.
                var lstCNO = from CNO in objContext.Curso_Nivel_Organizacional
                             from CUR in objContext.Curso.Where(c => c.id_curso == CNO.id_curso).DefaultIfEmpty()
                             where competencesIds.Contains(CNO.id_var_competencia) && levelsOrgIds.Contains(CNO.id_nivel_organizacional) && levelsDevelopIds.Contains(CNO.id_nivel_desarrollo)
                             select new
                             {
                                 id_var_competencia = CNO.id_var_competencia,
                                 id_nivel_organizacional = CNO.id_nivel_organizacional,
                                 id_nivel_desarrollo = CNO.id_nivel_desarrollo,
                                 id_curso = CUR.id_curso == null ? 0 : CUR.id_curso,
                                 orden = CNO.orden == null ? 999 : CNO.orden.Value,
                                 nombre_curso = CUR.nombre_curso == null ? string.Empty : CUR.nombre_curso
                             };

                var lstCNOSort = lstCNO.OrderBy(q => q.orden);

                // Each entry reads "competence,orgLevel,devLevel,course,order,name|". For example,
                // "3,1,2,10,999,Course A|" is a row with no order set. The course name is the last
                // field, so a comma inside a name becomes extra fields for any caller that splits
                // on commas.
                var lstFormat = lstCNOSort.Select(Q => Q.id_var_competencia.ToString() + "," +
                            Q.id_nivel_organizacional.ToString() + "," +
                            Q.id_nivel_desarrollo.ToString() + "," +
                            Q.id_curso.ToString() + "," +
                            Q.orden.ToString() + "," +
                            Q.nombre_curso + "|");

                return lstFormat.ToList();                    
            }
        }

        /// <summary>
        /// Get a dictionary with all jobs positions according to filters.
        /// </summary>
        /// <param name="companyID">Company ID</param>
        /// <param name="administrativeElementID">If is different of null, this filters by administrative element.</param>
        /// <param name="levelID">If is different of null, this filters by level.</param>
        /// <param name="generic">If it isn't null, it filters by generic job positions</param>
        /// <param name="forConsultancy">If value is true and segmentId is different of null, filter segments</param>
        /// <param name="segmentId">If value is different of null, filter the perfil for this segment.</param>
        /// <returns>Dictionary with the result</returns>
        public Dictionary<string, string> GetJobPositionsDDL(int companyID, int? administrativeElementID, int? levelID, bool? generic, bool forConsultancy, int? segmentId)
        {
            ModelJobPositions objJobP = new ModelJobPositions();
            return objJobP.GetJobPositionsDDL(companyID, administrativeElementID, levelID, generic, forConsultancy, segmentId, "");
        }

        /// <summary>
        /// This method adds  or updates a record in the database.
        /// </summary>
        /// <param name="tecCourse">Technical course record for insert or update.</param>
        /// <returns>True or false</returns>
        public bool technicalCoursesInsUpd(Curso_Tecnico tecCourse)
        {
            using (ElrerioDataContext objContext = new ElrerioDataContext())
            {
                //If it is an insert, check that the record doesn't exist
                if (tecCourse.id_curso_tecnico == 0)
                {
                    //Check if exists a course with the same name
                    var lstCourses = from ct in objContext.Curso_Tecnico
                                     where ct.nombre_curso.ToUpper() == tecCourse.nombre_curso.ToUpper() &&
                                     ct.id_empresa == tecCourse.id_empresa &&
                                     ct.id_puesto == tecCourse.id_puesto
                                     select ct.id_curso_tecnico;

                    if (lstCourses.ToList().Count() > 0)
                    {
                        // false means only that a duplicate was found, and nothing was written.
                        return false;
                    }                    
                }

                // On insert the caller's object itself is attached and inserted, so its id_empresa
                // and id_puesto are stored as given. On update only the fields assigned below
                // change, and company and position stay as stored.
                Curso_Tecnico objQuery = tecCourse.id_curso_tecnico == 0 ? tecCourse : objContext.Curso_Tecnico.SingleOrDefault(f => f.id_curso_tecnico == tecCourse.id_curso_tecnico);

                objQuery.nombre_curso = tecCourse.nombre_curso;
                objQuery.descripcion = tecCourse.descripcion;
                objQuery.proveedor = tecCourse.proveedor;
                objQuery.Sede = tecCourse.Sede;
                objQuery.contacto = tecCourse.contacto;
                objQuery.link = tecCourse.link;
                objQuery.id_tipo_curso = tecCourse.id_tipo_curso;
                // Unlike SaveCourse, the registration date is reset on every save, including
                // updates.
                objQuery.fecha_registro = System.DateTime.Now;

                if (tecCourse.id_curso_tecnico == 0)
                    objContext.Curso_Tecnico.InsertOnSubmit(objQuery);

                objContext.SubmitChanges();

                return true;
            }
        }

        /// <summary>
        /// Get the records of organizational level for the company passed by parameter.
        /// </summary>
        /// <param name="companyID">Company ID</param>
        /// <param name="allLevels">If is true return all levels</param>
        /// <returns>Datatable with the results</returns>
        public DataTable GetOrganizationalLevels(int companyID, bool allLevels)
        {
            // allLevels is passed through unchanged, and the last argument is always null here.
            return new ModelEnterpriseDesign().GetOrganizationalsLevels(companyID, allLevels, null);
        }

        /// <summary>
        /// This method gets all the records of the table Curso_Desarrollo_Personal
        /// </summary>
        /// <param name="companyID">Company ID</param>
        /// <returns>Datatable with the records</returns>
        public DataTable GetRegisterPersonalDevelopmentCourses(int companyID)
        {
            using (ElrerioDataContext objContext = new ElrerioDataContext())
            {
                // This is an inner join, so a course whose organizational level has no
                // Nivel_Organizacional row is left out. Rows are sorted by level name, then by
                // course name.
                var lstCourses = objContext.Curso_Desarrollo_Personal.Join(objContext.Nivel_Organizacional, 
                            cdp => cdp.id_nivel_organizacional, 
                            no => no.id_nivel_organizacional, 
                            (cdp, no) => new { cdp, no})
                            .Where(h => h.cdp.id_empresa == companyID)
                            .OrderBy(h => h.no.nombre).ThenBy(h => h.cdp.nombre_curso)
                            .Select(h => new { 
                                id_curso_desarrollo = h.cdp.id_curso_desarrollo, 
                                id_nivel_organizacional = h.cdp.id_nivel_organizacional,
                                nombre_curso = h.cdp.nombre_curso,
                                nombre_nivel = h.no.nombre,
                                fecha_registro = h.cdp.fecha_registro.Date
                            });
                             
                return lstCourses.AsDataTable();
            }
        }

        /// <summary>
        /// This method adds or updates a record for personal development courses.
        /// </summary>
        /// <param name="desPerCourse">Objectwith the object.</param>
        /// <returns>True or false.</returns>
        public bool PersonalDevelopmentCoursesInsUpd(Curso_Desarrollo_Personal desPerCourse)
        {
            using (ElrerioDataContext objContext = new ElrerioDataContext())
            {
                //If it is an insert, check that the record doesn't exist
                if (desPerCourse.id_curso_desarrollo == 0)
                {
                    //Check if exists a course with the same name
                    var lstCourses = from cdp in objContext.Curso_Desarrollo_Personal
                                     where cdp.nombre_curso.ToUpper() == desPerCourse.nombre_curso.ToUpper() &&
                                     cdp.id_empresa == desPerCourse.id_empresa &&
                                     cdp.id_nivel_organizacional == desPerCourse.id_nivel_organizacional
                                     select cdp.id_curso_desarrollo;

                    if (lstCourses.ToList().Count() > 0)
                    {
                        return false;
                    }
                }

                // On update only name, description and date change. The organizational level and
                // company stay as stored.
                Curso_Desarrollo_Personal objQuery = desPerCourse.id_curso_desarrollo == 0 ? desPerCourse : objContext.Curso_Desarrollo_Personal.SingleOrDefault(f => f.id_curso_desarrollo == desPerCourse.id_curso_desarrollo);

                objQuery.nombre_curso = desPerCourse.nombre_curso;
                objQuery.descripcion = desPerCourse.descripcion;
                // The date is reset on updates too.
                objQuery.fecha_registro = System.DateTime.Now;                

                // An insert is queued only for a new record. An update is tracked by the context
                // already.
                if (desPerCourse.id_curso_desarrollo == 0)
                    objContext.Curso_Desarrollo_Personal.InsertOnSubmit(objQuery);

                objContext.SubmitChanges();

                return true;
            }
        }

        /// <summary>
        /// This method gets all the records of the table Nivel_Desarrollo
        /// </summary>
        /// <param name="companyID">Company ID</param>
        /// <returns>Dictionary</returns>
        public Dictionary<int, string> GetDevelopmentLevels(int companyID)
        {
            using (ElrerioDataContext objContext = new ElrerioDataContext())
            {
                // Keys are development level ids, so each id appears once per company.
                var lstDevelopmentLevels = objContext.Nivel_Desarrollo.Where(ND => ND.id_empresa == companyID).Select(ND => new { id_nivel_desarrollo = ND.id_nivel_desarrollo, nombre_nivel_desarrollo = ND.nombre_nivel_desarrollo });
                                    
                return lstDevelopmentLevels.ToDictionary(p => p.id_nivel_desarrollo, q => q.nombre_nivel_desarrollo);
            }
        }

        /// <summary>
        /// Get a list with the Competences vs Organizational Level vs Level of Development vs Advisements records.
        /// </summary>
        /// <param name="companyID">Company ID</param>
        /// <param name="competencesIds">Competences Ids</param>
        /// <param name="levelsOrgIds">Levels of Org Ids</param>
        /// <param name="levelsDevelopIds">Levels of Development Ids</param>
        /// <returns>List with the results</returns>
        public List<string> GetAdvisementsTextsByCompanyID(int companyID, int[] competencesIds, int[] levelsOrgIds, int[] levelsDevelopIds)
        {
            using (ElrerioDataContext objContext = new ElrerioDataContext())
            {
                // Only recommendations linked through
                // Recomendacion_Desarrollo_Nivel_Organizacional appear. One recommendation yields
                // one entry per matching link row.
                var lstAdvisements = objContext.Recomendacion_Desarrollo.Join(objContext.Recomendacion_Desarrollo_Nivel_Organizacional,
                            RDL => RDL.id_recomendacion,                            
                            RDN => RDN.id_recomendacion,                            
                            (RDL, RDN) => new {RDL, RDN}).Where(h => h.RDL.id_empresa == companyID
                                    && competencesIds.Contains(h.RDN.id_var_competencia)
                                    && levelsOrgIds.Contains(h.RDN.id_nivel_organizacional)
                                    && levelsDevelopIds.Contains(h.RDN.id_nivel_desarrollo))
                                    .OrderBy(h => h.RDN.id_var_competencia).OrderBy(h => h.RDN.id_nivel_organizacional).OrderBy(h => h.RDN.id_nivel_desarrollo)
                                    .Select(h => h.RDN.id_var_competencia.ToString() + "_" + 
                                        h.RDN.id_nivel_organizacional.ToString() + "_" + 
                                        h.RDN.id_nivel_desarrollo.ToString() + "_" +
                                        h.RDL.id_recomendacion.ToString() + "_" +
                                        h.RDL.texto_empresa + "_" +
                                        h.RDL.texto_evaluado + "|"
                                    );

                return lstAdvisements.ToList();
            }
        }

        /// <summary>
        /// This method persist all the changes made.
        /// </summary>
        /// <param name="objAdvisementsList">List of objects to save.</param>
        /// <remarks>The principal require of this method is that all the objects have the property id_recomendacion different of zero</remarks>
        public void SaveAdvisements(List<Recomendacion_Desarrollo> objAdvisementsList)
        {
            using (ElrerioDataContext objContext = new ElrerioDataContext())
            {
                Recomendacion_Desarrollo objAdvisement = new Recomendacion_Desarrollo();

                foreach (var objA in objAdvisementsList)
                {
                    // Every id must already exist, as the remark states. Ids are looked up one at
                    // a time in this context.
                    objAdvisement = objContext.Recomendacion_Desarrollo.SingleOrDefault(p => p.id_recomendacion == objA.id_recomendacion);
                    objAdvisement.texto_empresa = objA.texto_empresa;
                    objAdvisement.texto_evaluado = objA.texto_evaluado;
                    objAdvisement.fecha_registro = DateTime.Now;
                    // Changes are submitted per item, so items before a failing one stay saved.
                    objContext.SubmitChanges();
                }
            }
        }
    }
}
