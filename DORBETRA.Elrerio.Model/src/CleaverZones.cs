/*
 * Plain data holder with no logic, grouping two psychometric variable ids, each with a value and
 * zone, plus two pressure value and zone pairs.
 */
namespace DORBETRA.Elrerio.Model
{
    public class CleaverZones
    {
        public int id_var_competencia { get; set; }
        public int id_var_psicometrica1 { get; set; }
        public double valor1 { get; set; }

        public int zona1 { get; set; }

        public int id_var_psicometrica2 { get; set; }

        public double valor2 { get; set; }

        public int zona2 { get; set; }

        public double valorPresion1 { get; set; }

        public int zonaPresion1 { get; set; }

        public double valorPresion2 { get; set; }

        public int zonaPresion2 { get; set; }

        public int rango_persona {  get; set; } 

        /// <summary>
        /// The only nullable number here, so it may be left unset.
        /// </summary>
        public decimal? peso { get; set; }

        public string code { get; set; }

    }
}
