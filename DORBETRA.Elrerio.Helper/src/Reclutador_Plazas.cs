/*
 * Links a recruiter to a plaza and can name a candidate through id_candidato.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Reclutador_Plazas
    {
        /// <summary>
        /// The key is composite: each (id_reclutador, id_plaza) pair appears once, with
        /// id_reclutador ordered first.
        /// </summary>
        [Key, Column(Order = 0)]
        public int id_reclutador { get; set; }
        [Key, Column(Order = 1)]
        public int id_plaza { get; set; }
        public int? id_candidato { get; set; }

        public virtual Reclutador Reclutador { get; set; }
    }
}
