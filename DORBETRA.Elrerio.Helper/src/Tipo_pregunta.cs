/*
 * Question type with a name, a description, an optional count of required answers and an optional
 * binary flag. It groups Preguntas_prueba rows.
 */
using System;
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Tipo_pregunta
    {
        public Tipo_pregunta()
        {
            this.Preguntas_prueba = new HashSet<Preguntas_prueba>();
        }
    
        public int id_tipo_pregunta { get; set; }
        public string nombre { get; set; }
        public string descripcion { get; set; }
        /// <summary>
        /// Null means no required count is stored.
        /// </summary>
        public Nullable<int> respuestas_requeridas { get; set; }
        public Nullable<bool> IsBinary { get; set; }
    
        public virtual ICollection<Preguntas_prueba> Preguntas_prueba { get; set; }
    }
}
