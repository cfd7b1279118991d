/*
 * Describes a reading owned by a company, with bibliographic fields, a link and a registration
 * time, plus collections of its level assignments and per-person results.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;
    
    public class Lectura
    {
        /// <summary>
        /// Both collections start as empty HashSets, so callers can add items straight away without
        /// a null check, though a setter can still replace them with null.
        /// </summary>
        public Lectura()
        {
            this.Lectura_Nivel_Organizacional = new HashSet<Lectura_Nivel_Organizacional>();
            this.Resultado_Lectura_Persona_Proceso = new HashSet<Resultado_Lectura_Persona_Proceso>();
        }
    
        public int id_lectura { get; set; }
        public int id_empresa { get; set; }
        public string titulo { get; set; }
        public string clave { get; set; }
        public string editorial { get; set; }
        public string autor { get; set; }
        public string descripcion { get; set; }
        public string link { get; set; }
        /// <summary>
        /// fecha_registro is not nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public System.DateTime fecha_registro { get; set; }
    
        public virtual Empresa Empresa { get; set; }
        public virtual ICollection<Lectura_Nivel_Organizacional> Lectura_Nivel_Organizacional { get; set; }
        public virtual ICollection<Resultado_Lectura_Persona_Proceso> Resultado_Lectura_Persona_Proceso { get; set; }
    }
}
