/*
 * A named mastery range with a numeric value that belongs to one model, together with the
 * candidate results that point to it through their id_dominio.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Resumen_Profesional_Rangos_Dominio
    {
        public int id_rango_dominio { get; set; }
        public int id_modelo { get; set; }
        public string nombre { get; set; }
        public int valor { get; set; }
        public virtual ICollection<Resumen_Profesional_Resultado_Candidato> Resumen_Profesional_Resultado_Candidato { get; set; }
        public virtual Modelo Modelo { get; set; }
    }
}
