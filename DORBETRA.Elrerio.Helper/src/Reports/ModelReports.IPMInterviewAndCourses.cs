/*
 * Builds the DataTables that feed report sections from entity queries, and each query method opens
 * its own context and disposes it before returning. GetGraficaIPM joins a person's exam results
 * with psychometric variables in a position range and runs every row through GetDisfuncional to
 * flag the red zone. GetObservacionesEntrevista appends three ObservacionesCategor calls in a
 * fixed order. The other methods read a solidity flag, up to five technical courses and the
 * distinct profile ids stored for a user.
 */
namespace DORBETRA.Elrerio.Helper.Models.Reports
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Entity;
    using System.Linq;
    using DORBETRA.Elrerio.Helper.Classes;
    using DORBETRA.Elrerio.Helper.Models;
    using DORBETRA.Elrerio.Utility;
    using System.Data;
    public partial class ModelReports : BaseModel
    {
        /// <summary>
        /// Both position bounds are inclusive, so Posicion1 = 1 and Posicion2 = 10 keep variables
        /// positioned 1 through 10; rows come back ordered by posicionamiento.
        /// </summary>
        public DataTable GetGraficaIPM(long examID, int personProcessID, int Posicion1, int Posicion2)
        {
            using (var datab = new Models.Entities())
            {
                // The first ToList runs the SQL query so the second Select can call
                // GetDisfuncional in memory, since Entity Framework cannot translate that method.
                // Every row carries the same constants, Linea1 = 50 and Linea2 = 65.
                DataTable table =
                        (from REP in datab.Resultado_Examen_Persona_Proceso
                         join VP in datab.Var_Psicometricas on REP.id_var_psicometrica equals VP.id_var_psicometrica
                         where REP.id_examen_persona == examID && REP.id_persona_proceso == personProcessID && (VP.posicionamiento >= Posicion1 && VP.posicionamiento <= Posicion2)
                         orderby VP.posicionamiento
                         select new { VP.id_var_psicometrica, VP.codigo, REP.rango_persona, VP.tipo, VP.posicionamiento, Linea1 = 50, Linea2 = 65 }).ToList()
                              .Select(p => new
                              {
                                  p.id_var_psicometrica,
                                  p.codigo,
                                  p.rango_persona,
                                  p.tipo,
                                  p.posicionamiento,
                                  p.Linea1,
                                  p.Linea2,
                                  Disfuncional = this.GetDisfuncional(p.rango_persona, p.id_var_psicometrica, p.tipo)
                              })
                              .ToList()
                              .AsDataTable();
                return table;

            }
        }

        /// <summary>
        /// Determinar cuales variables psicomertricas estan en la zona disfuncional (rojo)
        /// </summary>
        public int? GetDisfuncional(int? rangoPerson, int idVar, string tipo)
        {
            int[] DMAybMAb = new[] { 62, 63, 65 }; //A&B
            int[] DMYbMAb = new[] { 64, 66, 61 }; //Y & B
            int[] DMAybMAlt = new[] { 70, 67, 68 }; //A&D
            int[] DMaltoMAlt = new[] { 69 }; //D
            int[] DMbaja = new[] { 73, 76, 77, 79, 80 }; //G
            int[] DMaltob = new[] { 71, 72, 78, 83, 84, 85 }; //F-K
            int[] DMbajaaB = new[] { 74, 75 }; //H & J

            // Allowed band is 41 to 65 inclusive; 40 or 66 returns 1.
            if (DMAybMAb.Contains(idVar) && !(rangoPerson >= 41 && rangoPerson <= 65))
            {
                return 1;
            }

            // Allowed band is 49 to 65 inclusive; 48 or 66 returns 1.
            if (DMYbMAb.Contains(idVar) && (rangoPerson > 65 || rangoPerson < 49))
            {
                return 1;
            }

            if (DMAybMAlt.Contains(idVar) && rangoPerson > 65)
            {
                return 1;
            }

            if (DMaltoMAlt.Contains(idVar) && rangoPerson > 65)
            {
                return 1;
            }

            // Only the low side is checked here: 39 or less returns 1, and a high value does not.
            if (DMbaja.Contains(idVar) && rangoPerson <= 39)
            {
                return 1;
            }

            if (DMaltob.Contains(idVar) && rangoPerson > 65)
            {
                return 1;
            }

            // Allowed band is 40 to 65 inclusive.
            if (DMbajaaB.Contains(idVar) && !(rangoPerson >= 40 && rangoPerson <= 65))
            {
                return 1;
            }

            // This applies to any idVar, including ones in no group. tipo must equal the
            // two-character string exactly, trailing space included.
            if (rangoPerson > 65 && tipo == "O ")
            {
                return 1;
            }

            // The Disfuncional column therefore holds either 1 or null.
            return null;
        }

        /// <summary>
        /// Observaciones de la entrevista por categoria
        /// </summary>
        public DataTable GetObservacionesEntrevista(int personaProcesoID)
        {
            using (Models.Entities db = new Models.Entities())
            {
                DataTable tabla = new DataTable();
                DataColumn col = new DataColumn("categoria", typeof(int));
                DataColumn col_nombre = new DataColumn("nombre_entrevistador", typeof(string));
                DataColumn col_texto = new DataColumn("texto", typeof(string));

                tabla.Columns.AddRange(new DataColumn[] { col, col_nombre, col_texto });

                // The three passes set one flag each and are appended in this order, so the rows
                // stay grouped by flag. Each source table must have the categoria,
                // nombre_entrevistador and texto columns, or the indexers throw.
                foreach (DataRow pq in ObservacionesCategor(true, false, false, personaProcesoID).Rows)
                {
                    DataRow fila = tabla.NewRow();
                    // Values are assigned by position, so this order must match the order used in
                    // AddRange above.
                    fila.ItemArray = new object[] { pq["categoria"], pq["nombre_entrevistador"], pq["texto"] };
                    tabla.Rows.Add(fila);
                }

                // Marks the added rows as Unchanged, so the returned table carries no pending row
                // states.
                tabla.AcceptChanges();

                foreach (DataRow pq in ObservacionesCategor(false, true, false, personaProcesoID).Rows)
                {
                    DataRow fila = tabla.NewRow();
                    fila.ItemArray = new object[] { pq["categoria"], pq["nombre_entrevistador"], pq["texto"] };
                    tabla.Rows.Add(fila);
                }

                tabla.AcceptChanges();

                foreach (DataRow pq in ObservacionesCategor(false, false, true, personaProcesoID).Rows)
                {
                    DataRow fila = tabla.NewRow();
                    fila.ItemArray = new object[] { pq["categoria"], pq["nombre_entrevistador"], pq["texto"] };
                    tabla.Rows.Add(fila);
                }

                tabla.AcceptChanges();
                return tabla;
            }
        }
        /// <summary>
        /// Nivel General Indicadores por Resultados, Refeja si es solido o no el resultado de indicadores
        /// </summary>
        public bool IsSolidCompetencesIndicators(long ppid)
        {
            bool isValid = false;
            using (Models.Entities db = new Models.Entities())
            {
                // SingleOrDefault yields null when no row exists, which leaves the result false,
                // and it throws if more than one row matches ppid.
                Models.Indicadores_Competencias indiSolido = db.Indicadores_Competencias.Where(p => p.id_persona_proceso == ppid).SingleOrDefault();
                // Only "SI" after trimming counts, and the comparison is case-sensitive, so "si"
                // returns false.
                if (indiSolido != null && indiSolido.solidez != null && indiSolido.solidez != string.Empty && indiSolido.solidez.Trim() == "SI")
                {
                    isValid = true;
                }
            }
            return isValid;
        }


        public DataTable GetEvaluateTechnicalCourses(int personProcessID)
        {
            using (Models.Entities datab = new Models.Entities())
            {
                // Without an orderby, which five rows Take(5) returns is left to the database.
                var resultTable = (from ct in datab.Curso_Tecnico

                                   join rctp in datab.Resultado_Curso_Tecnico_Proceso on ct.id_curso_tecnico equals rctp.id_curso_tecnico
                                   where rctp.id_persona_proceso == personProcessID
                                   select new
                                   {
                                       ct.id_curso_tecnico,
                                       ct.nombre_curso,
                                       ct.proveedor,
                                       ct.Sede,
                                       ct.link,
                                   }).Take(5).AsDataTable();

                return resultTable;
            }
        }


        public DataTable GetPerfilesComparativo(int userID)
        {
            using (Models.Entities datab = new Models.Entities())
            {
                // Distinct keeps each id_perfil once, so a user with three rows for the same
                // profile yields one row in a single-column table.
                var perfiles = (from TRCP in datab.Temporal_Resultado_Competencia_Persona
                            where TRCP.id_usuario == userID
                            select new { TRCP.id_perfil }).Distinct().AsDataTable();

                return perfiles;
            }
        }

    }
}
