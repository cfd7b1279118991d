namespace DORBETRA.Elrerio.GestionInteractive.Classes.Enums
{
    /// <summary>
    /// Enumera los test que estan montados en la plataforma
    /// </summary>
    public enum TestAbbrEnum
    {
        #region RAVEN

        /// <summary>
        /// Cuestionario de Inteligencia General Real | Raven A
        /// </summary>
        P1 = 1,
        /// <summary>
        /// Cuestionario de Inteligencia General Real | Raven B
        /// </summary>
        P2 = 2,
        /// <summary>
        /// Cuestionario de Inteligencia General Real | Raven C
        /// </summary>
        P3 = 3,
        /// <summary>
        /// Cuestionario de Inteligencia General Real | Raven D
        /// </summary>
        P4 = 4,
        /// <summary>
        /// Cuestionario de Inteligencia General Real | Raven E
        /// </summary>
        P5 = 5,
        #endregion
        #region NOM035
        /// <summary>
        /// Cuestionario de Inteligencia General Real | Normas NOM-035-STPS-2018
        /// </summary>
        P6 = 6,
        #endregion
         #region COMPETENCIAS
        /// <summary>
        /// Cuestionario de Eficiencia y logro de resultados
        /// </summary>
        P7=7,
        /// <summary>
        /// Cuestionario de Comunicacion
        /// </summary>
        P8 = 8,
        /// <summary>
        /// Cuestionario de Colaboracion y compromiso
        /// </summary>
        P9 = 11,
        /// <summary>
        /// Cuestionario de Responsabilidad y honestidad
        /// </summary>
        P10 = 12,
        /// <summary>
        /// Cuestionario de Desarrollo de personas
        /// </summary>
        P11 = 13,
        /// <summary>
        /// Cuestionario de Innovacion y solucion de problemas
        /// </summary>
        P12 = 14,
        /// <summary>
        /// Cuestionario de Iniciativa y actitud resolutiva
        /// </summary>
        P13 = 15,
        /// <summary>
        /// Cuestionario de Orientacion al cliente
        /// </summary>
        P14 = 16,
        /// <summary>
        /// Cuestionario de Vision global
        /// </summary>
        P15 = 17,
        /// <summary>
        /// Cuestionario de Tolerancia a la presion de trabajo y flexibilidad
        /// </summary>
        P16 = 18,
        #endregion
        #region OTRAS
        // Other tests of the platform; compared by name with the stored abbreviation.
        A16, ALF, Barsit, Bart, CLE, CLV, CP, CPM_MASIVO, D48, DC3, Disc, ET, ETL, FAME, GMAC, HMN, HOG, HPTI, HSXC, IA, IPM, K90, KOH, LIFO, Lifo, MALLORTEST5, MBTI, MDS, MM_16, MRI, MSDT, MTMM, NIA, PPV, PSH, Pi, Prisma, Pruebas8, QFM, RAO, RIMS, RSRI, RXA, Raven, RavenIII, SAG, SCA, SOCIO, TAD, TAS, TableroCompetencias, TestABV_DIRECTION, TestABV_FEALL, TestABV_HANDICAP, TestABV_RAV, TestADVP, TestAPP_FORM, TestAPP_PERSON, TestAPP_RAV, TestATTENTIF02, vDORBETRA,
        #endregion
    }
}
