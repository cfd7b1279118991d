/*
 * Links one characteristic of a candidate's summary to a mastery range. id_dominio is nullable, so
 * a characteristic can be stored before any range is chosen.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Resumen_Profesional_Resultado_Candidato
    {
        public int id_resultado { get; set; }
        public int id_caracteristica { get; set; }
        public Nullable<int> id_dominio { get; set; }
        public virtual Resumen_Profesional_Rangos_Dominio Resumen_Profesional_Rangos_Dominio { get; set; }
        public virtual Resumen_Profesional_Seccion_Caracteristica Resumen_Profesional_Seccion_Caracteristica { get; set; }
    }
}
