using System.Data;

namespace DORBETRA.Olympus.Views.Interactive.Interfaces
{
    /// <summary>
    /// Assigned tests list. The name and instructions are write-only display text.
    /// </summary>
    public interface IAssignedTests:InteractiveBaseView
    {
        /// <summary>
        /// Nombre de la prueba
        /// </summary>
        string Name { set; }

        /// <summary>
        /// Instrucciones generales de la prueba
        /// </summary>
        string Instructions { set; }

        /// <summary>
        /// Método, que enlaza la información de las pruebas asignadas en un Table
        /// </summary>
        /// <param name="ObjData"></param>
        void TestBind(DataTable ObjData);

        /// <summary>
        /// Indicador de prueba terminada (0.- Pendientes, 1.- Terminadas)
        /// </summary>
        int FinishedTest { get; set; }
    }
}
