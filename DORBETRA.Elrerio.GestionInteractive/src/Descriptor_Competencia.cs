namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    
    public class Descriptor_Competencia
    {
        public int id_empresa { get; set; }
        public int id_nivel_organizacional { get; set; }
        public int id_var_competencia { get; set; }
        public int rango { get; set; }
        public string titulo_rango { get; set; }
        public string descriptor { get; set; }
        /// <summary>
        /// Null when the descriptor has no linked Texto record.
        /// </summary>
        public Nullable<long> id_texto { get; set; }
    
        public virtual Nivel_Organizacional Nivel_Organizacional { get; set; }
        public virtual Var_Competencias Var_Competencias { get; set; }
        public virtual Texto Texto { get; set; }
    }
}
