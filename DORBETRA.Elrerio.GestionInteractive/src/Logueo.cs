/*
 * Represents a stored log entry with its type, time, message and exception text.
 */
using System;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public class Logueo
    {
        public int Id { get; set; }
        public int id_tipo_log { get; set; }
        public DateTime fecha { get; set; }
        public string mensaje { get; set; }
        public string excepcion { get; set; }
    
        public virtual TipoLog TipoLog { get; set; }
    }
}
