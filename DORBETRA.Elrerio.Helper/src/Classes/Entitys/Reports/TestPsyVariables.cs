using System;

namespace DORBETRA.Elrerio.Helper.Classes.Entitys.Reports
{
    /// <summary>
    /// Variables de la base de datos de examen persona internos
    /// </summary>
    public class TestPsyVariables
    {
        /// <summary>
        /// Name
        /// </summary>
        public string nombre { get; set; }
        /// <summary>
        /// Points
        /// </summary>
        public string puntos { get; set; }
        /// <summary>
        /// Percentile
        /// </summary>
        public string percentil { get; set; }
        /// <summary>
        /// Range
        /// </summary>
        public string rango { get; set; }
        /// <summary>
        /// Cleaver calculation type id
        /// </summary>
        public string id_tipo_calculo_clever { get; set; }
        /// <summary>
        /// Type calculo
        /// </summary>
        public string tipo_calculo { get; set; }
        /// <summary>
        /// Dominio
        /// </summary>
        public string dominio { get; set; }
        /// <summary>
        /// Influencia
        /// </summary>
        public string influencia { get; set; }
        /// <summary>
        /// Estabilidad
        /// </summary>
        public string estabilidad { get; set; }
        /// <summary>
        /// Cumplimiento
        /// </summary>
        public string cumplimiento { get; set; }
        /// <summary>
        /// Natural
        /// </summary>
        public string natural { get; set; }
        /// <summary>
        /// Tipo Calculo
        /// </summary>
        public string tipo_de_calculo { get; set; }
        /// <summary>
        /// Natural Score
        /// </summary>
        public string puntaje_natural { get; set; }
        /// <summary>
        /// Normal Score
        /// </summary>
        public string puntaje_normal { get; set; }
        /// <summary>
        /// Errores
        /// </summary>
        public string errores { get; set; }
        /// <summary>
        /// Ajuste
        /// </summary>
        public string ajuste { get; set; }
        /// <summary>
        /// Variable
        /// </summary>
        public string variable { get; set; }
        /// <summary>
        /// Value
        /// </summary>
        public string valor { get; set; }
        /// <summary>
        /// Correction
        /// </summary>
        public string correcion { get; set; }
        /// <summary>
        /// Corrected
        /// </summary>
        public string corregido { get; set; }
        /// <summary>
        /// Hits
        /// </summary>
        public string aciertos { get; set; }
        /// <summary>
        /// Positioning
        /// </summary>
        public string posicionamiento { get; set; }
        /// <summary>
        /// Code
        /// </summary>
        public string codigo { get; set; }
        /// <summary>
        /// Factor k
        /// </summary>
        public string factork { get; set; }
        /// <summary>
        /// K natural
        /// </summary>
        public string naturalk { get; set; }
        /// <summary>
        /// T value
        /// </summary>
        public string valort { get; set; }
        /// <summary>
        /// Clasification
        /// </summary>
        public string clasificacion { get; set; }
        /// <summary>
        /// Cleaver a
        /// </summary>
        public string A { get; set; }
        /// <summary>
        /// Cleaver b
        /// </summary>
        public string B { get; set; }
        /// <summary>
        /// Cleaver c
        /// </summary>
        public string C { get; set; }
        /// <summary>
        /// Cleaver d
        /// </summary>
        public string D { get; set; }
        /// <summary>
        /// Cleaver e
        /// </summary>
        public string E { get; set; }
        /// <summary>
        /// estandar
        /// </summary>
        public string estandar { get; set; }
        /// <summary>
        /// centil
        /// </summary>
        public string centil { get; set; }
        /// <summary>
        /// decatipo
        /// </summary>
        public string decatipo { get; set; }
        /// <summary>
        /// Competencia
        /// </summary>
        public string Competencia { get; set; }
        /// <summary>
        /// First variable of the pair used by this record.
        /// </summary>
        public string Var1 { get; set; }
        /// <summary>
        /// Second variable of the pair; may be empty when only one applies.
        /// </summary>
        public string Var2 { get; set; }
        /// <summary>
        /// Id variable de comptencia
        /// </summary>
        public string id_var_competencia { get; set; }
        /// <summary>
        /// Prueba
        /// </summary>
        public string Prueba { get; set; }
        /// <summary>
        /// Resultado
        /// </summary>
        public string Resultado { get; set; }
        /// <summary>
        /// Resultado por persona
        /// </summary>
        public string Resultado_Persona { get; set; }
        /// <summary>
        /// Resultado por comptencia
        /// </summary>
        public string Resultado_Comp { get; set; }
        /// <summary>
        /// Peso
        /// </summary>
        public string Peso { get; set; }
        /// <summary>
        /// Prorated weight
        /// </summary>
        public string Peso_Prorrateado { get; set; }
        /// <summary>
        /// Resultado por prueba
        /// </summary>
        public string Resultado_Var { get; set; }
        /// <summary>
        /// Range
        /// </summary>
        public string rango_conversion { get; set; }
    }
}
