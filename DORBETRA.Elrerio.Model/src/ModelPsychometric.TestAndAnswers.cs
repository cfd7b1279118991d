/*
 * Reads tests, exam answers and question answers from the Elrerio data context into DataTables,
 * records an exam as finished, and checks that the database can be reached. Each method opens its
 * own ElrerioDataContext in a using block, so no context or tracked entity is shared between
 * calls. Text columns pass through Decrypt, some always and some only when the caller's decrypt
 * flag is set. UpdateExamStatus saves the exam row before it calls CalculateFinishedProcess.
 */
using System;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model {
    public partial class ModelPsychometric : ModelBase {
        public System.Data.DataTable GetTest(int LanguageID, int testID, bool decrypt) {
            using (ElrerioDataContext pdc = new ElrerioDataContext()) {
                // Name, study name and description are always decrypted, but the long and short
                // instructions follow the decrypt flag, so with decrypt false those two columns
                // come back as stored.
                return pdc.Prueba_View.Where(pv => pv.id_prueba == testID && pv.id_idioma == LanguageID).Select(pv => new {
                    pv.id_prueba,
                    nombre = Decrypt(pv.nombre),
                    nombre_estudio = Decrypt(pv.nombre_estudio),
                    pv.abreviatura,
                    pv.orden,
                    pv.tiempo_autoguardado,
                    pv.manejo_tiempo,
                    pv.id_instrucciones_cortas,
                    pv.id_instrucciones_largas,
                    pv.columnas_por_renglon,
                    pv.id_pagina,
                    pv.id_texto_codigo,
                    pv.desplegar_instrucciones,
                    descripcion = Decrypt(pv.descripcion),
                    instrucciones_largas = decrypt ? Decrypt(pv.instrucciones_largas) : pv.instrucciones_largas,
                    instrucciones_cortas = decrypt ? Decrypt(pv.instrucciones_cortas) : pv.instrucciones_cortas,
                    pv.texto_codigo,
                    pv.id_idioma
                }).AsDataTable();
            

            }
        }

        public System.Data.DataTable GetExamAnswer(long examAnswer) {
            using (ElrerioDataContext pdc = new ElrerioDataContext()) {
                // Returns every stored answer row for the exam, with all columns and no
                // decryption.
                return pdc.Respuestas_examen_persona.Where(REP => REP.id_examen_persona == examAnswer).AsDataTable();
            }
        }

        public void UpdateExamStatus(long ExamID, bool IsInteractive, int PersonProcessID, bool hasComp) {

            using (ElrerioDataContext pdc = new ElrerioDataContext()) {
               // Takes bit_retomado from the first row matching both the exam and the person
               // process; ToList()[0] throws when no row matches.
               bool RetomarProceso =   pdc.Persona_Proceso_Examen.Where(PPE => PPE.id_examen_persona == ExamID && PPE.id_persona_proceso == PersonProcessID).Select(PPE => PPE.bit_retomado).ToList()[0];
               // When the process is marked as retaken, the exam row is left untouched and only
               // the process calculation below runs.
               if (!RetomarProceso)
               {
                   Examen_persona examen = pdc.Examen_persona.SingleOrDefault(ep => ep.id_examen_persona == ExamID);
                   examen.completada = true;
                   examen.activa = false;
                   // A null count is treated as 0, so a first completion stores 1 and a stored 2
                   // becomes 3.
                   examen.veces_contestado = (examen.veces_contestado == null ? 0 : examen.veces_contestado) + 1;
                   examen.fecha_contestado = DateTime.Now;
                   examen.interactive = IsInteractive;
                   examen.calculado = true;
                   pdc.SubmitChanges();
               }
               // Runs on both branches, whether or not the exam row was updated, with the same
               // person process ID and hasComp flag.
               CalculateFinishedProcess(PersonProcessID, hasComp);
            }
        }

        public bool validateConn() {
            using (ElrerioDataContext pdc = new ElrerioDataContext()) {
                try {
                    pdc.Connection.Open();
                    // Compares the state's name with "Open", so any other state returns false; any
                    // exception while opening is caught and also reported as false.
                    if (pdc.Connection.State.ToString() == "Open") return true;
                    return false;
                } catch (Exception) {
                    return false;
                }
            }
        }

        public System.Data.DataTable GetQuestionAnswers(int LanguageID, int questionID, bool decrypt) {
            using (ElrerioDataContext pdc = new ElrerioDataContext()) {
                // Only the answer description follows the decrypt flag; the IDs, positioning and
                // image URL are returned as stored.
                return pdc.Respuestas_Prueba_View.Where(RP => RP.id_preguntas_prueba == questionID && RP.id_idioma == LanguageID).Select(RP => new {
                    RP.id_idioma,
                    RP.id_preguntas_prueba,
                    RP.id_respuestas_prueba,
                    RP.id_texto,
                    RP.id_texto_url_imagen,
                    RP.posicionamiento,
                    respuesta_descripcion = decrypt ? Decrypt(RP.respuesta_descripcion) : RP.respuesta_descripcion,
                    RP.url_imagen
                }).AsDataTable();
            }
        }
    }
}
