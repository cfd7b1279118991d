/*
 * Declares two plain property containers with no behavior. One holds ids, two paired numeric
 * values with their zones, and several nullable ranges and weights. The other holds a set of
 * string fields plus the integer Ano. Neither container validates or derives anything, so whatever
 * fills them must set each property itself.
 */
namespace DORBETRA.Elrerio.Model
{
    public class CompetencesWeights
    {
        public int id_var_competencia { get; set; }
        public int? id_tipo_prueba { get; set; }
        public int id_var_psicometrica1 { get; set; }
        public double valor1 { get; set; }
        public int id_var_psicometrica2 { get; set; }
        public double valor2 { get; set; }
        public int zona1 { get; set; }
        public int zona2 { get; set; }
        public int? rango_persona { get; set; }
        public int? rango_comp { get; set; }
        /// <summary>
        /// peso is a nullable decimal while peso_prorrateado and resultado_variable are
        /// non-nullable doubles, so moving a value between them needs an explicit conversion and a
        /// choice for null.
        /// </summary>
        public decimal? peso { get; set; }
        public int? id_rango_prueba { get; set; }
        public double peso_prorrateado { get; set; }
        public double resultado_variable { get; set; }
    }
}

namespace Model.Clases
{
    public class ReportPsiFrontInfo
    {
        public int Ano { get; set; }
        public string Esc { get; set; }
        public string Ins { get; set; }
        public string Car { get; set; }
        public string Emp { get; set; }
        public string UPu { get; set; }
        public string Fec { get; set; }
        public string Pto { get; set; }
        public string Pru { get; set; }
        public string Lan { get; set; }
        public string Ren { get; set; }
        public string Exc { get; set; }
        public string Cla { get; set; }
        public string RGB { get; set; }
        public string Col { get; set; }
        public string PCt { get; set; }
        public string PVt { get; set; }
        public string Bev { get; set; }
    }
}
