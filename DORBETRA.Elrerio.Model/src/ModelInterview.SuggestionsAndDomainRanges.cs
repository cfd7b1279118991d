/*
 * Reads and edits per-model interview reference data: evidence grades, interview suggestions and
 * their types, and domain ranges. Readers project rows into anonymous objects and turn them into a
 * DataTable with AsDataTable. Each method opens and disposes its own ElrerioDataContext, so calls
 * share no state, and each write is committed by its own SubmitChanges. The save methods use an ID
 * of 0 to mean "insert a new row" and any other ID to mean "update that row". Competence interview
 * results are also saved here, which closes the interview.
 */
using System;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelInterview: ModelBase
    {
        /// <summary>
        /// Returns the evidence grades of one model with id, name and value, plus a composite
        /// column.
        /// </summary>
        public DataTable GetEvidenceGradeList(int modelID)
        {
            DataTable dtGradoEvidencia;

            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                var gradoEvidenciaQuery = from ge in ctx.Grado_Evidencia
                                          where ge.id_modelo == modelID
                                          select new
                                          {
                                              ge.id_grado_evidencia,
                                              ge.nombre,
                                              ge.valor,
                                              Grade_E = ge.id_grado_evidencia + "|" + ge.nombre + "|" + ge.valor
                                          };

                // The table is built inside the using block, while the context that runs the query
                // is still open.
                dtGradoEvidencia = gradoEvidenciaQuery.AsDataTable();
            }

            return dtGradoEvidencia;
        }

        /// <summary>
        /// Returns every suggestion type, with no filter by model.
        /// </summary>
        public DataTable GetTypeSuggestionCombo()
        {
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                var dt = from tce in ctx.Tipo_Consejo_Entrevista
                         select new
                         {
                             tce.id_tipo_consejo,
                             tce.tipo_consejo
                         };

                return dt.AsDataTable();
            }
        }

        /// <summary>
        /// Lists the suggestions of one model that have one given type, joined to the type table so
        /// that each row carries the type's name.
        /// </summary>
        public DataTable GetSuggestion_InterviewList(int modelID, int typeSuggestionID)
        {
            DataTable dtGradoEvidencia;

            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                var gradoEvidenciaQuery = from ce in ctx.Consejos_Entrevista
                                          join tce in ctx.Tipo_Consejo_Entrevista on ce.id_tipo_consejo equals tce.id_tipo_consejo
                                          where ce.id_modelo == modelID && ce.id_tipo_consejo == typeSuggestionID
                                          select new
                                          {
                                              ce.id_consejo_entrevista,
                                              consejo = ce.descripcion,
                                              tipo_consejo = tce.tipo_consejo,
                                              Suggest_E = ce.id_consejo_entrevista + "|" + ce.descripcion
                                          };

                dtGradoEvidencia = gradoEvidenciaQuery.AsDataTable();
            }

            return dtGradoEvidencia;
        }

        /// <summary>
        /// A zero interviewSuggestionID inserts a new suggestion with the given model, type and
        /// description. Any other ID updates the matching row.
        /// </summary>
        public void SaveSuggestion_Interview(int interviewSuggestionID, int modelID, int suggestionTypeID, string description)
        {
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                
                //Inserta
                if (interviewSuggestionID == 0)
                {
                    Consejos_Entrevista newinterviewSuggestion = new Consejos_Entrevista();

                    newinterviewSuggestion.id_modelo = modelID;
                    newinterviewSuggestion.id_tipo_consejo = suggestionTypeID;
                    newinterviewSuggestion.descripcion = description;

                    ctx.Consejos_Entrevista.InsertOnSubmit(newinterviewSuggestion);

                    ctx.SubmitChanges();
                }
                else
                {
                    //Actualiza

                    Consejos_Entrevista sugg = ctx.Consejos_Entrevista.SingleOrDefault(e => e.id_consejo_entrevista == interviewSuggestionID);

                    // On update only the description changes; modelID and suggestionTypeID are not
                    // applied to an existing row.
                    sugg.descripcion = description;

                    ctx.SubmitChanges();
                }

            }
        }

        /// <summary>
        /// Loads the suggestion by its ID, marks it for deletion and commits.
        /// </summary>
        public void DeleteSuggestion_Interview(int interviewSuggestionID)
        {
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {

                Consejos_Entrevista suggestion = ctx.Consejos_Entrevista.SingleOrDefault(e => e.id_consejo_entrevista == interviewSuggestionID);

                ctx.Consejos_Entrevista.DeleteOnSubmit(suggestion);

                ctx.SubmitChanges();
            }
        }

        
        /// <summary>
        /// Returns the domain ranges of one model, shaped like the evidence grade list: id, name,
        /// value and a pipe-joined column.
        /// </summary>
        public DataTable GetDomain_RangeList(int modelID)
        {
            DataTable dtResumen_Profesional_Rangos_Dominio;

            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                var Resumen_Profesional_Rangos_DominioQuery = from rprd in ctx.Resumen_Profesional_Rangos_Dominio
                                          where rprd.id_modelo == modelID
                                          select new
                                          {
                                              rprd.id_rango_dominio,
                                              rprd.nombre,
                                              rprd.valor,
                                              DomainRange_E = rprd.id_rango_dominio + "|" + rprd.nombre + "|" + rprd.valor
                                          };

                

                dtResumen_Profesional_Rangos_Dominio = Resumen_Profesional_Rangos_DominioQuery.AsDataTable();
            }

            return dtResumen_Profesional_Rangos_Dominio;
        }

        /// <summary>
        /// A zero domainRangeID inserts a range for modelID. Any other ID overwrites the name and
        /// value of the existing range and leaves its model unchanged.
        /// </summary>
        public void SaveDomian_Range(int domainRangeID, int modelID, string name, int valor)
        {
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                
                //Inserta
                if (domainRangeID == 0)
                {
                    Resumen_Profesional_Rangos_Dominio newDomainRange = new Resumen_Profesional_Rangos_Dominio();

                    newDomainRange.id_modelo = modelID;
                    newDomainRange.nombre= name;
                    newDomainRange.valor = valor;
                    

                    ctx.Resumen_Profesional_Rangos_Dominio.InsertOnSubmit(newDomainRange);

                    ctx.SubmitChanges();
                }
                else
                {
                    //Actualiza

                    Resumen_Profesional_Rangos_Dominio domain_RangeU = ctx.Resumen_Profesional_Rangos_Dominio.SingleOrDefault(e => e.id_rango_dominio == domainRangeID);

                    domain_RangeU.nombre = name;
                    domain_RangeU.valor = valor;

                    ctx.SubmitChanges();
                }

            }
        }

        /// <summary>
        /// Looks up the range by its ID, marks it for deletion and submits.
        /// </summary>
        public void DeleteDomain_Range(int domainRangeID)
        {
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {

                Resumen_Profesional_Rangos_Dominio domainRange = ctx.Resumen_Profesional_Rangos_Dominio.SingleOrDefault(e => e.id_rango_dominio == domainRangeID);

                ctx.Resumen_Profesional_Rangos_Dominio.DeleteOnSubmit(domainRange);

                ctx.SubmitChanges();
            }
        }

        /// <summary>
        /// Saves results keyed by id_entrevista_competencia. If no result row exists, the results
        /// are inserted and the interview is closed. If one exists, its five score fields are
        /// overwritten.
        /// </summary>
        public void SaveCompetenceInterviewResults(Resultados_Entrevista_Competencia competencesResults)
        {
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                // The existing row, if there is one, is tracked by this context, so the changes
                // made below are what SubmitChanges writes.
                Resultados_Entrevista_Competencia newCompetencesResults = ctx.Resultados_Entrevista_Competencia.SingleOrDefault(r => r.id_entrevista_competencia == competencesResults.id_entrevista_competencia);

                if (newCompetencesResults == null)
                {
                    // Takes the interview ID from the first Entrevista_VarCompetencias row that
                    // matches the competence interview, unwrapping the nullable id_entrevista.
                    int intInterviewID = (from ENT in ctx.Entrevista_VarCompetencias
                                          where ENT.id_entrevista_competencia == competencesResults.id_entrevista_competencia
                                          select ENT.id_entrevista).ToList<int?>()[0].Value;

                    Entrevista interview = ctx.Entrevista.SingleOrDefault(e => e.id_entrevista == intInterviewID);

                    Entrevista_VarCompetencias iCompe = ctx.Entrevista_VarCompetencias.SingleOrDefault(e => e.id_entrevista_competencia == competencesResults.id_entrevista_competencia);


                    // Only when the interview exists are the three changes made together: the
                    // interview is deactivated, the competence entry is marked evaluated with a
                    // timestamp, and the results are inserted. Otherwise nothing changes, and the
                    // SubmitChanges call below has nothing to write.
                    if (interview != null)
                    {
                        interview.bit_activo = false; // si ya realizó la entrevista, si la deshabilita

                        iCompe.bit_evaluada = true;
                        iCompe.fecha_actualizacion = System.DateTime.Now;


                        // The caller's object is attached as a new row only in this branch; in the
                        // update branch its values are copied and the object itself stays
                        // detached.
                        ctx.Resultados_Entrevista_Competencia.InsertOnSubmit(competencesResults);
                    }
                }
                else// actualizar resultados
                {
                    
                    // Copies valor_perfil, valor_persona, tope, exceso and rendimiento; other
                    // fields of the stored row keep their values.
                    newCompetencesResults.valor_perfil = competencesResults.valor_perfil;
                    newCompetencesResults.valor_persona = competencesResults.valor_persona;
                    newCompetencesResults.tope = competencesResults.tope;
                    newCompetencesResults.exceso = competencesResults.exceso;
                    newCompetencesResults.rendimiento = competencesResults.rendimiento;

                }

                // A single SubmitChanges commits whichever branch ran: the insert with its
                // interview and competence updates, or the field update.
                ctx.SubmitChanges();
            }
        }
    }
}
