/*
 * Snapshot of an organizational level's name, description, generic flag and audit fields, tied to
 * its current Nivel_Organizacional by id_nivel_organizacional and by reference.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Historia_Nivel_Organizacional
    {
        /// <summary>
        /// id_historia_nivel_organizacional identifies this copy, while id_nivel_organizacional
        /// repeats for each copy of the same level.
        /// </summary>
        public int id_historia_nivel_organizacional { get; set; }
        public int id_nivel_organizacional { get; set; }
        public string nombre { get; set; }
        public string descripcion { get; set; }
        public Nullable<bool> bit_generico { get; set; }
        public Nullable<int> id_persona_crea { get; set; }
        public Nullable<System.DateTime> fecha_creacion { get; set; }
        public Nullable<int> id_persona_modifica { get; set; }
        public Nullable<System.DateTime> fecha_modificacion { get; set; }
        /// <summary>
        /// Required bounds default to DateTime.MinValue when not set.
        /// </summary>
        public System.DateTime inicio_historico { get; set; }
        public System.DateTime fin_historico { get; set; }
    
        public virtual Nivel_Organizacional Nivel_Organizacional { get; set; }
    }
}
