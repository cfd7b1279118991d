/*
 * Gives the rest of the program one Entity Framework 6 context over the database. The Entities
 * context opens its connection from the configuration entry named Entities and exposes each mapped
 * table through a DbSet property. It also wraps stored procedures and one composable function as
 * typed methods. Each wrapper follows the same path: it turns every argument into an
 * ObjectParameter, sending a typed NULL when the argument has no value, then hands the parameters
 * to the ObjectContext beneath this DbContext. Sets and wrappers therefore share one connection
 * and change tracker, and no wrapper checks its arguments.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    using System.Linq;
    
    /// <summary>
    /// As a DbContext this class is not thread-safe and should serve one unit of work, created per
    /// operation (for instance in a using block) and disposed afterwards. Changes made through the
    /// sets reach the database only on SaveChanges. The procedure wrappers below run their command
    /// as soon as they are called and do not go through SaveChanges.
    /// </summary>
    public class Entities : DbContext
    {
        /// <summary>
        /// The name= form makes EF read the connection string called Entities from the application
        /// configuration file and throw if that entry is absent, instead of falling back to a
        /// conventional database name. That entry must also carry the model metadata, because the
        /// model is not built from these classes (see OnModelCreating).
        /// </summary>
        public Entities()
            : base("name=Entities")
        {
        }
    
        /// <summary>
        /// EF calls this only when it has to build a Code First model, which happens when the
        /// connection string lacks model metadata. Throwing UnintentionalCodeFirstException turns
        /// that misconfiguration into an immediate error. Otherwise conventions would infer a
        /// schema from the entity classes that need not match the real database.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // The model is built lazily, so this throw surfaces on the first query or SaveChanges
            // against the context, not when the constructor runs.
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// When the context is constructed, DbContext fills in every public DbSet property that has
        /// a setter, so callers get a usable set without assigning one. Each set is virtual so a
        /// derived context can substitute its own. LINQ over a set is deferred until enumerated,
        /// and the entities returned are tracked by this context unless AsNoTracking is used.
        /// </summary>
        public virtual DbSet<Cuestionario> Cuestionario { get; set; }
        public virtual DbSet<Preguntas_prueba> Preguntas_prueba { get; set; }
        public virtual DbSet<Prueba> Prueba { get; set; }
        public virtual DbSet<Respuestas_prueba> Respuestas_prueba { get; set; }
        public virtual DbSet<Seccion_Cuestionario> Seccion_Cuestionario { get; set; }
        public virtual DbSet<Texto> Texto { get; set; }
        public virtual DbSet<Texto_idioma> Texto_idioma { get; set; }
        public virtual DbSet<Tipo_pregunta> Tipo_pregunta { get; set; }
        public virtual DbSet<Configuracion_Correo> Configuracion_Correo { get; set; }
        public virtual DbSet<Documento_Vinculado> Documento_Vinculado { get; set; }
        public virtual DbSet<Documento_Vinculado_Persona> Documento_Vinculado_Persona { get; set; }
        public virtual DbSet<Estatus_Proceso> Estatus_Proceso { get; set; }
        public virtual DbSet<Examen_persona> Examen_persona { get; set; }
        public virtual DbSet<Examen_Seccion_Contestada> Examen_Seccion_Contestada { get; set; }
        public virtual DbSet<Persona_Proceso> Persona_Proceso { get; set; }
        public virtual DbSet<Persona_Proceso_Examen> Persona_Proceso_Examen { get; set; }
        public virtual DbSet<Rol> Rol { get; set; }
        public virtual DbSet<Usuario> Usuario { get; set; }
        public virtual DbSet<Usuario_Roles> Usuario_Roles { get; set; }
        /// <summary>
        /// Property names follow the entity type names exactly, singular or plural as they stand,
        /// so queries must use the names as written here.
        /// </summary>
        public virtual DbSet<Contratos> Contratos { get; set; }
        public virtual DbSet<Respuestas_examen_persona> Respuestas_examen_persona { get; set; }
        public virtual DbSet<Corporativo> Corporativo { get; set; }
        public virtual DbSet<Empresa_Parametros_Empresa> Empresa_Parametros_Empresa { get; set; }
        public virtual DbSet<Parametros_Empresa> Parametros_Empresa { get; set; }
        public virtual DbSet<PersonaProcesoPuestoEx> PersonaProcesoPuestoEx { get; set; }
        public virtual DbSet<Historia_Persona_Proceso> Historia_Persona_Proceso { get; set; }
        public virtual DbSet<Resultado_Competencia_Persona_Proceso> Resultado_Competencia_Persona_Proceso { get; set; }
        public virtual DbSet<Var_Competencias> Var_Competencias { get; set; }
        public virtual DbSet<Nivel_Configuracion_Comp> Nivel_Configuracion_Comp { get; set; }
        public virtual DbSet<Detalle_Competencias> Detalle_Competencias { get; set; }
        public virtual DbSet<CaracterSoportado> CaracterSoportado { get; set; }
        public virtual DbSet<Instruccion> Instruccion { get; set; }
        public virtual DbSet<RespuestaConfig> RespuestaConfig { get; set; }
        public virtual DbSet<PreguntaConfig> PreguntaConfig { get; set; }
        public virtual DbSet<Preguntas_Cuadro_Valores> Preguntas_Cuadro_Valores { get; set; }
        public virtual DbSet<Respuestas_valores> Respuestas_valores { get; set; }
        public virtual DbSet<Cleaver_Resultados_Examen> Cleaver_Resultados_Examen { get; set; }
        public virtual DbSet<Indicadores> Indicadores { get; set; }
        public virtual DbSet<Resultado_Examen_Persona_Proceso> Resultado_Examen_Persona_Proceso { get; set; }
        public virtual DbSet<Cleaver_Tablas_Normalizacion> Cleaver_Tablas_Normalizacion { get; set; }
        public virtual DbSet<Baremo> Baremo { get; set; }
        public virtual DbSet<Baremo_Genero> Baremo_Genero { get; set; }
        public virtual DbSet<Respuesta_Variable_Allport> Respuesta_Variable_Allport { get; set; }
        public virtual DbSet<Historia_Idioma_Persona> Historia_Idioma_Persona { get; set; }
        public virtual DbSet<Idioma_Evaluaciones> Idioma_Evaluaciones { get; set; }
        public virtual DbSet<Entrevista> Entrevista { get; set; }
        public virtual DbSet<Historia_Vacante> Historia_Vacante { get; set; }
        public virtual DbSet<Persona_Proceso_Entrevista> Persona_Proceso_Entrevista { get; set; }
        public virtual DbSet<Resumen_Profesional_Seccion_Caracteristica> Resumen_Profesional_Seccion_Caracteristica { get; set; }
        public virtual DbSet<Idioma_Persona> Idioma_Persona { get; set; }
        public virtual DbSet<Universidades> Universidades { get; set; }
        public virtual DbSet<Resumen_Profesional_Rangos_Dominio> Resumen_Profesional_Rangos_Dominio { get; set; }
        public virtual DbSet<Resumen_Profesional_Resultado_Candidato> Resumen_Profesional_Resultado_Candidato { get; set; }
        public virtual DbSet<Resumen_Profesional_Sub_Logros> Resumen_Profesional_Sub_Logros { get; set; }
        public virtual DbSet<Resumen_Profesional_Sub_Conocimientos> Resumen_Profesional_Sub_Conocimientos { get; set; }
        public virtual DbSet<Resumen_Profesional_Secciones_Areas> Resumen_Profesional_Secciones_Areas { get; set; }
        public virtual DbSet<Resumen_Profesional_Sub_Experiencia> Resumen_Profesional_Sub_Experiencia { get; set; }
        public virtual DbSet<Resumen_Profesional_Sub_Formacion> Resumen_Profesional_Sub_Formacion { get; set; }
        public virtual DbSet<Carreras> Carreras { get; set; }
        public virtual DbSet<Empresa> Empresa { get; set; }
        public virtual DbSet<Puesto> Puesto { get; set; }
        public virtual DbSet<Historia_Puesto> Historia_Puesto { get; set; }
        public virtual DbSet<Nivel_Organizacional> Nivel_Organizacional { get; set; }
        public virtual DbSet<Corporativo_Empresa> Corporativo_Empresa { get; set; }
        public virtual DbSet<Modelo> Modelo { get; set; }
        public virtual DbSet<Descriptor_Competencia> Descriptor_Competencia { get; set; }
        public virtual DbSet<Modelo_Competencias> Modelo_Competencias { get; set; }
        public virtual DbSet<Nivel_Desarrollo> Nivel_Desarrollo { get; set; }
        public virtual DbSet<Nivel_Desarrollo_Puntuacion> Nivel_Desarrollo_Puntuacion { get; set; }
        public virtual DbSet<Interpretacion_Competencias> Interpretacion_Competencias { get; set; }
        public virtual DbSet<Rango_Competencia> Rango_Competencia { get; set; }
        public virtual DbSet<Rango_Perfil_Competencia> Rango_Perfil_Competencia { get; set; }
        public virtual DbSet<Recomendacion_Desarrollo> Recomendacion_Desarrollo { get; set; }
        public virtual DbSet<Resultado_Recomendacion_Persona_Proceso> Resultado_Recomendacion_Persona_Proceso { get; set; }
        public virtual DbSet<Curso> Curso { get; set; }
        public virtual DbSet<Curso_Nivel_Organizacional> Curso_Nivel_Organizacional { get; set; }
        public virtual DbSet<Resultado_Curso_Persona_Proceso> Resultado_Curso_Persona_Proceso { get; set; }
        public virtual DbSet<Curso_Tecnico> Curso_Tecnico { get; set; }
        public virtual DbSet<Resultado_Curso_Tecnico_Proceso> Resultado_Curso_Tecnico_Proceso { get; set; }
        public virtual DbSet<Var_Psicometricas> Var_Psicometricas { get; set; }
        public virtual DbSet<Cleaver_Tipo_Calculo> Cleaver_Tipo_Calculo { get; set; }
        public virtual DbSet<Detalle_Psicometria> Detalle_Psicometria { get; set; }
        public virtual DbSet<Rangos_percentil> Rangos_percentil { get; set; }
        public virtual DbSet<Rangos_Prueba> Rangos_Prueba { get; set; }
        public virtual DbSet<Entrevista_VarCompetencias> Entrevista_VarCompetencias { get; set; }
        public virtual DbSet<Resultado_Final_Entrevista> Resultado_Final_Entrevista { get; set; }
        public virtual DbSet<Resultados_Entrevista_Competencia> Resultados_Entrevista_Competencia { get; set; }
        public virtual DbSet<Seccion_Reporte> Seccion_Reporte { get; set; }
        public virtual DbSet<Logueo> Logueo { get; set; }
        public virtual DbSet<TipoLog> TipoLog { get; set; }
        public virtual DbSet<Sesion_Usuario_Interactive> Sesion_Usuario_Interactive { get; set; }
        public virtual DbSet<Idioma_Catalogo> Idioma_Catalogo { get; set; }
        public virtual DbSet<Ciudad> Ciudad { get; set; }
        public virtual DbSet<Estado> Estado { get; set; }
        public virtual DbSet<Pais> Pais { get; set; }
        public virtual DbSet<Estado_Civil> Estado_Civil { get; set; }
        public virtual DbSet<Persona_Proceso_Bilingue> Persona_Proceso_Bilingue { get; set; }
        public virtual DbSet<Escolaridad> Escolaridad { get; set; }
        public virtual DbSet<Resultado_Compartido_Persona> Resultado_Compartido_Persona { get; set; }
        public virtual DbSet<Tipo_Grupo_Documento> Tipo_Grupo_Documento { get; set; }
        public virtual DbSet<Vacante> Vacante { get; set; }
        public virtual DbSet<Nacionalidad> Nacionalidad { get; set; }
        public virtual DbSet<Puesto_Configuracion_Psi> Puesto_Configuracion_Psi { get; set; }
        public virtual DbSet<Configuracion_Psi> Configuracion_Psi { get; set; }
        public virtual DbSet<Empresa_Nivel_Org> Empresa_Nivel_Org { get; set; }
        public virtual DbSet<Nivel_Configuracion_Psi> Nivel_Configuracion_Psi { get; set; }
        public virtual DbSet<Prueba_Configuracion_Psi> Prueba_Configuracion_Psi { get; set; }
        public virtual DbSet<Reporte_Compartido> Reporte_Compartido { get; set; }
        public virtual DbSet<Codigos_Guids> Codigos_Guids { get; set; }
        public virtual DbSet<EmpresaTextosInteractive> EmpresaTextosInteractive { get; set; }
        public virtual DbSet<Historia_Persona> Historia_Persona { get; set; }
        public virtual DbSet<Persona> Persona { get; set; }
        public virtual DbSet<Persona_Proceso_PeopleInformation_View> Persona_Proceso_PeopleInformation_View { get; set; }
        public virtual DbSet<CleaverLog> CleaverLog { get; set; }
    
        /// <summary>
        /// Runs the procedure at once and returns its rows as
        /// Resultado_Competencia_Persona_Save_SP_Result objects. An ObjectResult can be enumerated
        /// only once and a second pass throws, so call ToList when the rows are needed more than
        /// once.
        /// </summary>
        public virtual ObjectResult<Resultado_Competencia_Persona_Save_SP_Result> Resultado_Competencia_Persona_Save_SP(Nullable<int> procesoId, Nullable<int> configCompId, Nullable<int> empresaId, Nullable<int> nivelId, string cULTURE)
        {
            // A null argument becomes a parameter built from the CLR type alone, whose value is
            // null, so the procedure receives a NULL of type int. The type-only constructor is
            // needed because a null value carries no type of its own. For procesoId = 12 the first
            // branch yields ProcesoId = 12, and for procesoId = null the second yields ProcesoId =
            // NULL.
            var procesoIdParameter = procesoId.HasValue ?
                new ObjectParameter("ProcesoId", procesoId) :
                new ObjectParameter("ProcesoId", typeof(int));
    
            // The same value-or-typed-NULL choice is made separately for each argument, so any mix
            // of present and absent ids can be passed; none is required here.
            var configCompIdParameter = configCompId.HasValue ?
                new ObjectParameter("ConfigCompId", configCompId) :
                new ObjectParameter("ConfigCompId", typeof(int));
    
            var empresaIdParameter = empresaId.HasValue ?
                new ObjectParameter("EmpresaId", empresaId) :
                new ObjectParameter("EmpresaId", typeof(int));
    
            var nivelIdParameter = nivelId.HasValue ?
                new ObjectParameter("NivelId", nivelId) :
                new ObjectParameter("NivelId", typeof(int));
    
            // For strings the test is a plain null check. An empty string is therefore sent as an
            // empty value and not as NULL, and no trimming or culture handling happens in this
            // method.
            var cULTUREParameter = cULTURE != null ?
                new ObjectParameter("CULTURE", cULTURE) :
                new ObjectParameter("CULTURE", typeof(string));
    
            // IObjectContextAdapter exposes the ObjectContext that this DbContext wraps. The cast
            // always succeeds because DbContext implements that interface, and the command runs on
            // the same connection as queries over the sets. The generic ExecuteFunction maps each
            // returned row onto the result type.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Resultado_Competencia_Persona_Save_SP_Result>("Resultado_Competencia_Persona_Save_SP", procesoIdParameter, configCompIdParameter, empresaIdParameter, nivelIdParameter, cULTUREParameter);
        }
    
        /// <summary>
        /// This non-generic overload of ExecuteFunction returns only an int, the affected-row count
        /// the provider reports for the call. Any rows the procedure selects are discarded. ADO.NET
        /// reports -1 when a command returns no count, so the number does not by itself show
        /// whether the procedure did its work.
        /// </summary>
        public virtual int Resultado_Competencias_Cursos(Nullable<int> pERSON_PROCESS_ID, Nullable<int> cOMPANY_ID, Nullable<bool> iSPROGRAM, Nullable<int> tOP_COURSES)
        {
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            var cOMPANY_IDParameter = cOMPANY_ID.HasValue ?
                new ObjectParameter("COMPANY_ID", cOMPANY_ID) :
                new ObjectParameter("COMPANY_ID", typeof(int));
    
            // ISPROGRAM is the only bool parameter in the context. A null becomes a typed boolean
            // NULL, which the procedure receives as distinct from false.
            var iSPROGRAMParameter = iSPROGRAM.HasValue ?
                new ObjectParameter("ISPROGRAM", iSPROGRAM) :
                new ObjectParameter("ISPROGRAM", typeof(bool));
    
            // TOP_COURSES is forwarded as given, with no range check here, so zero or negative
            // values reach the procedure unchanged.
            var tOP_COURSESParameter = tOP_COURSES.HasValue ?
                new ObjectParameter("TOP_COURSES", tOP_COURSES) :
                new ObjectParameter("TOP_COURSES", typeof(int));
    
            // Arguments are handed over in the order PERSON_PROCESS_ID, COMPANY_ID, ISPROGRAM,
            // TOP_COURSES. Because three of the four method arguments are int, swapping two at a
            // call site compiles and silently sends the wrong ids.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Resultado_Competencias_Cursos", pERSON_PROCESS_IDParameter, cOMPANY_IDParameter, iSPROGRAMParameter, tOP_COURSESParameter);
        }
    
        /// <summary>
        /// Same call shape as Resultado_Competencias_Cursos without the boolean flag: three int
        /// values in, an affected-row count out.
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
    
            // Only the affected-row count comes back, so any rows the procedure selects cannot be
            // read through this method.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Resultado_Competencias_Cursos_Tecnicos", pERSON_PROCESS_IDParameter, cOMPANY_IDParameter, tOP_COURSESParameter);
        }
    
        /// <summary>
        /// Takes just the two identifiers. Either may be null and is then sent as a typed int NULL;
        /// what the procedure does with a missing id is decided in the database.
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
        /// EXAM_ID is a long here, while most SaveP wrappers below take an int. An int? argument
        /// widens implicitly to long?, so passing 7 sends EXAM_ID = 7 as a 64-bit value. The rows
        /// come back as a single-pass ObjectResult of Resultado_Examen_Persona_SaveP1_SP_Result.
        /// </summary>
        public virtual ObjectResult<Resultado_Examen_Persona_SaveP1_SP_Result> Resultado_Examen_Persona_SaveP1_SP(Nullable<long> eXAM_ID, Nullable<int> pERSON_PROCESS_ID)
        {
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(long));
    
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Resultado_Examen_Persona_SaveP1_SP_Result>("Resultado_Examen_Persona_SaveP1_SP", eXAM_IDParameter, pERSON_PROCESS_IDParameter);
        }
    
        /// <summary>
        /// Also takes a long EXAM_ID, but unlike SaveP1 it discards any selected rows and returns
        /// only the affected-row count.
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
        /// The argument order is LANGUAGE_ID, PERSON_PROCESS_ID, EXAM_ID, COMPANY_ID. Three of
        /// these are int, so swapping any two of them at a call site compiles and sends the wrong
        /// values. Rows come back as a single-pass ObjectResult.
        /// </summary>
        public virtual ObjectResult<Resultado_Examen_Persona_CleaverCalcularIndicadores_SP_Result> Resultado_Examen_Persona_CleaverCalcularIndicadores_SP(Nullable<int> lANGUAGE_ID, Nullable<int> pERSON_PROCESS_ID, Nullable<long> eXAM_ID, Nullable<int> cOMPANY_ID)
        {
            var lANGUAGE_IDParameter = lANGUAGE_ID.HasValue ?
                new ObjectParameter("LANGUAGE_ID", lANGUAGE_ID) :
                new ObjectParameter("LANGUAGE_ID", typeof(int));
    
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            // A null exam id is sent with type long, matching the long argument, while the other
            // three NULLs are typed int.
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(long));
    
            var cOMPANY_IDParameter = cOMPANY_ID.HasValue ?
                new ObjectParameter("COMPANY_ID", cOMPANY_ID) :
                new ObjectParameter("COMPANY_ID", typeof(int));
    
            // The call runs when this method is invoked. The typed rows are read from the database
            // as the ObjectResult is enumerated, so it should be consumed or materialised before
            // the context is disposed.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Resultado_Examen_Persona_CleaverCalcularIndicadores_SP_Result>("Resultado_Examen_Persona_CleaverCalcularIndicadores_SP", lANGUAGE_IDParameter, pERSON_PROCESS_IDParameter, eXAM_IDParameter, cOMPANY_IDParameter);
        }
    
        /// <summary>
        /// EXAM_ID is an int here. A caller holding a long id must narrow it explicitly, and an
        /// unchecked cast wraps silently: 2,147,483,648 becomes -2,147,483,648. The method returns
        /// only the affected-row count.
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
        /// Same int EXAM_ID and PERSON_PROCESS_ID pair as SaveP10. Only the function import name
        /// differs, and the result is again just the affected-row count.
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
        /// Identical argument handling to SaveP13; an absent id of either kind is sent as a typed
        /// int NULL.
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
        /// Takes the same two int identifiers, exam first, and returns only the affected-row count.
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
        /// Same shape as SaveP7. Rows selected by the procedure, if any, are not returned to the
        /// caller.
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
        /// ID_IDIOMA comes first and ID_PERSONA_PROCESO second, both int. The method returns only
        /// the affected-row count, so any rows the procedure selects are not reachable through this
        /// method.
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
        /// The DbFunction attribute ties this method to the model function
        /// Entities.fnPersona_Proceso_Pruebas. As a result the call can also appear inside a LINQ
        /// to Entities query over the sets and be translated to SQL, rather than being run as a
        /// separate call.
        /// </summary>
        [DbFunction("Entities", "fnPersona_Proceso_Pruebas")]
        public virtual IQueryable<fnPersona_Proceso_Pruebas_Result> fnPersona_Proceso_Pruebas(Nullable<int> personaProcesoId)
        {
            // A null id is sent as a typed int NULL, and the function's rows for that case are
            // whatever the database returns.
            var personaProcesoIdParameter = personaProcesoId.HasValue ?
                new ObjectParameter("PersonaProcesoId", personaProcesoId) :
                new ObjectParameter("PersonaProcesoId", typeof(int));
    
            // CreateQuery builds a deferred Entity SQL query, and nothing runs until the result is
            // enumerated. Any Where, Select or Count applied afterwards is composed into the same
            // database command. For example, fnPersona_Proceso_Pruebas(5).Count() sends one
            // command that counts the function's rows for id 5 instead of loading them. The
            // @PersonaProcesoId placeholder refers to the parameter of that name built above.
            return ((IObjectContextAdapter)this).ObjectContext.CreateQuery<fnPersona_Proceso_Pruebas_Result>("[Entities].[fnPersona_Proceso_Pruebas](@PersonaProcesoId)", personaProcesoIdParameter);
        }
    
        /// <summary>
        /// This breaks the pattern of the other SaveP wrappers. Both identifiers are long, the
        /// names are lower case, and the person-process id comes before the exam id. A call written
        /// like the others, exam id first, compiles and silently swaps the two ids.
        /// </summary>
        public virtual int Resultado_Examen_Persona_SaveP16_SP(Nullable<long> id_persona_proceso, Nullable<long> id_examen_persona)
        {
            var id_persona_procesoParameter = id_persona_proceso.HasValue ?
                new ObjectParameter("id_persona_proceso", id_persona_proceso) :
                new ObjectParameter("id_persona_proceso", typeof(long));
    
            var id_examen_personaParameter = id_examen_persona.HasValue ?
                new ObjectParameter("id_examen_persona", id_examen_persona) :
                new ObjectParameter("id_examen_persona", typeof(long));
    
            // Returns only the affected-row count, like most of the SaveP wrappers.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Resultado_Examen_Persona_SaveP16_SP", id_persona_procesoParameter, id_examen_personaParameter);
        }
    
        /// <summary>
        /// Back to the common pattern: int EXAM_ID first, int PERSON_PROCESS_ID second,
        /// affected-row count returned.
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
        /// Returns the procedure's single-column rows as nullable ints, so a NULL from the database
        /// arrives as null rather than zero. The sequence is single-pass. FirstOrDefault on it
        /// yields null both for an empty result and for a row holding NULL, so the two cases cannot
        /// be told apart that way.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> Resultado_Examen_Persona_SaveP15_SP(Nullable<int> eXAM_ID, Nullable<int> pERSON_PROCESS_ID, string bIRTHDATE)
        {
            var eXAM_IDParameter = eXAM_ID.HasValue ?
                new ObjectParameter("EXAM_ID", eXAM_ID) :
                new ObjectParameter("EXAM_ID", typeof(int));
    
            var pERSON_PROCESS_IDParameter = pERSON_PROCESS_ID.HasValue ?
                new ObjectParameter("PERSON_PROCESS_ID", pERSON_PROCESS_ID) :
                new ObjectParameter("PERSON_PROCESS_ID", typeof(int));
    
            // BIRTHDATE travels as a string, not a DateTime. This method applies no format or
            // culture, so the text reaches the procedure exactly as the caller built it, and
            // parsing it is left to the database.
            var bIRTHDATEParameter = bIRTHDATE != null ?
                new ObjectParameter("BIRTHDATE", bIRTHDATE) :
                new ObjectParameter("BIRTHDATE", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("Resultado_Examen_Persona_SaveP15_SP", eXAM_IDParameter, pERSON_PROCESS_IDParameter, bIRTHDATEParameter);
        }
    
        /// <summary>
        /// Int exam and person-process ids in, affected-row count out; a missing id becomes a typed
        /// int NULL.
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
        /// Same handling as SaveP2, with only the function import name changed.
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
        /// Like SaveP15 this yields a single-pass sequence of nullable int rows, but it takes no
        /// birth-date argument.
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
        /// Same two int identifiers as the other SaveP wrappers, returning only the affected-row
        /// count.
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
        /// Passes a person id plus the name and birth-date fields, all but the id as strings,
        /// together with pEncryptionKeyCode, and returns only the affected-row count. The wrapper
        /// transforms none of these values. Each string is sent as given, a null becomes a typed
        /// string NULL, and an empty string stays empty.
        /// </summary>
        public virtual int PersonaEncriptadaInsUpd(Nullable<int> pIdPersona, string pPrimerNombre, string pApellidoPaterno, string pApellidoMaterno, string pFechaNacimiento, string pEncryptionKeyCode)
        {
            // The wrapper does not distinguish insert from update. Any such choice is made by the
            // procedure from the values it receives, including a NULL pIdPersona.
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
    
            // The birth date is again a plain string with no format applied here, so the caller
            // alone decides its layout.
            var pFechaNacimientoParameter = pFechaNacimiento != null ?
                new ObjectParameter("pFechaNacimiento", pFechaNacimiento) :
                new ObjectParameter("pFechaNacimiento", typeof(string));
    
            var pEncryptionKeyCodeParameter = pEncryptionKeyCode != null ?
                new ObjectParameter("pEncryptionKeyCode", pEncryptionKeyCode) :
                new ObjectParameter("pEncryptionKeyCode", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("PersonaEncriptadaInsUpd", pIdPersonaParameter, pPrimerNombreParameter, pApellidoPaternoParameter, pApellidoMaternoParameter, pFechaNacimientoParameter, pEncryptionKeyCodeParameter);
        }
    
        /// <summary>
        /// Same argument shape as SaveP15, including the string BIRTHDATE, but it returns only the
        /// affected-row count instead of rows.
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
    
            // Six of the wrappers in this class return rows and the rest return counts. For the
            // count-returning ones such as this, the procedure's effect is visible only through
            // later queries, which run against the database and not against entities already
            // tracked by this context.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Resultado_Examen_Persona_SaveP9_SP", eXAM_IDParameter, pERSON_PROCESS_IDParameter, bIRTHDATEParameter);
        }
    }
}
