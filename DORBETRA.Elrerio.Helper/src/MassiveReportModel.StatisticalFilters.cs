/*
 * Builds the list of filter labels that describes which criteria a statistical report was run
 * with, and checks whether that report is valid through a stored procedure. RepStatisticalFilters
 * opens one Entities context and passes it to the private lookup helpers, each of which turns an
 * id into a display name from a single table or join. The labels are then split into two groups.
 * StadisticalReportValid takes only the connection string from Entities and calls the stored
 * procedure directly through ADO.NET, passing the person-process ids as a table-valued parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Classes.Entitys.Reports;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Utility;
using System.Data;
using System.Data.Entity;
using System.Web.Mvc;
using System.Data.SqlClient;

// ReSharper disable once CheckNamespace

// ReSharper disable once CheckNamespace

// ReSharper disable once CheckNamespace

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class MassiveReportModel : BaseModel
    {
        internal static List<SelectListItem> RepStatisticalFilters(int companyId, string quicksearch, string idPersonal,
            string name, string firstLastName, string secondLastName, int statusPersonId, int statusProcessId,
            int universityId, int carrerId, int levelId, int jobPositionId, DateTime? registerDate,
            DateTime? endDateRegister, bool critic, int yieldInf, int yieldSup, int folderId, int vacancyId, int languageId)
        {
            // Because + binds tighter than ??, a non-null quicksearch wins even when empty;
            // otherwise the three names are joined with spaces, so all-null names give "  ", which
            // the whitespace check below rejects.
            string name1 = quicksearch ?? (name ?? string.Empty) + " " + (firstLastName ?? string.Empty) + " " + (secondLastName ?? string.Empty);

            List<SelectListItem> selectListItems = new List<SelectListItem>();

            // The same context serves every lookup below and is disposed before returning, so
            // every Text value must already be a loaded string at that point.
            using (Entities context = new Entities())
            {
                SelectListGroup sec1spGroup = new SelectListGroup { Name = "1" };
                SelectListGroup sec2spGroup = new SelectListGroup { Name = "2" };

                // Each filter adds a label only when it is set: ids count as set only above zero,
                // and strings only when not whitespace.
                if (!String.IsNullOrWhiteSpace(name1))
                    selectListItems.Add(new SelectListItem { Value = LngPyxoomHelper.Person, Text = name1, Group = sec1spGroup });
                if (!String.IsNullOrWhiteSpace(idPersonal))
                    selectListItems.Add(new SelectListItem { Value = LngPyxoomHelper.PersonIdentifier, Text = idPersonal, Group = sec1spGroup });
                if (statusPersonId > 0)
                    selectListItems.Add(new SelectListItem { Value = LngPyxoomHelper.PersonStatus, Text = GetPersonStatusName(context, statusPersonId), Group = sec1spGroup });
                if (statusProcessId > 0)
                    selectListItems.Add(new SelectListItem { Value = LngPyxoomHelper.PersonStatusProcess, Text = GetProcessStatusName(context, statusProcessId), Group = sec1spGroup });
                if (universityId > 0)
                    selectListItems.Add(new SelectListItem { Value = LngPyxoomHelper.University, Text = GetUniversityName(context, universityId, companyId), Group = sec1spGroup });
                if (carrerId > 0)
                    selectListItems.Add(new SelectListItem { Value = LngPyxoomHelper.Career, Text = GetCareerName(context, carrerId, companyId), Group = sec1spGroup });
                if (levelId > 0)
                    selectListItems.Add(new SelectListItem { Value = LngPyxoomHelper.Level, Text = GetLevelOrgName(context, levelId), Group = sec1spGroup });
                if (jobPositionId > 0)
                    selectListItems.Add(new SelectListItem { Value = LngPyxoomHelper.Position, Text = GetJobPositionName(context, jobPositionId, languageId), Group = sec1spGroup });
                // The date range is shown only when both ends are given; if only one date is set,
                // no label is added.
                if (registerDate.HasValue && endDateRegister.HasValue)
                    selectListItems.Add(new SelectListItem { Value = LngPyxoomHelper.EvaluationDate, Text = string.Format("{0} {1} {2} {3}", LngPyxoomHelper.From, registerDate.Value.ToString("dd/MM/yyyy"), LngPyxoomHelper.To, endDateRegister.Value.ToString("dd/MM/yyyy")), Group = sec1spGroup });
                if (critic)
                    selectListItems.Add(new SelectListItem { Value = LngPyxoomHelper.KeyResource, Text = LngPyxoomHelper.Yes1, Group = sec1spGroup });
                // Both yield bounds must be positive, so a range that starts at 0 is never listed.
                if (yieldInf > 0 && yieldSup > 0)
                    selectListItems.Add(new SelectListItem { Value = LngPyxoomHelper.Yield, Text = string.Format("{0} {1} {2} {3}", LngPyxoomHelper.From, yieldInf, LngPyxoomHelper.To, yieldSup), Group = sec1spGroup });
                if (folderId > 0)
                    selectListItems.Add(new SelectListItem { Value = LngPyxoomHelper.Event, Text = GetEventName(context, folderId), Group = sec1spGroup });
                if (vacancyId > 0)
                    selectListItems.Add(new SelectListItem { Value = LngPyxoomHelper.Vacancy, Text = GetVacancyName(context, vacancyId, languageId), Group = sec1spGroup });

                // The second half of the items moves to group "2": with 5 items, count/2 is 2, so
                // indexes 2 to 4 move; with a single item, that item moves and group "1" is left
                // empty.
                int count = selectListItems.Count;
                for (int i = count / 2; i < count; i++) selectListItems[i].Group = sec2spGroup;
            }
            return selectListItems;
        }

        #region Uilityes

        /// <summary>
        /// Looks up the folder id in Vacante and returns its observacion; gives null when no row
        /// matches and throws when more than one does.
        /// </summary>
        private static string GetEventName(Entities context, int eventId)
        {

            return context.Vacante.Where(f => f.id_vacante == eventId).Select(f => f.observacion).SingleOrDefault();
        }

        private static string GetJobPositionName(Entities context,  int jpId, int languageId)
        {
            // Left-joins each Puesto to its Texto_idioma row for the language, so the translated
            // text is used when present and nombre is the fallback; FirstOrDefault picks one row
            // if several translations exist.
            return context.Puesto.SelectMany(p => context.Texto_idioma.Where(f => f.id_texto == p.id_texto && f.id_idioma == (int?) languageId).DefaultIfEmpty(),

                    (p, ti) => new {p, ti})
                .Where(h => h.p.id_puesto == jpId)

                .Select(h => h.ti.texto ?? h.p.nombre)
                .FirstOrDefault();
        }

        private static string GetVacancyStatusName(Entities context, int vacancyStatusId)
        {
            return context.Estatus_Vacante.Where(f => f.id_estatus == vacancyStatusId).Select(f => f.estatus).SingleOrDefault();
        }

        private static string GetPersonStatusName(Entities context, int personStatusId)
        {
            return context.Estatus_Persona.Where(f => f.id_estatus == personStatusId).Select(f => f.estatus).SingleOrDefault();
        }

        private static string GetProcessStatusName(Entities context, int processStatusId)
        {
            return context.Estatus_Proceso.Where(f => f.id_estatus_proceso == processStatusId).Select(f => f.nombre_estatus).SingleOrDefault();
        }

        private static string GetLevelOrgName(Entities context, int levelOrgId)
        {
            return context.Nivel_Organizacional.Where(f => f.id_nivel_organizacional== levelOrgId).Select(f => f.nombre).SingleOrDefault();
        }

        private static string GetCareerName( Entities context, int careerId, int companyId)
        {
            // The inner join with Empresa_Carreras returns a name only when the career is linked
            // to the company; otherwise the label Text is null, and duplicate links for the same
            // company make SingleOrDefault throw.
            return context.Carreras.Join(context.Empresa_Carreras,

                    c => c.id_carrera, ec => ec.id_carrera, (c, ec) => new { c, ec })
                .Where(h => h.c.id_carrera == careerId && h.ec.id_empresa == companyId)
                .Select(h => h.c.descripcion)
                .SingleOrDefault();
        }

        private static string GetUniversityName(Entities context, int universityId, int companyId)
        {
            // Same rule as the career lookup: the university must be linked to the company through
            // Empresa_Universidades, or the result is null.
            return context.Universidades.Join(context.Empresa_Universidades,

                    u => u.id_universidad, eu => eu.id_universidad, (u, eu) => new { u, eu })
                .Where(h => h.u.id_universidad == universityId && h.eu.id_empresa == companyId)
                .Select(h => h.u.nombre_universidad)
                .SingleOrDefault();
        }


        internal static bool StadisticalReportValid(int companyId, int personId, long[] personProcessIds)
        {
            var str = string.Empty;
            // The context is used only to read its connection string and is disposed before the
            // SqlConnection opens.
            using (var bd = new Entities())
                str = bd.Database.Connection.ConnectionString;

            DataTable dtt = new DataTable();
            // The table has a single Int64 column named "id", one row per person-process id; an
            // empty array sends an empty table.
            dtt.Columns.Add("id", Type.GetType("System.Int64"));

            foreach (var ppId in personProcessIds) dtt.Rows.Add(ppId);

            using (var cn = new SqlConnection(str))
            {
                if (cn.State == ConnectionState.Closed)
                    cn.Open();

                using (SqlCommand cmd = new SqlCommand("Pyxoom.ReporteEstadisticoSolidValid", cn) { CommandType = CommandType.StoredProcedure })
                {
                    // Passing a DataTable through AddWithValue makes it a structured
                    // (table-valued) parameter.
                    cmd.Parameters.AddWithValue("@ptPersonaProceso", dtt);
                    cmd.Parameters.AddWithValue("@piIdEmpresa", companyId);
                    cmd.Parameters.AddWithValue("@piIdPersona", personId);
                    // Allows the procedure up to 120 seconds.
                    cmd.CommandTimeout = 120;
                    // ExecuteScalar returns the first column of the first row. Convert.ToBoolean
                    // maps null to false and a nonzero number to true, and throws on DBNull.
                    var ds = cmd.ExecuteScalar();
                    return Convert.ToBoolean(ds);
                }
            }
        }


        #endregion
    }
}
