namespace DORBETRA.Elrerio.Helper.Classes.Entitys.Reports
{
    /// <summary>
    /// Info for eval in graph section
    /// </summary>
    public class TestsForEvaluate
    {
        /// <summary>
        /// PRueba required id
        /// </summary>
        public int prueba_requerida { get; set; }
        /// <summary>
        /// Test name
        /// </summary>
        public string descripcion { get; set; }
        /// <summary>
        /// Test id presented
        /// </summary>
        public int prueba_presentada { get; set; }
        /// <summary>
        /// Bandera
        /// </summary>
        public bool cleaver_plano { get; set; }
    }
}
