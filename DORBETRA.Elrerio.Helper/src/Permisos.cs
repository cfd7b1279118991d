/*
 * Data record pairing a role id with a page id, four action flags, an access value and a reference
 * to the linked page.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Permisos
    {
        public Int32 id_rol { get; set; }
        /// <summary>
        /// These flags are nullable, so null is a third state apart from false; accesible is a
        /// nullable Int32, not a flag.
        /// </summary>
        public Boolean? visualizar { get; set; }
        public Boolean? crear { get; set; }
        public Boolean? actualizar { get; set; }
        public Boolean? eliminar { get; set; }
        public DateTime fecha_actualizacion { get; set; }
        public int id_pagina { get; set; }
        public Int32? accesible { get; set; }

        public virtual Paginas_Web Paginas_Web { get; set; }
    }
}
