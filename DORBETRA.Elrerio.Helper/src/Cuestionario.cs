/*
 * Holds a questionnaire for one test, with a description, creation and change audit fields and a
 * Cleaver flag. It links to person exams, test questions and sections.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Cuestionario
    {
        /// <summary>
        /// All three collections start as empty sets, so a new questionnaire can be filled without
        /// null checks.
        /// </summary>
        public Cuestionario()
        {
            this.Examen_persona = new HashSet<Examen_persona>();
            this.Preguntas_prueba = new HashSet<Preguntas_prueba>();
            this.Seccion_Cuestionario = new HashSet<Seccion_Cuestionario>();
        }
    
        public int id_cuestionario { get; set; }
        public int id_prueba { get; set; }
        public string descripcion { get; set; }
        public Nullable<System.DateTime> fecha_creado { get; set; }
        public Nullable<System.DateTime> fecha_modificado { get; set; }
        public Nullable<int> id_creado_por { get; set; }
        public Nullable<int> id_modificado_por { get; set; }
        public Nullable<bool> useCleaverOperario { get; set; }
    
        public virtual ICollection<Examen_persona> Examen_persona { get; set; }
        public virtual ICollection<Preguntas_prueba> Preguntas_prueba { get; set; }
        public virtual ICollection<Seccion_Cuestionario> Seccion_Cuestionario { get; set; }
        public virtual Prueba Prueba { get; set; }
    }
}
