/*
 * Holds the text for one id_texto in one id_idioma; both keys are nullable.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Texto_idioma
    {
        public long id_texto_idioma { get; set; }
        public Nullable<long> id_texto { get; set; }
        public Nullable<int> id_idioma { get; set; }
        public string texto { get; set; }
    }
}
