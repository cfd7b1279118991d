/*
 * Links a person, a position and a vacancy through three required ids and a registration DateTime,
 * with one reference for each and no id of its own.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Persona_Puesto
    {
        public int id_persona { get; set; }
        public int id_puesto { get; set; }
        public int id_vacante { get; set; }
        public DateTime fecha_registro { get; set; }
        public virtual Puesto Puesto { get; set; }
        public virtual Vacante Vacante { get; set; }
        public virtual Persona Persona { get; set; }
    }
}
