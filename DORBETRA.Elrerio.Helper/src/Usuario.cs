/*
 * User account entity holding login and password strings, an active flag, company and persona ids,
 * authorization and expiry dates, and a facebook uid. It navigates to sessions, roles, temporary
 * results, document sharing, comments and report settings. The constructor gives every collection
 * an empty HashSet, so related rows can be added to a new Usuario before it is saved.
 * SessionManagerModel.updateStatus closes an open Sesion_Usuario_Interactive row tied to
 * id_usuario.
 */
using System;
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Models
{
    
    public class Usuario
    {
        public Usuario()
        {
            // Only collections are initialized here; the single references Empresa, Sesion_Usuario
            // and Persona stay null until set or loaded.
            this.Historia_Usuario = new HashSet<Historia_Usuario>();
            this.Sesion_Usuario_Interactive = new HashSet<Sesion_Usuario_Interactive>();
            this.Usuario_Roles = new HashSet<Usuario_Roles>();
            this.Codigos_Guids = new HashSet<Codigos_Guids>();
            // Persona_Usuario and Persona_Usuario1 are two relationships to the same entity, as
            // are Configuracion_Compartir_Documentos and its 1 variant; use the one that matches
            // the intended key.
            this.Persona_Usuario = new HashSet<Persona_Usuario>();
            this.Persona_Usuario1 = new HashSet<Persona_Usuario>();
            this.Temporal_Resultado_examen_persona = new HashSet<Temporal_Resultado_examen_persona>();
            this.Temporal_Resultado_Competencia_Persona = new HashSet<Temporal_Resultado_Competencia_Persona>();
            this.Configuracion_Compartir_Documentos = new HashSet<Configuracion_Compartir_Documentos>();
            this.Configuracion_Compartir_Documentos1 = new HashSet<Configuracion_Compartir_Documentos>();
            this.Proceso_Reporte = new HashSet<Proceso_Reporte>();
            this.Comentarios = new HashSet<Comentarios>();
            this.Historia_Puesto_Temporal = new HashSet<Historia_Puesto_Temporal>();
            this.Notificacion_Documento = new HashSet<Notificacion_Documento>();
            this.Puesto_Temporal = new HashSet<Puesto_Temporal>();
            this.usuario_columna_usuario_documentos = new HashSet<usuario_columna_usuario_documentos>();
            this.Columnas_Usuario = new HashSet<Columnas_Usuario>();
            this.Tipo_Aviso = new HashSet<Tipo_Aviso>();
            this.Seccion_Reporte_Usuario = new HashSet<Seccion_Reporte_Usuario>();
        }
    
        public int id_usuario { get; set; }
        public int id_persona { get; set; }
        public int id_empresa { get; set; }
        public string login { get; set; }
        public string password { get; set; }
        /// <summary>
        /// bit_activo is a required bool, so a new Usuario starts inactive until it is set.
        /// </summary>
        public bool bit_activo { get; set; }
        public Nullable<System.DateTime> fecha_actualizacion { get; set; }
        /// <summary>
        /// todas_empresas is nullable, so null is a third state apart from false.
        /// </summary>
        public Nullable<bool> todas_empresas { get; set; }
        /// <summary>
        /// The authorizing user id and date are plain columns with no navigation property here.
        /// </summary>
        public Nullable<int> id_usuario_autoriza { get; set; }
        public Nullable<System.DateTime> fecha_autoriza { get; set; }
        public Nullable<System.DateTime> fecha_expiracion { get; set; }
        public string uid_facebook { get; set; }
        public virtual Empresa Empresa { get; set; }
        public virtual ICollection<Historia_Usuario> Historia_Usuario { get; set; }
        /// <summary>
        /// Sesion_Usuario is a single reference, at most one row per user, while
        /// Sesion_Usuario_Interactive holds many session rows.
        /// </summary>
        public virtual Sesion_Usuario Sesion_Usuario { get; set; }
        public virtual ICollection<Sesion_Usuario_Interactive> Sesion_Usuario_Interactive { get; set; }
        public virtual ICollection<Usuario_Roles> Usuario_Roles { get; set; }
        public virtual ICollection<Codigos_Guids> Codigos_Guids { get; set; }
        public virtual ICollection<Persona_Usuario> Persona_Usuario { get; set; }
        public virtual ICollection<Persona_Usuario> Persona_Usuario1 { get; set; }
        public virtual ICollection<Temporal_Resultado_examen_persona> Temporal_Resultado_examen_persona { get; set; }
        public virtual ICollection<Temporal_Resultado_Competencia_Persona> Temporal_Resultado_Competencia_Persona { get; set; }
        public virtual ICollection<Configuracion_Compartir_Documentos> Configuracion_Compartir_Documentos { get; set; }
        public virtual ICollection<Configuracion_Compartir_Documentos> Configuracion_Compartir_Documentos1 { get; set; }
        public virtual ICollection<Proceso_Reporte> Proceso_Reporte { get; set; }
        public virtual ICollection<Comentarios> Comentarios { get; set; }
        public virtual ICollection<Historia_Puesto_Temporal> Historia_Puesto_Temporal { get; set; }
        public virtual ICollection<Notificacion_Documento> Notificacion_Documento { get; set; }
        public virtual ICollection<Puesto_Temporal> Puesto_Temporal { get; set; }
        public virtual ICollection<usuario_columna_usuario_documentos> usuario_columna_usuario_documentos { get; set; }
        public virtual ICollection<Columnas_Usuario> Columnas_Usuario { get; set; }
        /// <summary>
        /// Many-to-many with Tipo_Aviso, mirrored by Tipo_Aviso.Usuario, so both sides describe the
        /// same link.
        /// </summary>
        public virtual ICollection<Tipo_Aviso> Tipo_Aviso { get; set; }
        public virtual ICollection<Seccion_Reporte_Usuario> Seccion_Reporte_Usuario { get; set; }
        public virtual Persona Persona { get; set; }
    }


}
