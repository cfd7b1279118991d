/*
 * Flat result carrying only id_prueba, nombre and abreviatura of a Prueba, without related
 * collections.
 */
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using System.Data.Entity.Core.Objects;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class PruebasEmpresa_Result
    {
        public int id_prueba { get; set; }
        public string nombre { get; set; }
        public string abreviatura { get; set; }
    }
}
