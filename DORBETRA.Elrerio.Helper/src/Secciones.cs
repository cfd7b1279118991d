/*
 * A section of a page, named together with the control associated with it.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Secciones
    {
        public int id_seccion { get; set; }
        public int id_pagina { get; set; }
        public string nombre_seccion { get; set; }
        public string nombre_control_asociado { get; set; }
    }
}
