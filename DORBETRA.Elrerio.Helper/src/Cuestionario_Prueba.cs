/*
 * Holds one test question, which may be tied to a psychometric variable, and the
 * Detalle_Cuestionario rows that store values for it per profile. That collection starts empty.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Cuestionario_Prueba
    {
        public Cuestionario_Prueba()
        {
            this.Detalle_Cuestionario = new HashSet<Detalle_Cuestionario>();
        }
    
        public int id_pregunta { get; set; }
        public Nullable<int> id_var_psicometrica { get; set; }
        public string pregunta { get; set; }
    
        public virtual Var_Psicometricas Var_Psicometricas { get; set; }
        public virtual ICollection<Detalle_Cuestionario> Detalle_Cuestionario { get; set; }
    }
}
