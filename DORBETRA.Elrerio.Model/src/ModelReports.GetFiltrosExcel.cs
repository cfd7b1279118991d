/*
 * Builds a small two-column table that describes, in readable form, the filters used for a report,
 * with one row for each filter that was supplied. Each row pairs a localized label ending in ": "
 * with a value. The value is either looked up through one shared data context or formatted from
 * the arguments. Rows are added in a fixed order: vacancy, event, position, vacancy status, person
 * status, administrative unit, level, evaluation date, efficiency, age, career, university. A
 * filter that is null adds no row. For position, career and university, a value of zero also adds
 * no row.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using System.Data.Linq;
using MultiLanguageControls;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelReports : ModelBase
    {
        /// <summary>
        /// Returns a table with no rows when every argument is null. The caller gets the table
        /// after the context has been disposed, which works because the table is built fully in
        /// memory.
        /// </summary>
        public DataTable GetFiltrosExcel(
                                        int? vacancyID,
                                        int? vacancyStatusID,
                                        int? personProcessStatusID,
                                        int? elementId,
                                        int? levelId,
                                        DateTime? beginDate,
                                        DateTime? endDate,
                                        int? beginRange,
                                        int? endRange,
                                        int? eventID,
                                        int? jobPositionID,
                                        int? ageIni,
                                        int? ageEnd,
                                        int? carrerID,
                                        int? universityID)
        {
            // Every lookup below runs on this one context, which is disposed when the method
            // returns.
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                DataTable resultado = new DataTable();
                // The two column names are how consumers of the table read each row: the label
                // goes in the first column and the value in the second.
                resultado.Columns.Add("descripcion1", typeof(String));
                resultado.Columns.Add("descripcion2", typeof(String));
                // Calling AcceptChanges after the schema and after each row added below leaves
                // every row in the Unchanged state rather than Added.
                resultado.AcceptChanges();
                
                if(vacancyID != null){
                        // Vacancies and events share the Vacante table and are told apart by
                        // bit_evento, so this ID only matches rows with bit_evento false. The
                        // label is built inside the projection. SingleOrDefault throws if more
                        // than one row matches.
                        var descSingle = ctx.Vacante.Where(V => V.id_vacante == vacancyID && V.bit_evento == false)
                            .Select(V => new {  descripcion1 = CrystalReports.Vacancy + ": " , descripcion2 = V.observacion})
                            .SingleOrDefault();

                        DataRow fila = resultado.NewRow();
                        fila["descripcion1"] = descSingle.descripcion1;
                        fila["descripcion2"] = descSingle.descripcion2;
                        resultado.Rows.Add(fila);
                        resultado.AcceptChanges();
                    
                }
                
                if (eventID != null)
                {
                    // This uses the same table as the vacancy lookup, but only matches rows with
                    // bit_evento true. A vacancy's ID therefore finds nothing here.
                    var descSingle = ctx.Vacante.Where(V => V.id_vacante == eventID && V.bit_evento == true)
                            .Select(V => new { descripcion1 = CrystalReports.Event + ": ", descripcion2 = V.observacion })
                            .SingleOrDefault();

                    DataRow fila = resultado.NewRow();
                    fila["descripcion1"] = descSingle.descripcion1;
                    fila["descripcion2"] = descSingle.descripcion2;
                    resultado.Rows.Add(fila);
                    resultado.AcceptChanges();
                }

                // Zero counts as absent here, and likewise for career and university. The other ID
                // filters only check for null, so a status ID of 0 still runs its lookup.
                if ((jobPositionID != null && jobPositionID != 0))
                {
                    var descSingle = ctx.Puesto.Where(p => p.id_puesto == jobPositionID)
                            .Select(p => new {descripcion1 = CrystalReports.Position + ": ", descripcion2 = p.nombre})
                            .SingleOrDefault();

                    DataRow fila = resultado.NewRow();
                    fila["descripcion1"] = descSingle.descripcion1;
                    fila["descripcion2"] = descSingle.descripcion2;
                    resultado.Rows.Add(fila);
                    resultado.AcceptChanges();
                }

                if (vacancyStatusID != null)
                {
                    // Vacancy statuses and person statuses live in separate tables, each keyed by
                    // id_estatus. The same number can therefore name different statuses in the two
                    // lookups.
                    var descSingle = ctx.Estatus_Vacante.Where(EV => EV.id_estatus == vacancyStatusID)
                            .Select(EV => new { descripcion1 = CrystalReports.StatusPosition + ": ", descripcion2 = EV.estatus })
                            .SingleOrDefault();

                    DataRow fila = resultado.NewRow();
                    fila["descripcion1"] = descSingle.descripcion1;
                    fila["descripcion2"] = descSingle.descripcion2;
                    resultado.Rows.Add(fila);
                    resultado.AcceptChanges();
                }

                if (personProcessStatusID != null)
                {
                    // This reads the person-status table, and the result is labelled with the
                    // EvaluateStatus text.
                    var descSingle = ctx.Estatus_Persona.Where(EP => EP.id_estatus == personProcessStatusID)
                            .Select(EP => new { descripcion1 = CrystalReports.EvaluateStatus + ": ", descripcion2 = EP.estatus })
                            .SingleOrDefault();

                    DataRow fila = resultado.NewRow();
                    fila["descripcion1"] = descSingle.descripcion1;
                    fila["descripcion2"] = descSingle.descripcion2;
                    resultado.Rows.Add(fila);
                    resultado.AcceptChanges();
                }

                if (elementId != null)
                {
                    DataRow fila = resultado.NewRow();
                    fila["descripcion1"] = CrystalReports.AdministrativeUnit + ": ";
                    // The unit's text is not queried through ctx here. It comes from
                    // GetAdministrativeElementPath, called with the unwrapped ID.
                    fila["descripcion2"] = GetAdministrativeElementPath((int)elementId);
                    resultado.Rows.Add(fila);
                    resultado.AcceptChanges();
                }
                    
                if (levelId != null)
                {
                    // The value shown is the level's name, read through the shared context.
                    var descSingle = ctx.Nivel_Organizacional.Where(NO => NO.id_nivel_organizacional == levelId)
                            .Select(NO => new {descripcion1 = CrystalReports.Level + ": ", descripcion2 = NO.nombre})
                            .SingleOrDefault();

                    DataRow fila = resultado.NewRow();
                    fila["descripcion1"] = descSingle.descripcion1;
                    fila["descripcion2"] = descSingle.descripcion2;
                    resultado.Rows.Add(fila);
                    resultado.AcceptChanges();
                }

                if (beginDate != null)
                {
                    DataRow fila = resultado.NewRow();
                    fila["descripcion1"] = CrystalReports.EvaluationDate + ": ";
                    // Only beginDate decides whether this row is written; a missing endDate leaves
                    // the text after the separator empty. Dates
                    // are formatted day first, e.g. 5 March 2024 gives "05/03/2024".
                    fila["descripcion2"] = CrystalReports.From + ": " + ((DateTime)beginDate).ToString("dd/MM/yyyy") + CrystalReports.ToH + " : " + (endDate != null ? ((DateTime)endDate).ToString("dd/MM/yyyy") : String.Empty);

                    resultado.Rows.Add(fila);
                    resultado.AcceptChanges();
                }

                if (beginRange != null)
                {
                    DataRow fila = resultado.NewRow();
                    fila["descripcion1"] = CrystalReports.Efficiency + ": ";
                    // Only beginRange is checked; a missing endRange leaves the text after the
                    // separator empty. For example, 60 and 90 give From, ": 60", ToH, "
                    // : 90".
                    fila["descripcion2"] = CrystalReports.From + ": " + ((int)beginRange).ToString() + CrystalReports.ToH + " : " + endRange;

                    resultado.Rows.Add(fila);
                    resultado.AcceptChanges();
                }
                // As with dates and efficiency, only the lower bound decides whether the row
                // appears.
                if (ageIni != null)
                {
                    DataRow fila = resultado.NewRow();
                    fila["descripcion1"] = CrystalReports.Age + ": ";
                    // A null ageEnd concatenates as an empty string. For example, ageIni 25 with
                    // no ageEnd gives From, ": 25", ToH, " : " with nothing after it.
                    fila["descripcion2"] = CrystalReports.From + ": " + ageIni + CrystalReports.ToH + " : " + ageEnd;
                    resultado.Rows.Add(fila);
                    resultado.AcceptChanges();
                }

                if (carrerID != null && carrerID != 0)
                {
                    // FirstOrDefault takes the first matching career and raises no error when
                    // several rows match. This differs from the SingleOrDefault lookups above.
                    string descripcion2 = ctx.Carreras.Where(p => p.id_carrera == carrerID).Select(q => q.descripcion).FirstOrDefault();
                        
                    DataRow fila = resultado.NewRow();
                    fila["descripcion1"] = CrystalReports.Career + ": ";
                    fila["descripcion2"] = descripcion2;
                    resultado.Rows.Add(fila);
                    resultado.AcceptChanges();
                }

                if (universityID != null && universityID != 0)
                {
                    // The university lookup works the same way as the career lookup: it takes the
                    // first matching name and raises no error on duplicates.
                    string descripcion2 = ctx.Universidades.Where(p => p.id_universidad == universityID).Select(q => q.nombre_universidad).FirstOrDefault();

                    DataRow fila = resultado.NewRow();
                    fila["descripcion1"] = CrystalReports.University + ": ";
                    fila["descripcion2"] = descripcion2;
                    resultado.Rows.Add(fila);
                    resultado.AcceptChanges();
                }

                // The row order follows the order of the checks above, not the order of the
                // parameters.
                return resultado;
            }
        }
    }
}
