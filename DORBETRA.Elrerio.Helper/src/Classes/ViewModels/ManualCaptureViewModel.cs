using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Classes.ViewModels
{
    /// <summary>
    /// Capture of test answers by hand for one person in a process; examId selects the current test
    /// from tests.
    /// </summary>
    public class ManualCaptureViewModel
    {
        /// <summary>
        /// Llave unica de la persona en el proceso.
        /// </summary>
        public int personProcessId { get; set; }
        /// <summary>
        /// Nombre de la persona
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// Lista de pruebas a contestar.
        /// </summary>
        public List<Entitys.TestsProfile> tests { get; set; }

        /// <summary>
        /// Llave de la prueba.
        /// </summary>
        public int examId { get; set; }

        /// <summary>
        /// Estatus de la personas
        /// </summary>
        public int StatusProcess { get; set; }
    }
}
