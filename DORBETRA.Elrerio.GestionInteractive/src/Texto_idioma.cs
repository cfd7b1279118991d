/*
 * Holds the string texto for one pairing of id_texto and id_idioma; both ids are nullable, so a
 * row may lack either one.
 */
using System;
using System.Web;
using System.Data.Entity;
using DORBETRA.Elrerio.GestionInteractive.Controllers;
using DORBETRA.Elrerio.GestionInteractive.CrystalReports;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Utility;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public class Texto_idioma
    {
        public long id_texto_idioma { get; set; }
        public Nullable<long> id_texto { get; set; }
        public Nullable<int> id_idioma { get; set; }
        public string texto { get; set; }
    }
}
