/*
 * Reads and writes interview notes, replaces the value of one key element for one competence, and
 * changes interview flags. Every method opens its own ElrerioDataContext inside a using block,
 * queries or changes entities and, for writes, calls SubmitChanges once before the context is
 * disposed. The methods share no state, so they can be called in any order. SePuedeEsconder
 * reports whether an interview may be hidden, but EsconderInterview does not run that check
 * itself.
 */
#region Namespaces

using System;
using System.Linq;
using System.Data;
using DORBETRA.Elrerio.Model.LINQExtensions;
using System.Linq.Expressions;

#endregion // Namespaces

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelInterview: ModelBase
    {        
        #region Methods

        #region Consultation methods

        public DataTable GetNotesByInterview(Int32 interviewID)
        {
            ElrerioDataContext context = null;
            using (context = new ElrerioDataContext())
            {
                // Returns only the note text and its creation date, as a DataTable. The table is
                // built here, so its rows stay usable after the context is disposed. An interview
                // with no notes gives an empty table.
                return context.Apuntes_Entrevista.Where(APE => APE.Id_entrevista == interviewID).Select(APE => new { APE.Apuntes, APE.Fecha_Creacion }).AsDataTable();
            }
        }

        public void SaveNotesByInterview(Int32 interviewID, String notes, Int32 IdEntrevistador)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                Apuntes_Entrevista notesByInterview = new Apuntes_Entrevista();
                notesByInterview.Id_entrevista = interviewID;
                notesByInterview.Apuntes = notes;
                // The creation stamp is the server's local time when the row is built, not a value
                // supplied by the caller.
                notesByInterview.Fecha_Creacion = DateTime.Now;
                notesByInterview.Id_Entrevistador = IdEntrevistador;
                context.Apuntes_Entrevista.InsertOnSubmit(notesByInterview);
                context.SubmitChanges();
            }
        }

        public void SaveKeyElementValueByCompetence(Entrevista_Competencia_ElementoClave element) 
        {
            
            ElrerioDataContext context = null;
            using (context = new ElrerioDataContext())
            {
                // Looks up the row by both the key element and the interview-competence pair.
                // SingleOrDefault throws if more than one row matches that pair.
                Entrevista_Competencia_ElementoClave elementByInterview = context.Entrevista_Competencia_ElementoClave.SingleOrDefault(e => e.id_elemento_clave == element.id_elemento_clave && e.id_entrevista_competencia == element.id_entrevista_competencia);
                if (elementByInterview != null)
                {
                    // The delete and the following insert go out in the same SubmitChanges, so the
                    // existing row is replaced by the caller's element.
                    context.Entrevista_Competencia_ElementoClave.DeleteOnSubmit(elementByInterview);
                }

                elementByInterview = new Entrevista_Competencia_ElementoClave();
                elementByInterview = element;
                context.Entrevista_Competencia_ElementoClave.InsertOnSubmit(elementByInterview);
                context.SubmitChanges();
            }

        }

        #endregion     

        #region "Add methods"

        public void CancelInterview(int interviewID)
        {
            ElrerioDataContext context = null;
            using (context = new ElrerioDataContext())
            {
                Entrevista interview = context.Entrevista.SingleOrDefault(e => e.id_entrevista == interviewID);

                // Marks the interview invalid rather than deleting it, so its related rows stay in
                // place.
                interview.bit_invalido = true;                      
                context.SubmitChanges();
            }
        }

        public void EsconderInterview(int interviewID)
        {
            ElrerioDataContext context = null;
            using (context = new ElrerioDataContext())
            {
                Entrevista interview = context.Entrevista.SingleOrDefault(e => e.id_entrevista == interviewID);

                // Clearing bit_dashboard hides the interview without touching bit_invalido or
                // bit_activo.
                interview.bit_dashboard = false;
                context.SubmitChanges();
            }
        }
        public bool SePuedeEsconder(int interviewID)
        {
            ElrerioDataContext context = null;
            using (context = new ElrerioDataContext())
            {
                IQueryable<Entrevista> interview = context.Entrevista.Where(e => e.id_entrevista == interviewID && e.bit_activo == true);

                // Any active interview with this ID blocks hiding, so the result is false. An
                // inactive interview, or an ID with no interview at all, gives true.
                if (interview.Count() > 0)
                {
                    return false;
                }

                return true;
            }
        }
        #endregion

        #endregion // Methods
    }
}
