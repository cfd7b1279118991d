namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Reflection;
	using System.Data;
	using System.Linq.Expressions;

	[Database(Name="PyxoomClient302")]
	public class PyxoomDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		public PyxoomDataContext() : 
				base(System.Web.Configuration.WebConfigurationManager.AppSettings["CONNECTION_STRING_KEY"], mappingSource)
		{
		}
        public PyxoomDataContext(string connection) :
                base(connection, mappingSource)
        {
        }
        public PyxoomDataContext(IDbConnection connection) :
            base(connection, mappingSource)
        {
        }
        public PyxoomDataContext(string connection, MappingSource mappingSource) :
            base(connection, mappingSource)
        {
        }
        public PyxoomDataContext(IDbConnection connection, MappingSource mappingSource) :
            base(connection, mappingSource)
        {
        }

		public System.Data.Linq.Table<Baremo> Baremo
		{
			get
			{
				return this.GetTable<Baremo>();
			}
		}
		
		public System.Data.Linq.Table<Baremo_Edad> Baremo_Edad
		{
			get
			{
				return this.GetTable<Baremo_Edad>();
			}
		}
		
		public System.Data.Linq.Table<Baremo_Equivalente> Baremo_Equivalente
		{
			get
			{
				return this.GetTable<Baremo_Equivalente>();
			}
		}
		
		public System.Data.Linq.Table<Baremo_Equivalente_Beta> Baremo_Equivalente_Beta
		{
			get
			{
				return this.GetTable<Baremo_Equivalente_Beta>();
			}
		}
		
		public System.Data.Linq.Table<Baremo_Equivalente_Nivel> Baremo_Equivalente_Nivel
		{
			get
			{
				return this.GetTable<Baremo_Equivalente_Nivel>();
			}
		}
		
		public System.Data.Linq.Table<Baremo_Equivamente_Baremo> Baremo_Equivamente_Baremo
		{
			get
			{
				return this.GetTable<Baremo_Equivamente_Baremo>();
			}
		}
		
		public System.Data.Linq.Table<Baremo_Genero> Baremo_Genero
		{
			get
			{
				return this.GetTable<Baremo_Genero>();
			}
		}
		
		public System.Data.Linq.Table<Baremo_puntuacion> Baremo_puntuacion
		{
			get
			{
				return this.GetTable<Baremo_puntuacion>();
			}
		}
		
		public System.Data.Linq.Table<CI_Abstracta> CI_Abstracta
		{
			get
			{
				return this.GetTable<CI_Abstracta>();
			}
		}
		
		public System.Data.Linq.Table<CI_Terman> CI_Terman
		{
			get
			{
				return this.GetTable<CI_Terman>();
			}
		}
		
		public System.Data.Linq.Table<Cleaver_Combinaciones_Zonas> Cleaver_Combinaciones_Zonas
		{
			get
			{
				return this.GetTable<Cleaver_Combinaciones_Zonas>();
			}
		}
		
		public System.Data.Linq.Table<Cleaver_Job_Analisis> Cleaver_Job_Analisis
		{
			get
			{
				return this.GetTable<Cleaver_Job_Analisis>();
			}
		}
		
		public System.Data.Linq.Table<Cleaver_Reglas_Interpretacion> Cleaver_Reglas_Interpretacion
		{
			get
			{
				return this.GetTable<Cleaver_Reglas_Interpretacion>();
			}
		}
		
		public System.Data.Linq.Table<Cleaver_Resultados_Examen> Cleaver_Resultados_Examen
		{
			get
			{
				return this.GetTable<Cleaver_Resultados_Examen>();
			}
		}
		
		public System.Data.Linq.Table<Cleaver_Tablas_Normalizacion> Cleaver_Tablas_Normalizacion
		{
			get
			{
				return this.GetTable<Cleaver_Tablas_Normalizacion>();
			}
		}
		
		public System.Data.Linq.Table<Cleaver_Tipo_Calculo> Cleaver_Tipo_Calculo
		{
			get
			{
				return this.GetTable<Cleaver_Tipo_Calculo>();
			}
		}
		
		public System.Data.Linq.Table<Cleaver_Zonas> Cleaver_Zonas
		{
			get
			{
				return this.GetTable<Cleaver_Zonas>();
			}
		}
		
		public System.Data.Linq.Table<Cleaver_Zonas_Comp> Cleaver_Zonas_Comp
		{
			get
			{
				return this.GetTable<Cleaver_Zonas_Comp>();
			}
		}
		
		public System.Data.Linq.Table<Columnas_Modulo> Columnas_Modulo
		{
			get
			{
				return this.GetTable<Columnas_Modulo>();
			}
		}
		
		public System.Data.Linq.Table<Columnas_Usuario> Columnas_Usuario
		{
			get
			{
				return this.GetTable<Columnas_Usuario>();
			}
		}
		
		public System.Data.Linq.Table<Comentarios> Comentarios
		{
			get
			{
				return this.GetTable<Comentarios>();
			}
		}
		
		public System.Data.Linq.Table<Configuracion_Comp_Pruebas_Necesarias> Configuracion_Comp_Pruebas_Necesarias
		{
			get
			{
				return this.GetTable<Configuracion_Comp_Pruebas_Necesarias>();
			}
		}
		
		public System.Data.Linq.Table<Configuracion_Psi> Configuracion_Psi
		{
			get
			{
				return this.GetTable<Configuracion_Psi>();
			}
		}
		
		public System.Data.Linq.Table<Consejos_Entrevista> Consejos_Entrevista
		{
			get
			{
				return this.GetTable<Consejos_Entrevista>();
			}
		}
		
		public System.Data.Linq.Table<Contratos_Modulo> Contratos_Modulo
		{
			get
			{
				return this.GetTable<Contratos_Modulo>();
			}
		}
		
		public System.Data.Linq.Table<Contratos_Prueba> Contratos_Prueba
		{
			get
			{
				return this.GetTable<Contratos_Prueba>();
			}
		}
		
		public System.Data.Linq.Table<Conversion_Beta> Conversion_Beta
		{
			get
			{
				return this.GetTable<Conversion_Beta>();
			}
		}
		
		public System.Data.Linq.Table<Conversion_Rangos> Conversion_Rangos
		{
			get
			{
				return this.GetTable<Conversion_Rangos>();
			}
		}
		
		public System.Data.Linq.Table<Conversion_Rangos_Detalle> Conversion_Rangos_Detalle
		{
			get
			{
				return this.GetTable<Conversion_Rangos_Detalle>();
			}
		}
		
		public System.Data.Linq.Table<Cuestionario> Cuestionario
		{
			get
			{
				return this.GetTable<Cuestionario>();
			}
		}
		
		public System.Data.Linq.Table<Cuestionario_Prueba> Cuestionario_Prueba
		{
			get
			{
				return this.GetTable<Cuestionario_Prueba>();
			}
		}
		
		public System.Data.Linq.Table<Descriptor_Psicometricas> Descriptor_Psicometricas
		{
			get
			{
				return this.GetTable<Descriptor_Psicometricas>();
			}
		}
		
		public System.Data.Linq.Table<Detalle_Contrato_Pagos> Detalle_Contrato_Pagos
		{
			get
			{
				return this.GetTable<Detalle_Contrato_Pagos>();
			}
		}
		
		public System.Data.Linq.Table<Detalle_Psicometria> Detalle_Psicometria
		{
			get
			{
				return this.GetTable<Detalle_Psicometria>();
			}
		}
		
		public System.Data.Linq.Table<Discrepancia> Discrepancia
		{
			get
			{
				return this.GetTable<Discrepancia>();
			}
		}
		
		public System.Data.Linq.Table<Documento_Vinculado_Persona> Documento_Vinculado_Persona
		{
			get
			{
				return this.GetTable<Documento_Vinculado_Persona>();
			}
		}
		
		public System.Data.Linq.Table<Elemento_Clave> Elemento_Clave
		{
			get
			{
				return this.GetTable<Elemento_Clave>();
			}
		}
		
		public System.Data.Linq.Table<Elemento_Unidad_Administrativa> Elemento_Unidad_Administrativa
		{
			get
			{
				return this.GetTable<Elemento_Unidad_Administrativa>();
			}
		}
		
		public System.Data.Linq.Table<Elemento_Unidad_Organizacional> Elemento_Unidad_Organizacional
		{
			get
			{
				return this.GetTable<Elemento_Unidad_Organizacional>();
			}
		}
		
		public System.Data.Linq.Table<Empresa_Configuracion_Comp> Empresa_Configuracion_Comp
		{
			get
			{
				return this.GetTable<Empresa_Configuracion_Comp>();
			}
		}
		
		public System.Data.Linq.Table<Empresa_Prueba> Empresa_Prueba
		{
			get
			{
				return this.GetTable<Empresa_Prueba>();
			}
		}
		
		public System.Data.Linq.Table<Entrevista_Competencia_ElementoClave> Entrevista_Competencia_ElementoClave
		{
			get
			{
				return this.GetTable<Entrevista_Competencia_ElementoClave>();
			}
		}
		
		public System.Data.Linq.Table<Entrevista_VarCompetencias> Entrevista_VarCompetencias
		{
			get
			{
				return this.GetTable<Entrevista_VarCompetencias>();
			}
		}
		
		public System.Data.Linq.Table<Entrevistador> Entrevistador
		{
			get
			{
				return this.GetTable<Entrevistador>();
			}
		}
		
		public System.Data.Linq.Table<Estatus_Persona> Estatus_Persona
		{
			get
			{
				return this.GetTable<Estatus_Persona>();
			}
		}
		
		public System.Data.Linq.Table<Estatus_Proceso> Estatus_Proceso
		{
			get
			{
				return this.GetTable<Estatus_Proceso>();
			}
		}
		
		public System.Data.Linq.Table<Estatus_Requisicion> Estatus_Requisicion
		{
			get
			{
				return this.GetTable<Estatus_Requisicion>();
			}
		}
		
		public System.Data.Linq.Table<Estatus_Vacante> Estatus_Vacante
		{
			get
			{
				return this.GetTable<Estatus_Vacante>();
			}
		}
		
		public System.Data.Linq.Table<Examen_persona> Examen_persona
		{
			get
			{
				return this.GetTable<Examen_persona>();
			}
		}
		
		public System.Data.Linq.Table<Examen_Seccion_Contestada> Examen_Seccion_Contestada
		{
			get
			{
				return this.GetTable<Examen_Seccion_Contestada>();
			}
		}
		
		public System.Data.Linq.Table<Filtros> Filtros
		{
			get
			{
				return this.GetTable<Filtros>();
			}
		}
		
		public System.Data.Linq.Table<Giro_Empresa> Giro_Empresa
		{
			get
			{
				return this.GetTable<Giro_Empresa>();
			}
		}
		
		public System.Data.Linq.Table<Grado_Evidencia> Grado_Evidencia
		{
			get
			{
				return this.GetTable<Grado_Evidencia>();
			}
		}
		
		public System.Data.Linq.Table<Grupo_Puestos> Grupo_Puestos
		{
			get
			{
				return this.GetTable<Grupo_Puestos>();
			}
		}
		
		public System.Data.Linq.Table<Historia_Color_Detalle> Historia_Color_Detalle
		{
			get
			{
				return this.GetTable<Historia_Color_Detalle>();
			}
		}
		
		public System.Data.Linq.Table<Historia_Elemento_Unidad_Administrativa> Historia_Elemento_Unidad_Administrativa
		{
			get
			{
				return this.GetTable<Historia_Elemento_Unidad_Administrativa>();
			}
		}
		
		public System.Data.Linq.Table<Historia_Entrevistador> Historia_Entrevistador
		{
			get
			{
				return this.GetTable<Historia_Entrevistador>();
			}
		}
		
		public System.Data.Linq.Table<Historia_Idioma_Persona> Historia_Idioma_Persona
		{
			get
			{
				return this.GetTable<Historia_Idioma_Persona>();
			}
		}
		
		public System.Data.Linq.Table<Historia_Nivel_Organizacional> Historia_Nivel_Organizacional
		{
			get
			{
				return this.GetTable<Historia_Nivel_Organizacional>();
			}
		}
		
		public System.Data.Linq.Table<Historia_Persona_Nacionalidad> Historia_Persona_Nacionalidad
		{
			get
			{
				return this.GetTable<Historia_Persona_Nacionalidad>();
			}
		}
		
		public System.Data.Linq.Table<Historia_Persona_Proceso> Historia_Persona_Proceso
		{
			get
			{
				return this.GetTable<Historia_Persona_Proceso>();
			}
		}
		
		public System.Data.Linq.Table<Historia_Rango_Color> Historia_Rango_Color
		{
			get
			{
				return this.GetTable<Historia_Rango_Color>();
			}
		}
		
		public System.Data.Linq.Table<Historia_Reclutador> Historia_Reclutador
		{
			get
			{
				return this.GetTable<Historia_Reclutador>();
			}
		}
		
		public System.Data.Linq.Table<Historia_Reclutador_Plazas> Historia_Reclutador_Plazas
		{
			get
			{
				return this.GetTable<Historia_Reclutador_Plazas>();
			}
		}
		
		public System.Data.Linq.Table<Historia_Unidad_Administrativa> Historia_Unidad_Administrativa
		{
			get
			{
				return this.GetTable<Historia_Unidad_Administrativa>();
			}
		}
		
		public System.Data.Linq.Table<Historia_Vacante> Historia_Vacante
		{
			get
			{
				return this.GetTable<Historia_Vacante>();
			}
		}
		
		public System.Data.Linq.Table<Idioma_Evaluaciones> Idioma_Evaluaciones
		{
			get
			{
				return this.GetTable<Idioma_Evaluaciones>();
			}
		}
		
		public System.Data.Linq.Table<Idioma_Persona> Idioma_Persona
		{
			get
			{
				return this.GetTable<Idioma_Persona>();
			}
		}
		
		public System.Data.Linq.Table<Indicadores> Indicadores
		{
			get
			{
				return this.GetTable<Indicadores>();
			}
		}
		
		public System.Data.Linq.Table<Indicadores_Entrevista> Indicadores_Entrevista
		{
			get
			{
				return this.GetTable<Indicadores_Entrevista>();
			}
		}
		
		public System.Data.Linq.Table<Indicadores_Psicometria> Indicadores_Psicometria
		{
			get
			{
				return this.GetTable<Indicadores_Psicometria>();
			}
		}
		
		public System.Data.Linq.Table<Interpretaciones_Abstracta> Interpretaciones_Abstracta
		{
			get
			{
				return this.GetTable<Interpretaciones_Abstracta>();
			}
		}
		
		public System.Data.Linq.Table<Interpretaciones_Allport> Interpretaciones_Allport
		{
			get
			{
				return this.GetTable<Interpretaciones_Allport>();
			}
		}
		
		public System.Data.Linq.Table<Interpretaciones_Allport_temp> Interpretaciones_Allport_temp
		{
			get
			{
				return this.GetTable<Interpretaciones_Allport_temp>();
			}
		}
		
		public System.Data.Linq.Table<Interpretaciones_Barsit> Interpretaciones_Barsit
		{
			get
			{
				return this.GetTable<Interpretaciones_Barsit>();
			}
		}
		
		public System.Data.Linq.Table<Interpretaciones_Beta> Interpretaciones_Beta
		{
			get
			{
				return this.GetTable<Interpretaciones_Beta>();
			}
		}
		
		public System.Data.Linq.Table<Interpretaciones_Gordon> Interpretaciones_Gordon
		{
			get
			{
				return this.GetTable<Interpretaciones_Gordon>();
			}
		}
		
		public System.Data.Linq.Table<Interpretaciones_MMPI> Interpretaciones_MMPI
		{
			get
			{
				return this.GetTable<Interpretaciones_MMPI>();
			}
		}
		
		public System.Data.Linq.Table<Interpretaciones_Perfil_Cleaver> Interpretaciones_Perfil_Cleaver
		{
			get
			{
				return this.GetTable<Interpretaciones_Perfil_Cleaver>();
			}
		}
		
		public System.Data.Linq.Table<Interpretaciones_Raven> Interpretaciones_Raven
		{
			get
			{
				return this.GetTable<Interpretaciones_Raven>();
			}
		}
		
		public System.Data.Linq.Table<Interpretaciones_Terman> Interpretaciones_Terman
		{
			get
			{
				return this.GetTable<Interpretaciones_Terman>();
			}
		}
		
		public System.Data.Linq.Table<Interpretaciones_Valores> Interpretaciones_Valores
		{
			get
			{
				return this.GetTable<Interpretaciones_Valores>();
			}
		}
		
		public System.Data.Linq.Table<Modelo> Modelo
		{
			get
			{
				return this.GetTable<Modelo>();
			}
		}
		
		public System.Data.Linq.Table<Modelo_Competencias> Modelo_Competencias
		{
			get
			{
				return this.GetTable<Modelo_Competencias>();
			}
		}
		
		public System.Data.Linq.Table<Modelo_Competencias_Nivel> Modelo_Competencias_Nivel
		{
			get
			{
				return this.GetTable<Modelo_Competencias_Nivel>();
			}
		}
		
		public System.Data.Linq.Table<Modelo_Configuracion_Comp> Modelo_Configuracion_Comp
		{
			get
			{
				return this.GetTable<Modelo_Configuracion_Comp>();
			}
		}
		
		public System.Data.Linq.Table<Modelo_Historial> Modelo_Historial
		{
			get
			{
				return this.GetTable<Modelo_Historial>();
			}
		}
		
		public System.Data.Linq.Table<Nacionalidad> Nacionalidad
		{
			get
			{
				return this.GetTable<Nacionalidad>();
			}
		}
		
		public System.Data.Linq.Table<Nivel_Configuracion_Comp> Nivel_Configuracion_Comp
		{
			get
			{
				return this.GetTable<Nivel_Configuracion_Comp>();
			}
		}
		
		public System.Data.Linq.Table<Nivel_Configuracion_Psi> Nivel_Configuracion_Psi
		{
			get
			{
				return this.GetTable<Nivel_Configuracion_Psi>();
			}
		}
		
		public System.Data.Linq.Table<Normalizacion_Beta> Normalizacion_Beta
		{
			get
			{
				return this.GetTable<Normalizacion_Beta>();
			}
		}
		
		public System.Data.Linq.Table<Observaciones_Entrevista> Observaciones_Entrevista
		{
			get
			{
				return this.GetTable<Observaciones_Entrevista>();
			}
		}
		
		public System.Data.Linq.Table<Perfil> Perfil
		{
			get
			{
				return this.GetTable<Perfil>();
			}
		}
		
		public System.Data.Linq.Table<Perfil_Puesto> Perfil_Puesto
		{
			get
			{
				return this.GetTable<Perfil_Puesto>();
			}
		}
		
		public System.Data.Linq.Table<Permisos> Permisos
		{
			get
			{
				return this.GetTable<Permisos>();
			}
		}
		
		public System.Data.Linq.Table<Persona_Nacionalidad> Persona_Nacionalidad
		{
			get
			{
				return this.GetTable<Persona_Nacionalidad>();
			}
		}
		
		public System.Data.Linq.Table<Persona_Proceso_Entrevista> Persona_Proceso_Entrevista
		{
			get
			{
				return this.GetTable<Persona_Proceso_Entrevista>();
			}
		}
		
		public System.Data.Linq.Table<Persona_Proceso_Examen> Persona_Proceso_Examen
		{
			get
			{
				return this.GetTable<Persona_Proceso_Examen>();
			}
		}
		
		public System.Data.Linq.Table<Persona_Puesto> Persona_Puesto
		{
			get
			{
				return this.GetTable<Persona_Puesto>();
			}
		}
		
		public System.Data.Linq.Table<Pregunta_Adicional> Pregunta_Adicional
		{
			get
			{
				return this.GetTable<Pregunta_Adicional>();
			}
		}
		
		public System.Data.Linq.Table<Pregunta_Central> Pregunta_Central
		{
			get
			{
				return this.GetTable<Pregunta_Central>();
			}
		}
		
		public System.Data.Linq.Table<Pregunta_Complementaria> Pregunta_Complementaria
		{
			get
			{
				return this.GetTable<Pregunta_Complementaria>();
			}
		}
		
		public System.Data.Linq.Table<Preguntas_Cuadro_Valores> Preguntas_Cuadro_Valores
		{
			get
			{
				return this.GetTable<Preguntas_Cuadro_Valores>();
			}
		}
		
		public System.Data.Linq.Table<Preguntas_prueba> Preguntas_prueba
		{
			get
			{
				return this.GetTable<Preguntas_prueba>();
			}
		}
		
		public System.Data.Linq.Table<Prueba_Configuracion_Psi> Prueba_Configuracion_Psi
		{
			get
			{
				return this.GetTable<Prueba_Configuracion_Psi>();
			}
		}
		
		public System.Data.Linq.Table<Puesto_Configuracion_Psi> Puesto_Configuracion_Psi
		{
			get
			{
				return this.GetTable<Puesto_Configuracion_Psi>();
			}
		}
		
		public System.Data.Linq.Table<Puesto_Estatus> Puesto_Estatus
		{
			get
			{
				return this.GetTable<Puesto_Estatus>();
			}
		}
		
		public System.Data.Linq.Table<Rango_Color> Rango_Color
		{
			get
			{
				return this.GetTable<Rango_Color>();
			}
		}
		
		public System.Data.Linq.Table<Rangos_Interpretaciones_MMPI> Rangos_Interpretaciones_MMPI
		{
			get
			{
				return this.GetTable<Rangos_Interpretaciones_MMPI>();
			}
		}
		
		public System.Data.Linq.Table<Rangos_percentil> Rangos_percentil
		{
			get
			{
				return this.GetTable<Rangos_percentil>();
			}
		}
		
		public System.Data.Linq.Table<Reclutador> Reclutador
		{
			get
			{
				return this.GetTable<Reclutador>();
			}
		}
		
		public System.Data.Linq.Table<Reclutador_Plazas> Reclutador_Plazas
		{
			get
			{
				return this.GetTable<Reclutador_Plazas>();
			}
		}
		
		public System.Data.Linq.Table<Requisicion> Requisicion
		{
			get
			{
				return this.GetTable<Requisicion>();
			}
		}
		
		public System.Data.Linq.Table<Requisicion_Comentarios> Requisicion_Comentarios
		{
			get
			{
				return this.GetTable<Requisicion_Comentarios>();
			}
		}
		
		public System.Data.Linq.Table<Requisicion_Flujo> Requisicion_Flujo
		{
			get
			{
				return this.GetTable<Requisicion_Flujo>();
			}
		}
		
		public System.Data.Linq.Table<Respuesta_Variable_Allport> Respuesta_Variable_Allport
		{
			get
			{
				return this.GetTable<Respuesta_Variable_Allport>();
			}
		}
		
		public System.Data.Linq.Table<Respuesta_Variable_MMPI> Respuesta_Variable_MMPI
		{
			get
			{
				return this.GetTable<Respuesta_Variable_MMPI>();
			}
		}
		
		public System.Data.Linq.Table<Respuestas_examen_persona> Respuestas_examen_persona
		{
			get
			{
				return this.GetTable<Respuestas_examen_persona>();
			}
		}
		
		public System.Data.Linq.Table<Respuestas_prueba> Respuestas_prueba
		{
			get
			{
				return this.GetTable<Respuestas_prueba>();
			}
		}
		
		public System.Data.Linq.Table<Respuestas_valores> Respuestas_valores
		{
			get
			{
				return this.GetTable<Respuestas_valores>();
			}
		}
		
		public System.Data.Linq.Table<Resultado_Competencia_Persona_Proceso> Resultado_Competencia_Persona_Proceso
		{
			get
			{
				return this.GetTable<Resultado_Competencia_Persona_Proceso>();
			}
		}
		
		public System.Data.Linq.Table<Resultado_Final_Entrevista> Resultado_Final_Entrevista
		{
			get
			{
				return this.GetTable<Resultado_Final_Entrevista>();
			}
		}
		
		public System.Data.Linq.Table<Resultados_Entrevista_Competencia> Resultados_Entrevista_Competencia
		{
			get
			{
				return this.GetTable<Resultados_Entrevista_Competencia>();
			}
		}
		
		public System.Data.Linq.Table<Resumen_Profesional_Areas> Resumen_Profesional_Areas
		{
			get
			{
				return this.GetTable<Resumen_Profesional_Areas>();
			}
		}
		
		public System.Data.Linq.Table<Resumen_Profesional_Rangos_Dominio> Resumen_Profesional_Rangos_Dominio
		{
			get
			{
				return this.GetTable<Resumen_Profesional_Rangos_Dominio>();
			}
		}
		
		public System.Data.Linq.Table<Resumen_Profesional_Resultado_Candidato> Resumen_Profesional_Resultado_Candidato
		{
			get
			{
				return this.GetTable<Resumen_Profesional_Resultado_Candidato>();
			}
		}
		
		public System.Data.Linq.Table<Resumen_Profesional_Seccion_Caracteristica> Resumen_Profesional_Seccion_Caracteristica
		{
			get
			{
				return this.GetTable<Resumen_Profesional_Seccion_Caracteristica>();
			}
		}
		
		public System.Data.Linq.Table<Resumen_Profesional_Secciones_Areas> Resumen_Profesional_Secciones_Areas
		{
			get
			{
				return this.GetTable<Resumen_Profesional_Secciones_Areas>();
			}
		}
		
		public System.Data.Linq.Table<Resumen_Profesional_Sub_Conocimientos> Resumen_Profesional_Sub_Conocimientos
		{
			get
			{
				return this.GetTable<Resumen_Profesional_Sub_Conocimientos>();
			}
		}
		
		public System.Data.Linq.Table<Resumen_Profesional_Sub_Experiencia> Resumen_Profesional_Sub_Experiencia
		{
			get
			{
				return this.GetTable<Resumen_Profesional_Sub_Experiencia>();
			}
		}
		
		public System.Data.Linq.Table<Resumen_Profesional_Sub_Formacion> Resumen_Profesional_Sub_Formacion
		{
			get
			{
				return this.GetTable<Resumen_Profesional_Sub_Formacion>();
			}
		}
		
		public System.Data.Linq.Table<Resumen_Profesional_Sub_Logros> Resumen_Profesional_Sub_Logros
		{
			get
			{
				return this.GetTable<Resumen_Profesional_Sub_Logros>();
			}
		}
		
		public System.Data.Linq.Table<Seccion_Cuestionario> Seccion_Cuestionario
		{
			get
			{
				return this.GetTable<Seccion_Cuestionario>();
			}
		}
		
		public System.Data.Linq.Table<Temporal_Cleaver_Resultados_Examen> Temporal_Cleaver_Resultados_Examen
		{
			get
			{
				return this.GetTable<Temporal_Cleaver_Resultados_Examen>();
			}
		}
		
		public System.Data.Linq.Table<Temporal_Indicadores> Temporal_Indicadores
		{
			get
			{
				return this.GetTable<Temporal_Indicadores>();
			}
		}
		
		public System.Data.Linq.Table<Temporal_Procesos_sin_Resultados> Temporal_Procesos_sin_Resultados
		{
			get
			{
				return this.GetTable<Temporal_Procesos_sin_Resultados>();
			}
		}
		
		public System.Data.Linq.Table<Temporal_Resultado_Competencia_Persona> Temporal_Resultado_Competencia_Persona
		{
			get
			{
				return this.GetTable<Temporal_Resultado_Competencia_Persona>();
			}
		}
		
		public System.Data.Linq.Table<Texto> Texto
		{
			get
			{
				return this.GetTable<Texto>();
			}
		}
		
		public System.Data.Linq.Table<Texto_idioma> Texto_idioma
		{
			get
			{
				return this.GetTable<Texto_idioma>();
			}
		}
		
		public System.Data.Linq.Table<Tipo_Aviso> Tipo_Aviso
		{
			get
			{
				return this.GetTable<Tipo_Aviso>();
			}
		}
		
		public System.Data.Linq.Table<Tipo_Competencia> Tipo_Competencia
		{
			get
			{
				return this.GetTable<Tipo_Competencia>();
			}
		}
		
		public System.Data.Linq.Table<Tipo_Consejo_Entrevista> Tipo_Consejo_Entrevista
		{
			get
			{
				return this.GetTable<Tipo_Consejo_Entrevista>();
			}
		}
		
		public System.Data.Linq.Table<Tipo_Contratacion> Tipo_Contratacion
		{
			get
			{
				return this.GetTable<Tipo_Contratacion>();
			}
		}
		
		public System.Data.Linq.Table<Tipo_Licencia> Tipo_Licencia
		{
			get
			{
				return this.GetTable<Tipo_Licencia>();
			}
		}
		
		public System.Data.Linq.Table<Tipo_pregunta> Tipo_pregunta
		{
			get
			{
				return this.GetTable<Tipo_pregunta>();
			}
		}
		
		public System.Data.Linq.Table<Tipo_Prueba> Tipo_Prueba
		{
			get
			{
				return this.GetTable<Tipo_Prueba>();
			}
		}
		
		public System.Data.Linq.Table<Unidad_Administrativa> Unidad_Administrativa
		{
			get
			{
				return this.GetTable<Unidad_Administrativa>();
			}
		}
		
		public System.Data.Linq.Table<Usuario_Columnas_Usuario> Usuario_Columnas_Usuario
		{
			get
			{
				return this.GetTable<Usuario_Columnas_Usuario>();
			}
		}
		
		public System.Data.Linq.Table<Usuario_Roles> Usuario_Roles
		{
			get
			{
				return this.GetTable<Usuario_Roles>();
			}
		}
		
		public System.Data.Linq.Table<Usuario_Tipo_Aviso> Usuario_Tipo_Aviso
		{
			get
			{
				return this.GetTable<Usuario_Tipo_Aviso>();
			}
		}
		
		public System.Data.Linq.Table<Vacante_Perfil_Cleaver_Historico> Vacante_Perfil_Cleaver_Historico
		{
			get
			{
				return this.GetTable<Vacante_Perfil_Cleaver_Historico>();
			}
		}
		
		public System.Data.Linq.Table<Vacante_Persona_Estatus> Vacante_Persona_Estatus
		{
			get
			{
				return this.GetTable<Vacante_Persona_Estatus>();
			}
		}
		
		public System.Data.Linq.Table<Valores_Preguntas_Variables> Valores_Preguntas_Variables
		{
			get
			{
				return this.GetTable<Valores_Preguntas_Variables>();
			}
		}
		
		public System.Data.Linq.Table<Var_Psicometricas> Var_Psicometricas
		{
			get
			{
				return this.GetTable<Var_Psicometricas>();
			}
		}
		
		public System.Data.Linq.Table<Vacante_View> Vacante_View
		{
			get
			{
				return this.GetTable<Vacante_View>();
			}
		}
		
		public System.Data.Linq.Table<ReclutadorView> ReclutadorView
		{
			get
			{
				return this.GetTable<ReclutadorView>();
			}
		}
		
		public System.Data.Linq.Table<CurrentUser_View> CurrentUser_View
		{
			get
			{
				return this.GetTable<CurrentUser_View>();
			}
		}
		
		public System.Data.Linq.Table<Info_EmpresaUsuario_View> Info_EmpresaUsuario_View
		{
			get
			{
				return this.GetTable<Info_EmpresaUsuario_View>();
			}
		}
		
		public System.Data.Linq.Table<Respuestas_Prueba_View> Respuestas_Prueba_View
		{
			get
			{
				return this.GetTable<Respuestas_Prueba_View>();
			}
		}
		
		public System.Data.Linq.Table<Seccion_Cuestionario_View> Seccion_Cuestionario_View
		{
			get
			{
				return this.GetTable<Seccion_Cuestionario_View>();
			}
		}
		
		public System.Data.Linq.Table<Prueba_View> Prueba_View
		{
			get
			{
				return this.GetTable<Prueba_View>();
			}
		}
		
		public System.Data.Linq.Table<Preguntas_Prueba_View> Preguntas_Prueba_View
		{
			get
			{
				return this.GetTable<Preguntas_Prueba_View>();
			}
		}
		
		public System.Data.Linq.Table<PruebasPermitidas_View> PruebasPermitidas_View
		{
			get
			{
				return this.GetTable<PruebasPermitidas_View>();
			}
		}
		
		public System.Data.Linq.Table<Rol> Rol
		{
			get
			{
				return this.GetTable<Rol>();
			}
		}
		
		public System.Data.Linq.Table<Menu> Menu
		{
			get
			{
				return this.GetTable<Menu>();
			}
		}
		
		public System.Data.Linq.Table<Configuracion_Comp> Configuracion_Comp
		{
			get
			{
				return this.GetTable<Configuracion_Comp>();
			}
		}
		
		public System.Data.Linq.Table<Variable_Configuracion_Comp> Variable_Configuracion_Comp
		{
			get
			{
				return this.GetTable<Variable_Configuracion_Comp>();
			}
		}
		
		public System.Data.Linq.Table<Variable_Cleaver_Configuracion_Comp> Variable_Cleaver_Configuracion_Comp
		{
			get
			{
				return this.GetTable<Variable_Cleaver_Configuracion_Comp>();
			}
		}
		
		public System.Data.Linq.Table<Rango_Equivalente_Comp> Rango_Equivalente_Comp
		{
			get
			{
				return this.GetTable<Rango_Equivalente_Comp>();
			}
		}
		
		public System.Data.Linq.Table<Rango_Cleaver_Equivalente_Comp> Rango_Cleaver_Equivalente_Comp
		{
			get
			{
				return this.GetTable<Rango_Cleaver_Equivalente_Comp>();
			}
		}
		
		public System.Data.Linq.Table<Rango_Variable_Psi_Equivalente_Comp> Rango_Variable_Psi_Equivalente_Comp
		{
			get
			{
				return this.GetTable<Rango_Variable_Psi_Equivalente_Comp>();
			}
		}
		
		public System.Data.Linq.Table<Curso_Desarrollo_Personal> Curso_Desarrollo_Personal
		{
			get
			{
				return this.GetTable<Curso_Desarrollo_Personal>();
			}
		}
		
		public System.Data.Linq.Table<Codigos_Guids> Codigos_Guids
		{
			get
			{
				return this.GetTable<Codigos_Guids>();
			}
		}
		
		public System.Data.Linq.Table<Menu_Rol> Menu_Rol
		{
			get
			{
				return this.GetTable<Menu_Rol>();
			}
		}
		
		public System.Data.Linq.Table<Rango_Competencia> Rango_Competencia
		{
			get
			{
				return this.GetTable<Rango_Competencia>();
			}
		}
		
		public System.Data.Linq.Table<Rango_Perfil_Competencia> Rango_Perfil_Competencia
		{
			get
			{
				return this.GetTable<Rango_Perfil_Competencia>();
			}
		}
		
		public System.Data.Linq.Table<Nivel_Desarrollo_Puntuacion> Nivel_Desarrollo_Puntuacion
		{
			get
			{
				return this.GetTable<Nivel_Desarrollo_Puntuacion>();
			}
		}
		
		public System.Data.Linq.Table<Secciones> Secciones
		{
			get
			{
				return this.GetTable<Secciones>();
			}
		}
		
		public System.Data.Linq.Table<Resultado_Curso_Desarrollo_Personal> Resultado_Curso_Desarrollo_Personal
		{
			get
			{
				return this.GetTable<Resultado_Curso_Desarrollo_Personal>();
			}
		}
		
		public System.Data.Linq.Table<Resultado_Curso_Tecnico_Proceso> Resultado_Curso_Tecnico_Proceso
		{
			get
			{
				return this.GetTable<Resultado_Curso_Tecnico_Proceso>();
			}
		}
		
		public System.Data.Linq.Table<Puestos_View> Puestos_View
		{
			get
			{
				return this.GetTable<Puestos_View>();
			}
		}
		
		public System.Data.Linq.Table<Lectura> Lectura
		{
			get
			{
				return this.GetTable<Lectura>();
			}
		}
		
		public System.Data.Linq.Table<Curso_Nivel_Organizacional> Curso_Nivel_Organizacional
		{
			get
			{
				return this.GetTable<Curso_Nivel_Organizacional>();
			}
		}
		
		public System.Data.Linq.Table<Lectura_Nivel_Organizacional> Lectura_Nivel_Organizacional
		{
			get
			{
				return this.GetTable<Lectura_Nivel_Organizacional>();
			}
		}
		
		public System.Data.Linq.Table<Recomendacion_Desarrollo_Nivel_Organizacional> Recomendacion_Desarrollo_Nivel_Organizacional
		{
			get
			{
				return this.GetTable<Recomendacion_Desarrollo_Nivel_Organizacional>();
			}
		}
		
		public System.Data.Linq.Table<Resultado_Curso_Persona_Proceso> Resultado_Curso_Persona_Proceso
		{
			get
			{
				return this.GetTable<Resultado_Curso_Persona_Proceso>();
			}
		}
		
		public System.Data.Linq.Table<Resultado_Lectura_Persona_Proceso> Resultado_Lectura_Persona_Proceso
		{
			get
			{
				return this.GetTable<Resultado_Lectura_Persona_Proceso>();
			}
		}
		
		public System.Data.Linq.Table<Resultado_Recomendacion_Persona_Proceso> Resultado_Recomendacion_Persona_Proceso
		{
			get
			{
				return this.GetTable<Resultado_Recomendacion_Persona_Proceso>();
			}
		}
		
		public System.Data.Linq.Table<Secciones_Rol> Secciones_Rol
		{
			get
			{
				return this.GetTable<Secciones_Rol>();
			}
		}
		
		public System.Data.Linq.Table<Vacante> Vacante
		{
			get
			{
				return this.GetTable<Vacante>();
			}
		}
		
		public System.Data.Linq.Table<Usuario_AreasInteres> Usuario_AreasInteres
		{
			get
			{
				return this.GetTable<Usuario_AreasInteres>();
			}
		}
		
		public System.Data.Linq.Table<Usuario> Usuario
		{
			get
			{
				return this.GetTable<Usuario>();
			}
		}
		
		public System.Data.Linq.Table<Usuario_NewsLetter> Usuario_NewsLetter
		{
			get
			{
				return this.GetTable<Usuario_NewsLetter>();
			}
		}
		
		public System.Data.Linq.Table<Eventos> Eventos
		{
			get
			{
				return this.GetTable<Eventos>();
			}
		}
		
		public System.Data.Linq.Table<Noticias> Noticias
		{
			get
			{
				return this.GetTable<Noticias>();
			}
		}
		
		public System.Data.Linq.Table<Banners_Movil> Banners_Movil
		{
			get
			{
				return this.GetTable<Banners_Movil>();
			}
		}
		
		public System.Data.Linq.Table<Configuracion_Compartir_Documentos> Configuracion_Compartir_Documentos
		{
			get
			{
				return this.GetTable<Configuracion_Compartir_Documentos>();
			}
		}
		
		public System.Data.Linq.Table<Notificacion_Documento> Notificacion_Documento
		{
			get
			{
				return this.GetTable<Notificacion_Documento>();
			}
		}
		
		public System.Data.Linq.Table<Tipo_Grupo_Documento> Tipo_Grupo_Documento
		{
			get
			{
				return this.GetTable<Tipo_Grupo_Documento>();
			}
		}
		
		public System.Data.Linq.Table<Persona_Usuario_documentos> Persona_Usuario_documentos
		{
			get
			{
				return this.GetTable<Persona_Usuario_documentos>();
			}
		}
		
		public System.Data.Linq.Table<Persona_Usuario> Persona_Usuario
		{
			get
			{
				return this.GetTable<Persona_Usuario>();
			}
		}
		
		public System.Data.Linq.Table<Columna_Usuario_Documentos> Columna_Usuario_Documentos
		{
			get
			{
				return this.GetTable<Columna_Usuario_Documentos>();
			}
		}
		
		public System.Data.Linq.Table<usuario_columna_usuario_documentos> usuario_columna_usuario_documentos
		{
			get
			{
				return this.GetTable<usuario_columna_usuario_documentos>();
			}
		}
		
		public System.Data.Linq.Table<Curso_Tecnico> Curso_Tecnico
		{
			get
			{
				return this.GetTable<Curso_Tecnico>();
			}
		}
		
		public System.Data.Linq.Table<Tipo_Curso> Tipo_Curso
		{
			get
			{
				return this.GetTable<Tipo_Curso>();
			}
		}
		
		public System.Data.Linq.Table<Curso> Curso
		{
			get
			{
				return this.GetTable<Curso>();
			}
		}
		
		public System.Data.Linq.Table<Seccion_Reporte> Seccion_Reporte
		{
			get
			{
				return this.GetTable<Seccion_Reporte>();
			}
		}
		
		public System.Data.Linq.Table<Parametros_Empresa> Parametros_Empresa
		{
			get
			{
				return this.GetTable<Parametros_Empresa>();
			}
		}
		
		public System.Data.Linq.Table<Estructura_Negocio> Estructura_Negocio
		{
			get
			{
				return this.GetTable<Estructura_Negocio>();
			}
		}
		
		public System.Data.Linq.Table<Universidades> Universidades
		{
			get
			{
				return this.GetTable<Universidades>();
			}
		}
		
		public System.Data.Linq.Table<Empresa_Universidades> Empresa_Universidades
		{
			get
			{
				return this.GetTable<Empresa_Universidades>();
			}
		}
		
		public System.Data.Linq.Table<Empresa_Carreras> Empresa_Carreras
		{
			get
			{
				return this.GetTable<Empresa_Carreras>();
			}
		}
		
		public System.Data.Linq.Table<Corporativo> Corporativo
		{
			get
			{
				return this.GetTable<Corporativo>();
			}
		}
		
		public System.Data.Linq.Table<Corporativo_Empresa> Corporativo_Empresa
		{
			get
			{
				return this.GetTable<Corporativo_Empresa>();
			}
		}
		
		public System.Data.Linq.Table<Empresa> Empresa
		{
			get
			{
				return this.GetTable<Empresa>();
			}
		}
		
		public System.Data.Linq.Table<Paginas_Web> Paginas_Web
		{
			get
			{
				return this.GetTable<Paginas_Web>();
			}
		}
		
		public System.Data.Linq.Table<Empresa_Accion_Empresa> Empresa_Accion_Empresa
		{
			get
			{
				return this.GetTable<Empresa_Accion_Empresa>();
			}
		}
		
		public System.Data.Linq.Table<Accion_Empresa> Accion_Empresa
		{
			get
			{
				return this.GetTable<Accion_Empresa>();
			}
		}
		
		public System.Data.Linq.Table<Empresa_Nivel_Org> Empresa_Nivel_Org
		{
			get
			{
				return this.GetTable<Empresa_Nivel_Org>();
			}
		}
		
		public System.Data.Linq.Table<Historia_Puesto> Historia_Puesto
		{
			get
			{
				return this.GetTable<Historia_Puesto>();
			}
		}
		
		public System.Data.Linq.Table<Modulo> Modulo
		{
			get
			{
				return this.GetTable<Modulo>();
			}
		}
		
		public System.Data.Linq.Table<Contratos_Usuarios> Contratos_Usuarios
		{
			get
			{
				return this.GetTable<Contratos_Usuarios>();
			}
		}
		
		public System.Data.Linq.Table<Sesiones> Sesiones
		{
			get
			{
				return this.GetTable<Sesiones>();
			}
		}
		
		public System.Data.Linq.Table<Contratos> Contratos
		{
			get
			{
				return this.GetTable<Contratos>();
			}
		}
		
		public System.Data.Linq.Table<Resultado_Examen_Persona_Proceso> Resultado_Examen_Persona_Proceso
		{
			get
			{
				return this.GetTable<Resultado_Examen_Persona_Proceso>();
			}
		}
		
		public System.Data.Linq.Table<Apuntes_Entrevista> Apuntes_Entrevista
		{
			get
			{
				return this.GetTable<Apuntes_Entrevista>();
			}
		}
		
		public System.Data.Linq.Table<Detalle_Cuestionario> Detalle_Cuestionario
		{
			get
			{
				return this.GetTable<Detalle_Cuestionario>();
			}
		}
		
		public System.Data.Linq.Table<Entrevista> Entrevista
		{
			get
			{
				return this.GetTable<Entrevista>();
			}
		}
		
		public System.Data.Linq.Table<Temporal_Resultado_examen_persona> Temporal_Resultado_examen_persona
		{
			get
			{
				return this.GetTable<Temporal_Resultado_examen_persona>();
			}
		}
		
		public System.Data.Linq.Table<Proceso_Reporte_Estatus> Proceso_Reporte_Estatus
		{
			get
			{
				return this.GetTable<Proceso_Reporte_Estatus>();
			}
		}
		
		public System.Data.Linq.Table<Proceso_Reporte> Proceso_Reporte
		{
			get
			{
				return this.GetTable<Proceso_Reporte>();
			}
		}
		
		public System.Data.Linq.Table<Detalle_Competencias> Detalle_Competencias
		{
			get
			{
				return this.GetTable<Detalle_Competencias>();
			}
		}
		
		public System.Data.Linq.Table<Indicadores_Competencias> Indicadores_Competencias
		{
			get
			{
				return this.GetTable<Indicadores_Competencias>();
			}
		}
		
		public System.Data.Linq.Table<Resultados_Arbol> Resultados_Arbol
		{
			get
			{
				return this.GetTable<Resultados_Arbol>();
			}
		}
		
		public System.Data.Linq.Table<Puesto_Empresa> Puesto_Empresa
		{
			get
			{
				return this.GetTable<Puesto_Empresa>();
			}
		}
		
		public System.Data.Linq.Table<Puesto_Temporal_Estatus> Puesto_Temporal_Estatus
		{
			get
			{
				return this.GetTable<Puesto_Temporal_Estatus>();
			}
		}
		
		public System.Data.Linq.Table<Puesto_Temporal> Puesto_Temporal
		{
			get
			{
				return this.GetTable<Puesto_Temporal>();
			}
		}
		
		public System.Data.Linq.Table<Historia_Puesto_Temporal> Historia_Puesto_Temporal
		{
			get
			{
				return this.GetTable<Historia_Puesto_Temporal>();
			}
		}
		
		public System.Data.Linq.Table<Temporal_Indicadores_Competencias> Temporal_Indicadores_Competencias
		{
			get
			{
				return this.GetTable<Temporal_Indicadores_Competencias>();
			}
		}
		
		public System.Data.Linq.Table<Sesion_Usuario> Sesion_Usuario
		{
			get
			{
				return this.GetTable<Sesion_Usuario>();
			}
		}
		
		public System.Data.Linq.Table<Interpretaciones_CP> Interpretaciones_CP
		{
			get
			{
				return this.GetTable<Interpretaciones_CP>();
			}
		}
		
		public System.Data.Linq.Table<PersonaProcesoPuestoEx> PersonaProcesoPuestoEx
		{
			get
			{
				return this.GetTable<PersonaProcesoPuestoEx>();
			}
		}
		
		public System.Data.Linq.Table<Segmento> Segmento
		{
			get
			{
				return this.GetTable<Segmento>();
			}
		}
		
		public System.Data.Linq.Table<Puesto_Segmento> Puesto_Segmento
		{
			get
			{
				return this.GetTable<Puesto_Segmento>();
			}
		}
		
		public System.Data.Linq.Table<Historia_Usuario> Historia_Usuario
		{
			get
			{
				return this.GetTable<Historia_Usuario>();
			}
		}
		
		public System.Data.Linq.Table<Estatus_Cuenta> Estatus_Cuenta
		{
			get
			{
				return this.GetTable<Estatus_Cuenta>();
			}
		}
		
		public System.Data.Linq.Table<Idioma_Catalogo> Idioma_Catalogo
		{
			get
			{
				return this.GetTable<Idioma_Catalogo>();
			}
		}
		
		public System.Data.Linq.Table<Ciudad> Ciudad
		{
			get
			{
				return this.GetTable<Ciudad>();
			}
		}
		
		public System.Data.Linq.Table<Estado> Estado
		{
			get
			{
				return this.GetTable<Estado>();
			}
		}
		
		public System.Data.Linq.Table<Estado_Civil> Estado_Civil
		{
			get
			{
				return this.GetTable<Estado_Civil>();
			}
		}
		
		public System.Data.Linq.Table<Pais> Pais
		{
			get
			{
				return this.GetTable<Pais>();
			}
		}
		
		public System.Data.Linq.Table<Puesto> Puesto
		{
			get
			{
				return this.GetTable<Puesto>();
			}
		}
		
		public System.Data.Linq.Table<Rangos_Prueba> Rangos_Prueba
		{
			get
			{
				return this.GetTable<Rangos_Prueba>();
			}
		}
		
		public System.Data.Linq.Table<Descriptor_Competencia> Descriptor_Competencia
		{
			get
			{
				return this.GetTable<Descriptor_Competencia>();
			}
		}
		
		public System.Data.Linq.Table<Interpretacion_Competencias> Interpretacion_Competencias
		{
			get
			{
				return this.GetTable<Interpretacion_Competencias>();
			}
		}
		
		public System.Data.Linq.Table<Var_Competencias> Var_Competencias
		{
			get
			{
				return this.GetTable<Var_Competencias>();
			}
		}
		
		public System.Data.Linq.Table<Recomendacion_Desarrollo> Recomendacion_Desarrollo
		{
			get
			{
				return this.GetTable<Recomendacion_Desarrollo>();
			}
		}
		
		public System.Data.Linq.Table<Interpretaciones_WON> Interpretaciones_WON
		{
			get
			{
				return this.GetTable<Interpretaciones_WON>();
			}
		}
		
		public System.Data.Linq.Table<Prueba> Prueba
		{
			get
			{
				return this.GetTable<Prueba>();
			}
		}
		
		public System.Data.Linq.Table<Color_Detalle> Color_Detalle
		{
			get
			{
				return this.GetTable<Color_Detalle>();
			}
		}
		
		public System.Data.Linq.Table<Nivel_Organizacional> Nivel_Organizacional
		{
			get
			{
				return this.GetTable<Nivel_Organizacional>();
			}
		}
		
		public System.Data.Linq.Table<Persona_Proceso_Bilingue> Persona_Proceso_Bilingue
		{
			get
			{
				return this.GetTable<Persona_Proceso_Bilingue>();
			}
		}
		
		public System.Data.Linq.Table<Carreras> Carreras
		{
			get
			{
				return this.GetTable<Carreras>();
			}
		}
		
		public System.Data.Linq.Table<Escolaridad> Escolaridad
		{
			get
			{
				return this.GetTable<Escolaridad>();
			}
		}
		
		public System.Data.Linq.Table<Nivel_Desarrollo> Nivel_Desarrollo
		{
			get
			{
				return this.GetTable<Nivel_Desarrollo>();
			}
		}
		
		public System.Data.Linq.Table<Empresa_Parametros_Empresa> Empresa_Parametros_Empresa
		{
			get
			{
				return this.GetTable<Empresa_Parametros_Empresa>();
			}
		}
		
		public System.Data.Linq.Table<CatalogoClasificacion> CatalogoClasificacion
		{
			get
			{
				return this.GetTable<CatalogoClasificacion>();
			}
		}
		
		public System.Data.Linq.Table<ConfiguracionUrlApp> ConfiguracionUrlApp
		{
			get
			{
				return this.GetTable<ConfiguracionUrlApp>();
			}
		}
		
		public System.Data.Linq.Table<EmpresaTextosInteractive> EmpresaTextosInteractive
		{
			get
			{
				return this.GetTable<EmpresaTextosInteractive>();
			}
		}
		
		public System.Data.Linq.Table<Historia_Persona> Historia_Persona
		{
			get
			{
				return this.GetTable<Historia_Persona>();
			}
		}
		
		public System.Data.Linq.Table<Persona> Persona
		{
			get
			{
				return this.GetTable<Persona>();
			}
		}
		
		public System.Data.Linq.Table<Persona_Proceso_PeopleInformation_View> Persona_Proceso_PeopleInformation_View
		{
			get
			{
				return this.GetTable<Persona_Proceso_PeopleInformation_View>();
			}
		}
		
		public System.Data.Linq.Table<Persona_Proceso> Persona_Proceso
		{
			get
			{
				return this.GetTable<Persona_Proceso>();
			}
		}
		
		public System.Data.Linq.Table<Documento_Vinculado> Documento_Vinculado
		{
			get
			{
				return this.GetTable<Documento_Vinculado>();
			}
		}
		
		public System.Data.Linq.Table<Configuracion_Correo> Configuracion_Correo
		{
			get
			{
				return this.GetTable<Configuracion_Correo>();
			}
		}
		
		[Function(Name="PyxoomUser.GetJsonReportPsiInfo")]
		public ISingleResult<GetJsonReportPsiInfoResult> GetJsonReportPsiInfo([Parameter(DbType="Int")] int? piEmpresaId, [Parameter(DbType="VarChar(MAX)")] string pcPPs, [Parameter(Name="ID_IDIOMA", DbType="Int")] int? iD_IDIOMA, [Parameter(DbType="NVarChar(100)")] string pEncryptionKeyCode)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), piEmpresaId, pcPPs, iD_IDIOMA, pEncryptionKeyCode);
			return ((ISingleResult<GetJsonReportPsiInfoResult>)(result.ReturnValue));
		}
		
		[Function(Name="Pyxoom.Interpretaciones_Kostick_Sel")]
		public ISingleResult<Interpretaciones_Kostick_SelResult> Interpretaciones_Kostick_Sel([Parameter(DbType="BigInt")] long? idpp, [Parameter(DbType="Int")] int? lng)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idpp, lng);
			return ((ISingleResult<Interpretaciones_Kostick_SelResult>)(result.ReturnValue));
		}
		
		[Function(Name="Pyxoom.Grafica_Kos")]
		public ISingleResult<Grafica_KosResult> Grafica_Kos([Parameter(DbType="BigInt")] long? idpp, [Parameter(DbType="BigInt")] long? idep, [Parameter(DbType="Int")] int? idlng)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idpp, idep, idlng);
			return ((ISingleResult<Grafica_KosResult>)(result.ReturnValue));
		}
		
		[Function(Name="Pyxoom.PersonaEncriptadaInsUpd")]
		public ISingleResult<PersonaEncriptadaInsUpdResult> PersonaEncriptadaInsUpd([Parameter(DbType="Int")] int? pIdPersona, [Parameter(DbType="VarChar(100)")] string pPrimerNombre, [Parameter(DbType="VarChar(100)")] string pApellidoPaterno, [Parameter(DbType="VarChar(100)")] string pApellidoMaterno, [Parameter(DbType="VarChar(100)")] string pFechaNacimiento, [Parameter(DbType="NVarChar(100)")] string pEncryptionKeyCode)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), pIdPersona, pPrimerNombre, pApellidoPaterno, pApellidoMaterno, pFechaNacimiento, pEncryptionKeyCode);
			return ((ISingleResult<PersonaEncriptadaInsUpdResult>)(result.ReturnValue));
		}
	}
}
