/*
 * Reads and saves interview scoring data: the final results of other interviews in the same person
 * process, and one final-result row or one indicator row at a time. Each method opens its own
 * PyxoomDataContext and disposes it before returning, so no state is shared between calls. Both
 * write methods upsert: they look up a row by key with SingleOrDefault, then either copy the
 * caller's values onto it and stamp fecha_actualizacion with the current time, or insert the
 * caller's object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORBETRA.Elrerio.Model;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelInterview : ModelBase
    {
        /// <summary>
        /// Returns the final results of the other interviews tied to personProcessID, leaving out
        /// id_entrevista. The inner join yields only interview ids that already have a final result
        /// and belong to that person process. The outer Where keeps rows whose id is in that set,
        /// so a person process with no other scored interview gives an empty list.
        /// </summary>
        public List<Resultado_Final_Entrevista> GetInterviewFinalResults(int personProcessID, int id_entrevista)
        {
            using (PyxoomDataContext context = new PyxoomDataContext())
            {
                // ToList runs the query before the using block disposes the context; a deferred
                // query would fail when enumerated later.
                return context.Resultado_Final_Entrevista.Where(
                    RES => (from PPE in context.Persona_Proceso_Entrevista
                            join ENT in context.Resultado_Final_Entrevista
                                on PPE.id_entrevista equals ENT.id_entrevista
                            where PPE.id_persona_proceso == personProcessID 
                                && ENT.id_entrevista != id_entrevista
                            select ENT.id_entrevista).Contains(RES.id_entrevista)).ToList();
            }
        }

        /// <summary>
        /// Registra el resultado final de la entrevista del candidato
        /// </summary>
        public void RegisterFinalInterviewResult(Resultado_Final_Entrevista finalResults)
        {
            using (PyxoomDataContext pbcDC = new PyxoomDataContext())
            {
                // Keyed by id_entrevista; SingleOrDefault throws if more than one row shares that
                // id.
                Resultado_Final_Entrevista finalResultsModel = pbcDC.Resultado_Final_Entrevista.SingleOrDefault(r => r.id_entrevista == finalResults.id_entrevista);
                if (finalResultsModel == null)
                {
                    // The caller's object is inserted as given, so fecha_actualizacion is set here
                    // only on the update path.
                    pbcDC.Resultado_Final_Entrevista.InsertOnSubmit(finalResults);
                    pbcDC.SubmitChanges();
                }
                else
                {
                    finalResultsModel.total_Perfil = finalResults.total_Perfil;
                    finalResultsModel.total_Persona = finalResults.total_Persona;
                    finalResultsModel.total_Tope = finalResults.total_Tope;
                    finalResultsModel.total_Excedente = finalResults.total_Excedente;
                    finalResultsModel.total_Rendimiento = finalResults.total_Rendimiento;
                    finalResultsModel.Rendimiento = finalResults.Rendimiento;
                    finalResultsModel.Excedente = finalResults.Excedente;
                    finalResultsModel.fecha_actualizacion = DateTime.Now;
                    pbcDC.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// Actualiza los indicadores extraídos de una entrevista en Pyxoom
        /// </summary>
        /// <param name="interviewIndicators">Indicadores extraídos de una entrevista en Pyxoom</param>
        public void UpdateInterviewIndicators(Indicadores_Entrevista interviewIndicators)
        {
            using (PyxoomDataContext pbcDC = new PyxoomDataContext())
            {
                // Keyed by id_persona_proceso, so one indicator row per person process is
                // expected; a second match makes SingleOrDefault throw.
                Indicadores_Entrevista interviewIndicatorsModel = pbcDC.Indicadores_Entrevista.SingleOrDefault(i => i.id_persona_proceso == interviewIndicators.id_persona_proceso);
                if (interviewIndicatorsModel != null)
                {
                    interviewIndicatorsModel.total_perfil = interviewIndicators.total_perfil;
                    interviewIndicatorsModel.total_persona = interviewIndicators.total_persona;
                    interviewIndicatorsModel.total_tope = interviewIndicators.total_tope;
                    interviewIndicatorsModel.total_excedente = interviewIndicators.total_excedente;
                    interviewIndicatorsModel.total_rendimiento = interviewIndicators.total_rendimiento;
                    interviewIndicatorsModel.rendimiento = interviewIndicators.rendimiento;
                    interviewIndicatorsModel.excedente = interviewIndicators.excedente;
                    interviewIndicatorsModel.fecha_actualizacion = DateTime.Now;
                    interviewIndicatorsModel.nombre_rango_color = interviewIndicators.nombre_rango_color;
                    interviewIndicatorsModel.clasificacion = interviewIndicators.clasificacion;
                    interviewIndicatorsModel.rgb = interviewIndicators.rgb;
                    interviewIndicatorsModel.color = interviewIndicators.color;
                }
                else
                    pbcDC.Indicadores_Entrevista.InsertOnSubmit(interviewIndicators);

                // One submit saves either the fields copied onto the tracked row or the new
                // insert.
                pbcDC.SubmitChanges();
            }
        }
    }
}
