/*
 * Flat result shape keyed by id_persona that carries the address and the names of the career,
 * marital status, schooling, nationality and university as strings rather than ids.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class PersonaDetalleMasOpcionesSel_Result
    {
        public Int32 id_persona { get; set; }
        public String domicilio_actual { get; set; }
        public String Carrera { get; set; }
        public String EstadoCivil { get; set; }
        public String Escolaridad { get; set; }
        public String Nacionalidad { get; set; }
        public String nombre_universidad { get; set; }
    }
}
