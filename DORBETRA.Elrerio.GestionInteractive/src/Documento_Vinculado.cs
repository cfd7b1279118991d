namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    using System.Collections.Generic;
    
    public class Documento_Vinculado
    {
        /// <summary>
        /// Both collections start empty, so uploads and shared results can be added to a new
        /// document definition straight away.
        /// </summary>
        public Documento_Vinculado()
        {
            this.Documento_Vinculado_Persona = new HashSet<Documento_Vinculado_Persona>();
            this.Resultado_Compartido_Persona = new HashSet<Resultado_Compartido_Persona>();
        }
    
        public int id_documento_vinculado { get; set; }
        public string nombre_documento { get; set; }
        public string codigo { get; set; }
        public bool bit_interactive { get; set; }
        public Nullable<int> id_tipo_documento { get; set; }
        public Nullable<int> orden { get; set; }
        public Nullable<bool> bit_vigencia { get; set; }
        /// <summary>
        /// The template bytes are held whole in memory, with their file name in nombre_plantilla,
        /// and are null when no template is attached.
        /// </summary>
        public byte[] plantilla { get; set; }
        public string nombre_plantilla { get; set; }
        public Nullable<bool> bit_generico { get; set; }
        public Nullable<long> id_texto { get; set; }
        public Nullable<int> id_estatus_documento { get; set; }
    
        public virtual ICollection<Documento_Vinculado_Persona> Documento_Vinculado_Persona { get; set; }
        public virtual ICollection<Resultado_Compartido_Persona> Resultado_Compartido_Persona { get; set; }
        public virtual Tipo_Grupo_Documento Tipo_Grupo_Documento { get; set; }
    }
}
