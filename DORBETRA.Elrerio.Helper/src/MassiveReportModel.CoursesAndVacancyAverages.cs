/*
 * Static query helpers that turn a set of person-process ids into report data through one Entities
 * context: the latest answered exam date, course and technical-course names keyed by id, the
 * vacancies those ids belong to, and average performance per vacancy. Each query runs at once
 * through Max, ToArray or ToDictionary, so callers get materialized results, not deferred queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using DORBETRA.Elrerio.Utility;
using System.Data.Entity;
using DORBETRA.Elrerio.Language;

namespace DORBETRA.Elrerio.Helper.Models
{
	public partial class MassiveReportModel : BaseModel
	{
		private static string GetApplicationDate(Entities context, long personProcessId)
		{
			string result = string.Empty;
			// Casting to DateTime? lets Max return null instead of throwing when the person has no
			// exams, so an empty string is returned.
			DateTime? result_ = context.Persona_Proceso_Examen
					.Join(context.Examen_persona, PPE => PPE.id_examen_persona, EXA => EXA.id_examen_persona, (PPE, EXA) => new { PPE, EXA })
					.Where(pair => pair.PPE.id_persona_proceso == personProcessId)
					.Select(pair => (DateTime?)pair.EXA.fecha_contestado)
					.Max();
			if (result_.HasValue)
			{
				result = result_.Value.ToString("dd/MM/yyyy");
			}
			return result;
		}

		private static Dictionary<int, string> GetCourses(Entities context, int companyId, bool isProgram, long[] ppIds)
		{
			return
				(
					from c in context.Curso
					join rcpp in context.Resultado_Curso_Persona_Proceso on c.id_curso equals rcpp.id_curso
					where c.id_empresa == companyId
						&& c.bit_programa == isProgram
						&& ppIds.Contains(rcpp.id_persona_proceso)
					select new
					{
						c.id_curso,
						c.nombre_curso
					}
				).Distinct().ToDictionary(f => f.id_curso, f => f.nombre_curso);
		}
		private static Dictionary<int, string> GetCoursesTechnical(Entities context, int companyId, long[] ppIds)
		{
			return
				(
					from ct in context.Curso_Tecnico
					join rctp in context.Resultado_Curso_Tecnico_Proceso on ct.id_curso_tecnico equals rctp.id_curso_tecnico
					where ct.id_empresa == companyId
						&& ppIds.Contains(rctp.id_persona_proceso)
					select new
					{
						ct.id_curso_tecnico,
						ct.nombre_curso
					}
				).Distinct().ToDictionary(f => f.id_curso_tecnico, f => f.nombre_curso);
		}
		private static int[] GetVacancyIds(Entities context, long[] ppIds)
		{
			return
				context
				.Persona_Proceso
				.Where(f => ppIds.Contains(f.id_persona_proceso))
				.Select(f => f.id_vacante)
				.Distinct()
				.ToArray();
		}
		private static Dictionary<int, decimal?> GetAverageHiredGroup(Entities context, int[] vIds)
		{
			var temporalGroup =
				(
					from IC in context.Indicadores_Competencias
					join PP in context.Persona_Proceso on IC.id_persona_proceso equals PP.id_persona_proceso
					where vIds.Contains(PP.id_vacante)
						&& PP.id_estatus_persona == 2
					group new { PP, IC } by new { PP.id_vacante } into grp
					select new {
						grp.Key.id_vacante,
						rend = (decimal?)grp.Average(f => f.IC.rendimiento)
					}
				).ToDictionary(f => f.id_vacante, f => f.rend);
			return temporalGroup;
		}
	}
}
