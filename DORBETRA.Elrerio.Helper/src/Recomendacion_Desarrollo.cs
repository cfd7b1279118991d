/*
 * Holds a company's development recommendation as two texts, one for the company and one for the
 * evaluated person. It also keeps text ids, a registration date, and the organizational-level and
 * per-process records that use it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Recomendacion_Desarrollo
    {
        public Recomendacion_Desarrollo()
        {
            // Both collections start empty, so rows can be added without null checks.
            this.Recomendacion_Desarrollo_Nivel_Organizacional = new HashSet<Recomendacion_Desarrollo_Nivel_Organizacional>();
            this.Resultado_Recomendacion_Persona_Proceso = new HashSet<Resultado_Recomendacion_Persona_Proceso>();
        }

        [Key]
        public int id_recomendacion { get; set; }
        public int id_empresa { get; set; }
        public string texto_empresa { get; set; }
        public string texto_evaluado { get; set; }
        public System.DateTime fecha_registro { get; set; }
        /// <summary>
        /// Texto and Texto1 have the same type. No attribute here says which of id_texto_eval or
        /// id_texto_emp each one follows.
        /// </summary>
        public Nullable<long> id_texto_eval { get; set; }
        public Nullable<long> id_texto_emp { get; set; }
    
        public virtual Empresa Empresa { get; set; }
        public virtual ICollection<Recomendacion_Desarrollo_Nivel_Organizacional> Recomendacion_Desarrollo_Nivel_Organizacional { get; set; }
        public virtual ICollection<Resultado_Recomendacion_Persona_Proceso> Resultado_Recomendacion_Persona_Proceso { get; set; }
        public virtual Texto Texto { get; set; }
        public virtual Texto Texto1 { get; set; }
    }
}
