/*
 * Stores an optional integer value at an x,y position for one test question id.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models {
    public class Preguntas_Cuadro_Valores {
        public int id_preguntas_prueba { get; set; }
        public int posicionx { get; set; }
        public int posiciony { get; set; }
        public Nullable<int> valor { get; set; }
    }
}
