/*
 * Row pairing a guid_url string with optional vacante, puesto, lenguaje, empresa and usuario ids,
 * a pruebas_adicionales string and three nullable bit flags for evidence and internal use.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class ShortURL
    {
        public int id { get; set; }
        public string nombre { get; set; }
        public string guid_url { get; set; }
        public Nullable<int> id_vacante { get; set; }
        public Nullable<int> id_puesto { get; set; }
        public Nullable<int> id_lenguaje { get; set; }
        public Nullable<int> id_empresa { get; set; }
        public Nullable<int> id_usuario { get; set; }
        public string pruebas_adicionales { get; set; }
        public Nullable<bool> bit_Evidencia { get; set; }
        public Nullable<bool> bit_EvidenciaReq { get; set; }
        public Nullable<bool> bit_Interno { get; set; }
    }
}
