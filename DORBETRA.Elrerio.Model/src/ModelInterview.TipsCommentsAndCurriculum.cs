using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.SqlClient;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Clase con las funciones del modelo de la seccion de Entrevista
    /// </summary>
    public partial class ModelInterview : ModelBase
    {
        #region Resumen Profesional

        /// <summary>
        /// Eliminar Columna del Formato de Resumen profesional en sub-seccion de conocimientos
        /// </summary>
        public void DeleteFieldConRP(int id_subseccion)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // SingleOrDefault throws if more than one row has this id_subseccion, so the id
                // must be unique in this table.
                var knowledge = context.Resumen_Profesional_Sub_Conocimientos.SingleOrDefault(CO => CO.id_subseccion == id_subseccion);
                context.Resumen_Profesional_Sub_Conocimientos.DeleteOnSubmit(knowledge);
                context.SubmitChanges();
            }
        }

        /// <summary>
        /// Eliminar Columna del Formato de Resumen profesional en sub-seccion de 	 Experiencia de trabajo
        /// </summary>
        public void DeleteFieldExpRP(int id_subseccion)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Same rule as the knowledge sub-section: at most one row per id_subseccion.
                var experience = context.Resumen_Profesional_Sub_Experiencia.SingleOrDefault(ET => ET.id_subseccion == id_subseccion);
                context.Resumen_Profesional_Sub_Experiencia.DeleteOnSubmit(experience);
                context.SubmitChanges();
            }
        }

        /// <summary>
        /// Eliminar Columna del Formato de Resumen profesional en sub-seccion de Logros
        /// </summary>
        public void DeleteFieldLogRP(int id_subseccion)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Same rule: at most one row per id_subseccion.
                var achievement = context.Resumen_Profesional_Sub_Logros.SingleOrDefault(LO => LO.id_subseccion == id_subseccion);
                context.Resumen_Profesional_Sub_Logros.DeleteOnSubmit(achievement);
                context.SubmitChanges();
            }
        }

        /// <summary>
        /// Eliminar Columna del Formato de Resumen profesional en sub-seccion de 	 Formacion
        /// </summary>
        public void DeleteFieldForRP(int id_subseccion)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Same rule: at most one row per id_subseccion.
                var training = context.Resumen_Profesional_Sub_Formacion.SingleOrDefault(FRM => FRM.id_subseccion == id_subseccion);
                context.Resumen_Profesional_Sub_Formacion.DeleteOnSubmit(training);
                context.SubmitChanges();
            }
        }

        /// <summary>
        /// Elimina la entrevista  del modelo Resumen profesional
        /// </summary>
        /// <param name="personaProcesoID">Id de la tabla persona_proceso</param>
        /// <param name="entrevistadorID">Id del entrevistador</param>
        public void DeletePreviousInterview(int personaProcesoID, int entrevistadorID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                //Busca las caracteristicas de las competencias para borrar las anteriores valoraciones hechas por el entrevistador para la competencia en cuestion
                var competenciasTmp = from RPSC in context.Resumen_Profesional_Seccion_Caracteristica
                                      where RPSC.id_persona_proceso == personaProcesoID &&
                                          RPSC.id_persona == entrevistadorID
                                      select RPSC.id_caracteristica;

                // The ids are loaded into a list first, so that the Contains in the next query
                // becomes a SQL IN list of parameters. An empty list deletes nothing. A very long
                // list can exceed SQL Server's limit of about 2100 parameters per command.
                List<int> listcomp = competenciasTmp.ToList();

                // Result rows are matched only by id_caracteristica. No person or process filter
                // is applied here.
                var competenciasAEliminar = from RPRC in context.Resumen_Profesional_Resultado_Candidato
                                            where listcomp.Contains(RPRC.id_caracteristica)
                                            select RPRC;

                List<Resumen_Profesional_Resultado_Candidato> deletelist = competenciasAEliminar.ToList();

                context.Resumen_Profesional_Resultado_Candidato.DeleteAllOnSubmit(deletelist);

                // All queued deletes run in one SubmitChanges, which wraps them in a single
                // transaction, so either all go or none do.
                context.SubmitChanges();
            }
        }


        #endregion Resumen Profesional

        #region G-SetM - Tips de Entrevistas

        /// <summary>
        /// Obtiene los consejos de la entrevista de acuerdo al modelo y al tipo de consejo
        /// </summary>
        /// <param name="modelID">Id del modelo</param>
        /// <param name="typeID">Id del tipo de consejo</param>
        /// <returns>DataTable con los consejos de entrevistas obtenidos</returns>
        public DataTable GetInterviewTipsByType(int modelID, int typeID)
        {
            DataTable dt = null;

            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                var linqquery = from CE in context.Consejos_Entrevista
                                join TCE in context.Tipo_Consejo_Entrevista on
                                CE.id_tipo_consejo equals TCE.id_tipo_consejo
                                where CE.id_modelo == modelID && CE.id_tipo_consejo == typeID
                                select new
                                {
                                    id_consejo_entrevista = CE.id_consejo_entrevista,
                                    consejo = CE.descripcion,
                                    tipo_consejo = TCE.tipo_consejo,
                                    Suggest_E = CE.id_consejo_entrevista.ToString() + '|' + CE.descripcion
                                };

                // The query is deferred, so it must be enumerated here, before the context is
                // disposed at the end of the using block.
                dt = linqquery.AsDataTable();
            }

            return dt;


        }

        #endregion

        #region G-SetM - Comentarios Finales Evaluacion

        /// <summary>
        /// Guarda los comentarios de la entrevista realizada
        /// </summary>
        /// <param name="comments">Objeto <see cref="Observaciones_Entrevista"/> Observaciones de la entrevista realizada</param>
		public void SaveInterviewComments(Observaciones_Entrevista comments)
		{
			using (ElrerioDataContext context = new ElrerioDataContext())
			{
				//Busca los comentarios de la entrevista
				var availableComments = (from oe in context.Observaciones_Entrevista
										 where oe.Id_entrevista == comments.Id_entrevista
										 select oe).ToList();


				//Se actualizan los comentarios de la entrevista en caso de que existan
				if (availableComments.Count() > 0)
				{
					// Only the first matching row is updated, and only these four fields. The
					// passed object is never attached in this branch.
					availableComments[0].fortalezas = comments.fortalezas;
					availableComments[0].oportunidades = comments.oportunidades;
					availableComments[0].conclusiones = comments.conclusiones;
					availableComments[0].recomendaciones = comments.recomendaciones;
				}
				//Si no existen comentarios se guarda un nuevo registro
				else
					context.Observaciones_Entrevista.InsertOnSubmit(comments);

				context.SubmitChanges();
			}
		}

        /// <summary>
        /// Obtiene los comentarios de la entrevista
        /// </summary>
        /// <param name="idEntrevista">id de la entrevista a la que se desean buscar los comentarios respectivos</param>
        /// <returns>DataTable con la informacion de los comentarios de la entrevista</returns>
        public DataTable getInterviewComments(int idEntrevista)
        {
            using (ElrerioDataContext contex = new ElrerioDataContext())
            {
                //Query para obtener los comentarios de la entrevista
                var comentarios = from oe in contex.Observaciones_Entrevista
                                  where oe.Id_entrevista == idEntrevista
                                  select oe;

                // Count() sends its own COUNT query before the rows are read. With no match, an
                // empty DataTable with no columns is returned.
                if (comentarios.Count() > 0)
                    return comentarios.AsDataTable();
                else
                    return new DataTable();
            }

        }

        #endregion G-SetM - Comentarios Finales Evaluacion

        #region CV
        /// <summary>
        /// Obtener el curriculum del candidato
        /// </summary>
        /// <param name="processID">Id del proceso al que esta vinculado el candidato</param>
        /// <returns>DataTable con el curriculum del candidato en caso de existir</returns>
		public DataTable GetPersonCurriculumForInterview(int processID, int companyID)
		{
			using (ElrerioDataContext context = new ElrerioDataContext())
			{
				// processID is an id_persona_proceso. It is resolved to the person, because linked
				// documents are stored per person and not per process.
				int intPersonID = context.Persona_Proceso.SingleOrDefault(p => p.id_persona_proceso == processID).id_persona;

				// Only documents whose code is "CV" are returned. A person with several such
				// documents gets one row for each.
				var linqQuery = from docVinPer in context.Documento_Vinculado_Persona
								join docVin in context.Documento_Vinculado on
								 docVinPer.id_documento_vinculado equals docVin.id_documento_vinculado
								 where docVinPer.id_persona == intPersonID
								 where docVin.codigo == "CV"
								 select new
								 {
									 // The LINQ Binary value is copied to a byte[] so the
									 // DataTable holds plain bytes. A null file stays null.
									 curriculum = docVinPer.archivo_binario == null ? null : docVinPer.archivo_binario.ToArray(),
									 nombre_archivo = Decrypt(docVinPer.nombre_archivo)
								 };
				return linqQuery.AsDataTable();
			}
		}
		#endregion CV


		/// <summary>
		/// Returns one row per evidence level of the given model, with its display name and value.
		/// </summary>
		public DataTable GetEvidenceLevel(int modelID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                var query = from GEV in context.Grado_Evidencia
                            where GEV.id_modelo == modelID
                            select new
                            {
                                id_grado_evidencia = GEV.id_grado_evidencia,
                                grado_evidencia = GEV.nombre,
                                valor = GEV.valor
                            };

                return query.AsDataTable();
            }
        }


        /// <summary>
        /// Obtiene los datos del Header para el PopUp de candidato
        /// </summary>
        /// <param name="personID">ID de la Persona</param>
        /// <param name="companyID">ID de la Empresa</param>
        /// <returns>DataTable con los datos del Header para el PopUp de candidato</returns>		
        public DataTable GetHeaderInformation(int personID, int companyID, int userID)
		{
			var eDesign = new ModelEnterpriseDesign();
			// The arguments are passed through unchanged to ModelEnterpriseDesign.
			return eDesign.GetHeaderInfoByPersonProcess(personID, companyID, userID);
		}
    }
}
