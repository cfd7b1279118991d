/*
 * One characteristic entered in a section of a person's professional summary, tied to both the
 * person process and the person, with free text, an active flag and a nullable update date. It is
 * the parent row of the summary's details: mastery results, achievements, knowledge, experience
 * and training entries each point back to it through id_caracteristica and are exposed here as
 * collections.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Resumen_Profesional_Seccion_Caracteristica
    {
        public int id_caracteristica { get; set; }
        public int id_persona_proceso { get; set; }
        public int id_persona { get; set; }
        public int id_seccion { get; set; }
        public string texto { get; set; }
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
}
