/*
 * Gives the rest of the program one Entity Framework 6 context, Entities, for reading and writing
 * the database. It connects through the connection string named Entities and refuses to build a
 * model by Code First, so the model has to come from existing mapping metadata. Tables are reached
 * through the DbSet properties, which EF fills in when the context is constructed. Stored
 * procedures are reached through wrapper methods that turn each argument into a named
 * ObjectParameter and pass the list to ObjectContext.ExecuteFunction. Wrappers with a result type
 * return an ObjectResult built from the procedure's rows, and the others return the affected-row
 * count the provider reports.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;

    /// <summary>
    /// Because it derives from DbContext, one instance holds a single change tracker and a single
    /// connection for its lifetime, and disposing it closes the connection and drops every tracked
    /// entity. DbContext instances do not support use from several threads at once, so each unit of
    /// work needs its own instance. A stored procedure run through the wrappers below goes straight
    /// to the database. If it changes rows that were already loaded through a DbSet, the tracked
    /// copies keep their old values until they are reloaded, so mixing both paths in one instance
    /// can leave stale data.
    /// </summary>
    public class Entities : DbContext
    {
        /// <summary>
        /// With the "name=" form, EF looks up a connection string called Entities in the
        /// application's configuration file and throws if none is found, rather than falling back
        /// to a database named by convention. Nothing is opened here: EF opens the connection on
        /// the first query, SaveChanges or procedure call, so a bad connection string shows up at
        /// that first use and not at construction.
        /// </summary>
        public Entities()
            : base("name=Entities")
        {
        }

        /// <summary>
        /// EF6 calls this only when it builds the model by Code First, which happens when the
        /// connection string carries no model metadata. Throwing UnintentionalCodeFirstException
        /// turns that case into an immediate failure, instead of a model inferred from the entity
        /// classes that might not match the existing schema. When metadata is present the method is
        /// never called, so model configuration added here would have no effect.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// The DbContext constructor finds each public DbSet property with a setter on this class
        /// and assigns it a set. That is why these properties are not null after construction even
        /// though nothing here sets them. They are virtual so a proxy or a test double can replace
        /// them. A type listed here but missing from the mapping metadata fails when its set is
        /// first used, with an error saying the type is not part of the model for the context.
        /// </summary>
        public virtual DbSet<Empresa> Empresa { get; set; }
        public virtual DbSet<Empresa_Parametros_Empresa> Empresa_Parametros_Empresa { get; set; }
        public virtual DbSet<Escolaridad> Escolaridad { get; set; }
        public virtual DbSet<Estado> Estado { get; set; }
        public virtual DbSet<Estatus_Persona> Estatus_Persona { get; set; }
        public virtual DbSet<Estatus_Vacante> Estatus_Vacante { get; set; }
        public virtual DbSet<Eventos> Eventos { get; set; }
        public virtual DbSet<Examen_persona> Examen_persona { get; set; }
        public virtual DbSet<Examen_Seccion_Contestada> Examen_Seccion_Contestada { get; set; }
        public virtual DbSet<Historia_Persona_Proceso> Historia_Persona_Proceso { get; set; }
        public virtual DbSet<Historia_Puesto> Historia_Puesto { get; set; }
        public virtual DbSet<Historia_Rango_Color> Historia_Rango_Color { get; set; }
        public virtual DbSet<Historia_Reclutador> Historia_Reclutador { get; set; }
        public virtual DbSet<Historia_Reclutador_Plazas> Historia_Reclutador_Plazas { get; set; }
        public virtual DbSet<Historia_Unidad_Administrativa> Historia_Unidad_Administrativa { get; set; }
        public virtual DbSet<Historia_Usuario> Historia_Usuario { get; set; }
        public virtual DbSet<Historia_Vacante> Historia_Vacante { get; set; }
        public virtual DbSet<Idioma_Catalogo> Idioma_Catalogo { get; set; }
        public virtual DbSet<Idioma_Evaluaciones> Idioma_Evaluaciones { get; set; }
        public virtual DbSet<Idioma_Persona> Idioma_Persona { get; set; }
        public virtual DbSet<Indicadores> Indicadores { get; set; }
        public virtual DbSet<Indicadores_Competencias> Indicadores_Competencias { get; set; }
        public virtual DbSet<Indicadores_Entrevista> Indicadores_Entrevista { get; set; }
        public virtual DbSet<Indicadores_Psicometria> Indicadores_Psicometria { get; set; }
        public virtual DbSet<Instruccion> Instruccion { get; set; }
        public virtual DbSet<Modulo> Modulo { get; set; }
        public virtual DbSet<Pais> Pais { get; set; }
        public virtual DbSet<Parametros_Empresa> Parametros_Empresa { get; set; }
        public virtual DbSet<Perfil> Perfil { get; set; }
        public virtual DbSet<Permisos> Permisos { get; set; }
        public virtual DbSet<Rol> Rol { get; set; }
        public virtual DbSet<Secciones> Secciones { get; set; }
        public virtual DbSet<Secciones_Rol> Secciones_Rol { get; set; }
        public virtual DbSet<Sesion_Usuario> Sesion_Usuario { get; set; }
        public virtual DbSet<Sesion_Usuario_Interactive> Sesion_Usuario_Interactive { get; set; }
        public virtual DbSet<Texto_idioma> Texto_idioma { get; set; }
        public virtual DbSet<Universidades> Universidades { get; set; }
        public virtual DbSet<Usuario> Usuario { get; set; }
        public virtual DbSet<Usuario_Roles> Usuario_Roles { get; set; }
        public virtual DbSet<Var_Competencias> Var_Competencias { get; set; }
        public virtual DbSet<Var_Psicometricas> Var_Psicometricas { get; set; }
        public virtual DbSet<Configuracion_Correo> Configuracion_Correo { get; set; }
        public virtual DbSet<Contratos> Contratos { get; set; }
        public virtual DbSet<Contratos_Modulo> Contratos_Modulo { get; set; }
        public virtual DbSet<Contratos_Prueba> Contratos_Prueba { get; set; }
        public virtual DbSet<Contratos_Usuarios> Contratos_Usuarios { get; set; }
        public virtual DbSet<Corporativo> Corporativo { get; set; }
        public virtual DbSet<Corporativo_Empresa> Corporativo_Empresa { get; set; }
        public virtual DbSet<Detalle_Competencias> Detalle_Competencias { get; set; }
        public virtual DbSet<Detalle_Psicometria> Detalle_Psicometria { get; set; }
        public virtual DbSet<Documento_Vinculado> Documento_Vinculado { get; set; }
        public virtual DbSet<Documento_Vinculado_Persona> Documento_Vinculado_Persona { get; set; }
        public virtual DbSet<Elemento_Clave> Elemento_Clave { get; set; }
        public virtual DbSet<Elemento_Unidad_Administrativa> Elemento_Unidad_Administrativa { get; set; }
        public virtual DbSet<Elemento_Unidad_Organizacional> Elemento_Unidad_Organizacional { get; set; }
        public virtual DbSet<Empresa_Accion_Empresa> Empresa_Accion_Empresa { get; set; }
        public virtual DbSet<Empresa_Carreras> Empresa_Carreras { get; set; }
        public virtual DbSet<Empresa_Nivel_Org> Empresa_Nivel_Org { get; set; }
        public virtual DbSet<Empresa_Universidades> Empresa_Universidades { get; set; }
        public virtual DbSet<Carreras> Carreras { get; set; }
        public virtual DbSet<Ciudad> Ciudad { get; set; }
        public virtual DbSet<Codigos_Guids> Codigos_Guids { get; set; }
        public virtual DbSet<Menu_Rol> Menu_Rol { get; set; }
        public virtual DbSet<Paginas_Web> Paginas_Web { get; set; }
        public virtual DbSet<Persona_Proceso_Entrevista> Persona_Proceso_Entrevista { get; set; }
        public virtual DbSet<Persona_Proceso_Examen> Persona_Proceso_Examen { get; set; }
        public virtual DbSet<Persona_Puesto> Persona_Puesto { get; set; }
        public virtual DbSet<Persona_Usuario> Persona_Usuario { get; set; }
        public virtual DbSet<Persona_Usuario_documentos> Persona_Usuario_documentos { get; set; }
        public virtual DbSet<PersonaProcesoPuestoEx> PersonaProcesoPuestoEx { get; set; }
        public virtual DbSet<Puesto> Puesto { get; set; }
        public virtual DbSet<Nivel_Configuracion_Comp> Nivel_Configuracion_Comp { get; set; }
        public virtual DbSet<Nivel_Organizacional> Nivel_Organizacional { get; set; }
        public virtual DbSet<Persona_Proceso_Bilingue> Persona_Proceso_Bilingue { get; set; }
        public virtual DbSet<Cuestionario> Cuestionario { get; set; }
        public virtual DbSet<Respuestas_examen_persona> Respuestas_examen_persona { get; set; }
        public virtual DbSet<Nivel_Configuracion_Psi> Nivel_Configuracion_Psi { get; set; }
        public virtual DbSet<Prueba_Configuracion_Psi> Prueba_Configuracion_Psi { get; set; }
        public virtual DbSet<Puesto_Configuracion_Psi> Puesto_Configuracion_Psi { get; set; }
        public virtual DbSet<Configuracion_Psi> Configuracion_Psi { get; set; }
        public virtual DbSet<Resultado_Examen_Persona_Proceso> Resultado_Examen_Persona_Proceso { get; set; }
        public virtual DbSet<Cleaver_Tablas_Normalizacion> Cleaver_Tablas_Normalizacion { get; set; }
        public virtual DbSet<Cleaver_Resultados_Examen> Cleaver_Resultados_Examen { get; set; }
        public virtual DbSet<Cleaver_Tipo_Calculo> Cleaver_Tipo_Calculo { get; set; }
        public virtual DbSet<Interpretaciones_Gordon> Interpretaciones_Gordon { get; set; }
        public virtual DbSet<Rangos_percentil> Rangos_percentil { get; set; }
        public virtual DbSet<Reclutador> Reclutador { get; set; }
        public virtual DbSet<Accion_Empresa> Accion_Empresa { get; set; }
        public virtual DbSet<Historia_Idioma_Persona> Historia_Idioma_Persona { get; set; }
        public virtual DbSet<Resultado_Compartido_Persona> Resultado_Compartido_Persona { get; set; }
        public virtual DbSet<CatalogoClasificacion> CatalogoClasificacion { get; set; }
        public virtual DbSet<Preguntas_prueba> Preguntas_prueba { get; set; }
        public virtual DbSet<Seccion_Cuestionario> Seccion_Cuestionario { get; set; }
        public virtual DbSet<Interpretaciones_Abstracta> Interpretaciones_Abstracta { get; set; }
        public virtual DbSet<Interpretaciones_Terman> Interpretaciones_Terman { get; set; }
        public virtual DbSet<Tipo_Grupo_Documento> Tipo_Grupo_Documento { get; set; }
        public virtual DbSet<Interpretaciones_Beta> Interpretaciones_Beta { get; set; }
        public virtual DbSet<Interpretaciones_Valores> Interpretaciones_Valores { get; set; }
        public virtual DbSet<Rango_Competencia> Rango_Competencia { get; set; }
        public virtual DbSet<Rango_Equivalente_Comp> Rango_Equivalente_Comp { get; set; }
        public virtual DbSet<Rango_Perfil_Competencia> Rango_Perfil_Competencia { get; set; }
        public virtual DbSet<Rango_Variable_Psi_Equivalente_Comp> Rango_Variable_Psi_Equivalente_Comp { get; set; }
        public virtual DbSet<Rangos_Interpretaciones_MMPI> Rangos_Interpretaciones_MMPI { get; set; }
        public virtual DbSet<Rangos_Prueba> Rangos_Prueba { get; set; }
        public virtual DbSet<Baremo> Baremo { get; set; }
        public virtual DbSet<Baremo_Genero> Baremo_Genero { get; set; }
        public virtual DbSet<Interpretaciones_MMPI> Interpretaciones_MMPI { get; set; }
        public virtual DbSet<Interpretaciones_Perfil_Cleaver> Interpretaciones_Perfil_Cleaver { get; set; }
        public virtual DbSet<Interpretaciones_PPV> Interpretaciones_PPV { get; set; }
        public virtual DbSet<Interpretaciones_Raven> Interpretaciones_Raven { get; set; }
        public virtual DbSet<Interpretaciones_WON> Interpretaciones_WON { get; set; }
        public virtual DbSet<Interpretaciones_Allport> Interpretaciones_Allport { get; set; }
        public virtual DbSet<Respuestas_prueba> Respuestas_prueba { get; set; }
        public virtual DbSet<Respuestas_valores> Respuestas_valores { get; set; }
        public virtual DbSet<Discrepancia> Discrepancia { get; set; }
        public virtual DbSet<Interpretaciones_Barsit> Interpretaciones_Barsit { get; set; }
        public virtual DbSet<Entrevista> Entrevista { get; set; }
        public virtual DbSet<Descriptor_Competencia> Descriptor_Competencia { get; set; }
        public virtual DbSet<Interpretacion_Competencias> Interpretacion_Competencias { get; set; }
        public virtual DbSet<Resultado_Competencia_Persona_Proceso> Resultado_Competencia_Persona_Proceso { get; set; }
        public virtual DbSet<Estado_Civil> Estado_Civil { get; set; }
        /// <summary>
        /// To this context the Temporal_ sets are ordinary entity sets. A query reads whatever the
        /// table holds when it runs. If a procedure call made through this context changes those
        /// rows, instances tracked from an earlier query are not refreshed.
        /// </summary>
        public virtual DbSet<Temporal_Resultado_examen_persona> Temporal_Resultado_examen_persona { get; set; }
        public virtual DbSet<Temporal_Cleaver_Resultados_Examen> Temporal_Cleaver_Resultados_Examen { get; set; }
        public virtual DbSet<Temporal_Indicadores> Temporal_Indicadores { get; set; }
        public virtual DbSet<Temporal_Indicadores_Competencias> Temporal_Indicadores_Competencias { get; set; }
        public virtual DbSet<Temporal_Procesos_sin_Resultados> Temporal_Procesos_sin_Resultados { get; set; }
        public virtual DbSet<Temporal_Resultado_Competencia_Persona> Temporal_Resultado_Competencia_Persona { get; set; }
        public virtual DbSet<Sesiones> Sesiones { get; set; }
        public virtual DbSet<Resultado_Final_Entrevista> Resultado_Final_Entrevista { get; set; }
        public virtual DbSet<Modelo> Modelo { get; set; }
        public virtual DbSet<Modelo_Competencias> Modelo_Competencias { get; set; }
        public virtual DbSet<Estatus_Cuenta> Estatus_Cuenta { get; set; }
        public virtual DbSet<Entrevista_Competencia_ElementoClave> Entrevista_Competencia_ElementoClave { get; set; }
        public virtual DbSet<Rango_Color> Rango_Color { get; set; }
        public virtual DbSet<Observaciones_Entrevista> Observaciones_Entrevista { get; set; }
        public virtual DbSet<Configuracion_Comp> Configuracion_Comp { get; set; }
        public virtual DbSet<Configuracion_Comp_Pruebas_Necesarias> Configuracion_Comp_Pruebas_Necesarias { get; set; }
        public virtual DbSet<Configuracion_Compartir_Documentos> Configuracion_Compartir_Documentos { get; set; }
        public virtual DbSet<Cuestionario_Prueba> Cuestionario_Prueba { get; set; }
        public virtual DbSet<Curso_Tecnico> Curso_Tecnico { get; set; }
        public virtual DbSet<Respuesta_Variable_Allport> Respuesta_Variable_Allport { get; set; }
        public virtual DbSet<Respuesta_Variable_MMPI> Respuesta_Variable_MMPI { get; set; }
        public virtual DbSet<RespuestaConfig> RespuestaConfig { get; set; }
        public virtual DbSet<Resultado_Curso_Desarrollo_Personal> Resultado_Curso_Desarrollo_Personal { get; set; }
        public virtual DbSet<Resultado_Curso_Persona_Proceso> Resultado_Curso_Persona_Proceso { get; set; }
        public virtual DbSet<Resultado_Curso_Tecnico_Proceso> Resultado_Curso_Tecnico_Proceso { get; set; }
        public virtual DbSet<Resultado_Lectura_Persona_Proceso> Resultado_Lectura_Persona_Proceso { get; set; }
        public virtual DbSet<Resultado_Recomendacion_Persona_Proceso> Resultado_Recomendacion_Persona_Proceso { get; set; }
        public virtual DbSet<Resultados_Arbol> Resultados_Arbol { get; set; }
        public virtual DbSet<Resumen_Profesional_Areas> Resumen_Profesional_Areas { get; set; }
        public virtual DbSet<Resumen_Profesional_Rangos_Dominio> Resumen_Profesional_Rangos_Dominio { get; set; }
        public virtual DbSet<Resumen_Profesional_Resultado_Candidato> Resumen_Profesional_Resultado_Candidato { get; set; }
        public virtual DbSet<Resumen_Profesional_Seccion_Caracteristica> Resumen_Profesional_Seccion_Caracteristica { get; set; }
        public virtual DbSet<Resumen_Profesional_Secciones_Areas> Resumen_Profesional_Secciones_Areas { get; set; }
        public virtual DbSet<Rango_Cleaver_Equivalente_Comp> Rango_Cleaver_Equivalente_Comp { get; set; }
        public virtual DbSet<Recomendacion_Desarrollo> Recomendacion_Desarrollo { get; set; }
        public virtual DbSet<Recomendacion_Desarrollo_Nivel_Organizacional> Recomendacion_Desarrollo_Nivel_Organizacional { get; set; }
        public virtual DbSet<Nivel_Desarrollo> Nivel_Desarrollo { get; set; }
        public virtual DbSet<Nivel_Desarrollo_Puntuacion> Nivel_Desarrollo_Puntuacion { get; set; }
        public virtual DbSet<Normalizacion_Beta> Normalizacion_Beta { get; set; }
        public virtual DbSet<Curso> Curso { get; set; }
        public virtual DbSet<Curso_Nivel_Organizacional> Curso_Nivel_Organizacional { get; set; }
        public virtual DbSet<PreguntaConfig> PreguntaConfig { get; set; }
        public virtual DbSet<CaracterSoportado> CaracterSoportado { get; set; }
        public virtual DbSet<Preguntas_Cuadro_Valores> Preguntas_Cuadro_Valores { get; set; }
        public virtual DbSet<Proceso_Reporte> Proceso_Reporte { get; set; }
        public virtual DbSet<Proceso_Reporte_Estatus> Proceso_Reporte_Estatus { get; set; }
        public virtual DbSet<Tipo_pregunta> Tipo_pregunta { get; set; }
        public virtual DbSet<Vacante> Vacante { get; set; }
        public virtual DbSet<Color_Detalle> Color_Detalle { get; set; }
        public virtual DbSet<Segmento> Segmento { get; set; }
        public virtual DbSet<Nacionalidad> Nacionalidad { get; set; }
        public virtual DbSet<Apuntes_Entrevista> Apuntes_Entrevista { get; set; }
        public virtual DbSet<Baremo_Edad> Baremo_Edad { get; set; }
        public virtual DbSet<Baremo_Equivalente> Baremo_Equivalente { get; set; }
        public virtual DbSet<Baremo_Equivalente_Beta> Baremo_Equivalente_Beta { get; set; }
        public virtual DbSet<Baremo_Equivalente_Nivel> Baremo_Equivalente_Nivel { get; set; }
        public virtual DbSet<Baremo_Equivamente_Baremo> Baremo_Equivamente_Baremo { get; set; }
        public virtual DbSet<Baremo_puntuacion> Baremo_puntuacion { get; set; }
        public virtual DbSet<CI_Abstracta> CI_Abstracta { get; set; }
        public virtual DbSet<CI_Terman> CI_Terman { get; set; }
        public virtual DbSet<Cleaver_Job_Analisis> Cleaver_Job_Analisis { get; set; }
        public virtual DbSet<Cleaver_Reglas_Interpretacion> Cleaver_Reglas_Interpretacion { get; set; }
        public virtual DbSet<Cleaver_Zonas> Cleaver_Zonas { get; set; }
        public virtual DbSet<Cleaver_Zonas_Comp> Cleaver_Zonas_Comp { get; set; }
        public virtual DbSet<Columna_Usuario_Documentos> Columna_Usuario_Documentos { get; set; }
        public virtual DbSet<Columnas_Usuario> Columnas_Usuario { get; set; }
        public virtual DbSet<Comentarios> Comentarios { get; set; }
        public virtual DbSet<Consejos_Entrevista> Consejos_Entrevista { get; set; }
        public virtual DbSet<Conversion_Beta> Conversion_Beta { get; set; }
        public virtual DbSet<Conversion_Rangos> Conversion_Rangos { get; set; }
        public virtual DbSet<Conversion_Rangos_Detalle> Conversion_Rangos_Detalle { get; set; }
        public virtual DbSet<Descriptor_Psicometricas> Descriptor_Psicometricas { get; set; }
        public virtual DbSet<Detalle_Contrato_Pagos> Detalle_Contrato_Pagos { get; set; }
        public virtual DbSet<Detalle_Cuestionario> Detalle_Cuestionario { get; set; }
        public virtual DbSet<EmpresaTextosInteractive> EmpresaTextosInteractive { get; set; }
        public virtual DbSet<Entrevistador> Entrevistador { get; set; }
        public virtual DbSet<Estatus_Requisicion> Estatus_Requisicion { get; set; }
        public virtual DbSet<Estructura_Negocio> Estructura_Negocio { get; set; }
        public virtual DbSet<Filtros> Filtros { get; set; }
        public virtual DbSet<Giro_Empresa> Giro_Empresa { get; set; }
        public virtual DbSet<Grado_Evidencia> Grado_Evidencia { get; set; }
        public virtual DbSet<Grupo_Puestos> Grupo_Puestos { get; set; }
        public virtual DbSet<Historia_Color_Detalle> Historia_Color_Detalle { get; set; }
        public virtual DbSet<Historia_Elemento_Unidad_Administrativa> Historia_Elemento_Unidad_Administrativa { get; set; }
        public virtual DbSet<Historia_Entrevistador> Historia_Entrevistador { get; set; }
        public virtual DbSet<Historia_Nivel_Organizacional> Historia_Nivel_Organizacional { get; set; }
        public virtual DbSet<Historia_Persona_Nacionalidad> Historia_Persona_Nacionalidad { get; set; }
        public virtual DbSet<Historia_Puesto_Temporal> Historia_Puesto_Temporal { get; set; }
        public virtual DbSet<Lectura> Lectura { get; set; }
        public virtual DbSet<Lectura_Nivel_Organizacional> Lectura_Nivel_Organizacional { get; set; }
        public virtual DbSet<Lifo_Combinaciones_Respuestas> Lifo_Combinaciones_Respuestas { get; set; }
        public virtual DbSet<Lifo_Tipo_Calculo> Lifo_Tipo_Calculo { get; set; }
        public virtual DbSet<Logueo> Logueo { get; set; }
        public virtual DbSet<Modelo_Competencias_Nivel> Modelo_Competencias_Nivel { get; set; }
        public virtual DbSet<Modelo_Historial> Modelo_Historial { get; set; }
        public virtual DbSet<Movil_Empresa_Color> Movil_Empresa_Color { get; set; }
        public virtual DbSet<Notificacion_Documento> Notificacion_Documento { get; set; }
        public virtual DbSet<Parametros> Parametros { get; set; }
        public virtual DbSet<Perfil_Puesto> Perfil_Puesto { get; set; }
        public virtual DbSet<Plaza_Estatus> Plaza_Estatus { get; set; }
        public virtual DbSet<Plaza_Persona> Plaza_Persona { get; set; }
        public virtual DbSet<Pregunta_Adicional> Pregunta_Adicional { get; set; }
        public virtual DbSet<Pregunta_Central> Pregunta_Central { get; set; }
        public virtual DbSet<Pregunta_Complementaria> Pregunta_Complementaria { get; set; }
        public virtual DbSet<Puesto_Estatus> Puesto_Estatus { get; set; }
        public virtual DbSet<Puesto_Temporal> Puesto_Temporal { get; set; }
        public virtual DbSet<Puesto_Temporal_Estatus> Puesto_Temporal_Estatus { get; set; }
        public virtual DbSet<Reclutador_Plazas> Reclutador_Plazas { get; set; }
        public virtual DbSet<Requisicion> Requisicion { get; set; }
        public virtual DbSet<Requisicion_Comentarios> Requisicion_Comentarios { get; set; }
        public virtual DbSet<Requisicion_Flujo> Requisicion_Flujo { get; set; }
        public virtual DbSet<Resumen_Profesional_Sub_Conocimientos> Resumen_Profesional_Sub_Conocimientos { get; set; }
        public virtual DbSet<Resumen_Profesional_Sub_Experiencia> Resumen_Profesional_Sub_Experiencia { get; set; }
        public virtual DbSet<Resumen_Profesional_Sub_Formacion> Resumen_Profesional_Sub_Formacion { get; set; }
        public virtual DbSet<Resumen_Profesional_Sub_Logros> Resumen_Profesional_Sub_Logros { get; set; }
        public virtual DbSet<Texto_Movil> Texto_Movil { get; set; }
        public virtual DbSet<TextoEncripcion> TextoEncripcion { get; set; }
        public virtual DbSet<Tipo_Aviso> Tipo_Aviso { get; set; }
        public virtual DbSet<Tipo_Competencia> Tipo_Competencia { get; set; }
        public virtual DbSet<Tipo_Consejo_Entrevista> Tipo_Consejo_Entrevista { get; set; }
        public virtual DbSet<Tipo_Contratacion> Tipo_Contratacion { get; set; }
        public virtual DbSet<Tipo_Curso> Tipo_Curso { get; set; }
        public virtual DbSet<Tipo_Licencia> Tipo_Licencia { get; set; }
        public virtual DbSet<Tipo_Prueba> Tipo_Prueba { get; set; }
        public virtual DbSet<TipoLog> TipoLog { get; set; }
        public virtual DbSet<Unidad_Administrativa> Unidad_Administrativa { get; set; }
        public virtual DbSet<Usuario_AreasInteres> Usuario_AreasInteres { get; set; }
        public virtual DbSet<usuario_columna_usuario_documentos> usuario_columna_usuario_documentos { get; set; }
        public virtual DbSet<Usuario_NewsLetter> Usuario_NewsLetter { get; set; }
        public virtual DbSet<Vacante_Perfil_Cleaver_Historico> Vacante_Perfil_Cleaver_Historico { get; set; }
        public virtual DbSet<Vacante_Persona_Estatus> Vacante_Persona_Estatus { get; set; }
        public virtual DbSet<Valores_Preguntas_Variables> Valores_Preguntas_Variables { get; set; }
        public virtual DbSet<Variable_Cleaver_Configuracion_Comp> Variable_Cleaver_Configuracion_Comp { get; set; }
        public virtual DbSet<Variable_Configuracion_Comp> Variable_Configuracion_Comp { get; set; }
        public virtual DbSet<ConfiguracionUrlApp> ConfiguracionUrlApp { get; set; }
        public virtual DbSet<Reporte_Compartido> Reporte_Compartido { get; set; }
        public virtual DbSet<Seccion_Reporte_Usuario> Seccion_Reporte_Usuario { get; set; }
        public virtual DbSet<Estatus_Proceso> Estatus_Proceso { get; set; }
        public virtual DbSet<Clasificacion_Interpretacion_Kos> Clasificacion_Interpretacion_Kos { get; set; }
        public virtual DbSet<Interpretaciones_Kos> Interpretaciones_Kos { get; set; }
        public virtual DbSet<Menu> Menu { get; set; }
        public virtual DbSet<FamiliaPsi> FamiliaPsi { get; set; }
        public virtual DbSet<FamiliaPsi_VarPsi> FamiliaPsi_VarPsi { get; set; }
        public virtual DbSet<Prueba> Prueba { get; set; }
        public virtual DbSet<Texto> Texto { get; set; }
        public virtual DbSet<Seccion_Reporte> Seccion_Reporte { get; set; }
        public virtual DbSet<Resultados_Entrevista_Competencia> Resultados_Entrevista_Competencia { get; set; }
        public virtual DbSet<Interpretaciones_CP> Interpretaciones_CP { get; set; }
        public virtual DbSet<Cuestionario_Prueba_Respuestas> Cuestionario_Prueba_Respuestas { get; set; }
        public virtual DbSet<Lifo_Interpretaciones> Lifo_Interpretaciones { get; set; }
        public virtual DbSet<Persona_Proceso> Persona_Proceso { get; set; }
        /// <summary>
        /// Persona and PersonaEncriptada are separate sets. PersonaEncriptadaInsUpd further down
        /// reaches the database through a procedure, which runs at once and is neither recorded by
        /// the change tracker nor included in SaveChanges.
        /// </summary>
        public virtual DbSet<PersonaEncriptada> PersonaEncriptada { get; set; }
        public virtual DbSet<Persona> Persona { get; set; }
        public virtual DbSet<Historia_Persona> Historia_Persona { get; set; }
        public virtual DbSet<ShortURL> ShortURL { get; set; }
        public virtual DbSet<Entrevista_VarCompetencias> Entrevista_VarCompetencias { get; set; }
    
        /// <summary>
        /// Runs the function import Resultado_Arbol_Competencias_SP and returns its rows as
        /// Resultado_Arbol_Competencias_SP_Result objects. The four nullable ints each become a
        /// named ObjectParameter before the single ExecuteFunction call. The command runs when
        /// ExecuteFunction is called, not when the result is first read. The returned ObjectResult
        /// can be enumerated only once, so a caller that needs the rows twice has to copy them into
        /// a list first.
        /// </summary>
        public virtual ObjectResult<Resultado_Arbol_Competencias_SP_Result> Resultado_Arbol_Competencias_SP(Nullable<int> procesoId, Nullable<int> configCompId, Nullable<int> empresaId, Nullable<int> nivelId)
        {
            // When procesoId has a value, the value constructor sets the value and takes the
            // parameter type from the boxed int. When it is null, the type-only constructor is
            // used, because no type can be read from null, and the parameter's value stays null so
            // the database receives NULL. For example, procesoId = 42 gives ProcesoId = 42 typed
            // int, and procesoId = null gives ProcesoId = NULL typed int.
            var procesoIdParameter = procesoId.HasValue ?
                new ObjectParameter("ProcesoId", procesoId) :
                new ObjectParameter("ProcesoId", typeof(int));
    
            // Quoted names such as ConfigCompId have to match the parameter names of the function
            // import in the model, not the C# argument names. A typo or a rename in one of these
            // strings still compiles and only fails when the call runs.
            var configCompIdParameter = configCompId.HasValue ?
                new ObjectParameter("ConfigCompId", configCompId) :
                new ObjectParameter("ConfigCompId", typeof(int));
    
            var empresaIdParameter = empresaId.HasValue ?
                new ObjectParameter("EmpresaId", empresaId) :
                new ObjectParameter("EmpresaId", typeof(int));
    
            var nivelIdParameter = nivelId.HasValue ?
                new ObjectParameter("NivelId", nivelId) :
                new ObjectParameter("NivelId", typeof(int));
    
            // The cast to IObjectContextAdapter exposes the ObjectContext that DbContext wraps,
            // because DbContext implements that interface explicitly and has no ExecuteFunction of
            // its own. The generic overload builds one result object per returned row through the
            // import's result mapping. A procedure that returns no rows yields an empty sequence,
            // not null.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Resultado_Arbol_Competencias_SP_Result>("Resultado_Arbol_Competencias_SP", procesoIdParameter, configCompIdParameter, empresaIdParameter, nivelIdParameter);
        }
    
        /// <summary>
        /// Same shape as Resultado_Arbol_Competencias_SP with a fifth, string argument CULTURE, and
        /// rows are returned as Resultado_Competencia_Persona_Save_SP_Result. For strings the test
        /// is against null only. An empty string is therefore sent as an empty string while null is
        /// sent as NULL, and the procedure may treat the two differently.
        /// </summary>
        public virtual ObjectResult<Resultado_Competencia_Persona_Save_SP_Result> Resultado_Competencia_Persona_Save_SP(Nullable<int> procesoId, Nullable<int> configCompId, Nullable<int> empresaId, Nullable<int> nivelId, string cULTURE)
        {
            var procesoIdParameter = procesoId.HasValue ?
                new ObjectParameter("ProcesoId", procesoId) :
                new ObjectParameter("ProcesoId", typeof(int));
    
            var configCompIdParameter = configCompId.HasValue ?
                new ObjectParameter("ConfigCompId", configCompId) :
                new ObjectParameter("ConfigCompId", typeof(int));
    
            var empresaIdParameter = empresaId.HasValue ?
                new ObjectParameter("EmpresaId", empresaId) :
                new ObjectParameter("EmpresaId", typeof(int));
    
            var nivelIdParameter = nivelId.HasValue ?
                new ObjectParameter("NivelId", nivelId) :
                new ObjectParameter("NivelId", typeof(int));
    
            // The null branch passes typeof(string) so the parameter still has a declared type
            // when its value is missing. cULTURE = "es-MX" goes through unchanged, with no
            // validation or normalisation of the culture text here.
            var cULTUREParameter = cULTURE != null ?
                new ObjectParameter("CULTURE", cULTURE) :
                new ObjectParameter("CULTURE", typeof(string));
    
            // The reader behind an ObjectResult stays open until the rows are read to the end or
            // the result is disposed. Depending on the provider's settings, another command on the
            // same connection can fail while that reader is open.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Resultado_Competencia_Persona_Save_SP_Result>("Resultado_Competencia_Persona_Save_SP", procesoIdParameter, configCompIdParameter, empresaIdParameter, nivelIdParameter, cULTUREParameter);
        }
    
        /// <summary>
        /// Uses the non-generic ExecuteFunction, so the int returned is the rows-affected count the
        /// provider reports for the procedure, not a value the procedure selects. Any result set
        /// the procedure produces is discarded. The count can be -1 when the procedure suppresses
        /// row counts, so on its own it does not signal success or failure.
        /// </summary>
        public virtual int Resultado_Competencias_Cursos(Nullable<int> pERSON_PROCESS_ID, Nullable<int> cOMPANY_ID, Nullable<bool> iSPROGRAM, Nullable<int> tOP_COURSES)
        {
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            var cOMPANY_IDParameter = cOMPANY_ID.HasValue ?
                new ObjectParameter("COMPANY_ID", cOMPANY_ID) :
                new ObjectParameter("COMPANY_ID", typeof(int));
    
            // ISPROGRAM can reach the procedure three ways: true, false, or NULL when the argument
            // is null. false is a real value and is sent as false, not as NULL, so a caller that
            // means no choice has to pass null.
            var iSPROGRAMParameter = iSPROGRAM.HasValue ?
                new ObjectParameter("ISPROGRAM", iSPROGRAM) :
                new ObjectParameter("ISPROGRAM", typeof(bool));
    
            // TOP_COURSES is passed as given. Zero or a negative number is not checked here and
            // reaches the procedure unchanged, so any limit on it depends on the procedure.
            var tOP_COURSESParameter = tOP_COURSES.HasValue ?
                new ObjectParameter("TOP_COURSES", tOP_COURSES) :
                new ObjectParameter("TOP_COURSES", typeof(int));
    
            // When the import declares a parameter as output, EF writes the returned value back
            // into the matching ObjectParameter. These parameters are locals, so such a value
            // would be gone once this method returns.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Resultado_Competencias_Cursos", pERSON_PROCESS_IDParameter, cOMPANY_IDParameter, iSPROGRAMParameter, tOP_COURSESParameter);
        }
    
        /// <summary>
        /// Takes the PERSON_PROCESS_ID, COMPANY_ID and TOP_COURSES arguments of
        /// Resultado_Competencias_Cursos without ISPROGRAM, and likewise returns only the
        /// affected-row count. With pERSON_PROCESS_ID = 10, cOMPANY_ID = 3 and tOP_COURSES = null,
        /// the procedure receives 10, 3 and NULL.
        /// </summary>
        public virtual int Resultado_Competencias_Cursos_Tecnicos(Nullable<int> pERSON_PROCESS_ID, Nullable<int> cOMPANY_ID, Nullable<int> tOP_COURSES)
        {
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            var cOMPANY_IDParameter = cOMPANY_ID.HasValue ?
                new ObjectParameter("COMPANY_ID", cOMPANY_ID) :
                new ObjectParameter("COMPANY_ID", typeof(int));
    
            var tOP_COURSESParameter = tOP_COURSES.HasValue ?
                new ObjectParameter("TOP_COURSES", tOP_COURSES) :
                new ObjectParameter("TOP_COURSES", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Resultado_Competencias_Cursos_Tecnicos", pERSON_PROCESS_IDParameter, cOMPANY_IDParameter, tOP_COURSESParameter);
        }
    
        /// <summary>
        /// Two-argument wrapper that returns the affected-row count. When both arguments are null
        /// the procedure receives two NULLs; nothing here prevents that.
        /// </summary>
        public virtual int Resultado_Competencias_Recomendaciones(Nullable<int> pERSON_PROCESS_ID, Nullable<int> cOMPANY_ID)
        {
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            var cOMPANY_IDParameter = cOMPANY_ID.HasValue ?
                new ObjectParameter("COMPANY_ID", cOMPANY_ID) :
                new ObjectParameter("COMPANY_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Resultado_Competencias_Recomendaciones", pERSON_PROCESS_IDParameter, cOMPANY_IDParameter);
        }
    
        /// <summary>
        /// Here EXAM_ID is a long, while most Resultado_Examen_Persona_SaveP*_SP wrappers take it
        /// as an int, so the null branch passes typeof(long) to match. Unlike most of those
        /// wrappers, this one returns typed rows (Resultado_Examen_Persona_SaveP1_SP_Result) rather
        /// than a row count.
        /// </summary>
        public virtual ObjectResult<Resultado_Examen_Persona_SaveP1_SP_Result> Resultado_Examen_Persona_SaveP1_SP(Nullable<long> eXAM_ID, Nullable<int> pERSON_PROCESS_ID)
        {
            // eXAM_ID = 5000000000 fits here because the parameter is a long. The int-typed
            // siblings could not carry that value without a cast, and the cast would overflow.
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(long));
    
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Resultado_Examen_Persona_SaveP1_SP_Result>("Resultado_Examen_Persona_SaveP1_SP", eXAM_IDParameter, pERSON_PROCESS_IDParameter);
        }
    
        /// <summary>
        /// EXAM_ID is an int in this wrapper, and the non-generic call returns only the
        /// affected-row count. For eXAM_ID = 7 and pERSON_PROCESS_ID = null, the procedure receives
        /// EXAM_ID = 7 and PERSON_PROCESS_ID = NULL.
        /// </summary>
        public virtual int Resultado_Examen_Persona_SaveP10_SP(Nullable<int> eXAM_ID, Nullable<int> pERSON_PROCESS_ID)
        {
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(int));
    
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Resultado_Examen_Persona_SaveP10_SP", eXAM_IDParameter, pERSON_PROCESS_IDParameter);
        }
    
        /// <summary>
        /// Like SaveP1, this wrapper types EXAM_ID as a long, but it returns only the affected-row
        /// count, with no rows. A caller holding an int exam id can pass it directly, because int
        /// converts implicitly to long?.
        /// </summary>
        public virtual int Resultado_Examen_Persona_SaveP12_SP(Nullable<long> eXAM_ID, Nullable<int> pERSON_PROCESS_ID)
        {
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(long));
    
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Resultado_Examen_Persona_SaveP12_SP", eXAM_IDParameter, pERSON_PROCESS_IDParameter);
        }
    
        /// <summary>
        /// Int-typed EXAM_ID followed by PERSON_PROCESS_ID, with the affected-row count as the
        /// result. Both arguments are ints, so passing them in the wrong order still compiles and
        /// silently sends each id under the other's name.
        /// </summary>
        public virtual int Resultado_Examen_Persona_SaveP13_SP(Nullable<int> eXAM_ID, Nullable<int> pERSON_PROCESS_ID)
        {
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(int));
    
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Resultado_Examen_Persona_SaveP13_SP", eXAM_IDParameter, pERSON_PROCESS_IDParameter);
        }
    
        /// <summary>
        /// Same two-int signature and count-only result as SaveP13. The only difference visible
        /// here is the procedure name passed to ExecuteFunction, so calling the wrong one of these
        /// wrappers is not caught at compile time.
        /// </summary>
        public virtual int Resultado_Examen_Persona_SaveP14_SP(Nullable<int> eXAM_ID, Nullable<int> pERSON_PROCESS_ID)
        {
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(int));
    
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Resultado_Examen_Persona_SaveP14_SP", eXAM_IDParameter, pERSON_PROCESS_IDParameter);
        }
    
        /// <summary>
        /// Two nullable ints become EXAM_ID and PERSON_PROCESS_ID, and the int returned is the
        /// provider's affected-row count. Any result set the procedure selects is not reachable
        /// through this method.
        /// </summary>
        public virtual int Resultado_Examen_Persona_SaveP7_SP(Nullable<int> eXAM_ID, Nullable<int> pERSON_PROCESS_ID)
        {
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(int));
    
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Resultado_Examen_Persona_SaveP7_SP", eXAM_IDParameter, pERSON_PROCESS_IDParameter);
        }
    
        /// <summary>
        /// Count-only wrapper with the same two int parameters as SaveP7. eXAM_ID = 3 with
        /// pERSON_PROCESS_ID = 12 sends EXAM_ID = 3 and PERSON_PROCESS_ID = 12, in that order.
        /// </summary>
        public virtual int Resultado_Examen_Persona_SaveP8_SP(Nullable<int> eXAM_ID, Nullable<int> pERSON_PROCESS_ID)
        {
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(int));
    
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Resultado_Examen_Persona_SaveP8_SP", eXAM_IDParameter, pERSON_PROCESS_IDParameter);
        }
    
        /// <summary>
        /// ID_IDIOMA comes first here, ahead of PERSON_PROCESS_ID and EXAM_ID. All three are ints,
        /// so a call written in the order of the other report wrappers compiles but sends the
        /// language id as the person-process id. Rows come back as
        /// Reporte_Interpretaciones_Cleaver_Get_SP_Result.
        /// </summary>
        public virtual ObjectResult<Reporte_Interpretaciones_Cleaver_Get_SP_Result> Reporte_Interpretaciones_Cleaver_Get_SP(Nullable<int> iD_IDIOMA, Nullable<int> pERSON_PROCESS_ID, Nullable<int> eXAM_ID)
        {
            var iD_IDIOMAParameter = iD_IDIOMA.HasValue ?
                new ObjectParameter("ID_IDIOMA", iD_IDIOMA) :
                new ObjectParameter("ID_IDIOMA", typeof(int));
    
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Reporte_Interpretaciones_Cleaver_Get_SP_Result>("Reporte_Interpretaciones_Cleaver_Get_SP", iD_IDIOMAParameter, pERSON_PROCESS_IDParameter, eXAM_IDParameter);
        }
    
        /// <summary>
        /// Single-argument wrapper. A null pROFILE_ID becomes PROFILE_ID = NULL, and the rows come
        /// back as Cuestionario_Prueba_GetQuestionsAndAnswers_SP_Result.
        /// </summary>
        public virtual ObjectResult<Cuestionario_Prueba_GetQuestionsAndAnswers_SP_Result> Cuestionario_Prueba_GetQuestionsAndAnswers_SP(Nullable<int> pROFILE_ID)
        {
            var pROFILE_IDParameter = pROFILE_ID.HasValue ?
                new ObjectParameter("PROFILE_ID", pROFILE_ID) :
                new ObjectParameter("PROFILE_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Cuestionario_Prueba_GetQuestionsAndAnswers_SP_Result>("Cuestionario_Prueba_GetQuestionsAndAnswers_SP", pROFILE_IDParameter);
        }
    
        /// <summary>
        /// Returns one nullable int per row. A NULL in that column comes back as null rather than
        /// throwing, and no rows gives an empty sequence, so FirstOrDefault on it yields null in
        /// both cases. sPP is a string, so whatever list or identifier it carries is passed as text
        /// with no parsing here.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> GetPersonProcessWithCompReport(string sPP, Nullable<bool> isComp)
        {
            var sPPParameter = sPP != null ?
                new ObjectParameter("sPP", sPP) :
                new ObjectParameter("sPP", typeof(string));
    
            var isCompParameter = isComp.HasValue ?
                new ObjectParameter("isComp", isComp) :
                new ObjectParameter("isComp", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("GetPersonProcessWithCompReport", sPPParameter, isCompParameter);
        }
    
        /// <summary>
        /// Three int filters, EXAM_ID, LANGUAGE_ID and SECTION_ID, go to the import in that order.
        /// Rows come back as GetQuestionsListByPPV_Result. Passing null for any filter sends NULL,
        /// and whether NULL means no filter is decided by the procedure.
        /// </summary>
        public virtual ObjectResult<GetQuestionsListByPPV_Result> GetQuestionsListByPPV(Nullable<int> eXAM_ID, Nullable<int> lANGUAGE_ID, Nullable<int> sECTION_ID)
        {
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(int));
    
            var lANGUAGE_IDParameter = lANGUAGE_ID.HasValue ?
                new ObjectParameter("LANGUAGE_ID", lANGUAGE_ID) :
                new ObjectParameter("LANGUAGE_ID", typeof(int));
    
            var sECTION_IDParameter = sECTION_ID.HasValue ?
                new ObjectParameter("SECTION_ID", sECTION_ID) :
                new ObjectParameter("SECTION_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetQuestionsListByPPV_Result>("GetQuestionsListByPPV", eXAM_IDParameter, lANGUAGE_IDParameter, sECTION_IDParameter);
        }

        /// <summary>
        /// Only the affected-row count comes back here, through the non-generic call, even though
        /// the procedure name contains Get. Rows the procedure selects are dropped.
        /// ID_PERSONA_PROCESO is an int in this wrapper.
        /// </summary>
        public virtual int GraficaPersonaCompetencias_GetVarCompetencias_SP(Nullable<int> iD_IDIOMA, Nullable<int> iD_PERSONA_PROCESO)
        {
            var iD_IDIOMAParameter = iD_IDIOMA.HasValue ?
                new ObjectParameter("ID_IDIOMA", iD_IDIOMA) :
                new ObjectParameter("ID_IDIOMA", typeof(int));
    
            var iD_PERSONA_PROCESOParameter = iD_PERSONA_PROCESO.HasValue ?
                new ObjectParameter("ID_PERSONA_PROCESO", iD_PERSONA_PROCESO) :
                new ObjectParameter("ID_PERSONA_PROCESO", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GraficaPersonaCompetencias_GetVarCompetencias_SP", iD_IDIOMAParameter, iD_PERSONA_PROCESOParameter);
        }
    
        /// <summary>
        /// USER_ID and COMPANY_ID are nullable ints and CULTURE is a string that is tested only
        /// against null. The call returns just the affected-row count. cULTURE = "" is sent as an
        /// empty string, while cULTURE = null is sent as NULL.
        /// </summary>
        public virtual int Personas_Informe_Competencias_Historia_Color_ByUserID_SP(Nullable<int> uSER_ID, Nullable<int> cOMPANY_ID, string cULTURE)
        {
            var uSER_IDParameter = uSER_ID.HasValue ?
                new ObjectParameter("USER_ID", uSER_ID) :
                new ObjectParameter("USER_ID", typeof(int));
    
            var cOMPANY_IDParameter = cOMPANY_ID.HasValue ?
                new ObjectParameter("COMPANY_ID", cOMPANY_ID) :
                new ObjectParameter("COMPANY_ID", typeof(int));
    
            var cULTUREParameter = cULTURE != null ?
                new ObjectParameter("CULTURE", cULTURE) :
                new ObjectParameter("CULTURE", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Personas_Informe_Competencias_Historia_Color_ByUserID_SP", uSER_IDParameter, cOMPANY_IDParameter, cULTUREParameter);
        }
    
        /// <summary>
        /// Here ID_PERSONA_PROCESO is a string, while
        /// GraficaPersonaCompetencias_GetVarCompetencias_SP and Examen_Persona_GetList_SP take a
        /// parameter of the same name as an int. Its contents are passed as text without parsing.
        /// The result is the affected-row count.
        /// </summary>
        public virtual int Personas_Informe_CompetenciasEntrevista_SP(Nullable<int> cOMPANY_ID, string iD_PERSONA_PROCESO)
        {
            var cOMPANY_IDParameter = cOMPANY_ID.HasValue ?
                new ObjectParameter("COMPANY_ID", cOMPANY_ID) :
                new ObjectParameter("COMPANY_ID", typeof(int));
    
            var iD_PERSONA_PROCESOParameter = iD_PERSONA_PROCESO != null ?
                new ObjectParameter("ID_PERSONA_PROCESO", iD_PERSONA_PROCESO) :
                new ObjectParameter("ID_PERSONA_PROCESO", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Personas_Informe_CompetenciasEntrevista_SP", cOMPANY_IDParameter, iD_PERSONA_PROCESOParameter);
        }
    
        /// <summary>
        /// Three ints (USER_ID, COMPANY_ID, PROFILE_ID) passed in that order, returning the
        /// affected-row count. No combination of nulls is rejected here.
        /// </summary>
        public virtual int Personas_InformeGrupalCompetencias_SP(Nullable<int> uSER_ID, Nullable<int> cOMPANY_ID, Nullable<int> pROFILE_ID)
        {
            var uSER_IDParameter = uSER_ID.HasValue ?
                new ObjectParameter("USER_ID", uSER_ID) :
                new ObjectParameter("USER_ID", typeof(int));
    
            var cOMPANY_IDParameter = cOMPANY_ID.HasValue ?
                new ObjectParameter("COMPANY_ID", cOMPANY_ID) :
                new ObjectParameter("COMPANY_ID", typeof(int));
    
            var pROFILE_IDParameter = pROFILE_ID.HasValue ?
                new ObjectParameter("PROFILE_ID", pROFILE_ID) :
                new ObjectParameter("PROFILE_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Personas_InformeGrupalCompetencias_SP", uSER_IDParameter, cOMPANY_IDParameter, pROFILE_IDParameter);
        }
    
        /// <summary>
        /// EXAM_ID and LANGUAGE_ID go to the import, and rows come back as
        /// Preguntas_Prueba_GetMissingLifoQuestions_SP_Result. An exam with nothing to return gives
        /// an empty ObjectResult, not null.
        /// </summary>
        public virtual ObjectResult<Preguntas_Prueba_GetMissingLifoQuestions_SP_Result> Preguntas_Prueba_GetMissingLifoQuestions_SP(Nullable<int> eXAM_ID, Nullable<int> lANGUAGE_ID)
        {
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(int));
    
            var lANGUAGE_IDParameter = lANGUAGE_ID.HasValue ?
                new ObjectParameter("LANGUAGE_ID", lANGUAGE_ID) :
                new ObjectParameter("LANGUAGE_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Preguntas_Prueba_GetMissingLifoQuestions_SP_Result>("Preguntas_Prueba_GetMissingLifoQuestions_SP", eXAM_IDParameter, lANGUAGE_IDParameter);
        }
    
        /// <summary>
        /// Adds RESTANTES to the EXAM_ID and LANGUAGE_ID pair used by the Lifo variant above. All
        /// three are ints passed unchanged, so a zero or negative RESTANTES is not caught here.
        /// </summary>
        public virtual ObjectResult<Preguntas_Prueba_GetMissingPPVQuestions_SP_Result> Preguntas_Prueba_GetMissingPPVQuestions_SP(Nullable<int> eXAM_ID, Nullable<int> lANGUAGE_ID, Nullable<int> rESTANTES)
        {
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(int));
    
            var lANGUAGE_IDParameter = lANGUAGE_ID.HasValue ?
                new ObjectParameter("LANGUAGE_ID", lANGUAGE_ID) :
                new ObjectParameter("LANGUAGE_ID", typeof(int));
    
            var rESTANTESParameter = rESTANTES.HasValue ?
                new ObjectParameter("RESTANTES", rESTANTES) :
                new ObjectParameter("RESTANTES", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Preguntas_Prueba_GetMissingPPVQuestions_SP_Result>("Preguntas_Prueba_GetMissingPPVQuestions_SP", eXAM_IDParameter, lANGUAGE_IDParameter, rESTANTESParameter);
        }
    
        /// <summary>
        /// ListaProcesos and ListaPuestos are plain strings. Whatever list format the procedure
        /// expects has to be built by the caller, since nothing here joins, splits or checks them.
        /// Returns the affected-row count.
        /// </summary>
        public virtual int Temporal_Indicadores_Competencia_Persona_Save_SP(Nullable<int> usuarioId, string listaProcesos, string listaPuestos, Nullable<int> empresaId)
        {
            var usuarioIdParameter = usuarioId.HasValue ?
                new ObjectParameter("UsuarioId", usuarioId) :
                new ObjectParameter("UsuarioId", typeof(int));
    
            var listaProcesosParameter = listaProcesos != null ?
                new ObjectParameter("ListaProcesos", listaProcesos) :
                new ObjectParameter("ListaProcesos", typeof(string));
    
            var listaPuestosParameter = listaPuestos != null ?
                new ObjectParameter("ListaPuestos", listaPuestos) :
                new ObjectParameter("ListaPuestos", typeof(string));
    
            var empresaIdParameter = empresaId.HasValue ?
                new ObjectParameter("EmpresaId", empresaId) :
                new ObjectParameter("EmpresaId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Temporal_Indicadores_Competencia_Persona_Save_SP", usuarioIdParameter, listaProcesosParameter, listaPuestosParameter, empresaIdParameter);
        }
    
        /// <summary>
        /// Takes the same four arguments in the same order as
        /// Temporal_Indicadores_Competencia_Persona_Save_SP, but reads a single nullable-int column
        /// from the procedure's rows instead of returning a row count. A NULL in that column
        /// arrives as null.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> Temporal_Resultado_Competencia_Persona_Save_SP(Nullable<int> usuarioId, string listaProcesos, string listaPuestos, Nullable<int> empresaId)
        {
            var usuarioIdParameter = usuarioId.HasValue ?
                new ObjectParameter("UsuarioId", usuarioId) :
                new ObjectParameter("UsuarioId", typeof(int));
    
            var listaProcesosParameter = listaProcesos != null ?
                new ObjectParameter("ListaProcesos", listaProcesos) :
                new ObjectParameter("ListaProcesos", typeof(string));
    
            var listaPuestosParameter = listaPuestos != null ?
                new ObjectParameter("ListaPuestos", listaPuestos) :
                new ObjectParameter("ListaPuestos", typeof(string));
    
            var empresaIdParameter = empresaId.HasValue ?
                new ObjectParameter("EmpresaId", empresaId) :
                new ObjectParameter("EmpresaId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("Temporal_Resultado_Competencia_Persona_Save_SP", usuarioIdParameter, listaProcesosParameter, listaPuestosParameter, empresaIdParameter);
        }
    
        /// <summary>
        /// Six parameters. EsComparativo is a three-way nullable bool, and pEncryptionKeyCode is
        /// forwarded as an ordinary string parameter with no handling here. The non-generic call
        /// returns only the affected-row count, so any rows the procedure selects are discarded.
        /// </summary>
        public virtual int Temporal_Resultados_GetData_SP(Nullable<int> usuarioId, Nullable<bool> esComparativo, string listaProcesos, string listaPuestos, Nullable<int> empresaId, string pEncryptionKeyCode)
        {
            var usuarioIdParameter = usuarioId.HasValue ?
                new ObjectParameter("UsuarioId", usuarioId) :
                new ObjectParameter("UsuarioId", typeof(int));
    
            var esComparativoParameter = esComparativo.HasValue ?
                new ObjectParameter("EsComparativo", esComparativo) :
                new ObjectParameter("EsComparativo", typeof(bool));
    
            var listaProcesosParameter = listaProcesos != null ?
                new ObjectParameter("ListaProcesos", listaProcesos) :
                new ObjectParameter("ListaProcesos", typeof(string));
    
            var listaPuestosParameter = listaPuestos != null ?
                new ObjectParameter("ListaPuestos", listaPuestos) :
                new ObjectParameter("ListaPuestos", typeof(string));
    
            var empresaIdParameter = empresaId.HasValue ?
                new ObjectParameter("EmpresaId", empresaId) :
                new ObjectParameter("EmpresaId", typeof(int));
    
            // pEncryptionKeyCode is tested only against null, so an empty string is sent as an
            // empty string.
            var pEncryptionKeyCodeParameter = pEncryptionKeyCode != null ?
                new ObjectParameter("pEncryptionKeyCode", pEncryptionKeyCode) :
                new ObjectParameter("pEncryptionKeyCode", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Temporal_Resultados_GetData_SP", usuarioIdParameter, esComparativoParameter, listaProcesosParameter, listaPuestosParameter, empresaIdParameter, pEncryptionKeyCodeParameter);
        }
    
        /// <summary>
        /// One idEmpresa argument; rows come back as ObtenerEmpresaPruebas_Sel_Result. idEmpresa =
        /// null sends NULL rather than being rejected.
        /// </summary>
        public virtual ObjectResult<ObtenerEmpresaPruebas_Sel_Result> ObtenerEmpresaPruebas_Sel(Nullable<int> idEmpresa)
        {
            var idEmpresaParameter = idEmpresa.HasValue ?
                new ObjectParameter("idEmpresa", idEmpresa) :
                new ObjectParameter("idEmpresa", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ObtenerEmpresaPruebas_Sel_Result>("ObtenerEmpresaPruebas_Sel", idEmpresaParameter);
        }
    
        /// <summary>
        /// PERSON_PROCESS_ID is an int and CODE is a string passed as given, with no trimming or
        /// case change. Rows come back as Examen_Get_ByPersonID_SP_Result.
        /// </summary>
        public virtual ObjectResult<Examen_Get_ByPersonID_SP_Result> Examen_Get_ByPersonID_SP(Nullable<int> pERSON_PROCESS_ID, string cODE)
        {
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            var cODEParameter = cODE != null ?
                new ObjectParameter("CODE", cODE) :
                new ObjectParameter("CODE", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Examen_Get_ByPersonID_SP_Result>("Examen_Get_ByPersonID_SP", pERSON_PROCESS_IDParameter, cODEParameter);
        }
    
        /// <summary>
        /// ID_IDIOMA comes before ID_PERSONA_PROCESO, and both are ints, so swapped arguments
        /// compile. Only the affected-row count is returned.
        /// </summary>
        public virtual int Examen_Persona_GetList_SP(Nullable<int> iD_IDIOMA, Nullable<int> iD_PERSONA_PROCESO)
        {
            var iD_IDIOMAParameter = iD_IDIOMA.HasValue ?
                new ObjectParameter("ID_IDIOMA", iD_IDIOMA) :
                new ObjectParameter("ID_IDIOMA", typeof(int));
    
            var iD_PERSONA_PROCESOParameter = iD_PERSONA_PROCESO.HasValue ?
                new ObjectParameter("ID_PERSONA_PROCESO", iD_PERSONA_PROCESO) :
                new ObjectParameter("ID_PERSONA_PROCESO", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Examen_Persona_GetList_SP", iD_IDIOMAParameter, iD_PERSONA_PROCESOParameter);
        }
    
        /// <summary>
        /// TEST_CODE travels as text next to the int PERSON_PROCESS_ID. Rows come back as
        /// Reporte_ExamenPersona_Normalizacion_SP_Result, and an empty result is an empty sequence.
        /// </summary>
        public virtual ObjectResult<Reporte_ExamenPersona_Normalizacion_SP_Result> Reporte_ExamenPersona_Normalizacion_SP(Nullable<int> pERSON_PROCESS_ID, string tEST_CODE)
        {
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            var tEST_CODEParameter = tEST_CODE != null ?
                new ObjectParameter("TEST_CODE", tEST_CODE) :
                new ObjectParameter("TEST_CODE", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Reporte_ExamenPersona_Normalizacion_SP_Result>("Reporte_ExamenPersona_Normalizacion_SP", pERSON_PROCESS_IDParameter, tEST_CODEParameter);
        }

        /// <summary>
        /// Single PERSONA_PROCESO_ID argument. The non-generic call returns the affected-row count,
        /// so any cover data the procedure selects is not available from this wrapper.
        /// </summary>
        public virtual int Reporte_GetPortadaInfo_Integral_SP(Nullable<int> pERSONA_PROCESO_ID)
        {
            var pERSONA_PROCESO_IDParameter = pERSONA_PROCESO_ID.HasValue ?
                new ObjectParameter("PERSONA_PROCESO_ID", pERSONA_PROCESO_ID) :
                new ObjectParameter("PERSONA_PROCESO_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Reporte_GetPortadaInfo_Integral_SP", pERSONA_PROCESO_IDParameter);
        }
    
        /// <summary>
        /// Adds EXAMEN_PERSONA_ID, typed int here, to the PERSONA_PROCESO_ID of the wrapper above.
        /// Only the row count comes back.
        /// </summary>
        public virtual int Reporte_GetPortadaInfo_IPM_SP(Nullable<int> pERSONA_PROCESO_ID, Nullable<int> eXAMEN_PERSONA_ID)
        {
            var pERSONA_PROCESO_IDParameter = pERSONA_PROCESO_ID.HasValue ?
                new ObjectParameter("PERSONA_PROCESO_ID", pERSONA_PROCESO_ID) :
                new ObjectParameter("PERSONA_PROCESO_ID", typeof(int));
    
            var eXAMEN_PERSONA_IDParameter = eXAMEN_PERSONA_ID.HasValue ?
                new ObjectParameter("EXAMEN_PERSONA_ID", eXAMEN_PERSONA_ID) :
                new ObjectParameter("EXAMEN_PERSONA_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Reporte_GetPortadaInfo_IPM_SP", pERSONA_PROCESO_IDParameter, eXAMEN_PERSONA_IDParameter);
        }
    
        /// <summary>
        /// Adds a string REPORT_TYPE to the two int ids of Reporte_GetPortadaInfo_IPM_SP. The
        /// string is passed unchanged and NULL is sent when it is null. Returns the affected-row
        /// count.
        /// </summary>
        public virtual int Reporte_GetPortadaInfo_SP(Nullable<int> pERSONA_PROCESO_ID, Nullable<int> eXAMEN_PERSONA_ID, string rEPORT_TYPE)
        {
            var pERSONA_PROCESO_IDParameter = pERSONA_PROCESO_ID.HasValue ?
                new ObjectParameter("PERSONA_PROCESO_ID", pERSONA_PROCESO_ID) :
                new ObjectParameter("PERSONA_PROCESO_ID", typeof(int));
    
            var eXAMEN_PERSONA_IDParameter = eXAMEN_PERSONA_ID.HasValue ?
                new ObjectParameter("EXAMEN_PERSONA_ID", eXAMEN_PERSONA_ID) :
                new ObjectParameter("EXAMEN_PERSONA_ID", typeof(int));
    
            var rEPORT_TYPEParameter = rEPORT_TYPE != null ?
                new ObjectParameter("REPORT_TYPE", rEPORT_TYPE) :
                new ObjectParameter("REPORT_TYPE", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Reporte_GetPortadaInfo_SP", pERSONA_PROCESO_IDParameter, eXAMEN_PERSONA_IDParameter, rEPORT_TYPEParameter);
        }
    
        /// <summary>
        /// One COMPANY_ID argument; rows come back as Reporte_Grado_Evidencia_GetDegrees_SP_Result.
        /// The ObjectResult is read once and then exhausted.
        /// </summary>
        public virtual ObjectResult<Reporte_Grado_Evidencia_GetDegrees_SP_Result> Reporte_Grado_Evidencia_GetDegrees_SP(Nullable<int> cOMPANY_ID)
        {
            var cOMPANY_IDParameter = cOMPANY_ID.HasValue ?
                new ObjectParameter("COMPANY_ID", cOMPANY_ID) :
                new ObjectParameter("COMPANY_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Reporte_Grado_Evidencia_GetDegrees_SP_Result>("Reporte_Grado_Evidencia_GetDegrees_SP", cOMPANY_IDParameter);
        }
    
        /// <summary>
        /// EXAMEN_PERSONA_ID is a long in this wrapper but an int in Reporte_GetPortadaInfo_IPM_SP
        /// and Reporte_GetPortadaInfo_SP, and the null branch's typeof(long) keeps the declared
        /// type consistent. ABREVIATURA is sent as text.
        /// </summary>
        public virtual ObjectResult<Reporte_Integral_GetIndicadores_SP_Result> Reporte_Integral_GetIndicadores_SP(Nullable<int> pERSONA_PROCESO_ID, Nullable<long> eXAMEN_PERSONA_ID, string aBREVIATURA)
        {
            var pERSONA_PROCESO_IDParameter = pERSONA_PROCESO_ID.HasValue ?
                new ObjectParameter("PERSONA_PROCESO_ID", pERSONA_PROCESO_ID) :
                new ObjectParameter("PERSONA_PROCESO_ID", typeof(int));
    
            var eXAMEN_PERSONA_IDParameter = eXAMEN_PERSONA_ID.HasValue ?
                new ObjectParameter("EXAMEN_PERSONA_ID", eXAMEN_PERSONA_ID) :
                new ObjectParameter("EXAMEN_PERSONA_ID", typeof(long));
    
            var aBREVIATURAParameter = aBREVIATURA != null ?
                new ObjectParameter("ABREVIATURA", aBREVIATURA) :
                new ObjectParameter("ABREVIATURA", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Reporte_Integral_GetIndicadores_SP_Result>("Reporte_Integral_GetIndicadores_SP", pERSONA_PROCESO_IDParameter, eXAMEN_PERSONA_IDParameter, aBREVIATURAParameter);
        }
    
        /// <summary>
        /// A single PERSON_PROCESS_ID, returning Reporte_Integral_GetTest_SP_Result rows. The
        /// argument name here is PERSON_PROCESS_ID, while the neighbouring
        /// Reporte_Integral_GetIndicadores_SP and Reporte_GetPortadaInfo wrappers use
        /// PERSONA_PROCESO_ID, and each string has to match its own import.
        /// </summary>
        public virtual ObjectResult<Reporte_Integral_GetTest_SP_Result> Reporte_Integral_GetTest_SP(Nullable<int> pERSON_PROCESS_ID)
        {
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Reporte_Integral_GetTest_SP_Result>("Reporte_Integral_GetTest_SP", pERSON_PROCESS_IDParameter);
        }
    
        /// <summary>
        /// Takes PERSON_PROCESS_ID first and EXAM_ID second. The Allport and Barsit wrappers below
        /// use the reverse order, and since all of these are ints a call copied from one to the
        /// other compiles with the ids swapped.
        /// </summary>
        public virtual ObjectResult<Reporte_Interpretaciones_Abstracta_Get_SP_Result> Reporte_Interpretaciones_Abstracta_Get_SP(Nullable<int> pERSON_PROCESS_ID, Nullable<int> eXAM_ID)
        {
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Reporte_Interpretaciones_Abstracta_Get_SP_Result>("Reporte_Interpretaciones_Abstracta_Get_SP", pERSON_PROCESS_IDParameter, eXAM_IDParameter);
        }
    
        /// <summary>
        /// EXAM_ID comes first here, then PERSON_PROCESS_ID, unlike the Abstracta wrapper above.
        /// For eXAM_ID = 4 and pERSON_PROCESS_ID = 90, the procedure receives EXAM_ID = 4 and
        /// PERSON_PROCESS_ID = 90.
        /// </summary>
        public virtual ObjectResult<Reporte_Interpretaciones_Allport_Get_SP_Result> Reporte_Interpretaciones_Allport_Get_SP(Nullable<int> eXAM_ID, Nullable<int> pERSON_PROCESS_ID)
        {
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(int));
    
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Reporte_Interpretaciones_Allport_Get_SP_Result>("Reporte_Interpretaciones_Allport_Get_SP", eXAM_IDParameter, pERSON_PROCESS_IDParameter);
        }
    
        /// <summary>
        /// Same EXAM_ID-then-PERSON_PROCESS_ID order as the Allport wrapper, with rows returned as
        /// Reporte_Interpretaciones_Barsit_Get_SP_Result.
        /// </summary>
        public virtual ObjectResult<Reporte_Interpretaciones_Barsit_Get_SP_Result> Reporte_Interpretaciones_Barsit_Get_SP(Nullable<int> eXAM_ID, Nullable<int> pERSON_PROCESS_ID)
        {
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(int));
    
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Reporte_Interpretaciones_Barsit_Get_SP_Result>("Reporte_Interpretaciones_Barsit_Get_SP", eXAM_IDParameter, pERSON_PROCESS_IDParameter);
        }
    
        /// <summary>
        /// Back to PERSON_PROCESS_ID first and EXAM_ID second. Rows come back as
        /// Reporte_Interpretaciones_Beta_Get_SP_Result, and an empty result is an empty sequence,
        /// not null.
        /// </summary>
        public virtual ObjectResult<Reporte_Interpretaciones_Beta_Get_SP_Result> Reporte_Interpretaciones_Beta_Get_SP(Nullable<int> pERSON_PROCESS_ID, Nullable<int> eXAM_ID)
        {
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Reporte_Interpretaciones_Beta_Get_SP_Result>("Reporte_Interpretaciones_Beta_Get_SP", pERSON_PROCESS_IDParameter, eXAM_IDParameter);
        }
    
        /// <summary>
        /// The only interpretation wrapper here with a single argument and an int return. It
        /// reports the affected-row count, so any interpretation rows the procedure selects are not
        /// returned to the caller.
        /// </summary>
        public virtual int Reporte_Interpretaciones_Entrevista_Get_SP(Nullable<int> pERSON_PROCESS_ID)
        {
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Reporte_Interpretaciones_Entrevista_Get_SP", pERSON_PROCESS_IDParameter);
        }
    
        /// <summary>
        /// PERSON_PROCESS_ID then EXAM_ID, both ints, returning
        /// Reporte_Interpretaciones_Gordon_Get_SP_Result rows that can be enumerated once.
        /// </summary>
        public virtual ObjectResult<Reporte_Interpretaciones_Gordon_Get_SP_Result> Reporte_Interpretaciones_Gordon_Get_SP(Nullable<int> pERSON_PROCESS_ID, Nullable<int> eXAM_ID)
        {
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Reporte_Interpretaciones_Gordon_Get_SP_Result>("Reporte_Interpretaciones_Gordon_Get_SP", pERSON_PROCESS_IDParameter, eXAM_IDParameter);
        }
    
        /// <summary>
        /// Shares its argument order and types with the Saludables wrapper below. The two differ
        /// only in procedure name and result type.
        /// </summary>
        public virtual ObjectResult<Reporte_Interpretaciones_IPM_Disfuncionales_Get_SP_Result> Reporte_Interpretaciones_IPM_Disfuncionales_Get_SP(Nullable<int> pERSON_PROCESS_ID, Nullable<int> eXAM_ID)
        {
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Reporte_Interpretaciones_IPM_Disfuncionales_Get_SP_Result>("Reporte_Interpretaciones_IPM_Disfuncionales_Get_SP", pERSON_PROCESS_IDParameter, eXAM_IDParameter);
        }
    
        /// <summary>
        /// PERSON_PROCESS_ID then EXAM_ID. Rows map to
        /// Reporte_Interpretaciones_IPM_Saludables_Get_SP_Result through the import's result
        /// mapping, so a column the procedure no longer returns surfaces as a mapping error when
        /// the rows are read.
        /// </summary>
        public virtual ObjectResult<Reporte_Interpretaciones_IPM_Saludables_Get_SP_Result> Reporte_Interpretaciones_IPM_Saludables_Get_SP(Nullable<int> pERSON_PROCESS_ID, Nullable<int> eXAM_ID)
        {
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Reporte_Interpretaciones_IPM_Saludables_Get_SP_Result>("Reporte_Interpretaciones_IPM_Saludables_Get_SP", pERSON_PROCESS_IDParameter, eXAM_IDParameter);
        }
    
        /// <summary>
        /// Two int ids in PERSON_PROCESS_ID, EXAM_ID order. A null for either sends NULL rather
        /// than failing in C#.
        /// </summary>
        public virtual ObjectResult<Reporte_Interpretaciones_Raven_Get_SP_Result> Reporte_Interpretaciones_Raven_Get_SP(Nullable<int> pERSON_PROCESS_ID, Nullable<int> eXAM_ID)
        {
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Reporte_Interpretaciones_Raven_Get_SP_Result>("Reporte_Interpretaciones_Raven_Get_SP", pERSON_PROCESS_IDParameter, eXAM_IDParameter);
        }
    
        /// <summary>
        /// Same two-int shape as the Raven wrapper, returning
        /// Reporte_Interpretaciones_Terman_Get_SP_Result rows.
        /// </summary>
        public virtual ObjectResult<Reporte_Interpretaciones_Terman_Get_SP_Result> Reporte_Interpretaciones_Terman_Get_SP(Nullable<int> pERSON_PROCESS_ID, Nullable<int> eXAM_ID)
        {
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Reporte_Interpretaciones_Terman_Get_SP_Result>("Reporte_Interpretaciones_Terman_Get_SP", pERSON_PROCESS_IDParameter, eXAM_IDParameter);
        }
    
        /// <summary>
        /// PERSON_PROCESS_ID then EXAM_ID, returning Reporte_Interpretaciones_Valores_Get_SP_Result
        /// rows that are read once.
        /// </summary>
        public virtual ObjectResult<Reporte_Interpretaciones_Valores_Get_SP_Result> Reporte_Interpretaciones_Valores_Get_SP(Nullable<int> pERSON_PROCESS_ID, Nullable<int> eXAM_ID)
        {
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Reporte_Interpretaciones_Valores_Get_SP_Result>("Reporte_Interpretaciones_Valores_Get_SP", pERSON_PROCESS_IDParameter, eXAM_IDParameter);
        }
    
        /// <summary>
        /// EXAM_ID is a long here, and the second parameter is named PERSON_PROCESS without the _ID
        /// suffix used elsewhere. That string has to match the import exactly. ID_IDIOMA comes
        /// last.
        /// </summary>
        public virtual ObjectResult<Reporte_Interpretacions_Lifo_Get_SP_Result> Reporte_Interpretacions_Lifo_Get_SP(Nullable<long> eXAM_ID, Nullable<int> pERSON_PROCESS, Nullable<int> iD_IDIOMA)
        {
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(long));
    
            var pERSON_PROCESSParameter = pERSON_PROCESS.HasValue ?
                new ObjectParameter("PERSON_PROCESS", pERSON_PROCESS) :
                new ObjectParameter("PERSON_PROCESS", typeof(int));
    
            var iD_IDIOMAParameter = iD_IDIOMA.HasValue ?
                new ObjectParameter("ID_IDIOMA", iD_IDIOMA) :
                new ObjectParameter("ID_IDIOMA", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Reporte_Interpretacions_Lifo_Get_SP_Result>("Reporte_Interpretacions_Lifo_Get_SP", eXAM_IDParameter, pERSON_PROCESSParameter, iD_IDIOMAParameter);
        }
    
        /// <summary>
        /// idPersonaProceso, activa and idEmpresa go in that order. activa is a three-way nullable
        /// bool, so false is sent as false and only null becomes NULL. Rows come back as
        /// Buscar_Puesto_Sel_Result.
        /// </summary>
        public virtual ObjectResult<Buscar_Puesto_Sel_Result> Buscar_Puesto_Sel(Nullable<int> idPersonaProceso, Nullable<bool> activa, Nullable<int> idEmpresa)
        {
            var idPersonaProcesoParameter = idPersonaProceso.HasValue ?
                new ObjectParameter("idPersonaProceso", idPersonaProceso) :
                new ObjectParameter("idPersonaProceso", typeof(int));
    
            var activaParameter = activa.HasValue ?
                new ObjectParameter("activa", activa) :
                new ObjectParameter("activa", typeof(bool));
    
            var idEmpresaParameter = idEmpresa.HasValue ?
                new ObjectParameter("idEmpresa", idEmpresa) :
                new ObjectParameter("idEmpresa", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Buscar_Puesto_Sel_Result>("Buscar_Puesto_Sel", idPersonaProcesoParameter, activaParameter, idEmpresaParameter);
        }
    
        /// <summary>
        /// Parameter names here are lower camel case (processID, companyId, activa), unlike the
        /// upper-case names of most other imports, and each has to match the model's spelling
        /// exactly. Rows come back as LevelConfig_Result.
        /// </summary>
        public virtual ObjectResult<LevelConfig_Result> LevelConfig(Nullable<int> processID, Nullable<int> companyId, Nullable<bool> activa)
        {
            var processIDParameter = processID.HasValue ?
                new ObjectParameter("processID", processID) :
                new ObjectParameter("processID", typeof(int));
    
            var companyIdParameter = companyId.HasValue ?
                new ObjectParameter("companyId", companyId) :
                new ObjectParameter("companyId", typeof(int));

            var activaParameter = activa.HasValue ?
                new ObjectParameter("activa", activa) :
                new ObjectParameter("activa", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<LevelConfig_Result>("LevelConfig", processIDParameter, companyIdParameter, activaParameter);
        }
    
        /// <summary>
        /// One idPersona argument returning ObtenerRendimientosPersona_Sel_Result rows. A null
        /// argument sends NULL instead of throwing.
        /// </summary>
        public virtual ObjectResult<ObtenerRendimientosPersona_Sel_Result> ObtenerRendimientosPersona_Sel(Nullable<int> idPersona)
        {
            var idPersonaParameter = idPersona.HasValue ?
                new ObjectParameter("idPersona", idPersona) :
                new ObjectParameter("idPersona", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ObtenerRendimientosPersona_Sel_Result>("ObtenerRendimientosPersona_Sel", idPersonaParameter);
        }
    
        /// <summary>
        /// One idEmpresa argument returning ObtenerPuestoEmpresa_Result rows. The ObjectResult
        /// cannot be enumerated a second time.
        /// </summary>
        public virtual ObjectResult<ObtenerPuestoEmpresa_Result> ObtenerPuestoEmpresa(Nullable<int> idEmpresa)
        {
            var idEmpresaParameter = idEmpresa.HasValue ?
                new ObjectParameter("idEmpresa", idEmpresa) :
                new ObjectParameter("idEmpresa", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ObtenerPuestoEmpresa_Result>("ObtenerPuestoEmpresa", idEmpresaParameter);
        }
    
        /// <summary>
        /// Four parameters with LANGUAGE_ID first and EXAM_ID typed as a long. Rows come back as
        /// Resultado_Examen_Persona_CleaverCalcularIndicadores_SP_Result. A caller passing an int
        /// for EXAM_ID converts implicitly, but mixing up the int arguments LANGUAGE_ID,
        /// PERSON_PROCESS_ID and COMPANY_ID still compiles.
        /// </summary>
        public virtual ObjectResult<Resultado_Examen_Persona_CleaverCalcularIndicadores_SP_Result> Resultado_Examen_Persona_CleaverCalcularIndicadores_SP(Nullable<int> lANGUAGE_ID, Nullable<int> pERSON_PROCESS_ID, Nullable<long> eXAM_ID, Nullable<int> cOMPANY_ID)
        {
            var lANGUAGE_IDParameter = lANGUAGE_ID.HasValue ?
                new ObjectParameter("LANGUAGE_ID", lANGUAGE_ID) :
                new ObjectParameter("LANGUAGE_ID", typeof(int));
    
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(long));
    
            var cOMPANY_IDParameter = cOMPANY_ID.HasValue ?
                new ObjectParameter("COMPANY_ID", cOMPANY_ID) :
                new ObjectParameter("COMPANY_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Resultado_Examen_Persona_CleaverCalcularIndicadores_SP_Result>("Resultado_Examen_Persona_CleaverCalcularIndicadores_SP", lANGUAGE_IDParameter, pERSON_PROCESS_IDParameter, eXAM_IDParameter, cOMPANY_IDParameter);
        }
    
        /// <summary>
        /// EXAM_ID as a long, then PERSON_PROCESS_ID. Only the affected-row count comes back, so
        /// anything the procedure computes is visible only by reading the database afterwards.
        /// </summary>
        public virtual int Resultado_Examen_Persona_CalculateIndicators_SP(Nullable<long> eXAM_ID, Nullable<int> pERSON_PROCESS_ID)
        {
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(long));
    
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Resultado_Examen_Persona_CalculateIndicators_SP", eXAM_IDParameter, pERSON_PROCESS_IDParameter);
        }
    
        /// <summary>
        /// Builds twenty parameters and reads a single nullable-int column from the procedure's
        /// rows. It takes the same twenty arguments in the same order as
        /// Procesos_GetPersonProcessFilter_SP, and each filter left null is sent as NULL. An empty
        /// result gives an empty sequence, so FirstOrDefault returns null rather than zero.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> Procesos_GetPeopleCount_SP(string qUICKSEARCH, Nullable<int> vACANT_ID, string nAMES, string fIRSTLASTNAME, string sECONDLASTNAME, string lEVEL_ID, string jOB_POSITION_ID, Nullable<bool> cRITICALRESOURCE, string pERSON_STATUS_ID, string uNIVERSITY_ID, string cAREER_ID, string iDENTIFICADOR, Nullable<System.DateTime> bEGIN_DATE, Nullable<System.DateTime> eND_DATE, Nullable<decimal> bEGIN_YIELD_RANGE, Nullable<decimal> eND_YIELD_RANGE, Nullable<int> lOGGED_PERSON_ID, Nullable<int> cOMPANY_ID, Nullable<int> eSTATUS_PROCESO, string vACANCY)
        {
            var qUICKSEARCHParameter = qUICKSEARCH != null ?
                new ObjectParameter("QUICKSEARCH", qUICKSEARCH) :
                new ObjectParameter("QUICKSEARCH", typeof(string));
    
            var vACANT_IDParameter = vACANT_ID.HasValue ?
                new ObjectParameter("VACANT_ID", vACANT_ID) :
                new ObjectParameter("VACANT_ID", typeof(int));
    
            var nAMESParameter = nAMES != null ?
                new ObjectParameter("NAMES", nAMES) :
                new ObjectParameter("NAMES", typeof(string));
    
            var fIRSTLASTNAMEParameter = fIRSTLASTNAME != null ?
                new ObjectParameter("FIRSTLASTNAME", fIRSTLASTNAME) :
                new ObjectParameter("FIRSTLASTNAME", typeof(string));
    
            var sECONDLASTNAMEParameter = sECONDLASTNAME != null ?
                new ObjectParameter("SECONDLASTNAME", sECONDLASTNAME) :
                new ObjectParameter("SECONDLASTNAME", typeof(string));
    
            // LEVEL_ID, JOB_POSITION_ID, PERSON_STATUS_ID, UNIVERSITY_ID and CAREER_ID are strings
            // even though their names end in ID. Any list of ids they carry is formatted by the
            // caller and passed as text.
            var lEVEL_IDParameter = lEVEL_ID != null ?
                new ObjectParameter("LEVEL_ID", lEVEL_ID) :
                new ObjectParameter("LEVEL_ID", typeof(string));
    
            var jOB_POSITION_IDParameter = jOB_POSITION_ID != null ?
                new ObjectParameter("JOB_POSITION_ID", jOB_POSITION_ID) :
                new ObjectParameter("JOB_POSITION_ID", typeof(string));
    
            // CRITICALRESOURCE is a nullable bool, so false filters as false and only null becomes
            // NULL.
            var cRITICALRESOURCEParameter = cRITICALRESOURCE.HasValue ?
                new ObjectParameter("CRITICALRESOURCE", cRITICALRESOURCE) :
                new ObjectParameter("CRITICALRESOURCE", typeof(bool));
    
            var pERSON_STATUS_IDParameter = pERSON_STATUS_ID != null ?
                new ObjectParameter("PERSON_STATUS_ID", pERSON_STATUS_ID) :
                new ObjectParameter("PERSON_STATUS_ID", typeof(string));
    
            var uNIVERSITY_IDParameter = uNIVERSITY_ID != null ?
                new ObjectParameter("UNIVERSITY_ID", uNIVERSITY_ID) :
                new ObjectParameter("UNIVERSITY_ID", typeof(string));
    
            var cAREER_IDParameter = cAREER_ID != null ?
                new ObjectParameter("CAREER_ID", cAREER_ID) :
                new ObjectParameter("CAREER_ID", typeof(string));
    
            var iDENTIFICADORParameter = iDENTIFICADOR != null ?
                new ObjectParameter("IDENTIFICADOR", iDENTIFICADOR) :
                new ObjectParameter("IDENTIFICADOR", typeof(string));
    
            // BEGIN_DATE and END_DATE are typed DateTime, so no date text is parsed here. A null
            // for either sends NULL with the DateTime type kept, and the order of the two dates is
            // not checked.
            var bEGIN_DATEParameter = bEGIN_DATE.HasValue ?
                new ObjectParameter("BEGIN_DATE", bEGIN_DATE) :
                new ObjectParameter("BEGIN_DATE", typeof(System.DateTime));
    
            var eND_DATEParameter = eND_DATE.HasValue ?
                new ObjectParameter("END_DATE", eND_DATE) :
                new ObjectParameter("END_DATE", typeof(System.DateTime));
    
            // BEGIN_YIELD_RANGE and END_YIELD_RANGE are decimals passed unchanged. A begin value
            // larger than the end value is not caught here.
            var bEGIN_YIELD_RANGEParameter = bEGIN_YIELD_RANGE.HasValue ?
                new ObjectParameter("BEGIN_YIELD_RANGE", bEGIN_YIELD_RANGE) :
                new ObjectParameter("BEGIN_YIELD_RANGE", typeof(decimal));
    
            var eND_YIELD_RANGEParameter = eND_YIELD_RANGE.HasValue ?
                new ObjectParameter("END_YIELD_RANGE", eND_YIELD_RANGE) :
                new ObjectParameter("END_YIELD_RANGE", typeof(decimal));

            var lOGGED_PERSON_IDParameter = lOGGED_PERSON_ID.HasValue ?
                new ObjectParameter("LOGGED_PERSON_ID", lOGGED_PERSON_ID) :
                new ObjectParameter("LOGGED_PERSON_ID", typeof(int));

            var cOMPANY_IDParameter = cOMPANY_ID.HasValue ?
                new ObjectParameter("COMPANY_ID", cOMPANY_ID) :
                new ObjectParameter("COMPANY_ID", typeof(int));

            var eSTATUS_PROCESOParameter = eSTATUS_PROCESO.HasValue ?
                new ObjectParameter("ESTATUS_PROCESO", eSTATUS_PROCESO) :
                new ObjectParameter("ESTATUS_PROCESO", typeof(int));

            var vACANCYParameter = vACANCY != null ?
                new ObjectParameter("VACANCY", vACANCY) :
                new ObjectParameter("VACANCY", typeof(string));
    
            // All twenty parameters go in their declared order to the one generic call, so adding
            // a filter to the import means adding it both to this method's signature and to this
            // argument list.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("Procesos_GetPeopleCount_SP", qUICKSEARCHParameter, vACANT_IDParameter, nAMESParameter, fIRSTLASTNAMEParameter, sECONDLASTNAMEParameter, lEVEL_IDParameter, jOB_POSITION_IDParameter, cRITICALRESOURCEParameter, pERSON_STATUS_IDParameter, uNIVERSITY_IDParameter, cAREER_IDParameter, iDENTIFICADORParameter, bEGIN_DATEParameter, eND_DATEParameter, bEGIN_YIELD_RANGEParameter, eND_YIELD_RANGEParameter, lOGGED_PERSON_IDParameter, cOMPANY_IDParameter, eSTATUS_PROCESOParameter, vACANCYParameter);
        }
    
        /// <summary>
        /// One idEmpresa argument, with rows returned as ObtenerPuestosNivelSegmento_Result.
        /// </summary>
        public virtual ObjectResult<ObtenerPuestosNivelSegmento_Result> ObtenerPuestosNivelSegmento(Nullable<int> idEmpresa)
        {
            var idEmpresaParameter = idEmpresa.HasValue ?
                new ObjectParameter("idEmpresa", idEmpresa) :
                new ObjectParameter("idEmpresa", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ObtenerPuestosNivelSegmento_Result>("ObtenerPuestosNivelSegmento", idEmpresaParameter);
        }
    
        /// <summary>
        /// idpp and idep are longs and idlng is an int, passed in that order. For idpp = 11, idep =
        /// 22 and idlng = 1, the procedure receives idpp = 11, idep = 22 and idlng = 1. Rows come
        /// back as Grafica_Kos_Result.
        /// </summary>
        public virtual ObjectResult<Grafica_Kos_Result> Grafica_Kos(Nullable<long> idpp, Nullable<long> idep, Nullable<int> idlng)
        {
            var idppParameter = idpp.HasValue ?
                new ObjectParameter("idpp", idpp) :
                new ObjectParameter("idpp", typeof(long));
    
            var idepParameter = idep.HasValue ?
                new ObjectParameter("idep", idep) :
                new ObjectParameter("idep", typeof(long));
    
            var idlngParameter = idlng.HasValue ?
                new ObjectParameter("idlng", idlng) :
                new ObjectParameter("idlng", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Grafica_Kos_Result>("Grafica_Kos", idppParameter, idepParameter, idlngParameter);
        }
    
        /// <summary>
        /// Reads a single string column from the procedure's rows. A NULL value arrives as null,
        /// and no rows gives an empty sequence. The parameter names carry a lower-case p prefix
        /// that has to match the import.
        /// </summary>
        public virtual ObjectResult<string> GetFoldersBreadcrumb_Sel(Nullable<int> pIdEmpresa, Nullable<int> pIdUsuario)
        {
            var pIdEmpresaParameter = pIdEmpresa.HasValue ?
                new ObjectParameter("pIdEmpresa", pIdEmpresa) :
                new ObjectParameter("pIdEmpresa", typeof(int));
    
            var pIdUsuarioParameter = pIdUsuario.HasValue ?
                new ObjectParameter("pIdUsuario", pIdUsuario) :
                new ObjectParameter("pIdUsuario", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("GetFoldersBreadcrumb_Sel", pIdEmpresaParameter, pIdUsuarioParameter);
        }
    
        /// <summary>
        /// Named differently from the other SaveP wrappers: id_persona_proceso comes first and
        /// id_examen_persona second, both longs, instead of EXAM_ID then PERSON_PROCESS_ID. A call
        /// modelled on the other SaveP methods therefore sends the ids in swapped positions.
        /// Returns the affected-row count.
        /// </summary>
        public virtual int Resultado_Examen_Persona_SaveP16_SP(Nullable<long> id_persona_proceso, Nullable<long> id_examen_persona)
        {
            var id_persona_procesoParameter = id_persona_proceso.HasValue ?
                new ObjectParameter("id_persona_proceso", id_persona_proceso) :
                new ObjectParameter("id_persona_proceso", typeof(long));
    
            var id_examen_personaParameter = id_examen_persona.HasValue ?
                new ObjectParameter("id_examen_persona", id_examen_persona) :
                new ObjectParameter("id_examen_persona", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Resultado_Examen_Persona_SaveP16_SP", id_persona_procesoParameter, id_examen_personaParameter);
        }
    
        /// <summary>
        /// pIdPersona and pIdIdioma as ints, returning PersonaDetalleMasOpcionesSel_Result rows.
        /// </summary>
        public virtual ObjectResult<PersonaDetalleMasOpcionesSel_Result> PersonaDetalleMasOpcionesSel(Nullable<int> pIdPersona, Nullable<int> pIdIdioma)
        {
            var pIdPersonaParameter = pIdPersona.HasValue ?
                new ObjectParameter("pIdPersona", pIdPersona) :
                new ObjectParameter("pIdPersona", typeof(int));
    
            var pIdIdiomaParameter = pIdIdioma.HasValue ?
                new ObjectParameter("pIdIdioma", pIdIdioma) :
                new ObjectParameter("pIdIdioma", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<PersonaDetalleMasOpcionesSel_Result>("PersonaDetalleMasOpcionesSel", pIdPersonaParameter, pIdIdiomaParameter);
        }
    
        /// <summary>
        /// One idEmpresa argument returning PruebasEmpresa_Result rows, read once.
        /// </summary>
        public virtual ObjectResult<PruebasEmpresa_Result> PruebasEmpresa(Nullable<int> idEmpresa)
        {
            var idEmpresaParameter = idEmpresa.HasValue ?
                new ObjectParameter("idEmpresa", idEmpresa) :
                new ObjectParameter("idEmpresa", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<PruebasEmpresa_Result>("PruebasEmpresa", idEmpresaParameter);
        }
    
        /// <summary>
        /// idpp and idep as longs, returning a single nullable-int column. A NULL value or a
        /// missing row both come out as null through FirstOrDefault, so the two cases cannot be
        /// told apart that way.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> Obtener_Rendimiento_Kos(Nullable<long> idpp, Nullable<long> idep)
        {
            var idppParameter = idpp.HasValue ?
                new ObjectParameter("idpp", idpp) :
                new ObjectParameter("idpp", typeof(long));
    
            var idepParameter = idep.HasValue ?
                new ObjectParameter("idep", idep) :
                new ObjectParameter("idep", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("Obtener_Rendimiento_Kos", idppParameter, idepParameter);
        }
    
        /// <summary>
        /// idepp comes before idpp here, while Grafica_Kos takes idpp first. Both are longs, so
        /// swapped arguments compile. lng is the int third parameter.
        /// </summary>
        public virtual ObjectResult<Interpretaciones_Kostick_Sel_Result> Interpretaciones_Kostick_Sel(Nullable<long> idepp, Nullable<long> idpp, Nullable<int> lng)
        {
            var ideppParameter = idepp.HasValue ?
                new ObjectParameter("idepp", idepp) :
                new ObjectParameter("idepp", typeof(long));
    
            var idppParameter = idpp.HasValue ?
                new ObjectParameter("idpp", idpp) :
                new ObjectParameter("idpp", typeof(long));
    
            var lngParameter = lng.HasValue ?
                new ObjectParameter("lng", lng) :
                new ObjectParameter("lng", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Interpretaciones_Kostick_Sel_Result>("Interpretaciones_Kostick_Sel", ideppParameter, idppParameter, lngParameter);
        }
    
        /// <summary>
        /// ideP, idpp and idlng in that order, with the exam id first as in
        /// Interpretaciones_Kostick_Sel. Rows come back as Reporte_Puntaje_Nat_P16_Result.
        /// </summary>
        public virtual ObjectResult<Reporte_Puntaje_Nat_P16_Result> Reporte_Puntaje_Nat_P16(Nullable<long> ideP, Nullable<long> idpp, Nullable<int> idlng)
        {
            var idePParameter = ideP.HasValue ?
                new ObjectParameter("ideP", ideP) :
                new ObjectParameter("ideP", typeof(long));
    
            var idppParameter = idpp.HasValue ?
                new ObjectParameter("idpp", idpp) :
                new ObjectParameter("idpp", typeof(long));
    
            var idlngParameter = idlng.HasValue ?
                new ObjectParameter("idlng", idlng) :
                new ObjectParameter("idlng", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Reporte_Puntaje_Nat_P16_Result>("Reporte_Puntaje_Nat_P16", idePParameter, idppParameter, idlngParameter);
        }
    
        /// <summary>
        /// piIdPersona is a long while piIdEmpresa is an int. plOrderAscendente is a three-way
        /// nullable bool whose false is sent as false. Rows come back as
        /// ProcesosContadorCarpetasSel_Result.
        /// </summary>
        public virtual ObjectResult<ProcesosContadorCarpetasSel_Result> ProcesosContadorCarpetasSel(Nullable<long> piIdPersona, Nullable<int> piIdEmpresa, Nullable<bool> plOrderAscendente)
        {
            var piIdPersonaParameter = piIdPersona.HasValue ?
                new ObjectParameter("piIdPersona", piIdPersona) :
                new ObjectParameter("piIdPersona", typeof(long));
    
            var piIdEmpresaParameter = piIdEmpresa.HasValue ?
                new ObjectParameter("piIdEmpresa", piIdEmpresa) :
                new ObjectParameter("piIdEmpresa", typeof(int));
    
            var plOrderAscendenteParameter = plOrderAscendente.HasValue ?
                new ObjectParameter("plOrderAscendente", plOrderAscendente) :
                new ObjectParameter("plOrderAscendente", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ProcesosContadorCarpetasSel_Result>("ProcesosContadorCarpetasSel", piIdPersonaParameter, piIdEmpresaParameter, plOrderAscendenteParameter);
        }
    
        /// <summary>
        /// personProcessId is a string, so one or several ids are passed as text. Rows come back as
        /// ProcesosPuestoUpd_Result.
        /// </summary>
        public virtual ObjectResult<ProcesosPuestoUpd_Result> ProcesosPuestoUpd(string personProcessId, Nullable<int> jobPositionId, Nullable<int> companyId, Nullable<bool> isBilingual)
        {
            var personProcessIdParameter = personProcessId != null ?
                new ObjectParameter("personProcessId", personProcessId) :
                new ObjectParameter("personProcessId", typeof(string));
    
            var jobPositionIdParameter = jobPositionId.HasValue ?
                new ObjectParameter("jobPositionId", jobPositionId) :
                new ObjectParameter("jobPositionId", typeof(int));
    
            // The name sent is CompanyId with a capital C, unlike the lower-case C# argument. Only
            // the quoted string matters for the import.
            var companyIdParameter = companyId.HasValue ?
                new ObjectParameter("CompanyId", companyId) :
                new ObjectParameter("CompanyId", typeof(int));
    
            var isBilingualParameter = isBilingual.HasValue ?
                new ObjectParameter("isBilingual", isBilingual) :
                new ObjectParameter("isBilingual", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ProcesosPuestoUpd_Result>("ProcesosPuestoUpd", personProcessIdParameter, jobPositionIdParameter, companyIdParameter, isBilingualParameter);
        }
    
        /// <summary>
        /// Takes the same twenty filters, in the same order, as Procesos_GetPeopleCount_SP, but
        /// returns full rows as Procesos_GetPersonProcessFilter_SP_Result instead of a single
        /// count. No paging arguments are sent, so the result size is whatever the procedure
        /// returns.
        /// </summary>
        public virtual ObjectResult<Procesos_GetPersonProcessFilter_SP_Result> Procesos_GetPersonProcessFilter_SP(string qUICKSEARCH, Nullable<int> vACANT_ID, string nAMES, string fIRSTLASTNAME, string sECONDLASTNAME, string lEVEL_ID, string jOB_POSITION_ID, Nullable<bool> cRITICALRESOURCE, string pERSON_STATUS_ID, string uNIVERSITY_ID, string cAREER_ID, string iDENTIFICADOR, Nullable<System.DateTime> bEGIN_DATE, Nullable<System.DateTime> eND_DATE, Nullable<decimal> bEGIN_YIELD_RANGE, Nullable<decimal> eND_YIELD_RANGE, Nullable<int> lOGGED_PERSON_ID, Nullable<int> cOMPANY_ID, Nullable<int> eSTATUS_PROCESO, string vACANCY)
        {
            var qUICKSEARCHParameter = qUICKSEARCH != null ?
                new ObjectParameter("QUICKSEARCH", qUICKSEARCH) :
                new ObjectParameter("QUICKSEARCH", typeof(string));
    
            var vACANT_IDParameter = vACANT_ID.HasValue ?
                new ObjectParameter("VACANT_ID", vACANT_ID) :
                new ObjectParameter("VACANT_ID", typeof(int));
    
            var nAMESParameter = nAMES != null ?
                new ObjectParameter("NAMES", nAMES) :
                new ObjectParameter("NAMES", typeof(string));
    
            var fIRSTLASTNAMEParameter = fIRSTLASTNAME != null ?
                new ObjectParameter("FIRSTLASTNAME", fIRSTLASTNAME) :
                new ObjectParameter("FIRSTLASTNAME", typeof(string));
    
            var sECONDLASTNAMEParameter = sECONDLASTNAME != null ?
                new ObjectParameter("SECONDLASTNAME", sECONDLASTNAME) :
                new ObjectParameter("SECONDLASTNAME", typeof(string));
    
            var lEVEL_IDParameter = lEVEL_ID != null ?
                new ObjectParameter("LEVEL_ID", lEVEL_ID) :
                new ObjectParameter("LEVEL_ID", typeof(string));
    
            var jOB_POSITION_IDParameter = jOB_POSITION_ID != null ?
                new ObjectParameter("JOB_POSITION_ID", jOB_POSITION_ID) :
                new ObjectParameter("JOB_POSITION_ID", typeof(string));
    
            var cRITICALRESOURCEParameter = cRITICALRESOURCE.HasValue ?
                new ObjectParameter("CRITICALRESOURCE", cRITICALRESOURCE) :
                new ObjectParameter("CRITICALRESOURCE", typeof(bool));
    
            var pERSON_STATUS_IDParameter = pERSON_STATUS_ID != null ?
                new ObjectParameter("PERSON_STATUS_ID", pERSON_STATUS_ID) :
                new ObjectParameter("PERSON_STATUS_ID", typeof(string));
    
            var uNIVERSITY_IDParameter = uNIVERSITY_ID != null ?
                new ObjectParameter("UNIVERSITY_ID", uNIVERSITY_ID) :
                new ObjectParameter("UNIVERSITY_ID", typeof(string));
    
            var cAREER_IDParameter = cAREER_ID != null ?
                new ObjectParameter("CAREER_ID", cAREER_ID) :
                new ObjectParameter("CAREER_ID", typeof(string));
    
            var iDENTIFICADORParameter = iDENTIFICADOR != null ?
                new ObjectParameter("IDENTIFICADOR", iDENTIFICADOR) :
                new ObjectParameter("IDENTIFICADOR", typeof(string));
    
            var bEGIN_DATEParameter = bEGIN_DATE.HasValue ?
                new ObjectParameter("BEGIN_DATE", bEGIN_DATE) :
                new ObjectParameter("BEGIN_DATE", typeof(System.DateTime));
    
            var eND_DATEParameter = eND_DATE.HasValue ?
                new ObjectParameter("END_DATE", eND_DATE) :
                new ObjectParameter("END_DATE", typeof(System.DateTime));
    
            var bEGIN_YIELD_RANGEParameter = bEGIN_YIELD_RANGE.HasValue ?
                new ObjectParameter("BEGIN_YIELD_RANGE", bEGIN_YIELD_RANGE) :
                new ObjectParameter("BEGIN_YIELD_RANGE", typeof(decimal));
    
            var eND_YIELD_RANGEParameter = eND_YIELD_RANGE.HasValue ?
                new ObjectParameter("END_YIELD_RANGE", eND_YIELD_RANGE) :
                new ObjectParameter("END_YIELD_RANGE", typeof(decimal));

            var lOGGED_PERSON_IDParameter = lOGGED_PERSON_ID.HasValue ?
                new ObjectParameter("LOGGED_PERSON_ID", lOGGED_PERSON_ID) :
                new ObjectParameter("LOGGED_PERSON_ID", typeof(int));

            var cOMPANY_IDParameter = cOMPANY_ID.HasValue ?
                new ObjectParameter("COMPANY_ID", cOMPANY_ID) :
                new ObjectParameter("COMPANY_ID", typeof(int));

            var eSTATUS_PROCESOParameter = eSTATUS_PROCESO.HasValue ?
                new ObjectParameter("ESTATUS_PROCESO", eSTATUS_PROCESO) :
                new ObjectParameter("ESTATUS_PROCESO", typeof(int));

            var vACANCYParameter = vACANCY != null ?
                new ObjectParameter("VACANCY", vACANCY) :
                new ObjectParameter("VACANCY", typeof(string));
    
            // The twenty parameters are passed in declared order to the generic call. An empty
            // match gives an empty ObjectResult rather than null.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Procesos_GetPersonProcessFilter_SP_Result>("Procesos_GetPersonProcessFilter_SP", qUICKSEARCHParameter, vACANT_IDParameter, nAMESParameter, fIRSTLASTNAMEParameter, sECONDLASTNAMEParameter, lEVEL_IDParameter, jOB_POSITION_IDParameter, cRITICALRESOURCEParameter, pERSON_STATUS_IDParameter, uNIVERSITY_IDParameter, cAREER_IDParameter, iDENTIFICADORParameter, bEGIN_DATEParameter, eND_DATEParameter, bEGIN_YIELD_RANGEParameter, eND_YIELD_RANGEParameter, lOGGED_PERSON_IDParameter, cOMPANY_IDParameter, eSTATUS_PROCESOParameter, vACANCYParameter);
        }
    
        /// <summary>
        /// Sends a person id and four text fields, along with pEncryptionKeyCode, as ordinary
        /// string parameters. pFechaNacimiento is text, not a DateTime, so its format is whatever
        /// the caller builds. The call runs at once, outside SaveChanges, and returns only the
        /// affected-row count.
        /// </summary>
        public virtual int PersonaEncriptadaInsUpd(Nullable<int> pIdPersona, string pPrimerNombre, string pApellidoPaterno, string pApellidoMaterno, string pFechaNacimiento, string pEncryptionKeyCode)
        {
            var pIdPersonaParameter = pIdPersona.HasValue ?
                new ObjectParameter("pIdPersona", pIdPersona) :
                new ObjectParameter("pIdPersona", typeof(int));
    
            var pPrimerNombreParameter = pPrimerNombre != null ?
                new ObjectParameter("pPrimerNombre", pPrimerNombre) :
                new ObjectParameter("pPrimerNombre", typeof(string));
    
            var pApellidoPaternoParameter = pApellidoPaterno != null ?
                new ObjectParameter("pApellidoPaterno", pApellidoPaterno) :
                new ObjectParameter("pApellidoPaterno", typeof(string));
    
            var pApellidoMaternoParameter = pApellidoMaterno != null ?
                new ObjectParameter("pApellidoMaterno", pApellidoMaterno) :
                new ObjectParameter("pApellidoMaterno", typeof(string));
    
            // A null pFechaNacimiento becomes NULL, while an empty string is sent as an empty
            // string.
            var pFechaNacimientoParameter = pFechaNacimiento != null ?
                new ObjectParameter("pFechaNacimiento", pFechaNacimiento) :
                new ObjectParameter("pFechaNacimiento", typeof(string));
    
            var pEncryptionKeyCodeParameter = pEncryptionKeyCode != null ?
                new ObjectParameter("pEncryptionKeyCode", pEncryptionKeyCode) :
                new ObjectParameter("pEncryptionKeyCode", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("PersonaEncriptadaInsUpd", pIdPersonaParameter, pPrimerNombreParameter, pApellidoPaternoParameter, pApellidoMaternoParameter, pFechaNacimientoParameter, pEncryptionKeyCodeParameter);
        }
    
        /// <summary>
        /// Extends the twenty filters of Procesos_GetPersonProcessFilter_SP to twenty-four.
        /// CURRENT_PAGE and MAX_ROWS are inserted after COMPANY_ID, and LANGUAGEID and
        /// pEncryptionKeyCode are appended after VACANCY, so the argument order differs from the
        /// other two filter wrappers from COMPANY_ID on. Rows come back as
        /// Procesos_GetFilterPeople_SP_Result.
        /// </summary>
        public virtual ObjectResult<Procesos_GetFilterPeople_SP_Result> Procesos_GetFilterPeople_SP(string qUICKSEARCH, Nullable<int> vACANT_ID, string nAMES, string fIRSTLASTNAME, string sECONDLASTNAME, string lEVEL_ID, string jOB_POSITION_ID, Nullable<bool> cRITICALRESOURCE, string pERSON_STATUS_ID, string uNIVERSITY_ID, string cAREER_ID, string iDENTIFICADOR, Nullable<System.DateTime> bEGIN_DATE, Nullable<System.DateTime> eND_DATE, Nullable<decimal> bEGIN_YIELD_RANGE, Nullable<decimal> eND_YIELD_RANGE, Nullable<int> lOGGED_PERSON_ID, Nullable<int> cOMPANY_ID, Nullable<int> cURRENT_PAGE, Nullable<int> mAX_ROWS, Nullable<int> eSTATUS_PROCESO, string vACANCY, Nullable<int> lANGUAGEID, string pEncryptionKeyCode)
        {
            var qUICKSEARCHParameter = qUICKSEARCH != null ?
                new ObjectParameter("QUICKSEARCH", qUICKSEARCH) :
                new ObjectParameter("QUICKSEARCH", typeof(string));
    
            var vACANT_IDParameter = vACANT_ID.HasValue ?
                new ObjectParameter("VACANT_ID", vACANT_ID) :
                new ObjectParameter("VACANT_ID", typeof(int));
    
            var nAMESParameter = nAMES != null ?
                new ObjectParameter("NAMES", nAMES) :
                new ObjectParameter("NAMES", typeof(string));
    
            var fIRSTLASTNAMEParameter = fIRSTLASTNAME != null ?
                new ObjectParameter("FIRSTLASTNAME", fIRSTLASTNAME) :
                new ObjectParameter("FIRSTLASTNAME", typeof(string));
    
            var sECONDLASTNAMEParameter = sECONDLASTNAME != null ?
                new ObjectParameter("SECONDLASTNAME", sECONDLASTNAME) :
                new ObjectParameter("SECONDLASTNAME", typeof(string));
    
            var lEVEL_IDParameter = lEVEL_ID != null ?
                new ObjectParameter("LEVEL_ID", lEVEL_ID) :
                new ObjectParameter("LEVEL_ID", typeof(string));
    
            var jOB_POSITION_IDParameter = jOB_POSITION_ID != null ?
                new ObjectParameter("JOB_POSITION_ID", jOB_POSITION_ID) :
                new ObjectParameter("JOB_POSITION_ID", typeof(string));
    
            var cRITICALRESOURCEParameter = cRITICALRESOURCE.HasValue ?
                new ObjectParameter("CRITICALRESOURCE", cRITICALRESOURCE) :
                new ObjectParameter("CRITICALRESOURCE", typeof(bool));
    
            var pERSON_STATUS_IDParameter = pERSON_STATUS_ID != null ?
                new ObjectParameter("PERSON_STATUS_ID", pERSON_STATUS_ID) :
                new ObjectParameter("PERSON_STATUS_ID", typeof(string));
    
            var uNIVERSITY_IDParameter = uNIVERSITY_ID != null ?
                new ObjectParameter("UNIVERSITY_ID", uNIVERSITY_ID) :
                new ObjectParameter("UNIVERSITY_ID", typeof(string));
    
            var cAREER_IDParameter = cAREER_ID != null ?
                new ObjectParameter("CAREER_ID", cAREER_ID) :
                new ObjectParameter("CAREER_ID", typeof(string));
    
            var iDENTIFICADORParameter = iDENTIFICADOR != null ?
                new ObjectParameter("IDENTIFICADOR", iDENTIFICADOR) :
                new ObjectParameter("IDENTIFICADOR", typeof(string));
    
            var bEGIN_DATEParameter = bEGIN_DATE.HasValue ?
                new ObjectParameter("BEGIN_DATE", bEGIN_DATE) :
                new ObjectParameter("BEGIN_DATE", typeof(System.DateTime));
    
            var eND_DATEParameter = eND_DATE.HasValue ?
                new ObjectParameter("END_DATE", eND_DATE) :
                new ObjectParameter("END_DATE", typeof(System.DateTime));
    
            var bEGIN_YIELD_RANGEParameter = bEGIN_YIELD_RANGE.HasValue ?
                new ObjectParameter("BEGIN_YIELD_RANGE", bEGIN_YIELD_RANGE) :
                new ObjectParameter("BEGIN_YIELD_RANGE", typeof(decimal));
    
            var eND_YIELD_RANGEParameter = eND_YIELD_RANGE.HasValue ?
                new ObjectParameter("END_YIELD_RANGE", eND_YIELD_RANGE) :
                new ObjectParameter("END_YIELD_RANGE", typeof(decimal));

            var lOGGED_PERSON_IDParameter = lOGGED_PERSON_ID.HasValue ?
                new ObjectParameter("LOGGED_PERSON_ID", lOGGED_PERSON_ID) :
                new ObjectParameter("LOGGED_PERSON_ID", typeof(int));

            var cOMPANY_IDParameter = cOMPANY_ID.HasValue ?
                new ObjectParameter("COMPANY_ID", cOMPANY_ID) :
                new ObjectParameter("COMPANY_ID", typeof(int));
    
            // CURRENT_PAGE is passed unchanged. Whether paging starts at 0 or 1, and how a page
            // past the end behaves, are decided by the procedure; nothing here clamps the value.
            var cURRENT_PAGEParameter = cURRENT_PAGE.HasValue ?
                new ObjectParameter("CURRENT_PAGE", cURRENT_PAGE) :
                new ObjectParameter("CURRENT_PAGE", typeof(int));
    
            // MAX_ROWS is not validated here, so zero, a negative number or null reach the
            // procedure as given.
            var mAX_ROWSParameter = mAX_ROWS.HasValue ?
                new ObjectParameter("MAX_ROWS", mAX_ROWS) :
                new ObjectParameter("MAX_ROWS", typeof(int));
    
            var eSTATUS_PROCESOParameter = eSTATUS_PROCESO.HasValue ?
                new ObjectParameter("ESTATUS_PROCESO", eSTATUS_PROCESO) :
                new ObjectParameter("ESTATUS_PROCESO", typeof(int));
    
            var vACANCYParameter = vACANCY != null ?
                new ObjectParameter("VACANCY", vACANCY) :
                new ObjectParameter("VACANCY", typeof(string));
    
            var lANGUAGEIDParameter = lANGUAGEID.HasValue ?
                new ObjectParameter("LANGUAGEID", lANGUAGEID) :
                new ObjectParameter("LANGUAGEID", typeof(int));
    
            var pEncryptionKeyCodeParameter = pEncryptionKeyCode != null ?
                new ObjectParameter("pEncryptionKeyCode", pEncryptionKeyCode) :
                new ObjectParameter("pEncryptionKeyCode", typeof(string));
    
            // All twenty-four parameters go in this order to the generic call, and the result is
            // read once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Procesos_GetFilterPeople_SP_Result>("Procesos_GetFilterPeople_SP", qUICKSEARCHParameter, vACANT_IDParameter, nAMESParameter, fIRSTLASTNAMEParameter, sECONDLASTNAMEParameter, lEVEL_IDParameter, jOB_POSITION_IDParameter, cRITICALRESOURCEParameter, pERSON_STATUS_IDParameter, uNIVERSITY_IDParameter, cAREER_IDParameter, iDENTIFICADORParameter, bEGIN_DATEParameter, eND_DATEParameter, bEGIN_YIELD_RANGEParameter, eND_YIELD_RANGEParameter, lOGGED_PERSON_IDParameter, cOMPANY_IDParameter, cURRENT_PAGEParameter, mAX_ROWSParameter, eSTATUS_PROCESOParameter, vACANCYParameter, lANGUAGEIDParameter, pEncryptionKeyCodeParameter);
        }
    
        /// <summary>
        /// Two int ids in EXAM_ID, PERSON_PROCESS_ID order, with only the affected-row count
        /// returned.
        /// </summary>
        public virtual int Resultado_Examen_Persona_SaveP11_SP(Nullable<int> eXAM_ID, Nullable<int> pERSON_PROCESS_ID)
        {
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(int));
    
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Resultado_Examen_Persona_SaveP11_SP", eXAM_IDParameter, pERSON_PROCESS_IDParameter);
        }
    
        /// <summary>
        /// Adds a string BIRTHDATE to the usual two int ids and reads a single nullable-int column.
        /// The date travels as text, with no conversion or culture handling here, unlike the typed
        /// DateTime filters of the Procesos wrappers.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> Resultado_Examen_Persona_SaveP15_SP(Nullable<int> eXAM_ID, Nullable<int> pERSON_PROCESS_ID, string bIRTHDATE)
        {
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(int));
    
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            // bIRTHDATE = "" is sent as an empty string and only null becomes NULL.
            var bIRTHDATEParameter = bIRTHDATE != null ?
                new ObjectParameter("BIRTHDATE", bIRTHDATE) :
                new ObjectParameter("BIRTHDATE", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("Resultado_Examen_Persona_SaveP15_SP", eXAM_IDParameter, pERSON_PROCESS_IDParameter, bIRTHDATEParameter);
        }
    
        /// <summary>
        /// EXAM_ID then PERSON_PROCESS_ID as ints, returning the affected-row count.
        /// </summary>
        public virtual int Resultado_Examen_Persona_SaveP2_SP(Nullable<int> eXAM_ID, Nullable<int> pERSON_PROCESS_ID)
        {
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(int));
    
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Resultado_Examen_Persona_SaveP2_SP", eXAM_IDParameter, pERSON_PROCESS_IDParameter);
        }
    
        /// <summary>
        /// Same two-int signature and count-only result as SaveP2. Only the procedure name tells
        /// the two apart.
        /// </summary>
        public virtual int Resultado_Examen_Persona_SaveP3_SP(Nullable<int> eXAM_ID, Nullable<int> pERSON_PROCESS_ID)
        {
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(int));
    
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Resultado_Examen_Persona_SaveP3_SP", eXAM_IDParameter, pERSON_PROCESS_IDParameter);
        }
    
        /// <summary>
        /// Two int ids, with a single nullable-int column read back instead of a row count. No row
        /// gives an empty sequence, and a NULL value gives null.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> Resultado_Examen_Persona_SaveP4_SP(Nullable<int> eXAM_ID, Nullable<int> pERSON_PROCESS_ID)
        {
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(int));
    
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("Resultado_Examen_Persona_SaveP4_SP", eXAM_IDParameter, pERSON_PROCESS_IDParameter);
        }
    
        /// <summary>
        /// Takes BIRTHDATE as a string like SaveP15 and SaveP9, but returns typed rows as
        /// Resultado_Examen_Persona_SaveP5_SP_Result.
        /// </summary>
        public virtual ObjectResult<Resultado_Examen_Persona_SaveP5_SP_Result> Resultado_Examen_Persona_SaveP5_SP(Nullable<int> eXAM_ID, Nullable<int> pERSON_PROCESS_ID, string bIRTHDATE)
        {
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(int));
    
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            var bIRTHDATEParameter = bIRTHDATE != null ?
                new ObjectParameter("BIRTHDATE", bIRTHDATE) :
                new ObjectParameter("BIRTHDATE", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Resultado_Examen_Persona_SaveP5_SP_Result>("Resultado_Examen_Persona_SaveP5_SP", eXAM_IDParameter, pERSON_PROCESS_IDParameter, bIRTHDATEParameter);
        }
    
        /// <summary>
        /// EXAM_ID then PERSON_PROCESS_ID as ints, with the affected-row count as the result.
        /// </summary>
        public virtual int Resultado_Examen_Persona_SaveP6_SP(Nullable<int> eXAM_ID, Nullable<int> pERSON_PROCESS_ID)
        {
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(int));
    
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Resultado_Examen_Persona_SaveP6_SP", eXAM_IDParameter, pERSON_PROCESS_IDParameter);
        }
    
        /// <summary>
        /// piEmpresaId and ID_IDIOMA are ints. pcPPs and pEncryptionKeyCode are strings passed
        /// unchanged, so any list in pcPPs is formatted by the caller. Rows come back as
        /// GetJsonReportPsiInfo_Result.
        /// </summary>
        public virtual ObjectResult<GetJsonReportPsiInfo_Result> GetJsonReportPsiInfo(Nullable<int> piEmpresaId, string pcPPs, Nullable<int> iD_IDIOMA, string pEncryptionKeyCode)
        {
            var piEmpresaIdParameter = piEmpresaId.HasValue ?
                new ObjectParameter("piEmpresaId", piEmpresaId) :
                new ObjectParameter("piEmpresaId", typeof(int));
    
            var pcPPsParameter = pcPPs != null ?
                new ObjectParameter("pcPPs", pcPPs) :
                new ObjectParameter("pcPPs", typeof(string));
    
            var iD_IDIOMAParameter = iD_IDIOMA.HasValue ?
                new ObjectParameter("ID_IDIOMA", iD_IDIOMA) :
                new ObjectParameter("ID_IDIOMA", typeof(int));
    
            var pEncryptionKeyCodeParameter = pEncryptionKeyCode != null ?
                new ObjectParameter("pEncryptionKeyCode", pEncryptionKeyCode) :
                new ObjectParameter("pEncryptionKeyCode", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetJsonReportPsiInfo_Result>("GetJsonReportPsiInfo", piEmpresaIdParameter, pcPPsParameter, iD_IDIOMAParameter, pEncryptionKeyCodeParameter);
        }
    
        /// <summary>
        /// The date parameter here is named BIRTHDAY, not BIRTHDATE as in the SaveP5, SaveP9 and
        /// SaveP15 wrappers, and it is text as well. CODE is passed as given. Only the affected-row
        /// count comes back.
        /// </summary>
        public virtual int Persona_Proceso_RecalculateResults_SP(Nullable<int> pERSON_PROCESS_ID, string cODE, string bIRTHDAY)
        {
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            var cODEParameter = cODE != null ?
                new ObjectParameter("CODE", cODE) :
                new ObjectParameter("CODE", typeof(string));
    
            var bIRTHDAYParameter = bIRTHDAY != null ?
                new ObjectParameter("BIRTHDAY", bIRTHDAY) :
                new ObjectParameter("BIRTHDAY", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Persona_Proceso_RecalculateResults_SP", pERSON_PROCESS_IDParameter, cODEParameter, bIRTHDAYParameter);
        }
    
        /// <summary>
        /// idEmpresa and languageId as ints, plus bilingual as a three-way nullable bool whose
        /// false is sent as false. Rows come back as PuestoSel_Result.
        /// </summary>
        public virtual ObjectResult<PuestoSel_Result> PuestoSel(Nullable<int> idEmpresa, Nullable<int> languageId, Nullable<bool> bilingual)
        {
            var idEmpresaParameter = idEmpresa.HasValue ?
                new ObjectParameter("idEmpresa", idEmpresa) :
                new ObjectParameter("idEmpresa", typeof(int));
    
            var languageIdParameter = languageId.HasValue ?
                new ObjectParameter("languageId", languageId) :
                new ObjectParameter("languageId", typeof(int));
    
            var bilingualParameter = bilingual.HasValue ?
                new ObjectParameter("bilingual", bilingual) :
                new ObjectParameter("bilingual", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<PuestoSel_Result>("PuestoSel", idEmpresaParameter, languageIdParameter, bilingualParameter);
        }
    
        /// <summary>
        /// One idpersona argument returning ObtenerPersona_Sel_Result rows, read once.
        /// </summary>
        public virtual ObjectResult<ObtenerPersona_Sel_Result> ObtenerPersona_Sel(Nullable<int> idpersona)
        {
            var idpersonaParameter = idpersona.HasValue ?
                new ObjectParameter("idpersona", idpersona) :
                new ObjectParameter("idpersona", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ObtenerPersona_Sel_Result>("ObtenerPersona_Sel", idpersonaParameter);
        }
    
        /// <summary>
        /// One UsuarioId argument, with only the affected-row count returned. A null id sends NULL,
        /// and what the procedure does with that is not handled here.
        /// </summary>
        public virtual int spEliminarTemporalReporteComparativo(Nullable<int> usuarioId)
        {
            var usuarioIdParameter = usuarioId.HasValue ?
                new ObjectParameter("UsuarioId", usuarioId) :
                new ObjectParameter("UsuarioId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spEliminarTemporalReporteComparativo", usuarioIdParameter);
        }
    
        /// <summary>
        /// companyID, jobPositionID and idioma are all ints, passed in that order, so swapped
        /// arguments compile. Rows come back as CompetenciaPuestoSel_Result.
        /// </summary>
        public virtual ObjectResult<CompetenciaPuestoSel_Result> CompetenciaPuestoSel(Nullable<int> companyID, Nullable<int> jobPositionID, Nullable<int> idioma)
        {
            var companyIDParameter = companyID.HasValue ?
                new ObjectParameter("companyID", companyID) :
                new ObjectParameter("companyID", typeof(int));
    
            var jobPositionIDParameter = jobPositionID.HasValue ?
                new ObjectParameter("jobPositionID", jobPositionID) :
                new ObjectParameter("jobPositionID", typeof(int));
    
            var idiomaParameter = idioma.HasValue ?
                new ObjectParameter("idioma", idioma) :
                new ObjectParameter("idioma", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<CompetenciaPuestoSel_Result>("CompetenciaPuestoSel", companyIDParameter, jobPositionIDParameter, idiomaParameter);
        }
    
        /// <summary>
        /// Three int arguments: piIdEmpresa, piIdUsuarioSistema and piDiasExpiracion.
        /// piDiasExpiracion is not range-checked here, so zero or a negative count of days reaches
        /// the procedure. Returns only the affected-row count.
        /// </summary>
        public virtual int MasivoPersonaInsUpd(Nullable<int> piIdEmpresa, Nullable<int> piIdUsuarioSistema, Nullable<int> piDiasExpiracion)
        {
            var piIdEmpresaParameter = piIdEmpresa.HasValue ?
                new ObjectParameter("piIdEmpresa", piIdEmpresa) :
                new ObjectParameter("piIdEmpresa", typeof(int));
    
            var piIdUsuarioSistemaParameter = piIdUsuarioSistema.HasValue ?
                new ObjectParameter("piIdUsuarioSistema", piIdUsuarioSistema) :
                new ObjectParameter("piIdUsuarioSistema", typeof(int));
    
            var piDiasExpiracionParameter = piDiasExpiracion.HasValue ?
                new ObjectParameter("piDiasExpiracion", piDiasExpiracion) :
                new ObjectParameter("piDiasExpiracion", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("MasivoPersonaInsUpd", piIdEmpresaParameter, piIdUsuarioSistemaParameter, piDiasExpiracionParameter);
        }
    
        /// <summary>
        /// EXAM_ID comes first, then PERSON_PROCESS_ID and ID_IDIOMA, followed by
        /// pEncryptionKeyCode as a string. Rows come back as
        /// Reporte_Interpretaciones_PPV_Get_SP_Result.
        /// </summary>
        public virtual ObjectResult<Reporte_Interpretaciones_PPV_Get_SP_Result> Reporte_Interpretaciones_PPV_Get_SP(Nullable<int> eXAM_ID, Nullable<int> pERSON_PROCESS_ID, Nullable<int> iD_IDIOMA, string pEncryptionKeyCode)
        {
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(int));
    
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            var iD_IDIOMAParameter = iD_IDIOMA.HasValue ?
                new ObjectParameter("ID_IDIOMA", iD_IDIOMA) :
                new ObjectParameter("ID_IDIOMA", typeof(int));
    
            var pEncryptionKeyCodeParameter = pEncryptionKeyCode != null ?
                new ObjectParameter("pEncryptionKeyCode", pEncryptionKeyCode) :
                new ObjectParameter("pEncryptionKeyCode", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Reporte_Interpretaciones_PPV_Get_SP_Result>("Reporte_Interpretaciones_PPV_Get_SP", eXAM_IDParameter, pERSON_PROCESS_IDParameter, iD_IDIOMAParameter, pEncryptionKeyCodeParameter);
        }
    
        /// <summary>
        /// Two int ids and a text BIRTHDATE, as in SaveP15, but the non-generic call returns only
        /// the affected-row count. For eXAM_ID = 2, pERSON_PROCESS_ID = 8 and bIRTHDATE = null, the
        /// procedure receives 2, 8 and NULL.
        /// </summary>
        public virtual int Resultado_Examen_Persona_SaveP9_SP(Nullable<int> eXAM_ID, Nullable<int> pERSON_PROCESS_ID, string bIRTHDATE)
        {
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(int));
    
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            var bIRTHDATEParameter = bIRTHDATE != null ?
                new ObjectParameter("BIRTHDATE", bIRTHDATE) :
                new ObjectParameter("BIRTHDATE", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Resultado_Examen_Persona_SaveP9_SP", eXAM_IDParameter, pERSON_PROCESS_IDParameter, bIRTHDATEParameter);
        }
    }
}
