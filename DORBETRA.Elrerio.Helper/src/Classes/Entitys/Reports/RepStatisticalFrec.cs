namespace DORBETRA.Elrerio.Helper.Classes.Entitys.Reports
{
    /// <summary>
    /// One row of the statistical frequency table: how many people of a test fall in each level
    /// from 1 to 5 in half steps.
    /// </summary>
    public class RepStatisticalFrec
    {
        /// <summary>
        /// Row position of this test in the table.
        /// </summary>
        public int Row { get; set; }
        /// <summary>
        /// Prueba code
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// Prueba name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Cuarteta Nivel 1
        /// </summary>
        public int C1 { get; set; }
        /// <summary>
        /// Cuarteta Nivel 1.5
        /// </summary>
        public int C1_5 { get; set; }
        /// <summary>
        /// Cuarteta Nivel 2
        /// </summary>
        public int C2 { get; set; }
        /// <summary>
        /// Cuarteta Nivel 2.5
        /// </summary>
        public int C2_5 { get; set; }
        /// <summary>
        /// Cuarteta Nivel 3
        /// </summary>
        public int C3 { get; set; }
        /// <summary>
        /// Cuarteta Nivel 3.5
        /// </summary>
        public int C3_5 { get; set; }
        /// <summary>
        /// Cuarteta Nivel 4
        /// </summary>
        public int C4 { get; set; }
        /// <summary>
        /// Cuarteta Nivel 4.5
        /// </summary>
        public int C4_5 { get; set; }
        /// <summary>
        /// Cuarteta Nivel 5
        /// </summary>
        public int C5 { get; set; }

        /// <summary>
        /// Marks whether the row values are already decrypted; read it before handling Code or
        /// Name.
        /// </summary>
        public bool IsDecrypt { get; set; }
    }
}
