/*
 * Entity with two name fields (nombre, name), two description fields (descripcion, description), a
 * code, and two nullable Texto keys. The keys id_texto and id_texto_desc sit beside the navigation
 * properties Texto and Texto1. Nine collections list rows of other types that refer to this row,
 * and the constructor creates each of them empty. Texto in turn lists these rows through its
 * Var_Competencias and Var_Competencias1 collections.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.Entity;
using DORBETRA.Elrerio.GestionInteractive.Controllers;
using DORBETRA.Elrerio.GestionInteractive.CrystalReports;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Utility;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public class Var_Competencias
    {
        /// <summary>
        /// Only the nine collections are created; Texto and Texto1 are single references and stay
        /// null until assigned or loaded.
        /// </summary>
        public Var_Competencias()
        {
            this.Resultado_Competencia_Persona_Proceso = new HashSet<Resultado_Competencia_Persona_Proceso>();
            this.Detalle_Competencias = new HashSet<Detalle_Competencias>();
            this.Descriptor_Competencia = new HashSet<Descriptor_Competencia>();
            this.Modelo_Competencias = new HashSet<Modelo_Competencias>();
            this.Interpretacion_Competencias = new HashSet<Interpretacion_Competencias>();
            this.Resultado_Recomendacion_Persona_Proceso = new HashSet<Resultado_Recomendacion_Persona_Proceso>();
            this.Curso_Nivel_Organizacional = new HashSet<Curso_Nivel_Organizacional>();
            this.Resultado_Curso_Persona_Proceso = new HashSet<Resultado_Curso_Persona_Proceso>();
            this.Entrevista_VarCompetencias = new HashSet<Entrevista_VarCompetencias>();
        }

        public int id_var_competencia { get; set; }
        public Nullable<int> id_tipo_competencia { get; set; }
        public string nombre { get; set; }
        /// <summary>
        /// name and description are columns separate from nombre and descripcion; setting one pair
        /// does not update the other.
        /// </summary>
        public string name { get; set; }
        public string descripcion { get; set; }
        public string description { get; set; }
        /// <summary>
        /// Both flags are nullable bools, so null, false and true are three distinct states.
        /// </summary>
        public Nullable<bool> bit_Generica { get; set; }
        public Nullable<bool> bit_adicional { get; set; }
        public string code { get; set; }
        /// <summary>
        /// id_texto and id_texto_desc are independent nullable links to Texto.id_texto; either may
        /// be null while the other holds a value, for example 5 and null.
        /// </summary>
        public Nullable<long> id_texto { get; set; }
        public Nullable<long> id_texto_desc { get; set; }
    
        public virtual ICollection<Resultado_Competencia_Persona_Proceso> Resultado_Competencia_Persona_Proceso { get; set; }
        public virtual ICollection<Detalle_Competencias> Detalle_Competencias { get; set; }
        /// <summary>
        /// Texto and Texto1 both point at Texto; the mapping, not this class, fixes which id each
        /// one follows.
        /// </summary>
        public virtual Texto Texto { get; set; }
        public virtual Texto Texto1 { get; set; }
        public virtual ICollection<Descriptor_Competencia> Descriptor_Competencia { get; set; }
        public virtual ICollection<Modelo_Competencias> Modelo_Competencias { get; set; }
        public virtual ICollection<Interpretacion_Competencias> Interpretacion_Competencias { get; set; }
        public virtual ICollection<Resultado_Recomendacion_Persona_Proceso> Resultado_Recomendacion_Persona_Proceso { get; set; }
        public virtual ICollection<Curso_Nivel_Organizacional> Curso_Nivel_Organizacional { get; set; }
        public virtual ICollection<Resultado_Curso_Persona_Proceso> Resultado_Curso_Persona_Proceso { get; set; }
        public virtual ICollection<Entrevista_VarCompetencias> Entrevista_VarCompetencias { get; set; }
    }
}
