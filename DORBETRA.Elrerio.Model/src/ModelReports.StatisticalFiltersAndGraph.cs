/*
 * Builds the data behind a statistical report: an administrator check, a labelled table of the
 * filters in use, and the rows for the chart. IsAdmin and GetStadisticalFilters each open their
 * own PyxoomDataContext and dispose it in a finally block, so no database state is shared between
 * calls and they need no set order. GetStadisticalFilters turns each supplied filter argument into
 * a name/value display row and then splits the rows into two display groups.
 * GetStadisticalGraphData hands its arguments to GetStadisticalAverage and marks central rows in
 * the table that call returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelReports:ModelBase
    {

        #region Public Methods

        /// <summary>
        /// Returns true only when personID has a user account linked to the "Administrador" role of
        /// companyID; a null personID returns false.
        /// </summary>
        public bool IsAdmin(int? personID, int companyID)
        {
            PyxoomDataContext context = new PyxoomDataContext();
            bool result;
            try
            {
                // With no personID no query runs, but the context has already been created and is
                // still disposed in the finally block.
                if (personID.HasValue)
                {
                    // Takes the first matching role id for the company; if the company has no role
                    // with that description, FirstOrDefault yields the default id value and the
                    // join below matches against that.
                    var RolAdmin = context.Rol.Where(R => R.descripcion == "Administrador" && R.id_empresa == companyID).Select(R => R.id_rol).FirstOrDefault();
                    var Aadmin=
                        from U in context.Usuario
                        join UR in context.Usuario_Roles on U.id_usuario equals UR.id_usuario
                        where U.id_persona==personID && UR.id_rol==RolAdmin
                        select U.id_usuario;

                    // Count() > 0 becomes a single database count, so the person passes if any one
                    // of their accounts holds the role.
                    result = Aadmin.Count() > 0;
                }
                else result = false;
            }
            finally
            {
                if (context != null) 
                    context.Dispose();
            }
            return result; 
        }

        /// <summary>
        /// Each filter that has a value adds rows in a fixed order: vacancy, event, position,
        /// vacancy status, person, candidate status, unit, level, date, yield. An id that matches
        /// nothing adds no row, so the table holds only filters that could be resolved to a display
        /// text.
        /// </summary>
        public DataTable GetStadisticalFilters(int? vacancyID, int? vacancyStatusID, int? personProcessStatusID,
            int? elementID, int? levelID, string beginEvaluationDate, string endEvaluationDate,
            float? beginRange, float? endRange, int? companyID,int? eventID,int? jobPositionId,string personName)
        {
            PyxoomDataContext context = new PyxoomDataContext();
            try
            {
                DataTable filterTable = new DataTable("Filtros");
                // consecutivo is filled in by the table itself as 1, 2, 3 in the order rows are
                // added, so callers can sort or number rows without setting it.
                DataColumn idColumn = new DataColumn("consecutivo", typeof(int));
                idColumn.AutoIncrement = true;
                idColumn.AutoIncrementStep = 1;
                idColumn.AutoIncrementSeed = 1;
                DataColumn nameColumn = new DataColumn("nombre", typeof(string));
                DataColumn valorColumn = new DataColumn("valor", typeof(string));
                DataColumn categoriaFiltroColumn = new DataColumn("categoria", typeof(int));
                filterTable.Columns.AddRange(new DataColumn[] { idColumn, nameColumn, valorColumn,categoriaFiltroColumn });
                if (vacancyID.HasValue)
                {
                    // The vacancy is shown by the name of its position, taken through the join on
                    // id_puesto, rather than by the vacancy id.
                    var filterRecords =
                        from v in context.Vacante
                        join p in context.Puesto on v.id_puesto equals p.id_puesto
                        where v.id_vacante == vacancyID
                        select new
                        {
                            nombre = "Vacante:",
                            valor = p.nombre,
                            categoria=2
                        };
                    // Each matching record becomes its own row, so if a query returned several
                    // records each would appear as a separate line.
                    foreach (var rec in filterRecords.ToList())
                    {
                        var row = filterTable.NewRow();
                        row["nombre"] = rec.nombre;
                        row["valor"] = rec.valor;
                        row["categoria"] = rec.categoria;
                        filterTable.Rows.Add(row);
                    }
                }
                #region Evento
                if (eventID.HasValue)
                {
                    // The event id is looked up in the Vacante table, and the row shows that
                    // record's observacion text.
                    var filterRecords =
                        from v in context.Vacante
                        where v.id_vacante == eventID
                        select new
                        {
                            nombre = "Evento:",
                            valor = v.observacion,
                            categoria = 2
                        };
                    foreach (var rec in filterRecords.ToList())
                    {
                        var row = filterTable.NewRow();
                        row["nombre"] = rec.nombre;
                        row["valor"] = rec.valor;
                        row["categoria"] = rec.categoria;
                        filterTable.Rows.Add(row);
                    }
                }
                #endregion
                #region Posición
                if (jobPositionId.HasValue)
                {
                    var filterRecords =
                        from p in context.Puesto
                        where p.id_puesto==jobPositionId
                        select new
                        {
                            nombre = "Puesto:",
                            valor = p.nombre,
                            categoria = 2
                        };
                    foreach (var rec in filterRecords.ToList())
                    {
                        var row = filterTable.NewRow();
                        row["nombre"] = rec.nombre;
                        row["valor"] = rec.valor;
                        row["categoria"] = rec.categoria;
                        filterTable.Rows.Add(row);
                    }
                }
                #endregion

                if (vacancyStatusID.HasValue)
                {
                    var filterRecords =
                        from ev in context.Estatus_Vacante
                        where ev.id_estatus == vacancyStatusID
                        select new
                        {
                            nombre = "Estatus de Vacante:",
                            valor = ev.estatus,
                            categoria = 2
                        };
                    foreach (var rec in filterRecords.ToList())
                    {
                        var row = filterTable.NewRow();
                        row["nombre"] = rec.nombre;
                        row["valor"] = rec.valor;
                        row["categoria"] = rec.categoria;
                        filterTable.Rows.Add(row);
                    }
                }

                #region Nombre de la Persona

                // The name is shown as given, with no database lookup; null and empty strings add
                // no row.
                if (!string.IsNullOrEmpty(personName))
                {
                    var row = filterTable.NewRow();
                    row["nombre"] = "Persona:";
                    row["valor"] = personName;
                    row["categoria"] = 2;
                    filterTable.Rows.Add(row);
                }

                #endregion

                if (personProcessStatusID.HasValue)
                {
                    var filterRecords =
                        from ep in context.Estatus_Persona
                        where ep.id_estatus == personProcessStatusID
                        select new
                        {
                            nombre = "Estatus del Candidato:",
                            valor = ep.estatus,
                            categoria = 2
                        };
                    foreach (var rec in filterRecords.ToList())
                    {
                        var row = filterTable.NewRow();
                        row["nombre"] = rec.nombre;
                        row["valor"] = rec.valor;
                        row["categoria"] = rec.categoria;
                        filterTable.Rows.Add(row);
                    }
                }

                if (elementID.HasValue)
                {
                    var row = filterTable.NewRow();
                    row["nombre"] = "Unidad Administrativa:";
                    // The display text comes from GetAdministrativeElementPath rather than from a
                    // query here.
                    row["valor"] = GetAdministrativeElementPath(elementID.Value); 
                    row["categoria"] = 2;
                    filterTable.Rows.Add(row);
                }                

                if (levelID.HasValue)
                {
                    var filterRecords =
                        from no in context.Nivel_Organizacional
                        where no.id_nivel_organizacional == levelID
                        select new
                        {
                            nombre = "Nivel:",
                            valor = no.nombre,
                            categoria = 2
                        };
                    foreach (var rec in filterRecords.ToList())
                    {
                        var row = filterTable.NewRow();
                        row["nombre"] = rec.nombre;
                        row["valor"] = rec.valor;
                        row["categoria"] = rec.categoria;
                        filterTable.Rows.Add(row);
                    }
                }

                // Only null is tested, so an empty beginEvaluationDate still adds a date row.
                if (beginEvaluationDate != null)
                {
                    var row = filterTable.NewRow();
                    row["nombre"] = "Fecha de Evaluación:";
                    // Only beginEvaluationDate is checked, so a null endEvaluationDate
                    // leaves the text ending in "Hasta: " with no date.
                    row["valor"] = "Desde: " + beginEvaluationDate.ToString() + " Hasta: " + endEvaluationDate;
                    row["categoria"] = 2;
                    filterTable.Rows.Add(row);
                }

                if (beginRange.HasValue)
                {
                    var row = filterTable.NewRow();
                    row["nombre"] = "Rendimiento:";
                    // A null endRange gives an empty string from ToString(), so the text ends
                    // after "Hasta: ".
                    row["valor"] = "Desde: " + beginRange.ToString() + " Hasta: " + endRange.ToString();
                    row["categoria"] = 2;
                    filterTable.Rows.Add(row);
                }

                // Moves the first half of the rows, rounded up, into categoria 1 and leaves the
                // rest in 2; for example 5 rows give Ceiling(2.5) = 3, so rows 0 to 2 become 1 and
                // rows 3 and 4 stay 2, while 0 rows skip the loop.
                int rowThreshold = Convert.ToInt32(Math.Ceiling(filterTable.Rows.Count / 2.0));
                for (int i = 0; i < rowThreshold; i++)
                    filterTable.Rows[i]["categoria"] = 1;

                // Marks every added row as unchanged, so the table is returned with no pending
                // changes.
                filterTable.AcceptChanges();
                return filterTable;
            }
            finally 
            {
                if (context != null)
                    context.Dispose();
            }
        }

        public DataTable GetStadisticalGraphData(int? vacancyID, int? vacancyStatusID, int? personProcessStatusID,
            int? administrativeElementID, int? organizacionalLevelID, string beginEvaluationDate, string endEvaluationDate,
            float? beginYieldRange, float? endYieldRange, int? companyID, int? personID, int? jobPositionID, string personName, int? eventID)
        {
            // Arguments go on in the order personID, eventID, jobPositionID, personName, which
            // differs from the order of this method's own parameters.
            var elements = GetStadisticalAverage(vacancyID, vacancyStatusID, personProcessStatusID, administrativeElementID,
                organizacionalLevelID, beginEvaluationDate, endEvaluationDate, beginYieldRange, endYieldRange, companyID, personID, eventID, jobPositionID,personName);
            foreach (DataRow e in elements.Rows)
            {
                // Field<bool> needs a non-null bit_central value in each row; rows flagged true
                // get "*" prefixed to nombre in place, and the same table is returned.
                if (e.Field<bool>("bit_central"))
                    e["nombre"] = "*" + e.Field<string>("nombre");
            }
            return elements;
        }
        #endregion

    }
}
