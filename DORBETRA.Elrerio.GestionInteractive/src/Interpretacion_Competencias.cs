/*
 * Describes one interpretation entry, identified by company, organizational level, competency
 * variable, competency range and profile range. It carries separate text for the company and for
 * the evaluated person, plus optional references to stored texts.
 */
using System;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public class Interpretacion_Competencias
    {
        public int id_empresa { get; set; }
        public int id_nivel_organizacional { get; set; }
        public int id_var_competencia { get; set; }
        public int id_rango_competencia { get; set; }
        public int id_rango_perfil_competencia { get; set; }
        public string interpretacion_empresa { get; set; }
        public string interpretacion_evaluado { get; set; }
        public Nullable<long> id_texto_empresa { get; set; }
        public Nullable<long> id_texto_evaluado { get; set; }
    
        /// <summary>
        /// These navigation properties are virtual, so Entity Framework can create proxies that
        /// load them lazily on first access.
        /// </summary>
        public virtual Empresa Empresa { get; set; }
        public virtual Nivel_Organizacional Nivel_Organizacional { get; set; }
        public virtual Rango_Competencia Rango_Competencia { get; set; }
        public virtual Rango_Perfil_Competencia Rango_Perfil_Competencia { get; set; }
        public virtual Var_Competencias Var_Competencias { get; set; }
        /// <summary>
        /// Both properties point to Texto. Nothing in this class ties either one to
        /// id_texto_empresa or id_texto_evaluado, so check the model mapping before relying on
        /// which is which.
        /// </summary>
        public virtual Texto Texto { get; set; }
        public virtual Texto Texto1 { get; set; }
    }
}
