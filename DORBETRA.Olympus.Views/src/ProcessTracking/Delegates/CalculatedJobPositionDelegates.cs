namespace DORBETRA.Olympus.Views.ProcessTracking.Delegates
{
    /// <summary>
    /// Delegado que calcula el resultado del vacante
    /// </summary>
    public delegate void UpdateAssessmentGroupStatus();
}
