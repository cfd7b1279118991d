/*
 * Defines a kind of linked document with name, code, type and order, flags for interactive,
 * validity and generic use, a template, and a text link.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Documento_Vinculado
    {
        /// <summary>
        /// The per-person file, user document and shared-result collections start empty, so they
        /// are never null on a new instance.
        /// </summary>
        public Documento_Vinculado()
        {
            this.Documento_Vinculado_Persona = new HashSet<Documento_Vinculado_Persona>();
            this.Persona_Usuario_documentos = new HashSet<Persona_Usuario_documentos>();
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
        /// plantilla holds the template's raw bytes and nombre_plantilla holds its file name;
        /// either can be null.
        /// </summary>
        public byte[] plantilla { get; set; }
        public string nombre_plantilla { get; set; }
        public Nullable<bool> bit_generico { get; set; }
        public Nullable<long> id_texto { get; set; }
    
        public virtual ICollection<Documento_Vinculado_Persona> Documento_Vinculado_Persona { get; set; }
        public virtual ICollection<Persona_Usuario_documentos> Persona_Usuario_documentos { get; set; }
        public virtual ICollection<Resultado_Compartido_Persona> Resultado_Compartido_Persona { get; set; }
        public virtual Tipo_Grupo_Documento Tipo_Grupo_Documento { get; set; }
    }
}
