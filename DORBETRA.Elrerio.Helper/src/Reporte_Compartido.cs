/*
 * Describes a shareable report document: its name, code, interactive flag, type, order, validity
 * and generic flags, and a binary template with its name.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Reporte_Compartido
    {
        [Key]
        public int id_reporte_compartido { get; set; }
        public string nombre_documento { get; set; }
        public string codigo { get; set; }
        public bool bit_interactive { get; set; }
        public Nullable<int> id_tipo_documento { get; set; }
        public Nullable<int> orden { get; set; }
        public Nullable<bool> bit_vigencia { get; set; }
        /// <summary>
        /// plantilla holds the template as raw bytes and can be null. nombre_plantilla is stored
        /// separately from it.
        /// </summary>
        public Byte[] plantilla { get; set; }
        public string nombre_plantilla { get; set; }
        public Nullable<bool> bit_generico { get; set; }
        public virtual Tipo_Grupo_Documento Tipo_Grupo_Documento { get; set; }

    }
}
