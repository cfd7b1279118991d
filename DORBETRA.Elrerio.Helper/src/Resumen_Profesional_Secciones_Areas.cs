/*
 * A section of the professional summary with a name, a code and an active flag. id_area is
 * nullable, so a section may belong to no area. It lists the characteristics entered in it.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Resumen_Profesional_Secciones_Areas
    {
        public int id_seccion { get; set; }
        public string nombre_seccion { get; set; }
        public Nullable<int> id_area { get; set; }
        public bool bit_activo { get; set; }
        public string codigo { get; set; }
        public virtual ICollection<Resumen_Profesional_Seccion_Caracteristica> Resumen_Profesional_Seccion_Caracteristica { get; set; }
    }
}
