namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// An interview of one person. It holds the competences to evaluate, the final result and the
    /// person processes that use it.
    /// </summary>
    public class Entrevista
    {
        public int id_entrevista { get; set; }
        public int id_persona { get; set; }
        public System.DateTime fecha_creacion { get; set; }
        public System.DateTime fecha_programada { get; set; }
        public bool bit_invalido { get; set; }
        public bool bit_activo { get; set; }
        public bool bit_dashboard { get; set; }
        public virtual ICollection<Persona_Proceso_Entrevista> Persona_Proceso_Entrevista { get; set; }
        public virtual ICollection<Entrevista_VarCompetencias> Entrevista_VarCompetencias { get; set; }
        public virtual Resultado_Final_Entrevista Resultado_Final_Entrevista { get; set; }
        public virtual Persona Persona { get; set; }
    }
}
