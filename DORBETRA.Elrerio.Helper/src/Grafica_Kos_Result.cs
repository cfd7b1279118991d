/*
 * Flat result row with no references to other objects and no behaviour. Only posicionamiento and
 * valor can be null, while perfil defaults to 0 and clave to false when not set.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Grafica_Kos_Result
    {
        public long id_examen_persona { get; set; }
        public int id_var_psicometrica { get; set; }
        /// <summary>
        /// id_familia is a short, while the other ids beside it are int or long.
        /// </summary>
        public short id_familia { get; set; }
        public Nullable<int> posicionamiento { get; set; }
        public string nombre { get; set; }
        public Nullable<int> valor { get; set; }
        public string NombreVariable { get; set; }
        public string NombreFamilia { get; set; }
        public int perfil { get; set; }
        public bool clave { get; set; }
    }
}
