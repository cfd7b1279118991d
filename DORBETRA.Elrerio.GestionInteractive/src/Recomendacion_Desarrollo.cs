/*
 * Holds one development recommendation record: its company, a company-facing and an evaluee-facing
 * text, a registration date and optional text ids. It links to the company, two Texto entries and
 * the person-process results that use this recommendation.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Recomendacion_Desarrollo
    {
        public Recomendacion_Desarrollo()
        {
            // The collection starts empty, so callers can add results at once without checking for
            // null.
            this.Resultado_Recomendacion_Persona_Proceso = new HashSet<Resultado_Recomendacion_Persona_Proceso>();
        }
    
        public int id_recomendacion { get; set; }
        public int id_empresa { get; set; }
        public string texto_empresa { get; set; }
        public string texto_evaluado { get; set; }
        public System.DateTime fecha_registro { get; set; }
        public Nullable<long> id_texto_emp { get; set; }
        public Nullable<long> id_texto_eval { get; set; }
    
        public virtual Empresa Empresa { get; set; }
        public virtual ICollection<Resultado_Recomendacion_Persona_Proceso> Resultado_Recomendacion_Persona_Proceso { get; set; }
        public virtual Texto Texto { get; set; }
        public virtual Texto Texto1 { get; set; }
    }
}
