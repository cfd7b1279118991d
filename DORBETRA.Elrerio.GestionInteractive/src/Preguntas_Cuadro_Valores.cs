/*
 * Stores an optional value at an integer x,y cell for a question, using keys only and no
 * references.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    
    public partial class Preguntas_Cuadro_Valores
    {
        public int id_preguntas_prueba { get; set; }
        public int posicionx { get; set; }
        public int posiciony { get; set; }
        public Nullable<int> valor { get; set; }
    }
}
