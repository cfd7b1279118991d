/*
 * Entity record for a person: identity and contact strings, education and city ids, stored file
 * bytes, status flags, and many references and collections pointing to related records. The
 * constructor gives every collection an empty HashSet, so a fresh instance can be enumerated or
 * added to at once, while single references start null until assigned. Several related types
 * appear more than once under numbered names such as Puesto1 or Vacante1. Each of those is a
 * separate relationship, and this class does not say which foreign key feeds which one.
 */
using System;
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Persona
    {
        /// <summary>
        /// Because every collection starts as an empty HashSet, callers need no null check before
        /// adding. HashSet keeps one entry when the same instance is added twice. The setters are
        /// public, so later code can still replace a collection with another one, or with null.
        /// </summary>
        public Persona()
        {
            this.Resultado_Compartido_Persona = new HashSet<Resultado_Compartido_Persona>();
            this.Documento_Vinculado_Persona = new HashSet<Documento_Vinculado_Persona>();
            this.Entrevista = new HashSet<Entrevista>();
            this.Entrevistador = new HashSet<Entrevistador>();
            this.Filtros = new HashSet<Filtros>();
            this.Historia_Entrevistador = new HashSet<Historia_Entrevistador>();
            this.Historia_Idioma_Persona = new HashSet<Historia_Idioma_Persona>();
            this.Historia_Persona_Proceso = new HashSet<Historia_Persona_Proceso>();
            this.Historia_Puesto = new HashSet<Historia_Puesto>();
            this.Historia_Puesto1 = new HashSet<Historia_Puesto>();
            this.Idioma_Persona = new HashSet<Idioma_Persona>();
            this.Puesto = new HashSet<Puesto>();
            this.Persona_Puesto = new HashSet<Persona_Puesto>();
            this.PersonaProcesoPuestoEx = new HashSet<PersonaProcesoPuestoEx>();
            this.Plaza_Persona = new HashSet<Plaza_Persona>();
            this.Puesto1 = new HashSet<Puesto>();
            this.Puesto2 = new HashSet<Puesto>();
            this.Reclutador = new HashSet<Reclutador>();
            this.Requisicion_Comentarios = new HashSet<Requisicion_Comentarios>();
            this.Requisicion_Flujo = new HashSet<Requisicion_Flujo>();
            this.Requisicion_Flujo1 = new HashSet<Requisicion_Flujo>();
            this.Requisicion = new HashSet<Requisicion>();
            this.Resumen_Profesional_Seccion_Caracteristica = new HashSet<Resumen_Profesional_Seccion_Caracteristica>();
            this.Usuario = new HashSet<Usuario>();
            this.Vacante = new HashSet<Vacante>();
            this.Vacante1 = new HashSet<Vacante>();
            this.Nacionalidad = new HashSet<Nacionalidad>();
        }

        /// <summary>
        /// A new instance has id_persona 0 until the value is assigned.
        /// </summary>
        public int id_persona { get; set; }
        /// <summary>
        /// These six ids are nullable. A person can have no birth city, marital status, current
        /// city, schooling, title or institution city, and null means there is no link, which
        /// differs from an id of 0.
        /// </summary>
        public Nullable<int> id_ciudad_nacimiento { get; set; }
        public Nullable<int> id_estado_civil { get; set; }
        public Nullable<int> id_ciudad_actual { get; set; }
        public Nullable<int> id_escolaridad { get; set; }
        public Nullable<int> id_titulo_profesional { get; set; }
        public Nullable<int> id_ciudad_institucion { get; set; }
        public string numero_empleado { get; set; }
        public string identificador_personal { get; set; }
        public string primer_nombre { get; set; }
        public string segundo_nombre { get; set; }
        public string apellido_paterno { get; set; }
        public string apellido_materno { get; set; }
        public string sexo { get; set; }
        public string correo_electronico { get; set; }
        public string institucion_educativa { get; set; }
        public string ultimo_puesto { get; set; }
        public string ultima_empresa { get; set; }
        public string telefono_particular { get; set; }
        public string telefono_movil { get; set; }
        public string domicilio_actual { get; set; }
        /// <summary>
        /// This is non-nullable, so an instance that is never assigned carries the default DateTime
        /// value rather than null.
        /// </summary>
        public System.DateTime fecha_registro { get; set; }
        /// <summary>
        /// These hold raw bytes for the photo and the résumé and are null when absent.
        /// nombre_archivo is a separate string that nothing in this class ties to either array.
        /// </summary>
        public byte[] fotografia { get; set; }
        public byte[] curriculum { get; set; }
        /// <summary>
        /// bit_candidato and bit_RH default to false. bit_generico and bit_autoriza below are
        /// nullable and can stay unset.
        /// </summary>
        public bool bit_candidato { get; set; }
        public int id_empresa { get; set; }
        public bool bit_RH { get; set; }
        public Nullable<bool> bit_generico { get; set; }
        public Nullable<bool> bit_autoriza { get; set; }
        public bool bit_reporte_normalizacion { get; set; }
        public string facebook { get; set; }
        public string twitter { get; set; }
        public string nombre_archivo { get; set; }
        public bool bit_all { get; set; }
        public string carrera { get; set; }
        public Nullable<int> id_universidad { get; set; }
        public string referido_por { get; set; }
        /// <summary>
        /// eliminado is nullable, so any filter on it must decide how rows with null count. In C#,
        /// eliminado == false evaluates to false when the value is null.
        /// </summary>
        public Nullable<bool> eliminado { get; set; }
        public string Notas { get; set; }
        public bool recurso_clave { get; set; }
        /// <summary>
        /// The birth date is kept as a string, not a DateTime, so this type enforces no format or
        /// range. PersonaEncriptada stores the same field as bytes.
        /// </summary>
        public string fecha_nacimiento { get; set; }
        public virtual ICollection<Resultado_Compartido_Persona> Resultado_Compartido_Persona { get; set; }
        public virtual Carreras Carreras { get; set; }
        /// <summary>
        /// Three city references sit beside three nullable city ids, and this class does not pair
        /// each numbered reference with a particular id.
        /// </summary>
        public virtual Ciudad Ciudad { get; set; }
        public virtual Ciudad Ciudad1 { get; set; }
        public virtual Ciudad Ciudad2 { get; set; }
        public virtual ICollection<Documento_Vinculado_Persona> Documento_Vinculado_Persona { get; set; }
        public virtual ICollection<Entrevista> Entrevista { get; set; }
        public virtual ICollection<Entrevistador> Entrevistador { get; set; }
        public virtual Escolaridad Escolaridad { get; set; }
        public virtual Estado_Civil Estado_Civil { get; set; }
        public virtual ICollection<Filtros> Filtros { get; set; }
        public virtual ICollection<Historia_Entrevistador> Historia_Entrevistador { get; set; }
        public virtual ICollection<Historia_Idioma_Persona> Historia_Idioma_Persona { get; set; }
        public virtual ICollection<Historia_Persona_Proceso> Historia_Persona_Proceso { get; set; }
        public virtual ICollection<Historia_Puesto> Historia_Puesto { get; set; }
        /// <summary>
        /// Historia_Puesto1 is a second relationship to the same history type, and only the suffix
        /// tells the two collections apart.
        /// </summary>
        public virtual ICollection<Historia_Puesto> Historia_Puesto1 { get; set; }
        public virtual ICollection<Idioma_Persona> Idioma_Persona { get; set; }
        public virtual ICollection<Puesto> Puesto { get; set; }
        public virtual ICollection<Persona_Puesto> Persona_Puesto { get; set; }
        public virtual Universidades Universidades { get; set; }
        public virtual ICollection<PersonaProcesoPuestoEx> PersonaProcesoPuestoEx { get; set; }
        public virtual ICollection<Plaza_Persona> Plaza_Persona { get; set; }
        /// <summary>
        /// Puesto, Puesto1 and Puesto2 are three separate relationships to the same type, so code
        /// must pick the collection that matches the intended link.
        /// </summary>
        public virtual ICollection<Puesto> Puesto1 { get; set; }
        public virtual ICollection<Puesto> Puesto2 { get; set; }
        public virtual ICollection<Reclutador> Reclutador { get; set; }
        public virtual ICollection<Requisicion_Comentarios> Requisicion_Comentarios { get; set; }
        public virtual ICollection<Requisicion_Flujo> Requisicion_Flujo { get; set; }
        /// <summary>
        /// Requisicion_Flujo1 is a second, distinct relationship to the same type.
        /// </summary>
        public virtual ICollection<Requisicion_Flujo> Requisicion_Flujo1 { get; set; }
        public virtual ICollection<Requisicion> Requisicion { get; set; }
        public virtual ICollection<Resumen_Profesional_Seccion_Caracteristica> Resumen_Profesional_Seccion_Caracteristica { get; set; }
        public virtual ICollection<Usuario> Usuario { get; set; }
        public virtual ICollection<Vacante> Vacante { get; set; }
        /// <summary>
        /// Vacante1 is a separate relationship from Vacante, even though both hold the same type.
        /// </summary>
        public virtual ICollection<Vacante> Vacante1 { get; set; }
        public virtual ICollection<Nacionalidad> Nacionalidad { get; set; }
    }
}
