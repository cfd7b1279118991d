namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Status of a mass report job (Proceso_Reporte.id_estatus): 1 new, 2 in process, 3 finished,
    /// 4 downloaded, 5 cleaned, 6 finished with an error.
    /// </summary>
    public enum ProcessReportStatus
    {
        Ejecutando = 2,
        Completado = 3,
        TerminadoConError = 6
    }
}
