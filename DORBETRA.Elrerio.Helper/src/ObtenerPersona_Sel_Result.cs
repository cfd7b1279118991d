/*
 * Flat result shape for a persona: names, contact data, photo bytes, notes, and the puesto, status
 * and process, each as an id and a text.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class ObtenerPersona_Sel_Result
    {
        public int id_persona { get; set; }
        public string primer_nombre { get; set; }
        public string segundo_nombre { get; set; }
        public string apellido_paterno { get; set; }
        public string apellido_materno { get; set; }
        public string correo_electronico { get; set; }
        public string sexo { get; set; }
        /// <summary>
        /// The date of birth is held as a string, not a DateTime, so no date parsing happens here.
        /// </summary>
        public string fecha_nacimiento { get; set; }
        public string telefono_particular { get; set; }
        public string telefono_movil { get; set; }
        /// <summary>
        /// The photo is raw bytes, and it is null when absent.
        /// </summary>
        public byte[] fotografia { get; set; }
        public string notas { get; set; }
        public int id_puesto { get; set; }
        public string NombrePuesto { get; set; }
        public int id_estatus { get; set; }
        public string estatus { get; set; }
        public int id_estatus_proceso { get; set; }
        public string Proceso { get; set; }
    }
}
