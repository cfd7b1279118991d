/*
 * Texto is keyed by id_texto, and other entities refer to it through nullable long columns; each
 * collection lists the rows of one kind that point back to it. The constructor fills every
 * collection with an empty HashSet, so a new instance can be enumerated or added to without null
 * checks. Some target types appear more than once (Prueba, Prueba1, Prueba2). That lets one type
 * refer to a Texto through several properties, as Var_Competencias does with Texto and Texto1.
 */
using System.Collections.Generic;
using System.Web;
using System.Data.Entity;
using DORBETRA.Elrerio.GestionInteractive.Controllers;
using DORBETRA.Elrerio.GestionInteractive.CrystalReports;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Utility;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public class Texto
    {
        /// <summary>
        /// Nineteen collections are created here, one per navigation property below; a property
        /// added below without a line here starts out null on new instances.
        /// </summary>
        public Texto()
        {
            this.Preguntas_prueba = new HashSet<Preguntas_prueba>();
            this.Instruccion = new HashSet<Instruccion>();
            this.Rangos_percentil = new HashSet<Rangos_percentil>();
            this.Descriptor_Competencia = new HashSet<Descriptor_Competencia>();
            this.Interpretacion_Competencias = new HashSet<Interpretacion_Competencias>();
            this.Interpretacion_Competencias1 = new HashSet<Interpretacion_Competencias>();
            this.Prueba = new HashSet<Prueba>();
            this.Prueba1 = new HashSet<Prueba>();
            this.Prueba2 = new HashSet<Prueba>();
            this.Puesto = new HashSet<Puesto>();
            this.Rangos_Prueba = new HashSet<Rangos_Prueba>();
            this.Recomendacion_Desarrollo = new HashSet<Recomendacion_Desarrollo>();
            this.Recomendacion_Desarrollo1 = new HashSet<Recomendacion_Desarrollo>();
            this.Var_Competencias = new HashSet<Var_Competencias>();
            this.Var_Competencias1 = new HashSet<Var_Competencias>();
            this.Carreras = new HashSet<Carreras>();
            this.Empresa_Parametros_Empresa = new HashSet<Empresa_Parametros_Empresa>();
            this.Escolaridad = new HashSet<Escolaridad>();
            this.Nivel_Desarrollo = new HashSet<Nivel_Desarrollo>();
        }

        /// <summary>
        /// Key value; Var_Competencias.id_texto and id_texto_desc, Var_Psicometricas.id_texto and
        /// Texto_idioma.id_texto all hold values of this key as nullable long.
        /// </summary>
        public long id_texto { get; set; }
        public string identificador { get; set; }
    
        /// <summary>
        /// Navigation collections are virtual so an Entity Framework proxy can override them and
        /// load related rows on first access.
        /// </summary>
        public virtual ICollection<Preguntas_prueba> Preguntas_prueba { get; set; }
        public virtual ICollection<Instruccion> Instruccion { get; set; }
        public virtual ICollection<Rangos_percentil> Rangos_percentil { get; set; }
        public virtual ICollection<Descriptor_Competencia> Descriptor_Competencia { get; set; }
        public virtual ICollection<Interpretacion_Competencias> Interpretacion_Competencias { get; set; }
        /// <summary>
        /// Kept apart from Interpretacion_Competencias above; which reference on the other entity
        /// fills each collection is set by the mapping, not by this class.
        /// </summary>
        public virtual ICollection<Interpretacion_Competencias> Interpretacion_Competencias1 { get; set; }
        public virtual ICollection<Prueba> Prueba { get; set; }
        /// <summary>
        /// Prueba, Prueba1 and Prueba2 are three separate collections of the same type; adding a
        /// row to one does not place it in the others.
        /// </summary>
        public virtual ICollection<Prueba> Prueba1 { get; set; }
        public virtual ICollection<Prueba> Prueba2 { get; set; }
        public virtual ICollection<Puesto> Puesto { get; set; }
        public virtual ICollection<Rangos_Prueba> Rangos_Prueba { get; set; }
        public virtual ICollection<Recomendacion_Desarrollo> Recomendacion_Desarrollo { get; set; }
        public virtual ICollection<Recomendacion_Desarrollo> Recomendacion_Desarrollo1 { get; set; }
        /// <summary>
        /// Var_Competencias and Var_Competencias1 pair with that class's Texto and Texto1
        /// properties, which sit beside its id_texto and id_texto_desc keys.
        /// </summary>
        public virtual ICollection<Var_Competencias> Var_Competencias { get; set; }
        public virtual ICollection<Var_Competencias> Var_Competencias1 { get; set; }
        public virtual ICollection<Carreras> Carreras { get; set; }
        public virtual ICollection<Empresa_Parametros_Empresa> Empresa_Parametros_Empresa { get; set; }
        public virtual ICollection<Escolaridad> Escolaridad { get; set; }
        public virtual ICollection<Nivel_Desarrollo> Nivel_Desarrollo { get; set; }
    }
}
