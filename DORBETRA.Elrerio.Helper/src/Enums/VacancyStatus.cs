namespace DORBETRA.Elrerio.Helper
{
    /// <summary>
    /// Vacancy states (Estatus_Vacante.id_estatus).
    /// </summary>
    public enum VacancyStatus
    {
        Open = 1,
        Closed = 3
    }
}
