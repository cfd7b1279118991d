/*
 * Flat result row joining an exam id, variable, family, value, summed high and low counts,
 * position, variable name and interpretation text.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Interpretaciones_Kostick_Sel_Result
    {
        public string tipoint { get; set; }
        /// <summary>
        /// id_examen_persona is a long and id_familia a short, matching Grafica_Kos_Result.
        /// </summary>
        public long id_examen_persona { get; set; }
        public int id_var_psicometria { get; set; }
        public Nullable<int> valor { get; set; }
        public short id_familia { get; set; }
        /// <summary>
        /// sumaaltos, sumabajos and posicionamiento are nullable and are only read here, not
        /// computed.
        /// </summary>
        public Nullable<int> sumaaltos { get; set; }
        public Nullable<int> sumabajos { get; set; }
        public Nullable<int> posicionamiento { get; set; }
        public string nomvar { get; set; }
        public string texto { get; set; }
        public string AltosyBajos { get; set; }
    }
}
