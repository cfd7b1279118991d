/*
 * Links a company's competence configuration to one test it needs, through the three ids
 * id_empresa, id_configuracion_comp and id_prueba, with a reference to each.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class Configuracion_Comp_Pruebas_Necesarias
    {
        public int id_empresa { get; set; }
        public int id_configuracion_comp { get; set; }
        public int id_prueba { get; set; }
    
        public virtual Configuracion_Comp Configuracion_Comp { get; set; }
        public virtual Empresa Empresa { get; set; }
        public virtual Prueba Prueba { get; set; }
    }
}
