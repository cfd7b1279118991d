/*
 * Declares a plain URL-setting class and the row shape of CompetenciaPuestoSel, whose texto and
 * id_var_competencia GetCompetencesByJob reads.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class ConfiguracionUrlApp
    {
        public int ConfigUrlAppId { get; set; }
        public string Nombre { get; set; }
        public string URL { get; set; }
    }

    public partial class CompetenciaPuestoSel_Result
    {
        public string texto { get; set; }
        public Nullable<int> id_var_competencia { get; set; }
    }
}
