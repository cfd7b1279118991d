/*
 * Entity row storing a Mensaje and its Fecha against one company id, person process id and exam
 * id.
 */
using System;
using System.Collections.Generic;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public partial class CleaverLog
    {
        public int id { get; set; }
        public int id_empresa { get; set; }
        public int id_Persona_Proceso { get; set; }
        public int id_examen { get; set; }
        public DateTime Fecha { get; set; }
        public string Mensaje { get; set; }
    }
}
