namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    using System.Collections.Generic;
    
    public class Cuestionario
    {
        /// <summary>
        /// Each collection starts as an empty HashSet, so the questionnaire can be built up before
        /// it has any stored children.
        /// </summary>
        public Cuestionario()
        {
            this.Preguntas_prueba = new HashSet<Preguntas_prueba>();
            this.Seccion_Cuestionario = new HashSet<Seccion_Cuestionario>();
            this.Examen_persona = new HashSet<Examen_persona>();
        }
    
        public int id_cuestionario { get; set; }
        public int id_prueba { get; set; }
        public string descripcion { get; set; }
        public Nullable<System.DateTime> fecha_creado { get; set; }
        public Nullable<System.DateTime> fecha_modificado { get; set; }
        public Nullable<int> id_creado_por { get; set; }
        public Nullable<int> id_modificado_por { get; set; }
        /// <summary>
        /// Null here means the flag was never set, which callers must treat apart from false.
        /// </summary>
        public Nullable<bool> useCleaverOperario { get; set; }
    
        public virtual Prueba Prueba { get; set; }
        public virtual ICollection<Preguntas_prueba> Preguntas_prueba { get; set; }
        public virtual ICollection<Seccion_Cuestionario> Seccion_Cuestionario { get; set; }
        public virtual ICollection<Examen_persona> Examen_persona { get; set; }
    }
}
