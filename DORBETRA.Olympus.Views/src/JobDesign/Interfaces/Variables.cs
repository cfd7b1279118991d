/*
 * Defines plain value structs for tabular job-position data: a header with its column position, a
 * register row with ids, names and two detail lists, and psychometric and competence detail
 * entries keyed by code. Because these are structs, assignment copies them, but copies of a
 * register still share the same two list objects.
 */
using System.Collections.Generic;

namespace DORBETRA.Olympus.Views.JobDesign.Interfaces
{
    public struct JobPositionHeader
    {
        public int position;
        public string header;
    };

    public struct JobPositionRegister
    {
        public int num;
        public int IdGiro;
        public string Giro;
        public int IdPuesto;
        public string Puesto;
        public int IdNivel;
        public string Nivel;
        /// <summary>
        /// IdPerfil, IdVar and IdComp are nullable, so a row or entry may carry no id.
        /// </summary>
        public int? IdPerfil;
        public bool withPPV;
        public List<VarPsychometricDetail> arrayDetailPsychometric;
        public List<VarCompetenceDetail> arrayDetailCompetence;

    };

    public struct VarPsychometricDetail
    {
        public string Code;
        public int? IdVar;
        public int Valor;
        public bool IsKey;
    };

    public struct VarCompetenceDetail
    {
        public string Code;
        public int? IdComp;
        /// <summary>
        /// A competence Valor is decimal, while a psychometric Valor is int, and only competence
        /// entries add the IsBasic flag.
        /// </summary>
        public decimal Valor;
        public bool IsKey;
        public bool IsBasic;
    };
}
