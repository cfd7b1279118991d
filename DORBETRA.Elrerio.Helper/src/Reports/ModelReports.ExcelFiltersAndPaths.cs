/*
 * Builds the label and value pairs shown in the filters section of Excel reports, and clears
 * per-user temporary report data. GetFiltrosExcel opens an Entities context. For each filter
 * argument that is set, it adds one two-column row that pairs a localized label with a looked-up
 * name or a formatted range. The administrative unit row comes from GetAdministrativeElementPath,
 * which climbs parent links and joins the names from the root down. GetPuestoNivelFromPerfil
 * projects a profile's positions with their organizational levels into a DataTable.
 * DeleteCandidatesData removes a user's rows from six temporary tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Utility;
using DORBETRA.Elrerio.Helper.Classes.Entitys.Reports;

namespace DORBETRA.Elrerio.Helper.Models.Reports
{
  public partial class ModelReports : BaseModel
  {
    /// <summary>
    /// Static, so one lock object is shared by every ModelReports instance.
    /// </summary>
    private static readonly object syncLock = new object();

    /// <summary>
    /// Obtiene los valores para seccion de Filtros de los reportes en excel
    /// </summary>
    /// <param name="vacancyID" type="int?">Identificador de la vacante</param>
    /// <param name="vacancyStatusID" type="int?">Identificador del estatus de la vacante</param>
    /// <param name="personProcessStatusID" type="int?">Identificadpr de la persona</param>
    /// <param name="elementId" type="int?">Identificador del elemento</param>
    /// <param name="levelId" type="int?">Identificador del nivel</param>
    /// <param name="beginDate" type="DateTime?">Fecha de inicio</param>
    /// <param name="endDate" type="DateTime?">Fecha de termino</param>
    /// <param name="beginRange" type="int?">Rango inicial</param>
    /// <param name="endRange" type="int?">Rango final</param>
    /// <returns type="DataTable">Información en un data table</returns>
    public DataTable GetFiltrosExcel(int? vacancyID, int? vacancyStatusID, int? personProcessStatusID, int? elementId, int? levelId, DateTime? beginDate, DateTime? endDate, int? beginRange, int? endRange, int? eventID, int? jobPositionID, int? ageIni, int? ageEnd, int? carrerID, int? universityID)
    {
      // The context is disposed when the block ends, but the DataTable built here is separate from
      // it and is still returned.
      using (Entities ctx = new Entities())
      {
        DataTable tabla = new DataTable();
        // Every row puts the localized label in descripcion1 and the filter's value in
        // descripcion2.
        tabla.Columns.Add("descripcion1", typeof(string));
        tabla.Columns.Add("descripcion2", typeof(string));
        // AcceptChanges after each insert leaves every row in the Unchanged state, so the caller
        // gets a table with no pending changes.
        tabla.AcceptChanges();

        // Vacancies and events share the Vacante table and differ only by bit_evento, so an event
        // ID passed as vacancyID matches nothing. SingleOrDefault throws if more than one row
        // matches.
        if (vacancyID != null)
        {
          var vacancyDescription = ctx.Vacante
                                .Where(V => V.id_vacante == vacancyID && V.bit_evento == false)
                                .Select(V => new { descripcion1 = LngElrerioHelper.Vacancy + ": ", descripcion2 = V.observacion })
                                .SingleOrDefault();

          DataRow reg = tabla.NewRow();
          reg["descripcion1"] = vacancyDescription.descripcion1;
          reg["descripcion2"] = vacancyDescription.descripcion2;
          tabla.Rows.Add(reg);
          tabla.AcceptChanges();
        }
        // Rows follow the order of these blocks, not the order of the arguments: vacancy, event,
        // position, statuses, unit, level, dates, efficiency, age, career, university.
        if (eventID != null)
        {
          var eventDescription = ctx.Vacante
                                .Where(V => V.id_vacante == eventID && V.bit_evento == true)
                                .Select(V => new { descripcion1 = LngElrerioHelper.Event + ": ", descripcion2 = V.observacion })
                                .SingleOrDefault();

          DataRow reg = tabla.NewRow();
          reg["descripcion1"] = eventDescription.descripcion1;
          reg["descripcion2"] = eventDescription.descripcion2;
          tabla.Rows.Add(reg);
          tabla.AcceptChanges();
        }
        // Here 0 counts as "no filter", unlike vacancyID, eventID, vacancyStatusID and
        // personProcessStatusID, where 0 still triggers a lookup.
        if (jobPositionID != null && jobPositionID != 0)
        {
          var jobPosition = ctx.Puesto
                                .Where(p => p.id_puesto == jobPositionID)
                                .Select(p => new { descripcion1 = LngElrerioHelper.Position + ": ", descripcion2 = p.nombre })
                                .SingleOrDefault();

          DataRow reg = tabla.NewRow();
          reg["descripcion1"] = jobPosition.descripcion1;
          reg["descripcion2"] = jobPosition.descripcion2;
          tabla.Rows.Add(reg);
          tabla.AcceptChanges();
        }

        if (vacancyStatusID != null)
        {
          var avs = ctx.Estatus_Vacante
                        .Where(EV => EV.id_estatus == vacancyStatusID)
                        .Select(EV => new { descripcion1 = LngElrerioHelper.StatusPosition + ": ", descripcion2 = EV.estatus })
                        .SingleOrDefault();

          DataRow reg = tabla.NewRow();
          reg["descripcion1"] = avs.descripcion1;
          reg["descripcion2"] = avs.descripcion2;
          tabla.Rows.Add(reg);
          tabla.AcceptChanges();
        }

        if (personProcessStatusID != null)
        {
          var pss = ctx.Estatus_Persona
                        .Where(EP => EP.id_estatus == personProcessStatusID)
                        .Select(EP => new { descripcion1 = LngElrerioHelper.EvaluateStatus + ": ", descripcion2 = EP.estatus })
                        .SingleOrDefault();

          DataRow reg = tabla.NewRow();
          reg["descripcion1"] = pss.descripcion1;
          reg["descripcion2"] = pss.descripcion2;
          tabla.Rows.Add(reg);
          tabla.AcceptChanges();
        }

        if (elementId != null)
        {
          DataRow reg = tabla.NewRow();
          reg["descripcion1"] = LngElrerioHelper.AdministrativeUnit + ": ";
          // An elementId of 0 still adds this row; the path method then returns "---" because it
          // skips the lookup for 0.
          reg["descripcion2"] = GetAdministrativeElementPath((int)elementId);
          tabla.Rows.Add(reg);
          tabla.AcceptChanges();
        }

        if (levelId != null)
        {
          var levelO = ctx.Nivel_Organizacional
                        .Where(NO => NO.id_nivel_organizacional == levelId)
                        .Select(NO => new { descripcion1 = LngElrerioHelper.Level + ": ", descripcion2 = NO.nombre })
                        .SingleOrDefault();

          DataRow reg = tabla.NewRow();
          reg["descripcion1"] = levelO.descripcion1;
          reg["descripcion2"] = levelO.descripcion2;
          tabla.Rows.Add(reg);
          tabla.AcceptChanges();
        }

        if (beginDate != null)
        {
          // Only beginDate is checked; a missing endDate leaves the text after the "to" label
          // empty. The dd/MM/yyyy format is fixed and does not follow the culture.
          string descripcion = LngElrerioHelper.From + ": " + ((DateTime)beginDate).ToString("dd/MM/yyyy") + LngElrerioHelper.ToH + " : " + (endDate != null ? ((DateTime)endDate).ToString("dd/MM/yyyy") : String.Empty);

          DataRow reg = tabla.NewRow();
          reg["descripcion1"] = LngElrerioHelper.EvaluationDate + ": ";
          reg["descripcion2"] = descripcion;
          tabla.Rows.Add(reg);
          tabla.AcceptChanges();
        }

        if (beginRange != null)
        {
          // A null endRange concatenates as an empty string. For example, beginRange 70 and
          // endRange 90 give From + ": 70" + ToH + " : 90", with ToH placed directly after the
          // number.
          string descripcion = LngElrerioHelper.From + ": " + beginRange + LngElrerioHelper.ToH + " : " + endRange;

          DataRow reg = tabla.NewRow();
          reg["descripcion1"] = LngElrerioHelper.Efficiency + ": ";
          reg["descripcion2"] = descripcion;
          tabla.Rows.Add(reg);
          tabla.AcceptChanges();
        }

        if (ageIni != null)
        {
          // Calling ToString on a null int? returns an empty string, so a missing ageEnd leaves
          // the upper bound blank instead of throwing.
          string descripcion = LngElrerioHelper.From + ": " + ageIni.ToString() + LngElrerioHelper.ToH + " : " + ageEnd.ToString();

          DataRow reg = tabla.NewRow();
          reg["descripcion1"] = LngElrerioHelper.Age + ": ";
          reg["descripcion2"] = descripcion;
          tabla.Rows.Add(reg);
          tabla.AcceptChanges();
        }

        if (carrerID != null && carrerID != 0)
        {
          // FirstOrDefault tolerates several rows with the same ID and takes whichever comes
          // first, unlike the SingleOrDefault lookups above.
          string carrera = ctx.Carreras.Where(p => p.id_carrera == carrerID)
                       .Select(q => q.descripcion).FirstOrDefault();

          DataRow reg = tabla.NewRow();
          reg["descripcion1"] = LngElrerioHelper.Career + ": ";
          reg["descripcion2"] = carrera;
          tabla.Rows.Add(reg);
          tabla.AcceptChanges();
        }
        
        if (universityID != null && universityID != 0)
        {
          string university = ctx.Universidades.Where(p => p.id_universidad == universityID)
                       .Select(q => q.nombre_universidad).FirstOrDefault();

          DataRow reg = tabla.NewRow();
          reg["descripcion1"] = LngElrerioHelper.University + ": ";
          reg["descripcion2"] = university;
          tabla.Rows.Add(reg);
          tabla.AcceptChanges();
        }

        return tabla;
      }
    }

    /// <summary>
    /// Climbs from the given element to its root through id_elemento_ua_padre, then writes the
    /// names from root to leaf. For example, element C with parent B, whose parent A has a null
    /// parent, gives the list [C, B, A] and the text "A » B » C".
    /// </summary>
    public string GetAdministrativeElementPath(int elementID)
    {
      Entities ctx = new Entities();
      String description = String.Empty;

      List<Elemento_Unidad_Administrativa> elementUAList = new List<Elemento_Unidad_Administrativa>();

      if (elementID != 0)
      {
        int? currentElementId = elementID;

        // The walk stops when a parent ID is null or when an ID has no matching row; in that case
        // the names collected so far still form the path.
        while (currentElementId != null)
        {
          // Each level costs one query, so a chain of depth n makes n round trips.
          var eua = ctx.Elemento_Unidad_Administrativa
                              .Where(EUA => EUA.id_elemento_ua == currentElementId)
                              .SingleOrDefault();

          if (eua != null)
          {
            elementUAList.Add(eua);
            currentElementId = eua.id_elemento_ua_padre;
          }
          else
          {
            currentElementId = null;
          }
        }
      }
      if (elementUAList.Count > 0)
      {
        // The list runs from leaf to root, so reading it backwards starts at the topmost ancestor.
        for (int i = (elementUAList.Count - 1); i >= 0; i--)
        {
          description += elementUAList[i].nombre;
          // Index 0 is the starting element and the last name written, so no separator follows it.
          if (i != 0)
          {
            description += " » ";
          }
        }
      }
      else
      {
        // An ID of 0, or one with no row, leaves the list empty and produces this placeholder.
        description = "---";
      }

      return description;
    }

    /// <summary>
    /// Obtiene el listado de puestos y niveles organizacionales por perfil
    /// </summary>
    /// <param name="profileID" type="int">Identificador del perfil</param>
    /// <returns type="DataTable">Lista de puestos y/o niveles</returns>
    public DataTable GetPuestoNivelFromPerfil(int profileID)
    {
      using (Entities ctx = new Entities())
      {
        // The inner join leaves out positions whose level ID matches no Nivel_Organizacional row.
        // The result has two columns, puesto and nivel, and the conversion is called while the
        // context is still open.
        return (from PTO in ctx.Puesto
                join NO in ctx.Nivel_Organizacional on PTO.id_nivel_organizacional equals NO.id_nivel_organizacional
                where PTO.id_perfil == profileID
                select new
                {
                  puesto = PTO.nombre,
                  nivel = NO.nombre
                }).AsDataTable();
      }
    }

    /// <summary>
    /// Static, so it can be called without a model instance. Rows are matched only by id_usuario,
    /// and a user with no temporary rows causes no deletions.
    /// </summary>
    public static void DeleteCandidatesData(int userId)
    {
      using (Entities ctx = new Entities())
      {
        // RemoveRange marks each matched row as deleted, and SaveChanges writes those deletions
        // before the next table is processed. If a later step throws, the deletions already saved
        // stay committed.
        var TempIndComp = ctx.Temporal_Indicadores_Competencias.Where(f => f.id_usuario == userId);
        ctx.Temporal_Indicadores_Competencias.RemoveRange(TempIndComp);
        ctx.SaveChanges();

        var TempResCompPer = ctx.Temporal_Resultado_Competencia_Persona.Where(f => f.id_usuario == userId);
        ctx.Temporal_Resultado_Competencia_Persona.RemoveRange(TempResCompPer);
        ctx.SaveChanges();

        var TempResExmPer = ctx.Temporal_Resultado_examen_persona.Where(f => f.id_usuario == userId);
        ctx.Temporal_Resultado_examen_persona.RemoveRange(TempResExmPer);
        ctx.SaveChanges();

        var TempCleverResExm = ctx.Temporal_Cleaver_Resultados_Examen.Where(f => f.id_usuario == userId);
        ctx.Temporal_Cleaver_Resultados_Examen.RemoveRange(TempCleverResExm);
        ctx.SaveChanges();

        var TempInd = ctx.Temporal_Indicadores.Where(f => f.id_usuario == userId);
        ctx.Temporal_Indicadores.RemoveRange(TempInd);
        ctx.SaveChanges();

        // This table is cleared last; after this save, the six temporary tables hold no rows for
        // the user.
        var TempProsinRes = ctx.Temporal_Procesos_sin_Resultados.Where(f => f.id_usuario == userId);
        ctx.Temporal_Procesos_sin_Resultados.RemoveRange(TempProsinRes);
        ctx.SaveChanges();
      }
    }
  }
}
