/*
 * Link entity with three int ids, id_empresa, id_nivel_organizacional and id_baremos_equivalente,
 * and a navigation property for each related entity.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public class Baremo_Equivalente_Nivel
    {
        public int id_empresa { get; set; }
        public int id_nivel_organizacional { get; set; }
        public int id_baremos_equivalente { get; set; }
    
        public virtual Baremo_Equivalente Baremo_Equivalente { get; set; }
        public virtual Empresa Empresa { get; set; }
        public virtual Nivel_Organizacional Nivel_Organizacional { get; set; }
    }
}
