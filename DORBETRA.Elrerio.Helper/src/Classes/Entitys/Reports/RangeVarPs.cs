using System;

namespace DORBETRA.Elrerio.Helper.Classes.Entitys.Reports
{
    /// <summary>
    /// Range var psicometric
    /// </summary>
    public class RangeVarPs
    {
        /// <summary>
        /// Id var psicometric
        /// </summary>
        public int id_var_psicometrica { get; set; }
        /// <summary>
        /// Range to be assigned
        /// </summary>
        public int? rango_persona { get; set; }
        /// <summary>
        /// Text code
        /// </summary>
        public string codigo { get; set; }
        /// <summary>
        /// Tipo If range or not
        /// </summary>
        public string tipo { get; set; }
        /// <summary>
        /// Texo to show in report
        /// </summary>
        public string texto { get; set; }
        /// <summary>
        /// Tipo assogned
        /// </summary>
        public int usado { get; set; }
        /// <summary>
        /// Type variable
        /// </summary>
        public string tipo_var { get; set; }
        /// <summary>
        /// Row
        /// </summary>
        public int Row { get; set; }
    }
}
