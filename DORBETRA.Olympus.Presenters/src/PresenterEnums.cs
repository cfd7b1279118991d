namespace DORBETRA.Olympus.Presenters
{
    /// <summary>
    /// Test ids (Prueba) that the answer pages branch on: P1 is scored by the Cleaver process,
    /// P2 and P4 by their own calculations.
    /// </summary>
    public enum TestType
    {
        PrincipiosAA = 1,
        CongruenciaP2 = 2,
        CongruenciaP4 = 4
    }

    /// <summary>
    /// Interview tip types (Tipo_Consejo_Entrevista).
    /// </summary>
    public enum TipType
    {
        Training = 1,
        Application = 2,
        Evaluation = 3
    }

    /// <summary>
    /// Competence types (Tipo_Competencia).
    /// </summary>
    public enum CompetenceTypeEnum
    {
        CompetenceModel = 1
    }

    /// <summary>
    /// Languages (Idioma_Catalogo): 1 is Spanish, as in the pages' LanguageID.
    /// </summary>
    public enum enumLanguages
    {
        Spanish = 1
    }
}
