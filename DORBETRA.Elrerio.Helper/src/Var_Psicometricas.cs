/*
 * Holds one psychometric variable record made of a few scalar fields, twenty-six collections and
 * two single references, FamiliaPsi_VarPsi and Prueba. The constructor gives each collection an
 * empty HashSet so items can be added right after construction, and the two single references
 * start null. Three related types appear twice: Interpretaciones_MMPI,
 * Rango_Cleaver_Equivalente_Comp and Variable_Cleaver_Configuracion_Comp. For
 * Variable_Cleaver_Configuracion_Comp, the pair matches that class's two Var_Psicometricas
 * references, since one of its rows names two psychometric variables. The class has no logic, and
 * because it is partial, other declarations may add members.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Var_Psicometricas
    {
        public Var_Psicometricas()
        {
            // Each instance gets its own sets, so changes to one object's collections never reach
            // another's.
            this.Detalle_Psicometria = new HashSet<Detalle_Psicometria>();
            this.Resultado_Examen_Persona_Proceso = new HashSet<Resultado_Examen_Persona_Proceso>();
            this.Cleaver_Tablas_Normalizacion = new HashSet<Cleaver_Tablas_Normalizacion>();
            this.Interpretaciones_Gordon = new HashSet<Interpretaciones_Gordon>();
            this.Rangos_percentil = new HashSet<Rangos_percentil>();
            this.Interpretaciones_Abstracta = new HashSet<Interpretaciones_Abstracta>();
            this.Interpretaciones_Terman = new HashSet<Interpretaciones_Terman>();
            this.Interpretaciones_Beta = new HashSet<Interpretaciones_Beta>();
            this.Interpretaciones_MMPI = new HashSet<Interpretaciones_MMPI>();
            // Interpretaciones_MMPI1 is a second, separate set of the same type, and filling
            // Interpretaciones_MMPI does not fill it.
            this.Interpretaciones_MMPI1 = new HashSet<Interpretaciones_MMPI>();
            this.Interpretaciones_Perfil_Cleaver = new HashSet<Interpretaciones_Perfil_Cleaver>();
            this.Interpretaciones_PPV = new HashSet<Interpretaciones_PPV>();
            this.Interpretaciones_Raven = new HashSet<Interpretaciones_Raven>();
            this.Interpretaciones_WON = new HashSet<Interpretaciones_WON>();
            this.Interpretaciones_Barsit = new HashSet<Interpretaciones_Barsit>();
            this.Temporal_Resultado_examen_persona = new HashSet<Temporal_Resultado_examen_persona>();
            this.Cuestionario_Prueba = new HashSet<Cuestionario_Prueba>();
            this.Respuesta_Variable_Allport = new HashSet<Respuesta_Variable_Allport>();
            this.Respuesta_Variable_MMPI = new HashSet<Respuesta_Variable_MMPI>();
            // Rango_Cleaver_Equivalente_Comp and Rango_Cleaver_Equivalente_Comp1 are distinct sets
            // of one type, and each is filled independently.
            this.Rango_Cleaver_Equivalente_Comp = new HashSet<Rango_Cleaver_Equivalente_Comp>();
            this.Rango_Cleaver_Equivalente_Comp1 = new HashSet<Rango_Cleaver_Equivalente_Comp>();
            this.Normalizacion_Beta = new HashSet<Normalizacion_Beta>();
            this.Descriptor_Psicometricas = new HashSet<Descriptor_Psicometricas>();
            this.Variable_Cleaver_Configuracion_Comp = new HashSet<Variable_Cleaver_Configuracion_Comp>();
            this.Variable_Cleaver_Configuracion_Comp1 = new HashSet<Variable_Cleaver_Configuracion_Comp>();
            this.Variable_Configuracion_Comp = new HashSet<Variable_Configuracion_Comp>();
        }
    
        /// <summary>
        /// id_var_psicometrica defaults to 0 on a new instance, and the same name appears as a
        /// field in Valores_Preguntas_Variables and Variable_Configuracion_Comp.
        /// </summary>
        public int id_var_psicometrica { get; set; }
        /// <summary>
        /// id_prueba is a non-nullable int beside the Prueba reference, so a fresh object reads 0
        /// here and null for Prueba, and setting one does not set the other.
        /// </summary>
        public int id_prueba { get; set; }
        public string nombre { get; set; }
        public string codigo { get; set; }
        public Nullable<long> id_texto { get; set; }
        /// <summary>
        /// posicionamiento may be null, so code reading it must handle the no-value case, for
        /// example with GetValueOrDefault(), which returns 0.
        /// </summary>
        public Nullable<int> posicionamiento { get; set; }
        /// <summary>
        /// nombre, codigo and tipo are free strings with no length or format check in this class.
        /// </summary>
        public string tipo { get; set; }
    
        public virtual ICollection<Detalle_Psicometria> Detalle_Psicometria { get; set; }
        public virtual ICollection<Resultado_Examen_Persona_Proceso> Resultado_Examen_Persona_Proceso { get; set; }
        public virtual ICollection<Cleaver_Tablas_Normalizacion> Cleaver_Tablas_Normalizacion { get; set; }
        public virtual ICollection<Interpretaciones_Gordon> Interpretaciones_Gordon { get; set; }
        public virtual ICollection<Rangos_percentil> Rangos_percentil { get; set; }
        public virtual ICollection<Interpretaciones_Abstracta> Interpretaciones_Abstracta { get; set; }
        public virtual ICollection<Interpretaciones_Terman> Interpretaciones_Terman { get; set; }
        public virtual ICollection<Interpretaciones_Beta> Interpretaciones_Beta { get; set; }
        public virtual ICollection<Interpretaciones_MMPI> Interpretaciones_MMPI { get; set; }
        public virtual ICollection<Interpretaciones_MMPI> Interpretaciones_MMPI1 { get; set; }
        public virtual ICollection<Interpretaciones_Perfil_Cleaver> Interpretaciones_Perfil_Cleaver { get; set; }
        public virtual ICollection<Interpretaciones_PPV> Interpretaciones_PPV { get; set; }
        public virtual ICollection<Interpretaciones_Raven> Interpretaciones_Raven { get; set; }
        public virtual ICollection<Interpretaciones_WON> Interpretaciones_WON { get; set; }
        public virtual ICollection<Interpretaciones_Barsit> Interpretaciones_Barsit { get; set; }
        public virtual ICollection<Temporal_Resultado_examen_persona> Temporal_Resultado_examen_persona { get; set; }
        public virtual ICollection<Cuestionario_Prueba> Cuestionario_Prueba { get; set; }
        public virtual ICollection<Respuesta_Variable_Allport> Respuesta_Variable_Allport { get; set; }
        public virtual ICollection<Respuesta_Variable_MMPI> Respuesta_Variable_MMPI { get; set; }
        public virtual ICollection<Rango_Cleaver_Equivalente_Comp> Rango_Cleaver_Equivalente_Comp { get; set; }
        public virtual ICollection<Rango_Cleaver_Equivalente_Comp> Rango_Cleaver_Equivalente_Comp1 { get; set; }
        public virtual ICollection<Normalizacion_Beta> Normalizacion_Beta { get; set; }
        public virtual ICollection<Descriptor_Psicometricas> Descriptor_Psicometricas { get; set; }
        public virtual ICollection<Variable_Cleaver_Configuracion_Comp> Variable_Cleaver_Configuracion_Comp { get; set; }
        public virtual ICollection<Variable_Cleaver_Configuracion_Comp> Variable_Cleaver_Configuracion_Comp1 { get; set; }
        public virtual ICollection<Variable_Configuracion_Comp> Variable_Configuracion_Comp { get; set; }
        /// <summary>
        /// FamiliaPsi_VarPsi is a single reference, not a collection, so from this side each
        /// variable points to at most one such object.
        /// </summary>
        public virtual FamiliaPsi_VarPsi FamiliaPsi_VarPsi { get; set; }
        public virtual Prueba Prueba { get; set; }
    }
}
