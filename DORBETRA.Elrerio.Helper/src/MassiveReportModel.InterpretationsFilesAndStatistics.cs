/*
 * Builds data for report rendering and manages the records of massive report processes.
 * GetInterpretationsInt keeps the interpretation entries that match one report code and copies
 * them into a typed interpretations dataset. Code P4 merges its category-1 texts into one
 * decrypted sentence, and code P12 takes the category from tipo. FileNameGet, FilesExpiredDrop and
 * LogUpd read and update Proceso_Reporte rows through an Entities context that the caller passes
 * in and disposes. StatisticalReportGet reads the user and the company through Entities, then runs
 * a stored procedure over a SqlConnection, reads three result sets into one RepStatisticalInfo and
 * decrypts the names afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web.UI.WebControls;
using DORBETRA.Elrerio.Helper.Classes.Enums;
using DORBETRA.Elrerio.Helper.CrystalReports.DataSets;
using System.Data.SqlClient;
using System.Web;
using System.Linq.Expressions;
using Ionic.Zip;
using DORBETRA.Elrerio.Helper.Classes;
using DORBETRA.Elrerio.Utility;
using CrystalDecisions.CrystalReports.Engine;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.CrystalReports;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Helper.Classes.Entitys.Reports;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class MassiveReportModel : BaseModel
    {
        #region Methods (4) 

        // Private Methods (4) 

        private static dsInterpretaciones GetInterpretationsInt(ReportPsiInterp[] dtInterpretaciones, string tipoReporte)
        {
            using (var dtint = new dsInterpretaciones())
            {
                // Keeps only entries whose abv equals tipoReporte exactly, with an ordinal,
                // case-sensitive match. The query is deferred and runs only at Count or ToArray. A
                // null input array makes Where throw ArgumentNullException.
                var result = dtInterpretaciones.Where(i => i.abv == tipoReporte).Select(i => i);

                // When no entry matches, every branch is skipped and the dataset comes back with
                // no interpretation rows.
                if (result != null && result.Count() > 0)
                {
                    // Turning the query into an array gives the loops below one fixed snapshot.
                    // The P4 branch walks it twice and would otherwise run the filter again over
                    // the input.
                    result = result.ToArray();

                    // Equals is ordinal and case-sensitive, so a code such as "p4" goes to the
                    // general branch at the end.
                    if (tipoReporte.Equals("P4"))
                    {
                        var desc = "";

                        foreach (var intrp in result)
                        {
                            // Convert.ToInt32 throws if categoria holds a value that can't be
                            // converted to an integer. The same holds in every loop below.
                            if (Convert.ToInt32(intrp.categoria) == 1)
                            {
                                // Only category-1 texts are decrypted here, and each is followed
                                // by ", ". For example, the texts A, B and C build "A, B, C, "
                                // before trimming.
                                desc += Encryption.Decrypt(intrp.texto) + ", ";
                            }
                        }

                        if (desc.Length > 0)
                        {
                            // Drops the trailing ", ". For example, "A, B, C, " (10 chars) becomes
                            // "A, B, C". If the only decrypted text is empty, desc is just ", "
                            // and becomes an empty string.
                            desc = desc.Substring(0, desc.Length - 2);

                            // However many category-1 entries exist, they yield one merged row
                            // with category 1. It is added before the second loop runs, so it
                            // comes ahead of the other rows in the table.
                            var dr = dtint.dtInterpretaciones.NewdtInterpretacionesRow();
                            dr.categoria = 1;
                            // The localized ValuesPrevail phrase, the joined list and the
                            // CouldAfirmThat phrase are joined as they are, with no spaces added
                            // between them.
                            dr.texto = LngPyxoomHelper.ValuesPrevail + desc + LngPyxoomHelper.CouldAfirmThat;
                            dr.codigoReporte = tipoReporte;
                            // Every row this method adds gets the same set of LngPyxoomHelper
                            // label values. The upper-case variants use ToUpper under the current
                            // culture.
                            dr.AllportValues = LngPyxoomHelper.AllportVal;
                            dr.Behavior = LngPyxoomHelper.Behavior;
                            dr.Intelligence = LngPyxoomHelper.Intelligence;
                            dr.Personality = LngPyxoomHelper.Personality;
                            dr.Values = LngPyxoomHelper.Values;
                            dr.WonIntelligence = LngPyxoomHelper.WonIntelligence;
                            dr.IntellectualCapacity = LngPyxoomHelper.IntellectualCapacity;
                            dr.IntellectualCapacityUpper = LngPyxoomHelper.IntellectualCapacity.ToUpper();
                            dr.IntellectualHability = LngPyxoomHelper.IntellectualHability;
                            dr.IntellectualHabilityUpper = LngPyxoomHelper.IntellectualHability.ToUpper();
                            dr.GreaterAreas = LngPyxoomHelper.GreaterAreas;
                            dr.LessAreas = LngPyxoomHelper.LessAreas;
                            dr.SalesDisposition = LngPyxoomHelper.SalesDisposition;
                            dr.ProfileRequirements = LngPyxoomHelper.ProfileRequirement;
                            dr.OutstandingSkills = LngPyxoomHelper.OutstandingSkills;
                            dr.SuitableSkills = LngPyxoomHelper.SuitableSkills;
                            dr.DevelopSkills = LngPyxoomHelper.DevelopSkills;
                            dr.PrevailValues = LngPyxoomHelper.PrevailValues;
                            dr.AverageValues = LngPyxoomHelper.AverageValues;
                            dr.AverageAreas = LngPyxoomHelper.AverageAreas;
                            dr.Discrepancy = LngPyxoomHelper.Discrepancy;
                            dr.LessPredominantValues = LngPyxoomHelper.LessPredominantValues;
                            dr.ResultsUpper = LngPyxoomHelper.ResultsUpper;
                            dr.ProfileRequisits = LngPyxoomHelper.ProfileRequisits;
                            dr.UnderPressAreas = LngPyxoomHelper.UnderPressAreas;
                            dr.InternalMotivation = LngPyxoomHelper.InternalMotivation;
                            dr.Recommendations = LngPyxoomHelper.Recommendations;
                            dr.StrengthLessUsed = LngPyxoomHelper.StrengthLessUsed;
                            dr.OutstandingFeature = LngPyxoomHelper.OutstandingFeature;

                            dtint.dtInterpretaciones.AdddtInterpretacionesRow(dr);
                        }

                        // This second pass copies each entry whose category is not 1 as its own
                        // row. Its texto is stored as given, with no decryption, unlike the merged
                        // category-1 text.
                        foreach (var intrp in result)
                        {
                            if (Convert.ToInt32(intrp.categoria) != 1)
                            {
                                var dr = dtint.dtInterpretaciones.NewdtInterpretacionesRow();
                                dr.categoria = Convert.ToInt32(intrp.categoria);
                                dr.texto = intrp.texto;
                                dr.codigoReporte = tipoReporte;
                                dr.AllportValues = LngPyxoomHelper.AllportVal;
                                dr.Behavior = LngPyxoomHelper.Behavior;
                                dr.Intelligence = LngPyxoomHelper.Intelligence;
                                dr.Personality = LngPyxoomHelper.Personality;
                                dr.Values = LngPyxoomHelper.Values;
                                dr.WonIntelligence = LngPyxoomHelper.WonIntelligence;
                                dr.IntellectualCapacity = LngPyxoomHelper.IntellectualCapacity;
                                dr.IntellectualCapacityUpper = LngPyxoomHelper.IntellectualCapacity.ToUpper();
                                dr.IntellectualHability = LngPyxoomHelper.IntellectualHability;
                                dr.IntellectualHabilityUpper = LngPyxoomHelper.IntellectualHability.ToUpper();
                                dr.GreaterAreas = LngPyxoomHelper.GreaterAreas;
                                dr.LessAreas = LngPyxoomHelper.LessAreas;
                                dr.SalesDisposition = LngPyxoomHelper.SalesDisposition;
                                dr.ProfileRequirements = LngPyxoomHelper.ProfileRequirement;
                                dr.OutstandingSkills = LngPyxoomHelper.OutstandingSkills;
                                dr.SuitableSkills = LngPyxoomHelper.SuitableSkills;
                                dr.DevelopSkills = LngPyxoomHelper.DevelopSkills;
                                dr.PrevailValues = LngPyxoomHelper.PrevailValues;
                                dr.AverageValues = LngPyxoomHelper.AverageValues;
                                dr.AverageAreas = LngPyxoomHelper.AverageAreas;
                                dr.Discrepancy = LngPyxoomHelper.Discrepancy;
                                dr.LessPredominantValues = LngPyxoomHelper.LessPredominantValues;
                                dr.ResultsUpper = LngPyxoomHelper.ResultsUpper;
                                dr.ProfileRequisits = LngPyxoomHelper.ProfileRequisits;
                                dr.UnderPressAreas = LngPyxoomHelper.UnderPressAreas;
                                dr.InternalMotivation = LngPyxoomHelper.InternalMotivation;
                                dr.Recommendations = LngPyxoomHelper.Recommendations;
                                dr.StrengthLessUsed = LngPyxoomHelper.StrengthLessUsed;
                                dr.OutstandingFeature = LngPyxoomHelper.OutstandingFeature;

                                dtint.dtInterpretaciones.AdddtInterpretacionesRow(dr);
                            }
                        }
                    }
                    else if (tipoReporte.Equals("P12"))
                    { 
                        // For P12, each row takes its category from tipo and not from categoria.
                        foreach (var intrp in result)
                        {
                            // The new row is created before the check. Rows for skipped entries
                            // are never added to the table, so they don't appear in the result.
                            var dr = dtint.dtInterpretaciones.NewdtInterpretacionesRow();

                            // Entries whose tipo equals the empty string are dropped. A null tipo
                            // passes this check, and Convert.ToInt32 turns null into category 0.
                            if (intrp.tipo != string.Empty)
                            {
                                dr.categoria = Convert.ToInt32(intrp.tipo);
                                dr.texto = intrp.texto;
                                dr.codigoReporte = tipoReporte;
                                dr.AllportValues = LngPyxoomHelper.AllportVal;
                                dr.Behavior = LngPyxoomHelper.Behavior;
                                dr.Intelligence = LngPyxoomHelper.Intelligence;
                                dr.Personality = LngPyxoomHelper.Personality;
                                dr.Values = LngPyxoomHelper.Values;
                                dr.WonIntelligence = LngPyxoomHelper.WonIntelligence;
                                dr.IntellectualCapacity = LngPyxoomHelper.IntellectualCapacity;
                                dr.IntellectualCapacityUpper = LngPyxoomHelper.IntellectualCapacity.ToUpper();
                                dr.IntellectualHability = LngPyxoomHelper.IntellectualHability;
                                dr.IntellectualHabilityUpper = LngPyxoomHelper.IntellectualHability.ToUpper();
                                dr.GreaterAreas = LngPyxoomHelper.GreaterAreas;
                                dr.LessAreas = LngPyxoomHelper.LessAreas;
                                dr.SalesDisposition = LngPyxoomHelper.SalesDisposition;
                                dr.ProfileRequirements = LngPyxoomHelper.ProfileRequirement;
                                dr.OutstandingSkills = LngPyxoomHelper.OutstandingSkills;
                                dr.SuitableSkills = LngPyxoomHelper.SuitableSkills;
                                dr.DevelopSkills = LngPyxoomHelper.DevelopSkills;
                                dr.PrevailValues = LngPyxoomHelper.PrevailValues;
                                dr.AverageValues = LngPyxoomHelper.AverageValues;
                                dr.AverageAreas = LngPyxoomHelper.AverageAreas;
                                dr.Discrepancy = LngPyxoomHelper.Discrepancy;
                                dr.LessPredominantValues = LngPyxoomHelper.LessPredominantValues;
                                dr.ResultsUpper = LngPyxoomHelper.ResultsUpper;
                                dr.ProfileRequisits = LngPyxoomHelper.ProfileRequisits;
                                dr.UnderPressAreas = LngPyxoomHelper.UnderPressAreas;
                                dr.InternalMotivation = LngPyxoomHelper.InternalMotivation;
                                dr.Recommendations = LngPyxoomHelper.Recommendations;
                                dr.StrengthLessUsed = LngPyxoomHelper.StrengthLessUsed;
                                dr.OutstandingFeature = LngPyxoomHelper.OutstandingFeature;
                                dtint.dtInterpretaciones.AdddtInterpretacionesRow(dr);
                            }
                        }
                    }
                    else
                    {
                        // For any other code, each matching entry becomes one row: categoria is
                        // converted to an integer and texto is copied unchanged.
                        foreach (var intrp in result)
                        {
                            var dr = dtint.dtInterpretaciones.NewdtInterpretacionesRow();
                            dr.categoria = Convert.ToInt32(intrp.categoria);
                            dr.texto = intrp.texto;
                            dr.codigoReporte = tipoReporte;
                            dr.AllportValues = LngPyxoomHelper.AllportVal;
                            dr.Behavior = LngPyxoomHelper.Behavior;
                            dr.Intelligence = LngPyxoomHelper.Intelligence;
                            dr.Personality = LngPyxoomHelper.Personality;
                            dr.Values = LngPyxoomHelper.Values;
                            dr.WonIntelligence = LngPyxoomHelper.WonIntelligence;
                            dr.IntellectualCapacity = LngPyxoomHelper.IntellectualCapacity;
                            dr.IntellectualCapacityUpper = LngPyxoomHelper.IntellectualCapacity.ToUpper();
                            dr.IntellectualHability = LngPyxoomHelper.IntellectualHability;
                            dr.IntellectualHabilityUpper = LngPyxoomHelper.IntellectualHability.ToUpper();
                            dr.GreaterAreas = LngPyxoomHelper.GreaterAreas;
                            dr.LessAreas = LngPyxoomHelper.LessAreas;
                            dr.SalesDisposition = LngPyxoomHelper.SalesDisposition;
                            dr.ProfileRequirements = LngPyxoomHelper.ProfileRequirement;
                            dr.OutstandingSkills = LngPyxoomHelper.OutstandingSkills;
                            dr.SuitableSkills = LngPyxoomHelper.SuitableSkills;
                            dr.DevelopSkills = LngPyxoomHelper.DevelopSkills;
                            dr.PrevailValues = LngPyxoomHelper.PrevailValues;
                            dr.AverageValues = LngPyxoomHelper.AverageValues;
                            dr.AverageAreas = LngPyxoomHelper.AverageAreas;
                            dr.Discrepancy = LngPyxoomHelper.Discrepancy;
                            dr.LessPredominantValues = LngPyxoomHelper.LessPredominantValues;
                            dr.ResultsUpper = LngPyxoomHelper.ResultsUpper;
                            dr.ProfileRequisits = LngPyxoomHelper.ProfileRequisits;
                            dr.UnderPressAreas = LngPyxoomHelper.UnderPressAreas;
                            dr.InternalMotivation = LngPyxoomHelper.InternalMotivation;
                            dr.Recommendations = LngPyxoomHelper.Recommendations;
                            dr.StrengthLessUsed = LngPyxoomHelper.StrengthLessUsed;
                            dr.OutstandingFeature = LngPyxoomHelper.OutstandingFeature;

                            dtint.dtInterpretaciones.AdddtInterpretacionesRow(dr);
                        }
                    }
                }

                // Rows keep the input order. For P4 the merged category-1 row comes first.
                return dtint;
            }
        }



        /// <summary>
        /// Obtiene la ruta de un reporte en la tabla Proceso_Reporte de acuerdo a su id.
        /// </summary>
        /// <param name="context"> Base de datos.</param>
        /// <param name="generateMassiveReportId">Id del reporte.</param>
        /// <returns>Ruta del reporte</returns>
        private static String FileNameGet(Entities context, int generateMassiveReportId)
        {
            // Returns null when no Proceso_Reporte row has this id. With no ordering clause, the
            // first of several matching rows is not fixed.
            return context.Proceso_Reporte
                .Where(f => f.id_proceso == generateMassiveReportId)
                .Select(f => f.nombre_archivo)
                .FirstOrDefault();
        }

        /// <summary>
        /// Elimina los archivos que han caducado de su disco y actualiza su estatus en la base de datos.
        /// </summary>
        /// <param name="context"> Base de datos.</param>
        /// <param name="date">Fecha actual.</param>
        /// <param name="reportPath">Ruta física de reportes guardada en el Web.config.</param>
        private static void FilesExpiredDrop(Entities context, DateTime date, string reportPath)
        {
            // The cutoff is eight hours before the given date. For example, with date 18:00, rows
            // whose fecha_fin is before 10:00 of the same day qualify.
            DateTime dateToDel = date.AddHours(-8);

            // Only rows with status 4 are considered. The query is deferred and runs against the
            // database each time it is enumerated: once for the file names and once for the rows
            // to update.
            var process = context.Proceso_Reporte
                .Where(f => f.id_estatus == 4 && f.fecha_fin < dateToDel);

            //Eliminar archivos físicos.
            foreach (var fileName in process.Select(f => f.nombre_archivo).ToArray())
            {
                // If nombre_archivo is a rooted path, Path.Combine ignores reportPath. A null name
                // makes it throw ArgumentNullException.
                var filePath = Path.Combine(reportPath, fileName);
                // A missing file is skipped, so a row whose file is already gone still moves to
                // status 5.
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }

            //Actualizar estatus de los registros.
            foreach (var row in process)
            {
                // The new status lives only in the tracked entities until SaveChanges. Files are
                // deleted first, so if saving fails the files are gone but the rows stay at status
                // 4. The next run selects them again, and File.Exists skips the missing files.
                row.id_estatus = 5;
            }

            context.SaveChanges();
        }


        /// <summary>
        /// Actualiza los registros de la tabla Proceso_Reporte.
        /// </summary>
        /// <param name="context"> Base de datos.</param>
        /// <param name="generateMassiveReportId">Id del registro.</param>
        /// <param name="status">Estatus.</param>
        /// <param name="log">Cadena de texto con los avances de resultados.</param>
        /// <param name="error">Cadena de texto con la descripción del error.</param>
        private static void LogUpd(Entities context, int generateMassiveReportId,
            ProcessReportStatus status, string log, string error = "")
        {
            // Local time is converted to the Central Standard Time (Mexico) zone.
            // FindSystemTimeZoneById throws TimeZoneNotFoundException if that id is not on the
            // machine. FilesExpiredDrop compares fecha_fin with the date its caller passes, so
            // that date has to be in this same zone for the eight-hour window to hold.
            var date = TimeZoneInfo.ConvertTime(DateTime.Now
                   , TimeZoneInfo.FindSystemTimeZoneById("Central Standard Time (Mexico)"));

            // Single throws when no row, or more than one row, has this id.
            var row = context.Proceso_Reporte.Single(f => f.id_proceso == generateMassiveReportId);
            row.id_estatus = (int)status;
            // A null or empty log keeps the earlier avance text. Status, fecha_fin and error are
            // overwritten on every call.
            if (!string.IsNullOrEmpty(log))
            {
                row.avance = log;
            }
            row.fecha_fin = date;
            // A null error is stored as an empty string. Calling without an error clears any
            // earlier error text.
            row.error = error == null ? string.Empty : error;

            context.SaveChanges();
        }

        #endregion Methods 

        /// <summary>
        /// Builds the statistical report for a set of person-process ids. It reads lookup data
        /// through Entities, then calls a stored procedure with a table-valued parameter and maps
        /// its three result sets into the front, graph and frequency parts.
        /// </summary>
        internal static RepStatisticalInfo StatisticalReportGet(long[] personProcessIds, int companyId, int languageId, int userId)
        {
            // The lists start out empty, so callers get empty lists rather than null when a result
            // set is missing. Front stays null if the first result set has no rows.
            var info = new RepStatisticalInfo() { Graph = new List<RepStatisticalGraph>(), Frec = new List<RepStatisticalFrec>() };
            var connection = string.Empty;
            var connectedPersonId = 0;
            byte[] companyLogo;
            DataTable personProcessIdsDt;
            using (var context = new Entities())
            {
                // The connection string is copied while the context is open, so the SqlConnection
                // below reaches the same database after the context is disposed.
                connection = context.Database.Connection.ConnectionString;
                // SingleOrDefault gives 0 when the user doesn't exist, and it throws if more than
                // one row matches.
                connectedPersonId = context.Usuario.Where(f => f.id_usuario == userId).Select(f => f.id_persona).SingleOrDefault();
                // The logo is null when the company is missing or has none. It is replaced by an
                // empty array when Front is built.
                companyLogo = context.Empresa.Where(f => f.id_empresa == companyId).Select(f => f.logo).SingleOrDefault();
            }

            // A single Int64 column named id is sent as a table-valued parameter, so its shape has
            // to match the table type the procedure declares. An empty id array sends an empty
            // table, and a null array makes the foreach throw.
            personProcessIdsDt = new DataTable();
            personProcessIdsDt.Columns.Add("id", typeof(Int64));
            foreach (var personProcessId in personProcessIds)
            {
                personProcessIdsDt.Rows.Add(personProcessId);
            }

            using (var connect = new SqlConnection(connection))
            {
                // A newly built SqlConnection is always Closed, so Open runs on every call.
                if (connect.State == ConnectionState.Closed)
                {
                    connect.Open();
                }

                using (var command = new SqlCommand("Pyxoom.ReporteEstadisticoGet", connect))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    // SqlClient infers SqlDbType.Structured for a DataTable value, which is how
                    // the rows reach @ptPersonaProceso.
                    command.Parameters.AddWithValue("@ptPersonaProceso", personProcessIdsDt);
                    command.Parameters.AddWithValue("@piIdEmpresa", companyId);
                    command.Parameters.AddWithValue("@piIdIdioma", languageId);
                    command.Parameters.AddWithValue("@piIdPersona", connectedPersonId);
                    command.CommandTimeout = 120; //Timeout de 2 minutos

                    using (var reader = command.ExecuteReader())
                    {
                        // The first result set is meant to hold the summary. If it returns several
                        // rows, each one replaces Front and the last one wins.
                        while (reader.Read())
                        {
                            info.Front = new RepStatisticalFront()
                            {
                                CompanyName = reader.GetString(reader.GetOrdinal("nombre")),
                                CompanyLogo = companyLogo == null ? new byte[0] : companyLogo,
                                PeopleCount = reader.GetInt32(reader.GetOrdinal("muestra")),
                                PeopleAverage = reader.GetDecimal(reader.GetOrdinal("promedio"))
                            };
                        }

                        // Result sets are read in a fixed order: summary, graph, then frequency.
                        // If NextResult returns false, that part and any after it stay empty.
                        if (reader.NextResult())
                        {
                            while (reader.Read())
                            {
                                // A null perfil maps to an empty string and a null clave to false.
                                // The other columns are read directly and throw
                                // SqlNullValueException if they are null.
                                info.Graph.Add(new RepStatisticalGraph()
                                {
                                    Order = reader.GetInt32(reader.GetOrdinal("orden")),
                                    Code = reader.GetString(reader.GetOrdinal("code")),
                                    Name = reader.GetString(reader.GetOrdinal("nombre")),
                                    Profile = reader.IsDBNull(reader.GetOrdinal("perfil")) ? string.Empty : reader.GetString(reader.GetOrdinal("perfil")),
                                    Average = reader.GetDecimal(reader.GetOrdinal("promedio")),
                                    Moda = reader.GetString(reader.GetOrdinal("moda")),
                                    DesvStd = reader.GetDecimal(reader.GetOrdinal("dstd")),
                                    IsKey = !reader.IsDBNull(reader.GetOrdinal("clave")) && reader.GetBoolean(reader.GetOrdinal("clave")),
                                    IsCenter = reader.GetBoolean(reader.GetOrdinal("bit_central"))
                                });
                            }
                        }

                        if (reader.NextResult())
                        {
                            while (reader.Read())
                            {
                                // Each null C column maps to 0, so a missing count reads as zero.
                                info.Frec.Add(new RepStatisticalFrec()
                                {
                                    Row = reader.GetInt32(reader.GetOrdinal("consecutivo")),
                                    Code = reader.GetString(reader.GetOrdinal("code")),
                                    Name = reader.GetString(reader.GetOrdinal("nombre")),
                                    C1 = reader.IsDBNull(reader.GetOrdinal("C1")) ? 0 : reader.GetInt32(reader.GetOrdinal("C1")),
                                    C1_5 = reader.IsDBNull(reader.GetOrdinal("C1_5")) ? 0 : reader.GetInt32(reader.GetOrdinal("C1_5")),
                                    C2 = reader.IsDBNull(reader.GetOrdinal("C2")) ? 0 : reader.GetInt32(reader.GetOrdinal("C2")),
                                    C2_5 = reader.IsDBNull(reader.GetOrdinal("C2_5")) ? 0 : reader.GetInt32(reader.GetOrdinal("C2_5")),
                                    C3 = reader.IsDBNull(reader.GetOrdinal("C3")) ? 0 : reader.GetInt32(reader.GetOrdinal("C3")),
                                    C3_5 = reader.IsDBNull(reader.GetOrdinal("C3_5")) ? 0 : reader.GetInt32(reader.GetOrdinal("C3_5")),
                                    C4 = reader.IsDBNull(reader.GetOrdinal("C4")) ? 0 : reader.GetInt32(reader.GetOrdinal("C4")),
                                    C4_5 = reader.IsDBNull(reader.GetOrdinal("C4_5")) ? 0 : reader.GetInt32(reader.GetOrdinal("C4_5")),
                                    C5 = reader.IsDBNull(reader.GetOrdinal("C5")) ? 0 : reader.GetInt32(reader.GetOrdinal("C5")),
                                    IsDecrypt = reader.GetBoolean(reader.GetOrdinal("bDesencriptar"))
                                });
                            }
                        }
                    }
                }
            }

            // Decryption runs after the reader and the connection are closed. Graph names are
            // always decrypted.
            foreach (var item in info.Graph)
            {
                item.Name = Encryption.Decrypt(item.Name);
            }

            // Frequency names are decrypted only when the row's bDesencriptar flag was set. Other
            // names are kept as the procedure returned them.
            foreach (var item in info.Frec)
            {
                if (item.IsDecrypt)
                {
                    item.Name = Encryption.Decrypt(item.Name);
                }
            }

            return info;
        }


    }
}
