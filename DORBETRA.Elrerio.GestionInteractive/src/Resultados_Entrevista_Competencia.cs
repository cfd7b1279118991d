/*
 * Result of one interview competency, keyed by the entrevista_competencia id it links to. It holds
 * nullable decimals for the profile value, the person's value, tope, exceso and rendimiento.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    
    public class Resultados_Entrevista_Competencia
    {
        public int id_entrevista_competencia { get; set; }
        public Nullable<decimal> valor_perfil { get; set; }
        public Nullable<decimal> valor_persona { get; set; }
        public Nullable<decimal> tope { get; set; }
        public Nullable<decimal> exceso { get; set; }
        public Nullable<decimal> rendimiento { get; set; }
    
        public virtual Entrevista_VarCompetencias Entrevista_VarCompetencias { get; set; }
    }
}
