/*
 * Builds massive competence-report packages from the database. A run is registered with
 * RegisterNewProcess. CompetenceReportsFillInfo then loads company-wide data into the shared
 * MassiveReportGeneralInfo and fills one MassiveReport per person process in parallel.
 * CompetencesZipFileSave renders each report into a zip, and ZipReportsCanDownload marks the run
 * finished once the zip is ready. Progress and errors go to the Proceso_Reporte row through
 * LogUpd, whose status moves from Register to Process to Compiling (or Error) and finally to
 * Success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Classes.Entitys.Reports;
using DORBETRA.Elrerio.Helper.Classes.Enums;
using DORBETRA.Elrerio.Helper.CrystalReports;
using DORBETRA.Elrerio.Utility;
using Ionic.Zip;

namespace DORBETRA.Elrerio.Helper.Models
{
  /// <summary>
  /// Se encarga de todos los procesos de la generacion de reportes, incluye la gestion a la base de datos.
  /// </summary>
  public partial class MassiveReportModel : BaseModel
  {
    #region Propiedades
    #region Variables Constantes
    /// <summary>
    /// Encrypted parameter name, matched against nombre_parametro in Parametros_Empresa by
    /// GetParameterValue.
    /// </summary>
    private static string _paramEntityTest = "v8lRRdeoDJlW6oCF/vBbg7A6qo2krP09nTp+ZH+Lg68=";
    private static string _paramStructCompetences = "xg6Mj+m/Zs/ENAeQ0uDBtwZyIfAeICSDK7TsOE5NwNo=";
    /// <summary>
    /// Progress is written to the process row once per this many zip entries, to avoid a database
    /// update for every report.
    /// </summary>
    private static int _maxPoolSizeReport = 10;
    #endregion

    #endregion


    #region Metodos Generales



    /// <summary>
    /// Joins the values of the user's selected sections with "|", in the order SectionsGet returns
    /// them; for example, values "1" and "3" give "1|3", and no selection gives an empty string.
    /// </summary>
    internal static string GetSectionsString(int companyId, int userId, int languageId)
    {
      var selected = SectionsGet(companyId, userId, languageId).Where(f => f.Selected).Select(f => f.Value).ToArray();
      string sectionsString = string.Empty;

      for (int i = 0; i < selected.Length; i++)
        sectionsString += (i > 0 ? "|" : string.Empty) + selected[i];

      return sectionsString;
    }

    /// <summary>
    /// Replaces the user's section selection: the old rows are deleted and committed first, then
    /// company sections whose orden_seccion appears in selectedSections are inserted. An empty
    /// array leaves the user with no sections.
    /// </summary>
    internal static void SectionsSave(int companyId, int userId, string[] selectedSections)
    {
      using (var context = new Entities())
      {
        //Eliminar las anteriores secciones del usuario
        var ToDels = context.Seccion_Reporte_Usuario.Where(f => f.id_usuario == userId);
        context.Seccion_Reporte_Usuario.RemoveRange(ToDels);
        context.SaveChanges();

        //Obtener secciones de la Empresa
        var seccionReporteIds = context.Seccion_Reporte
          .Where(sr => sr.id_empresa == companyId && selectedSections.Contains(sr.orden_seccion.ToString()))
          .Select(sr => new
          {
            id_usuario = userId,
            id_seccion_reporte = sr.id_seccion_reporte
          })
          .ToList();

        //Insertar las Secciones Actuales
        var newSeccions = new List<Seccion_Reporte_Usuario>();
        foreach (var sr in seccionReporteIds)
          newSeccions.Add(new Seccion_Reporte_Usuario
          {
            id_usuario = sr.id_usuario,
            id_seccion_reporte = sr.id_seccion_reporte,
            fecha = DateTime.Now
          });

        //Guardar
        context.Seccion_Reporte_Usuario.AddRange(newSeccions);
        context.SaveChanges();
      }
    }

    /// <summary>
    /// Creates a process row in Register status with start and end both set to date, and returns
    /// its generated id.
    /// </summary>
    internal static int RegisterNewProcess(int userId, bool isByCompany, string fileName, DateTime date, string reportPath)
    {
      using (var context = new Entities())
      {
        var process = new Proceso_Reporte()
        {
          id_estatus = (int)ProcessReportStatus.Register,
          id_usuario = userId,
          bit_empresa = isByCompany,
          nombre_archivo = fileName,
          avance = "Registrado, en espera para ser procesado",
          fecha_ini = date,
          fecha_fin = date,
          error = string.Empty
        };

        context.Proceso_Reporte.Add(process);
        // The id is only assigned after SaveChanges, so the return value depends on this call
        // coming first.
        context.SaveChanges();

        // Each new registration also drops expired files under reportPath.
        FilesExpiredDrop(context, date, reportPath);

        return process.id_proceso;
      }
    }

    /// <summary>
    /// Keeps only the person-process ids that have at least one competence result, with duplicates
    /// removed, so that reports are not built for people without results.
    /// </summary>
    internal static long[] PersonProcessIdsValidsForCompetences(List<long> ppIds)
    {
      using (var context = new Entities())
      {
        return context.Resultado_Competencia_Persona_Proceso
          .Where(pp => ppIds.Contains(pp.id_persona_proceso))
          .Select(pp => (long)pp.id_persona_proceso).Distinct().ToArray();
      }
    }

    /// <summary>
    /// Loads the data shared by all reports into g once, then builds each person's report in
    /// parallel and appends it to lst. Because of the parallel loop, lst order does not follow
    /// ppIds order. The returned string is the empty string initialised at its declaration.
    /// </summary>
    internal static string CompetenceReportsFillInfo(MassiveReportGeneralInfo g, List<MassiveReport> lst, long[] ppIds)
    {
      // Progress text is "count de total" plus a step suffix, e.g. "0 de 25_GetCompanyInfo".
      string logFrmt = "{0} de {1}";
      int ppCount = 0, ppTotal = ppIds.Length;
      string error = string.Empty;

      using (Entities context = new Entities())
      {
        g.FileName = FileNameGet(context, g.MassiveReportId);

        LogUpd(context, g.MassiveReportId, ProcessReportStatus.Process, string.Format(logFrmt, ppCount, ppTotal) + "_GetCompanyInfo");

        // Passing true also loads the company flags that control basic competences and talent
        // sections.
        GetCompanyInfo(context, g, true);

        //Ajustar Logo
        g.CompanyLogo = DORBETRA.Elrerio.Utility.ResizeImage.ResizeCenter(g.CompanyLogo, 286, 90);

        //Obtener Informacion General
        LogUpd(context, g.MassiveReportId, ProcessReportStatus.Process, string.Format(logFrmt, ppCount, ppTotal) + "_GetGeneralData");

        g.GraphRanges = GetGraphRanges(context, g.Culture);
        g.Competences = GetCompetencesByCompany(context, g.CompanyId, g.Culture);
        g.LevelsDes = GetLevelsDes(context, g.CompanyId, g.Culture);
        g.Courses = GetCourses(context, g.CompanyId, false, ppIds);
        g.TechnicalCourses = GetCoursesTechnical(context, g.CompanyId, ppIds);

        g.AvgHiredGroup = new Dictionary<int, decimal?>();
        g.AvgVacancyYield = new Dictionary<int, decimal?>();

        //Salarios Promedio de Contrataciones
        //Rendimiento de Vacantes
        if (!g.ByEvent)
        {
          var vacancyIds = GetVacancyIds(context, ppIds);
          g.AvgHiredGroup = GetAverageHiredGroup(context, vacancyIds);
          g.AvgVacancyYield = GetAverageVacancyYield(context, vacancyIds);
        }

        //Obtener Todos los Reportes
        LogUpd(context, g.MassiveReportId, ProcessReportStatus.Process,
          string.Format(logFrmt, ppCount, ppTotal) + "_PersonProcessInfo_Start");

        var lockr = new Object();
        var pOption = ParallelOptionsGet();
        // Each iteration opens its own Entities inside CompetenceReportFillInfo, because an EF
        // context cannot be shared across threads; only the counter and the list are shared, so
        // they are updated under the lock.
        Parallel.For(0, ppTotal, pOption, (i, state) =>
        {
          var rpt = CompetenceReportFillInfo(g, ppIds.ElementAt(i));
          lock (lockr)
          {
            ppCount += 1;
            lst.Add(rpt);
          }
        });

        LogUpd(context, g.MassiveReportId, ProcessReportStatus.Process,
          string.Format(logFrmt, ppCount, ppTotal) + "_PersonProcessInfo_End");
      }

      return error;
    }

    /// <summary>
    /// Fills one person's report using its own context. The steps depend on earlier ones:
    /// MassiveReportFillBasicInfo supplies VacancyId for the date and front info, and PersonInfo
    /// supplies loi, ptp and vid for the graph and interpretation calls. Any exception is stored in
    /// report.Exception instead of being thrown, so one failing person does not stop the parallel
    /// loop. The zip step later turns that exception into an error text entry.
    /// </summary>
    private static MassiveReport CompetenceReportFillInfo(MassiveReportGeneralInfo g, long ppId)
    {
      MassiveReport report = new MassiveReport();
      report.CalculateCompanyId = g.CompanyId;

      try
      {
        using (Entities models = new Entities())
        {
          MassiveReportFillBasicInfo(models, report, g.CompanyId, ppId);
          report.ReportDate = GetReportDate(models, report.VacancyId);
          report.FrontInfo = CompetencesFrontInfo(models, g.CompanyId, ppId, report.VacancyId, report.ReportDate, g.WithBasicCompetences, g.Culture);
          report.PersonInfo = GetPersonInfo(models, g.CompanyId, ppId, report.VacancyId, g.Culture);
          report.GraphInfo = GetGraphInfo(models, ppId, report.PersonInfo.loi, report.PersonInfo.ptp, report.PersonInfo.vid, g.Competences);
          report.Interpretations = GetCompetencesInterpretation(models, report.CalculateCompanyId, ppId, report.OrgLevelId, g.Culture);
          report.AdmTalReqInfo = GetRequisitionJobByPersonProcessID(models, ppId, report.CalculateCompanyId, g.Culture);
          report.AdmTalCompByLevelDes = GetDesLevelsComp(models, ppId, g.CompanyId);
          report.AdmTalIntInfo = GetInterpretationCompByPP(models, ppId, report.PersonInfo.loi, g.ByCompany, g.Culture);
          report.AdmTalRecInfo = GetRecomendationCompByPP(models, ppId, g.ByCompany, g.Culture);
          report.AdmTalCurInfo = GetCoursesByPP(models, ppId, false, g.Culture);
          report.AdmTalTecInfo = GetTechnicalCoursesByPP(models, ppId);
        }
      }
      catch (Exception ex)
      {
        report.Exception = ex;
      }

      return report;
    }

    /// <summary>
    /// Renders every report in lst and adds it to a zip at fileDir, either as a PDF or, when
    /// rendering fails, as a "_Error.txt" entry. It returns false only if building or saving the
    /// zip fails; in that case the process is set to Error with the message and stack trace.
    /// </summary>
    internal static bool CompetencesZipFileSave(MassiveReportGeneralInfo g, List<MassiveReport> lst, string fileDir, string culture)
    {
      bool isOk = true;
      int ppCount = 0, ppTotal = lst.Count;
      string logFrmt = "{0} de {1}";

      using (Entities context = new Entities())
      {
        try
        {
          using (ZipFile zip = new ZipFile())
          {
            var lockr = new Object();
            var pOption = ParallelOptionsGet();
            Parallel.For(0, ppTotal, pOption, (j) =>
            {
              string fileName = string.Empty;
              string personName = string.Empty;
              int personId = 0;
              long personProcessId = 0;
              // The name is first.last_ppi_ then Empresa or Evaluado, then the part of g.FileName
              // from its last underscore with .zip changed to .pdf. For example, with FileName
              // "Rpt_42.zip" the suffix is "_42.pdf".
              string fileNameMask = "{0}.{1}_{2}_" + (g.ByCompany ? "Empresa" : "Evaluado") + "_" + g.FileName.Substring(g.FileName.LastIndexOf("_")).Replace(".zip", ".pdf");
              var error = string.Empty;
              byte[] file = null;

              error = string.Empty;
              try
              {
                var report = lst.ElementAt(j);

                if (report.PersonInfo != null)
                {
                  fileName = string.Format(fileNameMask, report.PersonInfo.pnf, report.PersonInfo.pnl, report.PersonInfo.ppi);
                  personName = report.PersonInfo.pfn;
                  personId = report.PersonInfo.pid;
                  personProcessId = report.PersonInfo.ppi;
                }
                else
                {
                  //Si no tiene prueboas no hacer nada
                  if (report.Exception == null)
                    return;
                  // Without person data, the loop index j stands in for the person-process id in
                  // the error file name.
                  fileName = string.Format(fileNameMask, string.Empty, string.Empty, j);
                }

                //Si hubo un error al cargar la informacion del reporte
                if (report.Exception != null)
                  throw report.Exception;

                // The company or evaluated-person layout is chosen by g.ByCompany.
                if (g.ByCompany)
                  file = getReportCompany(g, report, culture);
                else
                  file = getReportEvaluate(g, report, culture);
              }
              catch (Exception ex)
              {
                error = "Ocurrio un error al generar el reporte de " + personName;
                error += Environment.NewLine + "id_persona = " + personId.ToString();
                error += Environment.NewLine + "id_persona_proceso = " + personProcessId.ToString();
                error += Environment.NewLine + "Error = " + ex.Message;
                error += Environment.NewLine + "Trace = " + ex.StackTrace;
                fileName = fileName.Replace(".pdf", "_Error.txt");
              }

              // ZipFile is not thread-safe, so entry additions and the shared counter are
              // serialised under this lock.
              lock (lockr)
              {
                ppCount += 1;
                if (error.Length > 0)
                  zip.AddEntry(fileName, error);
                else
                  zip.AddEntry(fileName, file);

                // With _maxPoolSizeReport = 10, progress is logged after the 10th, 20th, 30th and
                // later entries.
                if ((ppCount % _maxPoolSizeReport) == 0)
                  LogUpd(context, g.MassiveReportId, ProcessReportStatus.Process, string.Format(logFrmt, ppCount, ppTotal));
              }
            });

            LogUpd(context, g.MassiveReportId, ProcessReportStatus.Process, string.Format(logFrmt, ppCount, ppTotal) + "_GuardaZip");
            zip.Save(fileDir);

            // Compiling signals that the zip exists; ZipReportsCanDownload moves it to Success.
            LogUpd(context, g.MassiveReportId, ProcessReportStatus.Compiling, string.Format(logFrmt, ppCount, ppTotal) + "_Fin");
          }

        }
        catch (Exception ex)
        {
          isOk = false;
          LogUpd(context, g.MassiveReportId, ProcessReportStatus.Error, string.Format(logFrmt, ppCount, ppTotal), ex.Message + Environment.NewLine + ex.StackTrace);
        }
        finally
        {
          lst = null;
        }
      }

      return isOk;
    }

    /// <summary>
    /// Returns the zip file name and marks the process Success with a converted end time, but only
    /// when the process is in Compiling status; in every other case it returns an empty string and
    /// changes nothing.
    /// </summary>
    internal static string ZipReportsCanDownload(int generateMassiveReportId)
    {
      using (var context = new Entities())
      {
        if (context.Proceso_Reporte.Any(f => f.id_proceso == generateMassiveReportId && f.id_estatus == (int)ProcessReportStatus.Compiling))
        {
          var registry = context.Proceso_Reporte.Single(f => f.id_proceso == generateMassiveReportId);

          registry.id_estatus = (int)ProcessReportStatus.Success;
          // The end time is the server's local time converted to a fixed Windows time zone id;
          // FindSystemTimeZoneById throws if that id is not installed.
          registry.fecha_fin = TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById("Central Standard Time (Mexico)"));
          context.SaveChanges();

          return registry.nombre_archivo;
        }
      }

      return string.Empty;
    }
    #endregion


    #region Administracion de Talento

    #region Infomracion de Cursos

    /// <summary>
    /// Returns at most five technical courses linked to the person process. No ordering is applied,
    /// so which five come back depends on the database.
    /// </summary>
    private static ReportAdmTalCurTechInfo[] GetTechnicalCoursesByPP(Entities context, long personProcessId)
    {
      return context.Curso_Tecnico
            .Join(context.Resultado_Curso_Tecnico_Proceso, ct => ct.id_curso_tecnico, rctp => rctp.id_curso_tecnico, (ct, rctp) => new { ct, rctp })
            .Where(h => h.rctp.id_persona_proceso == personProcessId)
            .Select(h => new ReportAdmTalCurTechInfo { cid = h.ct.id_curso_tecnico, prov = h.ct.proveedor, sede = h.ct.Sede, lnk = h.ct.link })
            .Take(5)
            .ToArray();
    }

    #endregion

    #endregion


    #region Informacion General

    /// <summary>
    /// Copies the company name, logo and site into g. When isByComp is true it also reads three
    /// company parameter flags. The lookup uses SingleOrDefault, so an unknown CompanyId yields
    /// null here.
    /// </summary>
    private static void GetCompanyInfo(Entities context, MassiveReportGeneralInfo g, bool isByComp = false)
    {
      var company = context.Empresa
        .Where(e => e.id_empresa == g.CompanyId)
        .Select(e => new
        {
          Name = e.nombre,
          Logo = e.logo == null ? null : e.logo,
          UrlSite = e.url_pagina_empresa
        })
        .SingleOrDefault();

      g.CompanyName = company.Name;
      g.CompanyLogo = company.Logo;
      g.UrlSite = company.UrlSite;

      if (isByComp)
      {
        g.WithBasicCompetences = GetIsBasicCompetence(context, g.CompanyId);
        g.ShowTalentManagement = GetIsShowTalentManagement(context, g.CompanyId);
        g.ShowStructureCompetences = GetIsShowStructureCompetences(context, g.CompanyId);
      }
    }

    /// <summary>
    /// Returns the company's value for the named parameter, or null when none exists.
    /// SingleOrDefault throws if more than one row matches.
    /// </summary>
    private static string GetParameterValue(Entities context, int companyId, string key)
    {
      return context.Parametros_Empresa
            .Join(context.Empresa_Parametros_Empresa, pe => pe.id_parametro, epe => epe.id_parametro, (pe, epe) => new { pe, epe })
            .Where(h => h.pe.nombre_parametro == key && h.epe.id_empresa == companyId)
            .Select(h => h.epe.valor)
            .SingleOrDefault();
    }

    /// <summary>
    /// A missing or empty value means false; otherwise the stored value is decrypted and compared
    /// to "true" ignoring case.
    /// </summary>
    private static bool GetIsBasicCompetence(Entities context, int companyId)
    {
      string value = GetParameterValue(context, companyId, _paramEntityTest);

      if (string.IsNullOrEmpty(value))
        return false;

      return Encryption.Decrypt(value).ToLower() == "true";
    }

    /// <summary>
    /// Same rule as GetIsBasicCompetence, applied to the structure-competences parameter.
    /// </summary>
    private static bool GetIsShowStructureCompetences(Entities context, int companyId)
    {
      string value = GetParameterValue(context, companyId, _paramStructCompetences);

      if (string.IsNullOrEmpty(value))
        return false;

      return Encryption.Decrypt(value).ToLower() == "true";
    }

    /// <summary>
    /// Returns the current time for vacancies in status 1 or 2. Otherwise it returns the latest
    /// fin_historico from history rows with those statuses, falling back to now when there is none.
    /// A vacancy that is not found gives status 0 and goes down the history path.
    /// </summary>
    private static DateTime GetReportDate(Entities context, int vacancyId)
    {
      int vacancyStatus = context.Vacante
        .Where(p => p.id_vacante == vacancyId)
        .Select(q => q.id_estatus)
        .FirstOrDefault();

      //Vacante abierta: fecha actual, cerrada: ultima fecha en que estuvo abierta
      DateTime? reportDate = vacancyStatus == 1 || vacancyStatus == 2
        ? (DateTime?)DateTime.Now
        : context.Historia_Vacante
          .Where(r => r.id_vacante == vacancyId && (r.id_estatus == 1 || r.id_estatus == 2))
          .Max(f => f.fin_historico);

      if (reportDate.HasValue)
        return reportDate.Value;

      return DateTime.Now;
    }

    /// <summary>
    /// Lists test descriptions separated by commas, skipping "COMP" and empty ones. For example,
    /// "A", "COMP" and "B" give "A,B".
    /// </summary>
    private static string GetTestsProfileFound(Entities context, int companyId, long personProcessId, int languageId)
    {
      var tests = GetCompetencesTestsForEvaluate(context, companyId, personProcessId, languageId);
      string profiles = string.Empty;

      foreach (var test in tests)
        if (test.descripcion != "COMP" && test.descripcion != string.Empty)
          profiles += test.descripcion + ",";

      // Removes the trailing comma left by the loop.
      if (profiles.Length > 0)
        profiles = profiles.Substring(0, profiles.Length - 1);

      return profiles;
    }

    #endregion
  }
}
