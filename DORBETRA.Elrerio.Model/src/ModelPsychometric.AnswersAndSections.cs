/*
 * Reads and removes a person's exam answers and section timings, and marks exams as no longer
 * interactive, through a PyxoomDataContext. Each method opens and disposes its own data context,
 * so no state is shared between calls and each delete or update is committed by its own
 * SubmitChanges. The two missing-answer lookups pass straight to InteractiveBusinessComponent. The
 * other methods query exam, section and answer tables directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Elrerio.Model.LINQExtensions;
using System.Data.Linq;
using System.Data;

namespace DORBETRA.Elrerio.Model
{
	public partial class ModelPsychometric : ModelBase
	{
		/// <summary>
		/// Returns the seconds recorded for one section of the exam's questionnaire, or 0 when the
		/// exam is missing or no timing row exists.
		/// </summary>
		public int GetSectionAnsweredWon(long personExamID)
		{
			int second = 0;

			using(PyxoomDataContext db = new PyxoomDataContext())
			{
				Examen_persona test = (from p in db.Examen_persona where p.id_examen_persona == personExamID select p).FirstOrDefault();
				if (test == null)
					return second;
				// FirstOrDefault picks one section with no ordering, so for a questionnaire with
				// several sections the choice depends on database order; with no sections,
				// sectionId is 0.
				int sectionId = (from C in db.Cuestionario
						 join SC in db.Seccion_Cuestionario on C.id_cuestionario equals SC.id_cuestionario
						 where C.id_cuestionario == test.id_cuestionario
						 select SC.id_seccion_cuestionario).FirstOrDefault();
				
				var answers = (from esc in db.Examen_Seccion_Contestada
							   where esc.id_seccion_cuestionario == sectionId && esc.id_examen_persona == personExamID 
							   select new {esc.tiempo_utilizado_segundos }).ToList() ;
				// Only the first timing row is used if several match.
				if (answers.Count > 0)
					second = answers[0].tiempo_utilizado_segundos;
			}

			return second;
		}

		public void DeleteAnswer(int personTestID, int questionTestID)
		{
			using(PyxoomDataContext db = new PyxoomDataContext() )
			{
				// Every answer row for this exam and question pair is removed, duplicates
				// included.
				List<Respuestas_examen_persona>  result = (from rep in db.Respuestas_examen_persona where rep.id_examen_persona == personTestID && rep.id_preguntas_prueba == questionTestID select rep).ToList() ;

				if (result.Count > 0)
				{
					db.Respuestas_examen_persona.DeleteAllOnSubmit(result) ;
					db.SubmitChanges() ;
				}
			}

		}

		public void UpdateExamCaptureMMPI (int personTestID)
		{
			using (PyxoomDataContext db = new PyxoomDataContext())
			{
				// SingleOrDefault throws if more than one exam row has this id; a missing exam is
				// silently ignored.
				var exam = (from f in db.Examen_persona where f.id_examen_persona == personTestID select f).SingleOrDefault();

				if (exam != null)
				{
					exam.interactive = false;

					db.SubmitChanges();
				}
			}
		}

		/// <returns>id_examen_seccion_contestada, id_examen_persona, id_seccion_cuestionario, id_prueba, tiempo_utilizado_segundos</returns>
		public DataTable GetExamSectionAnswered(long sectionAnsweredID)
		{
			DataTable sectionAnswered = null;

			// The table is built inside the using block, while the context is still open.
			using (PyxoomDataContext db = new PyxoomDataContext())
			{
				var result = (from esc in db.Examen_Seccion_Contestada
							  where esc.id_examen_seccion_contestada == sectionAnsweredID
							  select new
							  {
								  esc.id_examen_seccion_contestada,
								  esc.id_examen_persona,
								  esc.id_seccion_cuestionario,
								  esc.id_prueba,
								  esc.tiempo_utilizado_segundos
							  }
							);
						
				sectionAnswered = result.AsDataTable();
			}

			return sectionAnswered;
		}

		public DataTable GetLifoMissingAnswers(int languageId, long examId)
		{
			InteractiveBusinessComponent business = new InteractiveBusinessComponent();
			// The business component takes examId before languageId, the reverse of this method's
			// parameters.
			return business.GetLifoMissingQuestions(examId, languageId);
		}

		public DataTable GetPPVMissingAnswers(int languageId, long examId, bool restantes)
		{
			InteractiveBusinessComponent business = new InteractiveBusinessComponent();
			return business.GetPPVMissingQuestions(examId, languageId, restantes);
		}

		/// <summary>
		/// The given question only identifies a section; for example, a question in section 7
		/// clears all of this exam's answers to section 7 questions. Nothing is deleted if the
		/// person never answered that question.
		/// </summary>
		public void DeleteAnswersWonderlicBySection(long personExamID, int questionTestID)
		{
			using (PyxoomDataContext db = new PyxoomDataContext())
			{
				var question = (from rep in db.Respuestas_examen_persona
					join pp in db.Preguntas_prueba on rep.id_preguntas_prueba equals pp.id_preguntas_prueba
					where rep.id_examen_persona == personExamID
					&& pp.id_preguntas_prueba == questionTestID
					select new {pp.id_seccion_cuestionario, pp.id_cuestionario}).ToList();

				if (question.Count > 0)
				{
					var result = (from rep in db.Respuestas_examen_persona
						join pp in db.Preguntas_prueba on rep.id_preguntas_prueba equals pp.id_preguntas_prueba
						where rep.id_examen_persona == personExamID
						&& pp.id_seccion_cuestionario == question[0].id_seccion_cuestionario
						select rep).ToList();

					if (result.Count > 0)
					{
						db.Respuestas_examen_persona.DeleteAllOnSubmit(result);
						db.SubmitChanges();
					}	
				}
			}
		}

		/// <summary>
		/// True when the process has no exam that is both active and not completed; a process with
		/// no exams at all also returns true.
		/// </summary>
		public bool VerifyCompletedTests(int personProcessID)
		{
			int count;
			using (PyxoomDataContext db = new PyxoomDataContext())
			{
				var result = (from ppe in db.Persona_Proceso_Examen
							  join ep in db.Examen_persona on ppe.id_examen_persona equals ep.id_examen_persona
							  where ppe.id_persona_proceso == personProcessID
							  && ep.completada == false && ep.activa == true
							  select ep.id_examen_persona).ToList();
							  
				count = result.Count();
			}

			return count < 1;
		}
	}
}
