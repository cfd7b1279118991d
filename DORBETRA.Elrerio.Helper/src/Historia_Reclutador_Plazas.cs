/*
 * Snapshot linking a Reclutador to a plaza id and an optional candidate id between two required
 * DateTime bounds.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Historia_Reclutador_Plazas
    {
        /// <summary>
        /// This key keeps the name id_historia_reclutador even though the class differs.
        /// </summary>
        public int id_historia_reclutador { get; set; }
        public int id_reclutador { get; set; }
        public int id_plaza { get; set; }
        public Nullable<int> id_candidato { get; set; }
        public System.DateTime inicio_historico { get; set; }
        public System.DateTime fin_historico { get; set; }
    
        public virtual Reclutador Reclutador { get; set; }
    }
}
