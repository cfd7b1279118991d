/*
 * Prueba describes one test: names, abbreviation, order, timing, display and capture settings,
 * text keys, and flags for profiling, mobile and bilingual use. It owns collections of
 * questionnaires, scales, psychometric variables, percentile ranges and weighted psi
 * configurations, which the constructor starts empty. Other classes reach a test through their
 * id_prueba keys.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Prueba
    {
        public Prueba()
        {
            this.Cuestionario = new HashSet<Cuestionario>();
            this.Baremo = new HashSet<Baremo>();
            this.Var_Psicometricas = new HashSet<Var_Psicometricas>();
            this.Rangos_percentil = new HashSet<Rangos_percentil>();
            this.Prueba_Configuracion_Psi = new HashSet<Prueba_Configuracion_Psi>();
        }
    
        public int id_prueba { get; set; }
        public string nombre { get; set; }
        public string nombre_estudio { get; set; }
        public string abreviatura { get; set; }
        /// <summary>
        /// The order and timing values are nullable ints, so sorting by orden must decide where
        /// tests with null go.
        /// </summary>
        public Nullable<int> orden { get; set; }
        public Nullable<int> tiempo_autoguardado { get; set; }
        public Nullable<int> manejo_tiempo { get; set; }
        /// <summary>
        /// Six nullable long keys point at text, but there are only three Texto references. The
        /// suffixes don't tie a reference to a key.
        /// </summary>
        public Nullable<long> id_instrucciones_cortas { get; set; }
        public Nullable<long> id_instrucciones_largas { get; set; }
        public Nullable<int> columnas_por_renglon { get; set; }
        public Nullable<int> id_pagina { get; set; }
        public Nullable<long> id_texto_codigo { get; set; }
        public Nullable<bool> desplegar_instrucciones { get; set; }
        public string descripcion { get; set; }
        public Nullable<bool> bit_perfilable { get; set; }
        public Nullable<int> id_pagina_captura { get; set; }
        public Nullable<bool> integral { get; set; }
        public Nullable<int> id_tipo_prueba { get; set; }
        public Nullable<bool> bit_movil { get; set; }
        public Nullable<long> id_texto_nombre { get; set; }
        public Nullable<long> id_texto_nomestudio { get; set; }
        public Nullable<long> id_texto_desc { get; set; }
        /// <summary>
        /// bilingue here is a plain bool, unlike the nullable bilingue on Persona_Proceso_Bilingue,
        /// so it is always true or false.
        /// </summary>
        public bool bilingue { get; set; }
    
        public virtual ICollection<Cuestionario> Cuestionario { get; set; }
        public virtual ICollection<Baremo> Baremo { get; set; }
        public virtual ICollection<Var_Psicometricas> Var_Psicometricas { get; set; }
        public virtual ICollection<Rangos_percentil> Rangos_percentil { get; set; }
        public virtual Texto Texto { get; set; }
        public virtual Texto Texto1 { get; set; }
        public virtual Texto Texto2 { get; set; }
        public virtual ICollection<Prueba_Configuracion_Psi> Prueba_Configuracion_Psi { get; set; }
    }
}
