/*
 * Holds one competence configuration row with its company, creator and flags. Navigation
 * collections link it to required tests, levels, companies, Cleaver ranges, variables and models.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Configuracion_Comp
    {
        /// <summary>
        /// Starts each collection as an empty HashSet, so a new configuration can take child items
        /// without null checks. The public setters can still replace these sets.
        /// </summary>
        public Configuracion_Comp()
        {
            this.Configuracion_Comp_Pruebas_Necesarias = new HashSet<Configuracion_Comp_Pruebas_Necesarias>();
            this.Nivel_Configuracion_Comp = new HashSet<Nivel_Configuracion_Comp>();
            this.Empresa1 = new HashSet<Empresa>();
            this.Rango_Cleaver_Equivalente_Comp = new HashSet<Rango_Cleaver_Equivalente_Comp>();
            this.Variable_Cleaver_Configuracion_Comp = new HashSet<Variable_Cleaver_Configuracion_Comp>();
            this.Variable_Configuracion_Comp = new HashSet<Variable_Configuracion_Comp>();
            this.Modelo = new HashSet<Modelo>();
        }
    
        public int id_configuracion_comp { get; set; }
        public string nombre { get; set; }
        public Nullable<System.DateTime> fecha_creacion { get; set; }
        public Nullable<int> id_persona_crea { get; set; }
        public Nullable<bool> bit_generica { get; set; }
        public string code { get; set; }
        /// <summary>
        /// Empresa is a single reference while Empresa1 is a collection of companies, so they are
        /// two separate relations.
        /// </summary>
        public int id_empresa { get; set; }
    
        public virtual Empresa Empresa { get; set; }
        public virtual ICollection<Configuracion_Comp_Pruebas_Necesarias> Configuracion_Comp_Pruebas_Necesarias { get; set; }
        public virtual ICollection<Nivel_Configuracion_Comp> Nivel_Configuracion_Comp { get; set; }
        public virtual ICollection<Empresa> Empresa1 { get; set; }
        public virtual ICollection<Rango_Cleaver_Equivalente_Comp> Rango_Cleaver_Equivalente_Comp { get; set; }
        public virtual ICollection<Variable_Cleaver_Configuracion_Comp> Variable_Cleaver_Configuracion_Comp { get; set; }
        public virtual ICollection<Variable_Configuracion_Comp> Variable_Configuracion_Comp { get; set; }
        public virtual ICollection<Modelo> Modelo { get; set; }
    }
}
