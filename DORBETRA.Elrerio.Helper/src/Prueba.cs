/*
 * Holds one Prueba record: scalar fields, nullable where a value may be absent, plus collections
 * of related records and single references to Texto and Tipo_Prueba objects. The constructor gives
 * each collection an empty HashSet, so a new instance can be enumerated or added to at once, while
 * the single references stay null until assigned. Related types such as Prueba_Configuracion_Psi
 * point back through an id_prueba key and a Prueba reference.
 */
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using System;
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Prueba
    {
        public Prueba()
        {
            // HashSet compares items with Equals and GetHashCode, so adding an item equal to one
            // already held returns false and leaves the count unchanged; the setters still accept
            // any ICollection in its place.
            this.FamiliaPsi = new HashSet<FamiliaPsi>();
            this.Baremo = new HashSet<Baremo>();
            this.Configuracion_Comp_Pruebas_Necesarias = new HashSet<Configuracion_Comp_Pruebas_Necesarias>();
            this.Cuestionario = new HashSet<Cuestionario>();
            this.Interpretaciones_Abstracta = new HashSet<Interpretaciones_Abstracta>();
            this.Interpretaciones_Beta = new HashSet<Interpretaciones_Beta>();
            this.Interpretaciones_Gordon = new HashSet<Interpretaciones_Gordon>();
            this.Interpretaciones_Raven = new HashSet<Interpretaciones_Raven>();
            this.Interpretaciones_Terman = new HashSet<Interpretaciones_Terman>();
            this.Interpretaciones_WON = new HashSet<Interpretaciones_WON>();
            this.Normalizacion_Beta = new HashSet<Normalizacion_Beta>();
            this.Prueba_Configuracion_Psi = new HashSet<Prueba_Configuracion_Psi>();
            this.Rangos_percentil = new HashSet<Rangos_percentil>();
            this.Var_Psicometricas = new HashSet<Var_Psicometricas>();
            this.Empresa = new HashSet<Empresa>();
        }

        /// <summary>
        /// Plain int, 0 on a new instance; the same name is the link field in
        /// Prueba_Configuracion_Psi and PruebasEmpresa_Result.
        /// </summary>
        public int id_prueba { get; set; }
        public string nombre { get; set; }
        public string nombre_estudio { get; set; }
        public string abreviatura { get; set; }
        /// <summary>
        /// Nullable&lt;int&gt; fields report HasValue false when empty; reading Value then throws
        /// InvalidOperationException, so use GetValueOrDefault or a null check.
        /// </summary>
        public Nullable<int> orden { get; set; }
        public Nullable<int> tiempo_autoguardado { get; set; }
        public Nullable<int> manejo_tiempo { get; set; }
        public Nullable<long> id_instrucciones_cortas { get; set; }
        public Nullable<long> id_instrucciones_largas { get; set; }
        public Nullable<int> columnas_por_renglon { get; set; }
        public Nullable<int> id_pagina { get; set; }
        public Nullable<long> id_texto_codigo { get; set; }
        /// <summary>
        /// Nullable&lt;bool&gt; has three states, so null is distinct from false; a test like
        /// desplegar_instrucciones == true treats null as false.
        /// </summary>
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
        /// Plain bool, so it reads false on a new instance rather than null like the flags above.
        /// </summary>
        public bool bilingue { get; set; }

        /// <summary>
        /// Navigation properties are virtual so a derived type can override their accessors.
        /// </summary>
        public virtual ICollection<FamiliaPsi> FamiliaPsi { get; set; }
        public virtual ICollection<Baremo> Baremo { get; set; }
        public virtual ICollection<Configuracion_Comp_Pruebas_Necesarias> Configuracion_Comp_Pruebas_Necesarias { get; set; }
        public virtual ICollection<Cuestionario> Cuestionario { get; set; }
        public virtual ICollection<Interpretaciones_Abstracta> Interpretaciones_Abstracta { get; set; }
        public virtual ICollection<Interpretaciones_Beta> Interpretaciones_Beta { get; set; }
        public virtual ICollection<Interpretaciones_Gordon> Interpretaciones_Gordon { get; set; }
        public virtual ICollection<Interpretaciones_Raven> Interpretaciones_Raven { get; set; }
        public virtual ICollection<Interpretaciones_Terman> Interpretaciones_Terman { get; set; }
        public virtual ICollection<Interpretaciones_WON> Interpretaciones_WON { get; set; }
        public virtual ICollection<Normalizacion_Beta> Normalizacion_Beta { get; set; }
        /// <summary>
        /// Three references share the type Texto, and their names do not say which id_texto_* key
        /// each follows.
        /// </summary>
        public virtual Texto Texto { get; set; }
        public virtual Texto Texto1 { get; set; }
        public virtual Texto Texto2 { get; set; }
        public virtual ICollection<Prueba_Configuracion_Psi> Prueba_Configuracion_Psi { get; set; }
        public virtual Tipo_Prueba Tipo_Prueba { get; set; }
        public virtual ICollection<Rangos_percentil> Rangos_percentil { get; set; }
        public virtual ICollection<Var_Psicometricas> Var_Psicometricas { get; set; }
        public virtual ICollection<Empresa> Empresa { get; set; }
    }
}
