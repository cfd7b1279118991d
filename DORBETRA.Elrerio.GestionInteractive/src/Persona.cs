/*
 * Persona holds one person's record as plain settable properties: keys, personal, contact and
 * education data, then virtual references and collections that tie the person to cities,
 * schooling, positions, vacancies, interviews, languages and process history. The constructor is
 * the only logic. Each id_* value sits beside a matching reference, so callers that set both must
 * keep them consistent. The class is partial, so more members can be added in another declaration
 * without editing this one.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Persona
    {
        /// <summary>
        /// Each collection starts as an empty HashSet, so a new Persona can take related items
        /// without a null check. The public setters can still replace any collection, including
        /// with null. Single references such as Ciudad or Escolaridad stay null.
        /// </summary>
        public Persona()
        {
            this.Resultado_Compartido_Persona = new HashSet<Resultado_Compartido_Persona>();
            this.Documento_Vinculado_Persona = new HashSet<Documento_Vinculado_Persona>();
            this.Entrevista = new HashSet<Entrevista>();
            this.Historia_Idioma_Persona = new HashSet<Historia_Idioma_Persona>();
            this.Historia_Persona_Proceso = new HashSet<Historia_Persona_Proceso>();
            this.Historia_Puesto = new HashSet<Historia_Puesto>();
            // Historia_Puesto1, Puesto1, Puesto2 and Vacante1 repeat element types already used by
            // other collections. The suffix alone doesn't say which relation each holds, so check
            // usages before swapping one for another.
            this.Historia_Puesto1 = new HashSet<Historia_Puesto>();
            this.Idioma_Persona = new HashSet<Idioma_Persona>();
            this.Puesto = new HashSet<Puesto>();
            this.PersonaProcesoPuestoEx = new HashSet<PersonaProcesoPuestoEx>();
            this.Puesto1 = new HashSet<Puesto>();
            this.Puesto2 = new HashSet<Puesto>();
            this.Resumen_Profesional_Seccion_Caracteristica = new HashSet<Resumen_Profesional_Seccion_Caracteristica>();
            this.Usuario = new HashSet<Usuario>();
            this.Vacante = new HashSet<Vacante>();
            this.Vacante1 = new HashSet<Vacante>();
            this.Nacionalidad = new HashSet<Nacionalidad>();
        }
    
        public int id_persona { get; set; }
        /// <summary>
        /// Null means no related row is set. Read these with HasValue or GetValueOrDefault, since
        /// .Value on null throws InvalidOperationException.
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
        public System.DateTime fecha_registro { get; set; }
        /// <summary>
        /// Both byte arrays hold the whole file on the instance, so each Persona in memory carries
        /// their full size. Either may be null.
        /// </summary>
        public byte[] fotografia { get; set; }
        public byte[] curriculum { get; set; }
        public bool bit_candidato { get; set; }
        public int id_empresa { get; set; }
        public bool bit_RH { get; set; }
        /// <summary>
        /// These flags are three-state. For null, eliminado == true is false while eliminado !=
        /// false is true, so pick the test deliberately.
        /// </summary>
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
        public Nullable<bool> eliminado { get; set; }
        public string Notas { get; set; }
        public bool recurso_clave { get; set; }
        /// <summary>
        /// fecha_nacimiento is text, unlike the DateTime fecha_registro, so nothing here checks its
        /// format. Parse it before comparing or sorting, because string order need not follow date
        /// order.
        /// </summary>
        public string fecha_nacimiento { get; set; }
    
        public virtual ICollection<Resultado_Compartido_Persona> Resultado_Compartido_Persona { get; set; }
        public virtual Carreras Carreras { get; set; }
        /// <summary>
        /// There are three Ciudad references beside three nullable city keys. The numeric suffixes
        /// don't say which key each follows.
        /// </summary>
        public virtual Ciudad Ciudad { get; set; }
        public virtual Ciudad Ciudad1 { get; set; }
        public virtual Ciudad Ciudad2 { get; set; }
        public virtual ICollection<Documento_Vinculado_Persona> Documento_Vinculado_Persona { get; set; }
        public virtual ICollection<Entrevista> Entrevista { get; set; }
        public virtual Escolaridad Escolaridad { get; set; }
        public virtual Estado_Civil Estado_Civil { get; set; }
        public virtual ICollection<Historia_Idioma_Persona> Historia_Idioma_Persona { get; set; }
        public virtual ICollection<Historia_Persona_Proceso> Historia_Persona_Proceso { get; set; }
        public virtual ICollection<Historia_Puesto> Historia_Puesto { get; set; }
        public virtual ICollection<Historia_Puesto> Historia_Puesto1 { get; set; }
        public virtual ICollection<Idioma_Persona> Idioma_Persona { get; set; }
        public virtual ICollection<Puesto> Puesto { get; set; }
        public virtual Universidades Universidades { get; set; }
        public virtual ICollection<PersonaProcesoPuestoEx> PersonaProcesoPuestoEx { get; set; }
        public virtual ICollection<Puesto> Puesto1 { get; set; }
        public virtual ICollection<Puesto> Puesto2 { get; set; }
        public virtual ICollection<Resumen_Profesional_Seccion_Caracteristica> Resumen_Profesional_Seccion_Caracteristica { get; set; }
        public virtual ICollection<Usuario> Usuario { get; set; }
        public virtual ICollection<Vacante> Vacante { get; set; }
        public virtual ICollection<Vacante> Vacante1 { get; set; }
        public virtual ICollection<Nacionalidad> Nacionalidad { get; set; }
    }
}
