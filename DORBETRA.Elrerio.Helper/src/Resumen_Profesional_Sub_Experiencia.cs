/*
 * An experience entry under one summary characteristic: area, position, years and
 * responsibilities. Years is a string, so it holds whatever text was entered rather than a number.
 * It also has an active flag and a parent reference.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Resumen_Profesional_Sub_Experiencia
    {
        public int id_subseccion { get; set; }
        public int id_caracteristica { get; set; }
        public string area { get; set; }
        public string posicion { get; set; }
        public string años { get; set; }
        public string responsabilidades { get; set; }
        public bool bit_activo { get; set; }
        public virtual Resumen_Profesional_Seccion_Caracteristica Resumen_Profesional_Seccion_Caracteristica { get; set; }
    }
}
