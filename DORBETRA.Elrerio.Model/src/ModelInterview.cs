/*
 * Reads and writes the interview setup data: key elements per company and competence, central
 * questions per key element, complementary questions under a central question, additional
 * questions per key element, and evidence grades per model. Each method opens its own
 * PyxoomDataContext and disposes it before returning, so no state is shared between calls and any
 * order of calls works. Reads project an anonymous row shape and turn it into a DataTable through
 * AsDataTable. Saves insert when the given id or actionType is 0 and otherwise update or delete an
 * existing row. Saving a new central question, or turning one on, first switches off the other
 * central questions of the same key element.
 */
using System;
using System.Linq;
using System.Data;
using DORBETRA.Elrerio.Model.LINQExtensions;


namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Clase ModelInterview
    /// </summary>
    public partial class ModelInterview : ModelBase
    {
        
        //#################################################################
        public DataTable GetOrganizationalsLevels(int companyID, bool viewAllLevels)
            //#################################################################
        {
            // Delegates the whole lookup to ModelEnterpriseDesign, always passing true as the
            // third argument; the two caller values are forwarded unchanged.
            ModelEnterpriseDesign D = new ModelEnterpriseDesign();

            return D.GetOrganizationalsLevels(companyID, viewAllLevels, true);
        }

        
        //#################################################################
        public DataTable GetKeyElements(int companyID, int competenceID, bool activeOnly)
            //#################################################################
        {
            using (PyxoomDataContext D = new PyxoomDataContext())
            {
                // The bit_activo test only narrows when activeOnly is true: it then keeps rows
                // whose flag equals true, while false makes the right side ec.bit_activo itself,
                // so the flag does not filter.
                var result = (from ec in D.Elemento_Clave
                                 where ec.id_empresa == companyID && ec.id_var_competencia == competenceID
                                 && ec.bit_activo == (activeOnly ? activeOnly : ec.bit_activo)
                                 select ec).Select(ec => new
                                     {
                                         // Elem_Desc packs id, description and the flag as 0 or 1,
                                         // each followed by a pipe; for example id 7, "Teamwork",
                                         // active gives "7|Teamwork|1|".
                                         ec.id_elemento_clave,
                                         ec.descripcion,
                                         Elem_Desc = ec.id_elemento_clave.ToString() + "|" + ec.descripcion + "|" + Convert.ToInt32(ec.bit_activo).ToString() + "|",
                                         ec.bit_activo
                                     });

                

                return result.AsDataTable();
            }



        }
        
        //#################################################################
        public void SaveKeyElement(int keyElementID, int companyID, int competenceID, string description, bool active)
            //#################################################################
        {
            using (PyxoomDataContext D = new PyxoomDataContext())
            {
                // An id of 0 means a new key element; any other value updates the row with that
                // id.
                if (keyElementID == 0)
                {
                    Elemento_Clave N = new Elemento_Clave();

                    // Company and competence are set only on insert; an update keeps the row's
                    // original owner and competence.
                    N.id_empresa = companyID;
                    N.id_var_competencia = competenceID;
                    N.descripcion = description;
                    N.bit_activo = active;

                    D.Elemento_Clave.InsertOnSubmit(N);
                    D.SubmitChanges();
                }
                else
                {
                    // Only description and active flag are changed on update.
                    Elemento_Clave E = D.Elemento_Clave.SingleOrDefault(e => e.id_elemento_clave == keyElementID);

                    E.descripcion = description;
                    E.bit_activo = active;

                    D.SubmitChanges();
                }
            }
        }

        
        //#################################################################
        public void DeleteKeyElement(int keyElementId)
            //#################################################################
        {
            using (PyxoomDataContext D = new PyxoomDataContext())
            {
                // The row is looked up by its id alone, with no company or competence check.
                Elemento_Clave dElemento = D.Elemento_Clave.SingleOrDefault(e => e.id_elemento_clave == keyElementId);

                    D.Elemento_Clave.DeleteOnSubmit(dElemento);
                    D.SubmitChanges();
            }
        }
        
        
        //#################################################################
        public DataTable GetCentralQuestionsList(int companyID, int competenceID)
            //#################################################################
        {
            using (PyxoomDataContext D = new PyxoomDataContext())
            {
                // The join keeps only central questions whose key element is active and belongs to
                // the given company and competence. The questions' own active flag does not
                // filter; it is returned so the caller can show which one is on.
                var result = (from pc in D.Pregunta_Central
                              join ec in D.Elemento_Clave on pc.id_elemento_clave equals ec.id_elemento_clave
                              where ec.id_var_competencia == competenceID && ec.id_empresa == companyID && ec.bit_activo == true
                              select new
                              {
                                  pc,
                                  ec
                              }).Select(x => new
                              {
                                  x.pc.id_pregunta_central,
                                  x.pc.pregunta_larga,
                                  x.pc.pregunta_corta,
                                  x.ec.id_elemento_clave,
                                  Elemento_Clave = x.ec.descripcion,
                                  x.pc.bit_activo
                              });

                return result.AsDataTable();
            }
        }

        
        //#################################################################
        public void ActiveCentralQuestion(int questionID, int keyElementID, bool activeValue)
            //#################################################################
        {
            using (PyxoomDataContext D = new PyxoomDataContext())
            {
                // Turning a question on first switches off every central question of the same key
                // element, so at most one stays active for it. Turning one off touches only that
                // question.
                if (activeValue)
                {
                    var pC = from pc in D.Pregunta_Central
                          where pc.id_elemento_clave == keyElementID
                          select pc;

                    // The batch update runs only when the key element already has at least one
                    // central question.
                    if(pC.ToList().Count > 0)
                        D.Pregunta_Central.
                            UpdateBatch(pC, p => new Pregunta_Central() { bit_activo = false });

                }

                // This runs in both branches. If the question belongs to the key element just
                // cleared, its flag is set back to activeValue here; a missing id leaves only the
                // batch change.
                Pregunta_Central Q = D.Pregunta_Central.SingleOrDefault(e => e.id_pregunta_central == questionID);

                if (Q != null)
                {
                     Q.bit_activo = activeValue;
                }

                D.SubmitChanges();

            }
        }
        
        public DataTable GetComplementaryQuestionList(int QuestionCentralId)
        {
            using (PyxoomDataContext D = new PyxoomDataContext())
            {

                // Lists every complementary question under one central question, with no active
                // filter; the column pregunta_complementaria1 is renamed to
                // pregunta_complementaria in the table.
                var result = (from pc in D.Pregunta_Complementaria
                              where pc.id_pregunta_central == QuestionCentralId
                              select new
                              {
                                  pc.id_pregunta_complementaria,
                                  pregunta_complementaria = pc.pregunta_complementaria1
                              });

                return result.AsDataTable();
            }

        }
        
        public void SaveComplementaryQuestion(int complementaryQuestionID, int centralQuestionID, string complementaryQuestion,
            int actionType)
        {
            using (PyxoomDataContext D = new PyxoomDataContext())
            {
                // actionType 0 inserts a new row for centralQuestionID; any other value deletes
                // the row with complementaryQuestionID, and the question text is then not used.
                if (actionType == 0)
                {
                    Pregunta_Complementaria P = new Pregunta_Complementaria();

                    P.id_pregunta_central = centralQuestionID;
                    P.pregunta_complementaria1 = complementaryQuestion;

                    D.Pregunta_Complementaria.InsertOnSubmit(P);

                }
                else
                {
                    Pregunta_Complementaria PC = D.Pregunta_Complementaria.SingleOrDefault(e => e.id_pregunta_complementaria == complementaryQuestionID);

                    D.Pregunta_Complementaria.DeleteOnSubmit(PC);
                }

                D.SubmitChanges();
            }
        }

        public DataTable GetAdditionalQuestionList(int KeyElementId)
        {
            using (PyxoomDataContext D = new PyxoomDataContext())
            {
                // Lists every additional question tied to one key element, renaming
                // pregunta_adicional1 to pregunta_adicional.
                var result = (from pa in D.Pregunta_Adicional
                            where pa.id_elemento_clave == KeyElementId
                            select new
                            {
                                pa.id_pregunta_adicional,
                                pregunta_adicional = pa.pregunta_adicional1
                            });

                return result.AsDataTable();
            }
        }

        //#################################################################
        public void SaveCentralQuestion(int questionID, int keyElementID, string longQuestion, string shortQuestion,
            int actionType)
            //#################################################################
        {
            using (PyxoomDataContext D = new PyxoomDataContext())
            {
                // actionType 0 creates a new central question; any other value edits the one with
                // questionID.
                if (actionType == 0)
                {
                    var pC = from pc in D.Pregunta_Central
                             where pc.id_elemento_clave == keyElementID
                             select pc;


                    // Existing central questions of the key element are switched off and submitted
                    // before the new one is inserted.
                    if (pC.ToList().Count() > 0)
                    {
                        D.Pregunta_Central.
                            UpdateBatch(pC, p => new Pregunta_Central() { bit_activo = false });

                        D.SubmitChanges();
                    }
                    

                    // bit_activo is not set on the new row, so its initial value comes from the
                    // entity's default.
                    Pregunta_Central P = new Pregunta_Central();

                    P.id_elemento_clave = keyElementID;
                    P.pregunta_larga = longQuestion;
                    P.pregunta_corta = shortQuestion;

                    D.Pregunta_Central.InsertOnSubmit(P);
                    D.SubmitChanges();

                
                }
                else
                {
                    Pregunta_Central P =
                         D.Pregunta_Central.SingleOrDefault(e => e.id_pregunta_central == questionID);

                    // The edit can move the question to another key element; the active flags are
                    // not touched in this branch.
                    P.id_elemento_clave = keyElementID;
                    P.pregunta_larga = longQuestion;
                    P.pregunta_corta = shortQuestion;

                    D.SubmitChanges();
                }
            }
        }

        public void SaveAdditionalQuestion(int additionalQuestionID, int keyElementID, string additionalQuestion,
            int actionType)
        {
            using (PyxoomDataContext D = new PyxoomDataContext())
            {
                // actionType 0 inserts a new additional question for keyElementID; any other value
                // deletes the row with additionalQuestionID, leaving additionalQuestion unused.
                if (actionType == 0)
                {

                    Pregunta_Adicional Pa = new Pregunta_Adicional();

                    Pa.id_elemento_clave = keyElementID;
                    Pa.pregunta_adicional1 = additionalQuestion;

                    D.Pregunta_Adicional.InsertOnSubmit(Pa);
                    D.SubmitChanges();

                }
                else
                {
                    Pregunta_Adicional Pa = D.Pregunta_Adicional.SingleOrDefault(e => e.id_pregunta_adicional == additionalQuestionID);

                    D.Pregunta_Adicional.DeleteOnSubmit(Pa);
                    D.SubmitChanges();
                }
            }
        }

        public void SaveEvidenceGrade(int evidenceGradeID, int modelID, string name, int value)
        {
            using (PyxoomDataContext D = new PyxoomDataContext())
            {
                // An id of 0 inserts a grade for modelID; otherwise the grade with that id gets
                // the new name and value, and its model stays as it was.
                if (evidenceGradeID == 0)
                {

                    Grado_Evidencia Ge = new Grado_Evidencia();

                    Ge.id_modelo = modelID;
                    Ge.nombre = name;
                    Ge.valor = value;

                    D.Grado_Evidencia.InsertOnSubmit(Ge);
                    D.SubmitChanges();

                }
                else
                {
                    Grado_Evidencia Ge = D.Grado_Evidencia.SingleOrDefault(e => e.id_grado_evidencia == evidenceGradeID);

                    Ge.nombre = name;
                    Ge.valor = value;
                    
                    D.SubmitChanges();
                }
            }
        }

        public void DeleteEvidendeGrade(int evidenceGradeID, int modelID)
        {
            using (PyxoomDataContext D = new PyxoomDataContext())
            {
                // Both the grade id and modelID must match, so a grade id belonging to another
                // model is not found here.
                Grado_Evidencia Ge = D.Grado_Evidencia.SingleOrDefault(e => e.id_grado_evidencia == evidenceGradeID && e.id_modelo == modelID);

                D.Grado_Evidencia.DeleteOnSubmit(Ge);
                D.SubmitChanges();
            }
        }
    }
}
