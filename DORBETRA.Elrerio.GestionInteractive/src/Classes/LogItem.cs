using System;

namespace DORBETRA.Elrerio.GestionInteractive.Classes
{
    /// <summary>
    /// Clase que se usa para registrar errores
    /// </summary>
    public class LogItem
    {
        //Id del registro
        public int Id { get; set; }
        //Tipo de error
        public string LogType { get; set; }
        //Mensaje
        public string Message { get; set; }
        //Traza del error
        public string Exception { get; set; }
        //Fecha de registro
        public DateTime Date { get; set; }
    }
}
