namespace DORBETRA.Elrerio.Helper
{
    /// <summary>
    /// Process states (Estatus_Proceso.id_estatus_proceso): open (ABT) and closed (CER).
    /// </summary>
    public enum EstatusProcesoEnum
    {
        Por_Asignar = 1,
        Completo = 2
    }
}
