/*
 * Holds property-only data classes with no behavior. They cover result rows tied to an
 * id_persona_proceso, professional-summary sections with their sub-entries, roles, questionnaire
 * sections and report sections, plus several classes named as stored-procedure results. Most
 * classes pair scalar id properties with virtual navigation properties of the related type.
 * Nothing here keeps an id and its navigation in step, so the code that loads or saves these
 * objects has to. Classes that own collections create empty HashSets in their constructors; the
 * procedure-result classes have no navigation properties at all.
 */
using System;
using System.Collections.Generic;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    /// <summary>
    /// Links one id_persona_proceso to one id_var_competencia. Changing either id leaves the
    /// Persona_Proceso or Var_Competencias navigation untouched, and the reverse also holds.
    /// </summary>
    public class Resultado_Competencia_Persona_Proceso
    {
        public int id_resultado_comp_persona { get; set; }
        public int id_persona_proceso { get; set; }
        public int id_var_competencia { get; set; }
        /// <summary>
        /// clave has three states: true, false and null. A test must be written as clave == true or
        /// clave.GetValueOrDefault(), because if (clave) does not compile for a bool?.
        /// </summary>
        public Nullable<bool> clave { get; set; }
        /// <summary>
        /// valor and rendimiento are non-nullable, so an unset value reads as 0 and cannot be told
        /// from a real 0. rango_perfil, id_vacante and id_perfil stay null when absent.
        /// </summary>
        public decimal valor { get; set; }
        public Nullable<decimal> rango_perfil { get; set; }
        public Nullable<int> id_vacante { get; set; }
        public Nullable<int> id_perfil { get; set; }
        public decimal rendimiento { get; set; }

        /// <summary>
        /// Being virtual, these getters can be overridden by a derived type. Left unset, they are
        /// null even when the matching id is nonzero.
        /// </summary>
        public virtual Persona_Proceso Persona_Proceso { get; set; }
        public virtual Var_Competencias Var_Competencias { get; set; }
    }
    /// <summary>
    /// Carries no navigation properties, and id_var_competencia is its only non-nullable member, so
    /// every other column may be null when read.
    /// </summary>
    public class Resultado_Competencia_Persona_Save_SP_Result
    {
        public int id_var_competencia { get; set; }
        public string Competencia { get; set; }
        public string codigo { get; set; }
        public string Prueba { get; set; }
        public string Var1 { get; set; }
        public string Var2 { get; set; }
        /// <summary>
        /// These two are int? while Resultado_Var and Resultado_Comp are decimal?. Moving an int
        /// into a decimal is implicit, but the reverse needs a cast that truncates: (int)2.75m
        /// gives 2.
        /// </summary>
        public Nullable<int> Resultado_Persona { get; set; }
        public Nullable<int> Rango_Conversion { get; set; }
        public Nullable<decimal> Peso { get; set; }
        public Nullable<decimal> Peso_Prorrateado { get; set; }
        public Nullable<decimal> Resultado_Var { get; set; }
        public Nullable<decimal> Resultado_Comp { get; set; }
    }
    /// <summary>
    /// Records a course against a person-in-process, a competency and two level ids, each also
    /// reachable through its navigation property.
    /// </summary>
    public class Resultado_Curso_Persona_Proceso
    {
        public int id_resultado_curso { get; set; }
        public int id_persona_proceso { get; set; }
        public int id_curso { get; set; }
        public int id_var_competencia { get; set; }
        public int id_nivel_organizacional { get; set; }
        public int id_nivel_desarrollo { get; set; }
        /// <summary>
        /// orden is nullable. When sorting with LINQ OrderBy, the default comparer puts rows with a
        /// null orden before any numbered row.
        /// </summary>
        public Nullable<int> orden { get; set; }
        /// <summary>
        /// fecha_registro is a non-nullable DateTime, so a row that never had it assigned carries
        /// DateTime.MinValue rather than null.
        /// </summary>
        public System.DateTime fecha_registro { get; set; }

        public virtual Curso Curso { get; set; }
        public virtual Nivel_Desarrollo Nivel_Desarrollo { get; set; }
        public virtual Nivel_Organizacional Nivel_Organizacional { get; set; }
        public virtual Persona_Proceso Persona_Proceso { get; set; }
        public virtual Var_Competencias Var_Competencias { get; set; }
    }
    /// <summary>
    /// Keeps nombre_curso and descripcion as its own strings next to id_curso_tecnico and the
    /// Curso_Tecnico navigation. Nothing here makes them match the values on that course.
    /// </summary>
    public class Resultado_Curso_Tecnico_Proceso
    {
        public int id_resultado_curso { get; set; }
        public int id_persona_proceso { get; set; }
        public int id_curso_tecnico { get; set; }
        public int id_puesto { get; set; }
        public int id_empresa { get; set; }
        public string nombre_curso { get; set; }
        public string descripcion { get; set; }
        public System.DateTime fecha_registro { get; set; }

        public virtual Curso_Tecnico Curso_Tecnico { get; set; }
        public virtual Empresa Empresa { get; set; }
        public virtual Persona_Proceso Persona_Proceso { get; set; }
        public virtual Puesto Puesto { get; set; }
    }
    /// <summary>
    /// Has the same twenty scalar properties, with the same names and types, as
    /// Resultado_Examen_Persona_Proceso and Resultado_Examen_Persona_SaveP1_SP_Result. Where values
    /// are moved between these classes by name, a property added to one must be added to the
    /// others.
    /// </summary>
    public class Resultado_Examen_Persona_CleaverCalcularIndicadores_SP_Result
    {
        /// <summary>
        /// These two ids are long, while id_persona_proceso is int. Storing one of them in an int
        /// needs an explicit cast, and that cast wraps instead of failing once the value passes
        /// int.MaxValue.
        /// </summary>
        public long id_resultado_examen_persona { get; set; }
        public long id_examen_persona { get; set; }
        public int id_persona_proceso { get; set; }
        public int id_var_psicometrica { get; set; }
        public Nullable<int> valor { get; set; }
        public Nullable<int> rango_persona { get; set; }
        public Nullable<int> valor_tope { get; set; }
        public Nullable<bool> clave { get; set; }
        public Nullable<int> percentil { get; set; }
        public Nullable<int> id_perfil { get; set; }
        public Nullable<int> id_tipo_calculo_cleaver { get; set; }
        public Nullable<int> rango_perfil { get; set; }
        public Nullable<int> tope { get; set; }
        public Nullable<int> preguntas_contestadas { get; set; }
        public Nullable<int> aciertos { get; set; }
        public Nullable<int> id_nivel_organizacional { get; set; }
        public Nullable<int> id_baremo { get; set; }
        public Nullable<int> id_vacante { get; set; }
        /// <summary>
        /// aciertos_totales is the only decimal among otherwise int? counters, so it can hold a
        /// value like 12.5 while aciertos stays whole.
        /// </summary>
        public Nullable<decimal> aciertos_totales { get; set; }
        public Nullable<int> id_tipo_calculo_lifo { get; set; }
    }
    /// <summary>
    /// Has four navigation properties; Cleaver_Tipo_Calculo pairs with id_tipo_calculo_cleaver.
    /// id_tipo_calculo_lifo, id_perfil, id_baremo, id_vacante and id_nivel_organizacional have no
    /// navigation here, so their related rows must be looked up by id.
    /// </summary>
    public class Resultado_Examen_Persona_Proceso
    {
        public long id_resultado_examen_persona { get; set; }
        public long id_examen_persona { get; set; }
        public int id_persona_proceso { get; set; }
        public int id_var_psicometrica { get; set; }
        public Nullable<int> valor { get; set; }
        public Nullable<int> rango_persona { get; set; }
        public Nullable<int> valor_tope { get; set; }
        public Nullable<bool> clave { get; set; }
        public Nullable<int> percentil { get; set; }
        public Nullable<int> id_perfil { get; set; }
        public Nullable<int> id_tipo_calculo_cleaver { get; set; }
        public Nullable<int> rango_perfil { get; set; }
        public Nullable<int> tope { get; set; }
        public Nullable<int> preguntas_contestadas { get; set; }
        public Nullable<int> aciertos { get; set; }
        public Nullable<int> id_nivel_organizacional { get; set; }
        public Nullable<int> id_baremo { get; set; }
        public Nullable<int> id_vacante { get; set; }
        public Nullable<decimal> aciertos_totales { get; set; }
        public Nullable<int> id_tipo_calculo_lifo { get; set; }

        public virtual Examen_persona Examen_persona { get; set; }
        public virtual Persona_Proceso Persona_Proceso { get; set; }
        public virtual Var_Psicometricas Var_Psicometricas { get; set; }
        public virtual Cleaver_Tipo_Calculo Cleaver_Tipo_Calculo { get; set; }
    }
    /// <summary>
    /// Has the same scalar shape as the two classes above but no navigation, so a value read into
    /// it cannot reach Examen_persona or Var_Psicometricas until it is mapped.
    /// </summary>
    public class Resultado_Examen_Persona_SaveP1_SP_Result
    {
        public long id_resultado_examen_persona { get; set; }
        public long id_examen_persona { get; set; }
        public int id_persona_proceso { get; set; }
        public int id_var_psicometrica { get; set; }
        public Nullable<int> valor { get; set; }
        public Nullable<int> rango_persona { get; set; }
        public Nullable<int> valor_tope { get; set; }
        public Nullable<bool> clave { get; set; }
        public Nullable<int> percentil { get; set; }
        public Nullable<int> id_perfil { get; set; }
        public Nullable<int> id_tipo_calculo_cleaver { get; set; }
        public Nullable<int> rango_perfil { get; set; }
        public Nullable<int> tope { get; set; }
        public Nullable<int> preguntas_contestadas { get; set; }
        public Nullable<int> aciertos { get; set; }
        public Nullable<int> id_nivel_organizacional { get; set; }
        public Nullable<int> id_baremo { get; set; }
        public Nullable<int> id_vacante { get; set; }
        public Nullable<decimal> aciertos_totales { get; set; }
        public Nullable<int> id_tipo_calculo_lifo { get; set; }
    }
    /// <summary>
    /// Keyed through id_entrevista and its Entrevista navigation, with no separate result id of its
    /// own.
    /// </summary>
    public class Resultado_Final_Entrevista
    {
        public int id_entrevista { get; set; }
        /// <summary>
        /// Every total is nullable, and lifted arithmetic spreads null. For example, total_Persona
        /// 8 plus a null total_Excedente gives null, so write total ?? 0 wherever a missing total
        /// should count as zero.
        /// </summary>
        public Nullable<decimal> total_Perfil { get; set; }
        public Nullable<decimal> total_Persona { get; set; }
        public Nullable<decimal> total_Tope { get; set; }
        public Nullable<decimal> total_Excedente { get; set; }
        public Nullable<decimal> total_Rendimiento { get; set; }
        public Nullable<decimal> Rendimiento { get; set; }
        public Nullable<decimal> Excedente { get; set; }
        /// <summary>
        /// Both dates are nullable and independent; nothing requires fecha_actualizacion to be
        /// later than fecha_aplicacion.
        /// </summary>
        public Nullable<System.DateTime> fecha_actualizacion { get; set; }
        public Nullable<System.DateTime> fecha_aplicacion { get; set; }

        public virtual Entrevista Entrevista { get; set; }
    }
    /// <summary>
    /// Same layout as Resultado_Curso_Persona_Proceso, but with id_recomendacion and
    /// Recomendacion_Desarrollo in place of the course, and without orden.
    /// </summary>
    public class Resultado_Recomendacion_Persona_Proceso
    {
        public int id_resultado_recomendacion { get; set; }
        public int id_persona_proceso { get; set; }
        public int id_recomendacion { get; set; }
        public int id_var_competencia { get; set; }
        public int id_nivel_organizacional { get; set; }
        public int id_nivel_desarrollo { get; set; }
        public System.DateTime fecha_registro { get; set; }

        public virtual Nivel_Desarrollo Nivel_Desarrollo { get; set; }
        public virtual Nivel_Organizacional Nivel_Organizacional { get; set; }
        public virtual Persona_Proceso Persona_Proceso { get; set; }
        public virtual Recomendacion_Desarrollo Recomendacion_Desarrollo { get; set; }
        public virtual Var_Competencias Var_Competencias { get; set; }
    }
    /// <summary>
    /// The constructor starts the collection as an empty HashSet so a new instance can take members
    /// at once. The setter is public, though, so a caller can replace the set, even with null. No
    /// class here overrides Equals, so the set compares by reference: two distinct objects with the
    /// same id_resultado both stay in it.
    /// </summary>
    public class Resumen_Profesional_Rangos_Dominio
    {
        public Resumen_Profesional_Rangos_Dominio()
        {
            this.Resumen_Profesional_Resultado_Candidato = new HashSet<Resumen_Profesional_Resultado_Candidato>();
        }

        public int id_rango_dominio { get; set; }
        public int id_modelo { get; set; }
        public string nombre { get; set; }
        public int valor { get; set; }

        public virtual ICollection<Resumen_Profesional_Resultado_Candidato> Resumen_Profesional_Resultado_Candidato { get; set; }
        public virtual Modelo Modelo { get; set; }
    }
    /// <summary>
    /// id_dominio is nullable, so a candidate result can exist with no domain range. In that case
    /// nothing here requires the Resumen_Profesional_Rangos_Dominio navigation to be set.
    /// </summary>
    public class Resumen_Profesional_Resultado_Candidato
    {
        public int id_resultado { get; set; }
        public int id_caracteristica { get; set; }
        public Nullable<int> id_dominio { get; set; }

        public virtual Resumen_Profesional_Rangos_Dominio Resumen_Profesional_Rangos_Dominio { get; set; }
        public virtual Resumen_Profesional_Seccion_Caracteristica Resumen_Profesional_Seccion_Caracteristica { get; set; }
    }
    /// <summary>
    /// id_area is nullable and has no navigation property, so the related area must be resolved by
    /// id. The constructor gives the characteristics collection an empty starting value.
    /// </summary>
    public class Resumen_Profesional_Secciones_Areas
    {
        public Resumen_Profesional_Secciones_Areas()
        {
            this.Resumen_Profesional_Seccion_Caracteristica = new HashSet<Resumen_Profesional_Seccion_Caracteristica>();
        }

        public int id_seccion { get; set; }
        public string nombre_seccion { get; set; }
        public Nullable<int> id_area { get; set; }
        public bool bit_activo { get; set; }
        public string codigo { get; set; }

        public virtual ICollection<Resumen_Profesional_Seccion_Caracteristica> Resumen_Profesional_Seccion_Caracteristica { get; set; }
    }
    /// <summary>
    /// The constructor creates five empty collections: candidate results and the four sub-entry
    /// kinds. Each sub-entry class points back here through id_caracteristica and a navigation
    /// property.
    /// </summary>
    public class Resumen_Profesional_Seccion_Caracteristica
    {
        public Resumen_Profesional_Seccion_Caracteristica()
        {
            this.Resumen_Profesional_Resultado_Candidato = new HashSet<Resumen_Profesional_Resultado_Candidato>();
            this.Resumen_Profesional_Sub_Logros = new HashSet<Resumen_Profesional_Sub_Logros>();
            this.Resumen_Profesional_Sub_Conocimientos = new HashSet<Resumen_Profesional_Sub_Conocimientos>();
            this.Resumen_Profesional_Sub_Experiencia = new HashSet<Resumen_Profesional_Sub_Experiencia>();
            this.Resumen_Profesional_Sub_Formacion = new HashSet<Resumen_Profesional_Sub_Formacion>();
        }

        public int id_caracteristica { get; set; }
        /// <summary>
        /// Both id_persona_proceso and id_persona are stored, each with its own navigation. Nothing
        /// in this class checks that they refer to the same person.
        /// </summary>
        public int id_persona_proceso { get; set; }
        public int id_persona { get; set; }
        public int id_seccion { get; set; }
        public string texto { get; set; }
        /// <summary>
        /// Each sub-entry class has its own bit_activo, so clearing this flag does not clear
        /// theirs; readers filtering active rows must test each level.
        /// </summary>
        public bool bit_activo { get; set; }
        public Nullable<System.DateTime> Fecha_actualizacion { get; set; }

        public virtual Persona_Proceso Persona_Proceso { get; set; }
        public virtual ICollection<Resumen_Profesional_Resultado_Candidato> Resumen_Profesional_Resultado_Candidato { get; set; }
        public virtual ICollection<Resumen_Profesional_Sub_Logros> Resumen_Profesional_Sub_Logros { get; set; }
        public virtual ICollection<Resumen_Profesional_Sub_Conocimientos> Resumen_Profesional_Sub_Conocimientos { get; set; }
        public virtual Resumen_Profesional_Secciones_Areas Resumen_Profesional_Secciones_Areas { get; set; }
        public virtual ICollection<Resumen_Profesional_Sub_Experiencia> Resumen_Profesional_Sub_Experiencia { get; set; }
        public virtual ICollection<Resumen_Profesional_Sub_Formacion> Resumen_Profesional_Sub_Formacion { get; set; }
        public virtual Persona Persona { get; set; }
    }
    public class Resumen_Profesional_Sub_Conocimientos
    {
        public int id_subseccion { get; set; }
        public int id_caracteristica { get; set; }
        /// <summary>
        /// All descriptive fields are free strings with no length or format rule enforced here.
        /// </summary>
        public string tema { get; set; }
        public string institucion { get; set; }
        public string grado_dominio { get; set; }
        public bool bit_activo { get; set; }

        public virtual Resumen_Profesional_Seccion_Caracteristica Resumen_Profesional_Seccion_Caracteristica { get; set; }
    }
    public class Resumen_Profesional_Sub_Experiencia
    {
        public int id_subseccion { get; set; }
        public int id_caracteristica { get; set; }
        public string area { get; set; }
        public string posicion { get; set; }
        /// <summary>
        /// años is text rather than a number, so any arithmetic on it needs parsing first;
        /// int.TryParse returns false for text that is not a plain integer.
        /// </summary>
        public string años { get; set; }
        public string responsabilidades { get; set; }
        public bool bit_activo { get; set; }

        public virtual Resumen_Profesional_Seccion_Caracteristica Resumen_Profesional_Seccion_Caracteristica { get; set; }
    }
    public class Resumen_Profesional_Sub_Formacion
    {
        public int id_subseccion { get; set; }
        public int id_caracteristica { get; set; }
        /// <summary>
        /// periodo here and in the achievements class is also a string, so ordering by it is
        /// alphabetical rather than chronological.
        /// </summary>
        public string especialidad { get; set; }
        public string institucion { get; set; }
        public string periodo { get; set; }
        public string titulo { get; set; }
        public bool bit_activo { get; set; }

        public virtual Resumen_Profesional_Seccion_Caracteristica Resumen_Profesional_Seccion_Caracteristica { get; set; }
    }
    public class Resumen_Profesional_Sub_Logros
    {
        public int id_subseccion { get; set; }
        public int id_caracteristica { get; set; }
        public string descripcion_logro { get; set; }
        /// <summary>
        /// indicador is a string, so a numeric target stored in it must be parsed before
        /// comparison.
        /// </summary>
        public string indicador { get; set; }
        public string periodo { get; set; }
        public string lugar { get; set; }
        public bool bit_activo { get; set; }

        public virtual Resumen_Profesional_Seccion_Caracteristica Resumen_Profesional_Seccion_Caracteristica { get; set; }
    }
    /// <summary>
    /// Has no navigation properties. Id_Pagina_Default and id_empresa are non-nullable ints, so an
    /// unset role reads 0 for both, and related rows must be looked up by id.
    /// </summary>
    public class Rol
    {
        public int id_rol { get; set; }
        public string descripcion { get; set; }
        public bool bit_activo { get; set; }
        public Nullable<System.DateTime> fecha_actualizacion { get; set; }
        /// <summary>
        /// description_eng sits beside descripcion as a second text for the same role; nothing ties
        /// the two together.
        /// </summary>
        public string description_eng { get; set; }
        public int Id_Pagina_Default { get; set; }
        public string codigo { get; set; }
        public bool bit_mostrar { get; set; }
        public int id_empresa { get; set; }
    }
    /// <summary>
    /// Section texts are referenced by nullable long ids rather than held as strings. The
    /// constructor starts both collections empty.
    /// </summary>
    public class Seccion_Cuestionario
    {
        public Seccion_Cuestionario()
        {
            this.Preguntas_prueba = new HashSet<Preguntas_prueba>();
            this.Examen_Seccion_Contestada = new HashSet<Examen_Seccion_Contestada>();
        }

        public int id_seccion_cuestionario { get; set; }
        public int id_cuestionario { get; set; }
        public Nullable<int> id_pagina { get; set; }
        public Nullable<long> nombre_texto_id { get; set; }
        public Nullable<long> instrucciones_cortas_texto_id { get; set; }
        public Nullable<long> instrucciones_largas_texto_id { get; set; }
        /// <summary>
        /// tiempo_minutos is a nullable decimal, so fractions are kept: 1.5 converted with
        /// TimeSpan.FromMinutes((double)1.5m) gives 90 seconds. A null value has to be handled
        /// before that conversion.
        /// </summary>
        public Nullable<decimal> tiempo_minutos { get; set; }
        public Nullable<int> columnas_por_renglon { get; set; }
        /// <summary>
        /// posicionamiento is the only non-nullable layout value here, so it reads 0 when unset,
        /// while columnas_por_renglon and id_pagina stay null.
        /// </summary>
        public int posicionamiento { get; set; }
        public Nullable<bool> desplegar_instrucciones { get; set; }
        public Nullable<long> instrucciones_captura_texto_id { get; set; }

        public virtual Cuestionario Cuestionario { get; set; }
        public virtual ICollection<Preguntas_prueba> Preguntas_prueba { get; set; }
        public virtual ICollection<Examen_Seccion_Contestada> Examen_Seccion_Contestada { get; set; }
    }
    /// <summary>
    /// bit_activo here is bool?, unlike the bool flags elsewhere. A filter written as bit_activo ==
    /// true drops rows with null, while bit_activo != false keeps them.
    /// </summary>
    public class Seccion_Reporte
    {
        public int id_seccion_reporte { get; set; }
        public string nombre_seccion { get; set; }
        public string clave_seccion { get; set; }
        public Nullable<bool> bit_activo { get; set; }
        public Nullable<int> id_empresa { get; set; }
        public Nullable<int> orden_seccion { get; set; }
        /// <summary>
        /// id_texto is an int, whereas the text ids in Seccion_Cuestionario are long, so the two
        /// cannot share a variable without a cast.
        /// </summary>
        public Nullable<int> id_texto { get; set; }

        public virtual Empresa Empresa { get; set; }
    }
}
