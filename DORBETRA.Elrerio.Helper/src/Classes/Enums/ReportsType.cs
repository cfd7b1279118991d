namespace DORBETRA.Elrerio.Helper.Classes.Enums
{
    /// <summary>
    /// Report types
    /// </summary>
    public enum ReportsType
    {
        /// <summary>
        /// Perfil de competencias general
        /// </summary>
        P1 = 0,
        /// <summary>
        /// Perfil
        /// </summary>
        P2 = 1,
        /// <summary>
        /// Tabla de necesidad de adaptacion
        /// </summary>
        P3 = 2,
        /// <summary>
        /// Grafica comparativa de competencias
        /// </summary>
        P4 = 3,
        /// <summary>
        /// Reporte de contrataciones
        /// </summary>
        P5 = 4,
        /// <summary>
        /// Reporte de notificaciones
        /// </summary>
        P6 = 5,
        /// <summary>
        /// Reporte financiero
        /// </summary>
        P7 = 6,
        /// <summary>
        /// Reporte de storage
        /// </summary>
        P8 = 7,
        /// <summary>
        /// Reporte de licencias contratadas
        /// </summary>
        P9 = 8,
        /// <summary>
        /// Reporte de evaluaciones realizadas
        /// </summary>
        P10 = 9,
        /// <summary>
        /// Psicometrico individual
        /// </summary>
        P12 = 10,
        /// <summary>
        /// grupo mmpi
        /// </summary>
        P13 = 11,
        /// <summary>
        /// grupo 16pf
        /// </summary>
        P14 = 12,
        /// <summary>
        /// Tablas psicometricas
        /// </summary>
        P15 = 13,
        /// <summary>
        /// Perfil para vacantes
        /// </summary>
        P16 = 14,
        /// <summary>
        /// Interpretations to report
        /// </summary>
        INT = 15,
        /// <summary>
        /// Evaluacion persona competencias individual
        /// </summary>
        COMPI = 16,
        /// <summary>
        /// evaluacion persona competences especial solo lifo
        /// </summary>
        COMPE = 17,
        /// <summary>
        /// Entrevista competences
        /// </summary>
        ENTC = 18,
        /// <summary>
        /// entrevista puntaje
        /// </summary>
        ENTP = 19,
        /// <summary>
        /// Export vacancy competences
        /// </summary>
        EXPV = 20,
        /// <summary>
        /// Export competences
        /// </summary>
        EXCOMP = 21,
        ACTITUD = 22,
        Allport = 23,
        CLE = 24,
        CLEP = 25,
        CLIC = 26,
        CP = 27,
        CPRES = 28,
        Comp = 29,
        CompetenciesREM978 = 30,
        DDI = 31,
        DISC = 32,
        DesPerVer = 33,
        ENT = 34,
        IC = 35,
        IPM = 36,
        IPM7 = 37,
        Int = 38,
        IntegralReport = 39,
        K = 40,
        KOSTICK = 41,
        LIFO = 42,
        Lifo = 43,
        M = 44,
        MAQUSFS = 45,
        MAQUSFSE = 46,
        POCaseMasive = 47,
        PPV = 48,
        PSP = 49,
        Performance_Potential = 50,
        PersonalityValues = 51,
        TeamPerfIde = 52,
        VALORES = 53,
        VPSW = 54,
        Wis = 55,
        Wun = 56,
        taco_motivacion_bassat = 57
    }
}
