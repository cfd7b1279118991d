using System;

namespace DORBETRA.Olympus.Views.ProcessTracking.Delegates
{
    /// <summary>
    /// Cleaver capture section delegates.
    /// </summary>
    public delegate void CleaverCaptureSaveHandler(Boolean calculateResults);

    /// <summary>
    /// Comparative cleaver delagates.
    /// </summary>
    public delegate void CompareCleaverHandler();
    /// <summary>
    /// Clears the data from a previous comparison.
    /// </summary>
    public delegate void DeleteComparativeDataHandler();

    /// <summary>
    /// Comparative competences delegates.
    /// </summary>
    public delegate void CalculateCompetencesHandler(Boolean IsComparative);
    /// <summary>
    /// Loads the scales to compare before competences are calculated.
    /// </summary>
    public delegate void GetScalesToCompareHandler();
}
