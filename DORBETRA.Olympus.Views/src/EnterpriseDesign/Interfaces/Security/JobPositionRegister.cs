using System.Collections.Generic;

namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces.Security
{
    /// <summary>
    /// Estructura de datos para el registro de puestos
    /// </summary>
    public struct JobPositionRegister
    {
        /// <summary>
        /// Row number of the registered position.
        /// </summary>
        public int num;
        public int IdGiro;
        public string Giro;
        //Información de Puesto
        public int IdPuesto;
        public string Puesto;
        //Información de Nivel Organizacional
        public int IdNivel;
        public string Nivel;
        /// <summary>
        /// Nullable, since a position may not have a profile yet.
        /// </summary>
        public int? IdPerfil;
        public bool withPPV;
        //Lista de variables psicométricas
        public List<VarPsychometricDetail> arrayDetailPsychometric;
        //Lista de variables de competencias
        public List<VarCompetenceDetail> arrayDetailCompetence;
    }

    /// <summary>
    /// Estructura de datos para el detalle de datos psychometricos
    /// </summary>
    public struct VarPsychometricDetail
    {
        public string Code;
        /// <summary>
        /// Nullable IDs show that a code has not been matched to a stored variable yet. Code holds
        /// the lookup text.
        /// </summary>
        public int? IdVar;
        public int Valor;
        public bool IsKey;
    }

    /// <summary>
    /// Estructura de datos para el detalle de datos tipo competencias
    /// </summary>
    public struct VarCompetenceDetail
    {
        public string Code;
        public int? IdComp;
        /// <summary>
        /// Competence values are decimal, while psychometric values are int, so fractional levels
        /// are only allowed here.
        /// </summary>
        public decimal Valor;
        public bool IsKey;
        public bool IsBasic;
    }
}
