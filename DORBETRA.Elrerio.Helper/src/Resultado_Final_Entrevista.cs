/*
 * Holds the final totals of one interview, keyed by id_entrevista: profile, person, ceiling,
 * excess and performance totals, plus separate performance and excess values and the update and
 * application dates. Every total and both dates are nullable.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Resultado_Final_Entrevista
    {
        public int id_entrevista { get; set; }
        public Nullable<decimal> total_Perfil { get; set; }
        public Nullable<decimal> total_Persona { get; set; }
        public Nullable<decimal> total_Tope { get; set; }
        public Nullable<decimal> total_Excedente { get; set; }
        public Nullable<decimal> total_Rendimiento { get; set; }
        public Nullable<decimal> Rendimiento { get; set; }
        public Nullable<decimal> Excedente { get; set; }
        public Nullable<System.DateTime> fecha_actualizacion { get; set; }
        public Nullable<System.DateTime> fecha_aplicacion { get; set; }
        public virtual Entrevista Entrevista { get; set; }
    }
}
