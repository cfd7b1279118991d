/*
 * Puesto describes one position: profile, level, group, unit and status keys, creator and updater
 * keys, code, name, dates and publicity flags. It links to vacancy history, person assignments,
 * companies, technical courses, psi configurations and other positions. The constructor starts
 * every collection empty, and single references stay null until assigned.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Puesto
    {
        /// <summary>
        /// A new position gets fresh empty sets, so subordinates, companies or courses can be added
        /// without a null check.
        /// </summary>
        public Puesto()
        {
            this.Historia_Vacante = new HashSet<Historia_Vacante>();
            this.PersonaProcesoPuestoEx = new HashSet<PersonaProcesoPuestoEx>();
            this.Puesto1 = new HashSet<Puesto>();
            this.Empresa = new HashSet<Empresa>();
            this.Historia_Puesto = new HashSet<Historia_Puesto>();
            this.Historia_Puesto1 = new HashSet<Historia_Puesto>();
            this.Curso_Tecnico = new HashSet<Curso_Tecnico>();
            this.Resultado_Curso_Tecnico_Proceso = new HashSet<Resultado_Curso_Tecnico_Proceso>();
            this.Puesto_Configuracion_Psi = new HashSet<Puesto_Configuracion_Psi>();
        }
    
        public int id_puesto { get; set; }
        public int id_perfil { get; set; }
        public Nullable<int> id_nivel_organizacional { get; set; }
        public Nullable<int> id_grupo_puesto { get; set; }
        public Nullable<int> id_elemento_ua { get; set; }
        public int id_estatus_puesto { get; set; }
        /// <summary>
        /// Puesto2 is a single Puesto and Puesto1 a collection of Puesto on the same class,
        /// alongside the nullable id_puesto_superior. A null key gives a position with no parent.
        /// </summary>
        public Nullable<int> id_puesto_superior { get; set; }
        /// <summary>
        /// There are three Persona references but two Persona keys in this class. The suffixes
        /// don't say which key each follows.
        /// </summary>
        public Nullable<int> id_persona_crea { get; set; }
        public Nullable<int> id_persona_actualiza { get; set; }
        public string codigo { get; set; }
        public string nombre { get; set; }
        public string descripcion { get; set; }
        public Nullable<System.DateTime> fecha_creacion { get; set; }
        public Nullable<System.DateTime> fecha_actualizacion { get; set; }
        public Nullable<bool> bit_generico { get; set; }
        /// <summary>
        /// bit_publico is an int, not a bool like bit_generico, so the type doesn't limit it to 0
        /// and 1.
        /// </summary>
        public int bit_publico { get; set; }
        public Nullable<long> id_texto { get; set; }
    
        public virtual ICollection<Historia_Vacante> Historia_Vacante { get; set; }
        public virtual ICollection<PersonaProcesoPuestoEx> PersonaProcesoPuestoEx { get; set; }
        public virtual ICollection<Puesto> Puesto1 { get; set; }
        public virtual Puesto Puesto2 { get; set; }
        public virtual ICollection<Empresa> Empresa { get; set; }
        public virtual ICollection<Historia_Puesto> Historia_Puesto { get; set; }
        public virtual ICollection<Historia_Puesto> Historia_Puesto1 { get; set; }
        public virtual Nivel_Organizacional Nivel_Organizacional { get; set; }
        public virtual Nivel_Organizacional Nivel_Organizacional1 { get; set; }
        public virtual ICollection<Curso_Tecnico> Curso_Tecnico { get; set; }
        public virtual ICollection<Resultado_Curso_Tecnico_Proceso> Resultado_Curso_Tecnico_Proceso { get; set; }
        public virtual Texto Texto { get; set; }
        public virtual ICollection<Puesto_Configuracion_Psi> Puesto_Configuracion_Psi { get; set; }
        public virtual Persona Persona { get; set; }
        public virtual Persona Persona1 { get; set; }
        public virtual Persona Persona2 { get; set; }
    }
}
