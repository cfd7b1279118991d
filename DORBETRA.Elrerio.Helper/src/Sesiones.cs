/*
 * Stores a named string value for each company under Id_Sesion, with the time it was registered.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Sesiones
    {
        public int Id_Sesion { get; set; }
        public int Id_Empresa { get; set; }
        public string Sesion { get; set; }
        public string Valor { get; set; }
        public System.DateTime Fecha_Registro { get; set; }
    
        public virtual Empresa Empresa { get; set; }
    }
}
