/*
 * Holds a key element of a competence for a company, with two description fields and an active
 * flag. It links to the interview entries and to the central and additional questions that refer
 * to it.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System.Collections.Generic;
    
    public partial class Elemento_Clave
    {
        /// <summary>
        /// The three collections start empty, so a new element can take questions right away.
        /// </summary>
        public Elemento_Clave()
        {
            this.Entrevista_Competencia_ElementoClave = new HashSet<Entrevista_Competencia_ElementoClave>();
            this.Pregunta_Adicional = new HashSet<Pregunta_Adicional>();
            this.Pregunta_Central = new HashSet<Pregunta_Central>();
        }
    
        public int id_elemento_clave { get; set; }
        public int id_empresa { get; set; }
        public int id_var_competencia { get; set; }
        public string descripcion { get; set; }
        public string description { get; set; }
        public bool bit_activo { get; set; }
    
        public virtual Var_Competencias Var_Competencias { get; set; }
        public virtual ICollection<Entrevista_Competencia_ElementoClave> Entrevista_Competencia_ElementoClave { get; set; }
        public virtual ICollection<Pregunta_Adicional> Pregunta_Adicional { get; set; }
        public virtual ICollection<Pregunta_Central> Pregunta_Central { get; set; }
    }
}
