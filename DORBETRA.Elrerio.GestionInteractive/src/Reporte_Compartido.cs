/*
 * Describes one shared report document: its name, code, ordering, document group and an optional
 * binary template with its file name.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    
    public partial class Reporte_Compartido
    {
        public int id_reporte_compartido { get; set; }
        public string nombre_documento { get; set; }
        public string codigo { get; set; }
        public bool bit_interactive { get; set; }
        public Nullable<int> id_tipo_documento { get; set; }
        public Nullable<int> orden { get; set; }
        /// <summary>
        /// The vigencia and generico flags are nullable, so null means unset and is distinct from
        /// false.
        /// </summary>
        public Nullable<bool> bit_vigencia { get; set; }
        public byte[] plantilla { get; set; }
        public string nombre_plantilla { get; set; }
        public Nullable<bool> bit_generico { get; set; }
    
        public virtual Tipo_Grupo_Documento Tipo_Grupo_Documento { get; set; }
    }
}
