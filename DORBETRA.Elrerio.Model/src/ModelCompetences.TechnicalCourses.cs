/*
 * Rebuilds the technical-course results for one person process. It first clears that process's
 * existing result rows and reads an encrypted company parameter. It then joins the person process
 * to the company's technical courses for the same position. One result row per matched course, in
 * course-ID order, is inserted in a single submit.
 */
namespace DORBETRA.Elrerio.Model
{
  using System.Linq;
  using System.Collections.Generic;
  using System;
  using DORBETRA.Elrerio.Model.LINQExtensions;

  public partial class ModelCompetences : ModelBase
  {

    /// <summary>
    /// Both IDs narrow every query, so only this person process and this company's courses are
    /// touched.
    /// </summary>
    private void CalculateCompetencesResultsTechnicalCourses(int personProcessID, int companyID)
    {
      using (PyxoomDataContext oDataContext = new PyxoomDataContext())
      {
        // The old rows are cleared first so that a later run for the same process starts from an
        // empty set rather than adding to earlier results.
        oDataContext.Resultado_Curso_Tecnico_Proceso.DeleteBatch(r => r.id_persona_proceso == personProcessID);
        string parametro = "gXHd8Hde2lEElc8fXEF83g==";
        // Indexing with [0] throws if the company has no value for this parameter; when several
        // rows match, only the first is used.
        string key = (from PE in oDataContext.Parametros_Empresa
                      join EPE in oDataContext.Empresa_Parametros_Empresa on PE.id_parametro equals EPE.id_parametro
                      where EPE.id_empresa == companyID && PE.nombre_parametro == parametro
                      select EPE.valor).ToList()[0];
        int idTimerService = int.Parse(Decrypt(key));
        // A course matches only when its position equals the person process's position and it
        // belongs to the given company, so an unknown process or a position without courses gives
        // an empty sequence.
        var positionCourses = from pp in
                   (from pp in oDataContext.Persona_Proceso
                    join ct in oDataContext.Curso_Tecnico on pp.id_puesto equals ct.id_puesto
                    where pp.id_persona_proceso == personProcessID && ct.id_empresa == companyID
                    orderby ct.id_curso_tecnico
                    select new { pp, ct }
                    )
                 select new
                 {
                   id_curso_tecnico = pp.ct.id_curso_tecnico,
                   id_puesto = pp.pp.id_puesto,
                   nombre_curso = pp.ct.nombre_curso,
                   descripcion = pp.ct.descripcion
                 };

        List<Resultado_Curso_Tecnico_Proceso> courseResults = new List<Resultado_Curso_Tecnico_Proceso>();
        Resultado_Curso_Tecnico_Proceso RCTP;
        foreach (var course in positionCourses)
        {
          RCTP = new Resultado_Curso_Tecnico_Proceso();
          RCTP.id_persona_proceso = personProcessID;
          RCTP.id_curso_tecnico = course.id_curso_tecnico;
          RCTP.id_puesto = course.id_puesto.Value;
          RCTP.id_empresa = companyID;
          RCTP.nombre_curso = course.nombre_curso;
          RCTP.descripcion = course.descripcion;
          // Every row from one run gets its own DateTime.Now reading, taken in local server time
          // as the loop builds it.
          RCTP.fecha_registro = DateTime.Now;
          courseResults.Add(RCTP);
        }
        // All new rows go to the database together in one SubmitChanges call.
        if (courseResults.Count > 0)
        {
          oDataContext.Resultado_Curso_Tecnico_Proceso.InsertAllOnSubmit(courseResults);
          oDataContext.SubmitChanges();
        }
      }
    }
  }
}
