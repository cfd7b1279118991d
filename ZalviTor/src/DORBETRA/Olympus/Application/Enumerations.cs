using System;

namespace DORBETRA.Olympus.Application
{
    /// <summary>
    /// Enumeración para las columnas.
    /// </summary>
    public enum UserColumns
    {
        /// <summary>
        /// The numbers, not the order, identify each column, and no member here takes 1, 2 or 27 to
        /// 35. Renumbering one changes which column it names.
        /// </summary>
        RPE = 0,RE = 21
        , EE = 22
        , CE = 23
        , CLE = 24
        , REN = 25
        , PP = 26
        , RP = 10
        , EP = 11
        , CP = 12
        , CLP = 13
        , RIP = 14
        , RC = 15
        , EC = 16
        , CC = 17
        , CLC = 18
        , IDS = 19
        , REC = 20
        , NP = 3
        , FR = 4
        , E = 5
        , P = 6
        , VE = 7
        , EA = 8
        , EPR = 9
        , VC = 36
    }

    /// <summary>
    /// Enumeración para Roles.
    /// </summary>
    public enum SystemRoles
    {
        FA = 1,
        SP = 2,
        CN = 3
    }

    /// <summary>
    /// Select Options ENUM
    /// </summary>
    public enum SelectionOptions
    {
        Todos = 0,
        Seleccione = 1,
        Ninguno = 2,
        Otra =3
    }

    /// <summary>
    /// ENUM para tipos de lenguaje.
    /// </summary>
    public enum LanguageType
    {
        ES_MX = 1,
        ES_US = 2
    }


    /// <summary>
    /// ENUM para tipos de acción.
    /// </summary>
    public enum ActionTypes
    {
        New_Register=0,
        Update_Register=1
    }

    /// <summary>
    /// Enum para cadenas de historial
    /// </summary>
    public enum HistoryCode
    {
        GEV = 1,
        CAN = 2
    }

    /// <summary>
    /// Enumerador de abreviaturas de pruebas.
    /// </summary>
    public enum AbreviaturaPrueba
    {
        /// <summary>
        /// Values are implicit, so CLEO is 1 and P2 is 2. Past P1 the value never matches the
        /// number in the name, and inserting a member shifts every later value.
        /// </summary>
        P1, CLEO, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14, P15, P16
    }

    /// <summary>
    /// Enumerador de abreviaturas de reportes.
    /// </summary>
    public enum ReportsType
    {
        /// <summary>
        /// There is no P11, so P12 is 10 and every later value is one lower than its name suggests.
        /// </summary>
        P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P12, P13, P14, P15, P16, INT, COMPI, COMPE, ENTC, ENTP, EXPV, EXCOMP
    }
    /// <summary>
    /// Enumeración para columnas de Documentos( Psicometrias)
    /// </summary>
    public enum PsiUserColumns
    {
        /// <summary>
        /// These reuse names from UserColumns with other numbers (RP is 10 there, 7 here). Casting
        /// between the two enums lands on a different column, so convert by name.
        /// </summary>
        RP = 7
        , EP = 8
        , CP = 9
        , CLP = 10
        , RIP = 11
        , PP = 23
    }
    /// <summary>
    /// Enumeración para columnas de Documentos( competencias)
    /// </summary>
    public enum CompUserColumns
    {
        RC = 12
        , EC = 13
        , CC = 14
        , CLC = 15
        , REC = 16
        , IDS = 26
    }
    /// <summary>
    /// Enumeración para columnas en Entrevista
    /// </summary>
    public enum IntUserColumns
    {
        RE = 17
        , EE = 18
        , CE = 19
        , CLE = 20
        , REN = 21
        , RPE = 22
    }
  /// <summary>
    /// Enumeración el tipo de columnas que se mostraran por sección 
    ///en documentos del candidato
    /// </summary>
    public enum DocumentsColumns
    {
        //Evaluacion
        NE=0
       , VAC=1
       , RGV = 2, REC = 3, EST = 4
       , RPSI= 5, CPSI = 6
        , RCOM=7,CCOMP=8
        , SOL=9       
    //Entrevistas
        , RENT=10, CENT=11
     //Documentos sección
        , CV=12, DV=13,  PSI=14, COMP=15, ENT=16
     
    }

    /// <summary>
    /// Enumeración para los status de personas de la bolsa global
    /// </summary>
    public enum PersonStatus
    {
        En_Diagnostico = 1,
        Contratado = 2,
        Descartado = 3,
        En_Bolsa=4,
        Baja =5,
        // The same statuses under the names the people search uses.
        Active = En_Diagnostico,
        Hired = Contratado,
        Discarded = Descartado,
        OnDemand = En_Bolsa
    }

    /// <summary>
    /// Estatus de la persona en el proceso que la captura y la programación de pruebas revisan:
    /// InProcess es En_Diagnostico y Application es En_Bolsa de PersonStatus.
    /// </summary>
    public enum IPersonStatus
    {
        /// <summary>
        /// Tied to PersonStatus values, so renumbering PersonStatus moves these too.
        /// </summary>
        InProcess = PersonStatus.En_Diagnostico,
        Application = PersonStatus.En_Bolsa
    }

    /// <summary>
    /// Estatus de la persona que cierran su proceso al elegirse en la ficha del candidato; siguen
    /// a los de PersonStatus.
    /// </summary>
    public enum EstatusPersona
    {
        /// <summary>
        /// Starts after Baja (5); a new PersonStatus of 6 or 7 would share a number with these.
        /// </summary>
        Desempeñado = 6,
        ValorAgregado = 7
    }

    public enum AssessmentGroupsStatus_Code
    {
        Active = 1,
        Closed = 2,
        StandBy = 3,
        Canceled = 4,
    }
}
