/*
 * Temporary indicator row for one exam person, user and perfil: nullable rendimiento and excedente
 * decimals, rgb and color strings, a clasificacion and a nullable discrepancia.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Temporal_Indicadores
    {
        public long id_examen_persona { get; set; }
        public int id_usuario { get; set; }
        public int id_perfil { get; set; }
        public Nullable<decimal> rendimiento { get; set; }
        public string rgb { get; set; }
        public Nullable<decimal> excedente { get; set; }
        public string color { get; set; }
        public string clasificacion { get; set; }
        public Nullable<int> discrepancia { get; set; }
    }
}
