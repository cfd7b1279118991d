/*
 * Stores one log entry: a log type id with its TipoLog reference, a time, a message and exception
 * text.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public class Logueo
    {
        public int Id { get; set; }
        public int id_tipo_log { get; set; }
        public System.DateTime fecha { get; set; }
        public string mensaje { get; set; }
        public string excepcion { get; set; }
    
        public virtual TipoLog TipoLog { get; set; }
    }
}
