/*
 * Entity keyed by id_var_psicometrica that belongs to one Prueba through the required id_prueba.
 * It carries nombre, codigo, tipo, an optional id_texto and an optional posicionamiento. It also
 * lists five kinds of dependent rows. The constructor creates the five collections empty, while
 * Prueba stays null until set or loaded.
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
    public class Var_Psicometricas
    {
        public Var_Psicometricas()
        {
            this.Cleaver_Tablas_Normalizacion = new HashSet<Cleaver_Tablas_Normalizacion>();
            this.Respuesta_Variable_Allport = new HashSet<Respuesta_Variable_Allport>();
            this.Resultado_Examen_Persona_Proceso = new HashSet<Resultado_Examen_Persona_Proceso>();
            this.Detalle_Psicometria = new HashSet<Detalle_Psicometria>();
            this.Rangos_percentil = new HashSet<Rangos_percentil>();
        }

        public int id_var_psicometrica { get; set; }
        /// <summary>
        /// Required int, 0 on a new instance; Prueba is the object form of the same link.
        /// </summary>
        public int id_prueba { get; set; }
        public string nombre { get; set; }
        public string codigo { get; set; }
        /// <summary>
        /// Nullable long matching Texto.id_texto; this class has no Texto navigation property, so
        /// only the key is held.
        /// </summary>
        public Nullable<long> id_texto { get; set; }
        /// <summary>
        /// Nullable, so no value is distinct from position 0.
        /// </summary>
        public Nullable<int> posicionamiento { get; set; }
        public string tipo { get; set; }

        public virtual ICollection<Cleaver_Tablas_Normalizacion> Cleaver_Tablas_Normalizacion { get; set; }
        public virtual Prueba Prueba { get; set; }
        public virtual ICollection<Respuesta_Variable_Allport> Respuesta_Variable_Allport { get; set; }
        public virtual ICollection<Resultado_Examen_Persona_Proceso> Resultado_Examen_Persona_Proceso { get; set; }
        public virtual ICollection<Detalle_Psicometria> Detalle_Psicometria { get; set; }
        public virtual ICollection<Rangos_percentil> Rangos_percentil { get; set; }
    }
}
