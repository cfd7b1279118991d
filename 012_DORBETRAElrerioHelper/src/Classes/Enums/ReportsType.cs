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
        EXCOMP = 21
    }
}
