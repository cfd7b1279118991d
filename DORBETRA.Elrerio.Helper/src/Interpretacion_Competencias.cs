/*
 * Holds one interpretation of a competency for a company, organizational level, competency
 * variable and two ranges, with references to those objects; it has no behavior of its own.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public class Interpretacion_Competencias
    {
        public int id_empresa { get; set; }
        public int id_nivel_organizacional { get; set; }
        public int id_var_competencia { get; set; }
        public int id_rango_competencia { get; set; }
        public int id_rango_perfil_competencia { get; set; }
        /// <summary>
        /// The texts are stored inline here and also as optional long text ids below, and nothing
        /// here assigns them, so either string may be null.
        /// </summary>
        public string interpretacion_empresa { get; set; }
        public string interpretacion_evaluado { get; set; }
        public Nullable<long> id_texto_empresa { get; set; }
        public Nullable<long> id_texto_evaluado { get; set; }
    
        public virtual Empresa Empresa { get; set; }
        public virtual Nivel_Organizacional Nivel_Organizacional { get; set; }
        public virtual Rango_Competencia Rango_Competencia { get; set; }
        public virtual Rango_Perfil_Competencia Rango_Perfil_Competencia { get; set; }
        public virtual Var_Competencias Var_Competencias { get; set; }
        /// <summary>
        /// Both references have type Texto, and the names Texto and Texto1 do not say which
        /// nullable text id each one matches.
        /// </summary>
        public virtual Texto Texto { get; set; }
        public virtual Texto Texto1 { get; set; }
    }
}
