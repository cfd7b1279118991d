/*
 * Administrative unit of a company that can nest under a parent unit through id_unidad_adm_padre.
 * It holds a hierarchy priority, creator and modifier audit fields, and active and generic flags.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Unidad_Administrativa
    {
        public int id_unidad_adm { get; set; }
        public int id_empresa { get; set; }
        public string nombre { get; set; }
        public Nullable<int> prioridad_jerarquica { get; set; }
        public Nullable<int> id_unidad_adm_padre { get; set; }
        public Nullable<int> id_persona_crea { get; set; }
        public Nullable<System.DateTime> fecha_creacion { get; set; }
        public Nullable<int> id_persona_modifica { get; set; }
        public Nullable<System.DateTime> fecha_modificacion { get; set; }
        public Nullable<bool> bit_Generico { get; set; }
        /// <summary>
        /// bit_activa is required while bit_Generico is nullable.
        /// </summary>
        public bool bit_activa { get; set; }
    }
}
