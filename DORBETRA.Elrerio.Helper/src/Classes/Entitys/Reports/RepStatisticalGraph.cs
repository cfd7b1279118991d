namespace DORBETRA.Elrerio.Helper.Classes.Entitys.Reports
{
    /// <summary>
    /// clase para capturar informacion para grafica
    /// </summary>
    public class RepStatisticalGraph
    {
        /// <summary>
        /// Order
        /// </summary>
        public int Order { get; set; }
        /// <summary>
        /// Codigo prueba
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// Nombre prueba
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Perfil
        /// </summary>
        public string Profile { get; set; }

        /// <summary>
        /// Mean score of the group for this test.
        /// </summary>
        public decimal Average { get; set; }

        /// <summary>
        /// Mode is held as text, so it can carry more than one value or an empty mark.
        /// </summary>
        public string Moda { get; set; }
        /// <summary>
        /// Standard deviation of the group scores for this test.
        /// </summary>
        public decimal DesvStd { get; set; }

        /// <summary>
        /// Marks a key test of the profile.
        /// </summary>
        public bool IsKey { get; set; }

        /// <summary>
        /// Marks the central test of the graph.
        /// </summary>
        public bool IsCenter { get; set; }
    }
}
