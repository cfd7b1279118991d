namespace DORBETRA.Elrerio.Helper.Classes.Enums
{
    /// <summary>
    /// Life cycle of a mass report, from Registered through InProcess to Terminated, then
    /// Downloaded or Deleted, with Error at 6. The numbers are stored, so keep them fixed.
    /// </summary>
    public enum ProcessReportStatus
    {
        /// <summary>
        /// Registrado pero no iniciado
        /// </summary>
        Registered = 1,
        /// <summary>
        /// In process
        /// </summary>
        InProcess = 2,
        /// <summary>
        /// Terminado y generado
        /// </summary>
        Terminated = 3,
        /// <summary>
        /// Descargado por el usuario
        /// </summary>
        Downloaded = 4,
        /// <summary>
        /// Elimnado
        /// </summary>
        Deleted = 5,
        /// <summary>
        /// error
        /// </summary>
        Error = 6,
        Register = Registered,
        Process = InProcess,
        Compiling = 7,
        Success = Terminated,
        SP_Stop = 8
    }
}
