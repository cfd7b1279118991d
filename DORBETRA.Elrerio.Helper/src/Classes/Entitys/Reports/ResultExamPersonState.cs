namespace DORBETRA.Elrerio.Helper.Classes.Entitys.Reports
{
    /// <summary>
    /// Class to indicate if a var is used in report.
    /// </summary>
    public class ResultExamPersonState
    {
        /// <summary>
        /// Var id to use
        /// </summary>
        public int id_var_psicometrica { get; set; }
        /// <summary>
        /// is Used
        /// </summary>
        public bool usado { get; set; }
    }
}
