/*
 * Maps one row of the user table to a LINQ to SQL entity: scalar columns sit in private fields
 * behind change-notifying properties, one-to-many links are EntitySet collections and single links
 * are EntityRef holders. Every setter that really changes something raises PropertyChanging before
 * the write and PropertyChanged after it. The association setters and the attach/detach callbacks
 * keep both ends of each link in step: the parent collection, the child's back-reference and the
 * foreign key field. Foreign key fields can be set directly only until their matching reference
 * has been loaded or assigned; after that, changes must go through the reference property.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace DORBETRA.Elrerio.Model
{
	/// <summary>
	/// Maps the ElrerioUser.Usuario table. Both change interfaces let a DataContext track edits
	/// from the events alone, instead of comparing each entity against a stored copy.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Usuario")]
	public class Usuario : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single static instance is reused for every PropertyChanging raise. No arguments object
		/// is allocated per change, and handlers get the same arguments whichever property is about
		/// to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Holds the identity key. Every association below with ThisKey="id_usuario" matches child
		/// rows against this value.
		/// </summary>
		private int _id_usuario;
		
		/// <summary>
		/// Foreign key that backs the Persona reference. It is kept in sync by the Persona setter,
		/// which writes this field directly.
		/// </summary>
		private int _id_persona;
		
		/// <summary>
		/// Foreign key that backs the Empresa reference. It is kept in sync by the Empresa setter,
		/// which writes this field directly.
		/// </summary>
		private int _id_empresa;
		
		private string _login;
		
		private string _password;
		
		private bool _bit_activo;
		
		private System.Nullable<System.DateTime> _fecha_actualizacion;
		
		private System.Nullable<bool> _todas_empresas;
		
		private System.Nullable<int> _id_usuario_autoriza;
		
		private System.Nullable<System.DateTime> _fecha_autoriza;
		
		private System.Nullable<System.DateTime> _fecha_expiracion;
		
		private string _uid_facebook;

		/// <summary>
		/// Each child collection is created in the constructor with this instance's attach and
		/// detach callbacks. Adding or removing an item therefore updates that item's
		/// back-reference.
		/// </summary>
		private EntitySet<Comentarios> _Comentarios;
	
		private EntitySet<Temporal_Resultado_Competencia_Persona> _Temporal_Resultado_Competencia_Persona;
	
		private EntitySet<Usuario_Columnas_Usuario> _Usuario_Columnas_Usuario;
	
		private EntitySet<Usuario_Roles> _Usuario_Roles;
	
		private EntitySet<Usuario_Tipo_Aviso> _Usuario_Tipo_Aviso;
	
		private EntitySet<Codigos_Guids> _Codigos_Guids;
	
		private EntitySet<Configuracion_Compartir_Documentos> _Configuracion_Compartir_Documentos;
	
		/// <summary>
		/// A second collection of the same child type, matched on a different child column
		/// (id_usuario_modifica instead of id_usuario_registra). Its callbacks set the child's
		/// Usuario1 instead of Usuario.
		/// </summary>
		private EntitySet<Configuracion_Compartir_Documentos> _Configuracion_Compartir_Documentos1;
	
		private EntitySet<Notificacion_Documento> _Notificacion_Documento;
	
		private EntitySet<Persona_Usuario> _Persona_Usuario;
	
		/// <summary>
		/// A second Persona_Usuario collection, matched on the child's id_usuario. The first is
		/// matched on id_usuario_comparte. Its callbacks use the child's Usuario1.
		/// </summary>
		private EntitySet<Persona_Usuario> _Persona_Usuario1;
	
		private EntitySet<usuario_columna_usuario_documentos> _usuario_columna_usuario_documentos;
	
		private EntitySet<Temporal_Resultado_examen_persona> _Temporal_Resultado_examen_persona;
	
		private EntitySet<Proceso_Reporte> _Proceso_Reporte;
	
		private EntitySet<Puesto_Temporal> _Puesto_Temporal;
	
		private EntitySet<Historia_Puesto_Temporal> _Historia_Puesto_Temporal;

		/// <summary>
		/// One-to-one link whose key lives on the session row, not here. It is held as an
		/// EntityRef, not as a collection.
		/// </summary>
		private EntityRef<Sesion_Usuario> _Sesion_Usuario;

		private EntitySet<Historia_Usuario> _Historia_Usuario;

		/// <summary>
		/// Parent company reference. Its key is id_empresa on this entity.
		/// </summary>
		private EntityRef<Empresa> _Empresa;

		/// <summary>
		/// Parent person reference. Its key is id_persona on this entity.
		/// </summary>
		private EntityRef<Persona> _Persona;

		/// <summary>
		/// Binds every collection to this instance's callbacks before any item can be added.
		/// Without this, items added to a set would keep a stale or null back-reference.
		/// </summary>
		public Usuario()
		{
			this._Comentarios = new EntitySet<Comentarios>(new Action<Comentarios>(this.attach_Comentarios), new Action<Comentarios>(this.detach_Comentarios));
			this._Temporal_Resultado_Competencia_Persona = new EntitySet<Temporal_Resultado_Competencia_Persona>(new Action<Temporal_Resultado_Competencia_Persona>(this.attach_Temporal_Resultado_Competencia_Persona), new Action<Temporal_Resultado_Competencia_Persona>(this.detach_Temporal_Resultado_Competencia_Persona));
			this._Usuario_Columnas_Usuario = new EntitySet<Usuario_Columnas_Usuario>(new Action<Usuario_Columnas_Usuario>(this.attach_Usuario_Columnas_Usuario), new Action<Usuario_Columnas_Usuario>(this.detach_Usuario_Columnas_Usuario));
			this._Usuario_Roles = new EntitySet<Usuario_Roles>(new Action<Usuario_Roles>(this.attach_Usuario_Roles), new Action<Usuario_Roles>(this.detach_Usuario_Roles));
			this._Usuario_Tipo_Aviso = new EntitySet<Usuario_Tipo_Aviso>(new Action<Usuario_Tipo_Aviso>(this.attach_Usuario_Tipo_Aviso), new Action<Usuario_Tipo_Aviso>(this.detach_Usuario_Tipo_Aviso));
			this._Codigos_Guids = new EntitySet<Codigos_Guids>(new Action<Codigos_Guids>(this.attach_Codigos_Guids), new Action<Codigos_Guids>(this.detach_Codigos_Guids));
			this._Configuracion_Compartir_Documentos = new EntitySet<Configuracion_Compartir_Documentos>(new Action<Configuracion_Compartir_Documentos>(this.attach_Configuracion_Compartir_Documentos), new Action<Configuracion_Compartir_Documentos>(this.detach_Configuracion_Compartir_Documentos));
			this._Configuracion_Compartir_Documentos1 = new EntitySet<Configuracion_Compartir_Documentos>(new Action<Configuracion_Compartir_Documentos>(this.attach_Configuracion_Compartir_Documentos1), new Action<Configuracion_Compartir_Documentos>(this.detach_Configuracion_Compartir_Documentos1));
			this._Notificacion_Documento = new EntitySet<Notificacion_Documento>(new Action<Notificacion_Documento>(this.attach_Notificacion_Documento), new Action<Notificacion_Documento>(this.detach_Notificacion_Documento));
			this._Persona_Usuario = new EntitySet<Persona_Usuario>(new Action<Persona_Usuario>(this.attach_Persona_Usuario), new Action<Persona_Usuario>(this.detach_Persona_Usuario));
			this._Persona_Usuario1 = new EntitySet<Persona_Usuario>(new Action<Persona_Usuario>(this.attach_Persona_Usuario1), new Action<Persona_Usuario>(this.detach_Persona_Usuario1));
			this._usuario_columna_usuario_documentos = new EntitySet<usuario_columna_usuario_documentos>(new Action<usuario_columna_usuario_documentos>(this.attach_usuario_columna_usuario_documentos), new Action<usuario_columna_usuario_documentos>(this.detach_usuario_columna_usuario_documentos));
			this._Temporal_Resultado_examen_persona = new EntitySet<Temporal_Resultado_examen_persona>(new Action<Temporal_Resultado_examen_persona>(this.attach_Temporal_Resultado_examen_persona), new Action<Temporal_Resultado_examen_persona>(this.detach_Temporal_Resultado_examen_persona));
			this._Proceso_Reporte = new EntitySet<Proceso_Reporte>(new Action<Proceso_Reporte>(this.attach_Proceso_Reporte), new Action<Proceso_Reporte>(this.detach_Proceso_Reporte));
			this._Puesto_Temporal = new EntitySet<Puesto_Temporal>(new Action<Puesto_Temporal>(this.attach_Puesto_Temporal), new Action<Puesto_Temporal>(this.detach_Puesto_Temporal));
			this._Historia_Puesto_Temporal = new EntitySet<Historia_Puesto_Temporal>(new Action<Historia_Puesto_Temporal>(this.attach_Historia_Puesto_Temporal), new Action<Historia_Puesto_Temporal>(this.detach_Historia_Puesto_Temporal));
			// A default EntityRef has no loaded or assigned value. Until the first load or
			// assignment, the reference setters go ahead even when the new value equals the
			// current one, and the foreign key setters do not throw.
			this._Sesion_Usuario = default(EntityRef<Sesion_Usuario>);
			this._Historia_Usuario = new EntitySet<Historia_Usuario>(new Action<Historia_Usuario>(this.attach_Historia_Usuario), new Action<Historia_Usuario>(this.detach_Historia_Usuario));
			this._Empresa = default(EntityRef<Empresa>);
			this._Persona = default(EntityRef<Persona>);
		}

		/// <summary>
		/// Database-generated identity. AutoSync.OnInsert makes the generated value get read back
		/// into _id_usuario after an insert, so a new entity holds its key only after submission.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_usuario", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_usuario
		{
			get
			{
				return this._id_usuario;
			}
			set
			{
				// Setting a value equal to the current one raises no events. The change tracker
				// then sees no modification for it.
				if ((this._id_usuario != value))
				{
					// The changing event fires before the field is written, so a listener can
					// still read the old value. Notifying after the write would lose it.
					this.SendPropertyChanging();
					this._id_usuario = value;
					this.SendPropertyChanged("id_usuario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona", DbType="Int NOT NULL")]
		public int id_persona
		{
			get
			{
				return this._id_persona;
			}
			set
			{
				if ((this._id_persona != value))
				{
					// Once Persona has been loaded or assigned, the raw key cannot drift from the
					// reference. For example, after reading user.Persona, setting id_persona to 5
					// throws; assign a Persona whose id_persona is 5 instead.
					if (this._Persona.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_persona = value;
					this.SendPropertyChanged("id_persona");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_empresa", DbType="Int NOT NULL")]
		public int id_empresa
		{
			get
			{
				return this._id_empresa;
			}
			set
			{
				if ((this._id_empresa != value))
				{
					// Same rule as id_persona: after Empresa is loaded or assigned, changing
					// id_empresa directly throws. The change must be made through the Empresa
					// property.
					if (this._Empresa.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_empresa = value;
					this.SendPropertyChanged("id_empresa");
				}
			}
		}
		
		/// <summary>
		/// The mapping declares the column non-null, but the setter itself accepts null. The string
		/// comparison is by value, so assigning an equal string raises nothing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_login", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string login
		{
			get
			{
				return this._login;
			}
			set
			{
				if ((this._login != value))
				{
					this.SendPropertyChanging();
					this._login = value;
					this.SendPropertyChanged("login");
				}
			}
		}
		
		/// <summary>
		/// Same change-detection pattern as login: the value is stored exactly as given, and events
		/// fire only when the string value differs.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_password", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string password
		{
			get
			{
				return this._password;
			}
			set
			{
				if ((this._password != value))
				{
					this.SendPropertyChanging();
					this._password = value;
					this.SendPropertyChanged("password");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_activo", DbType="Bit NOT NULL")]
		public bool bit_activo
		{
			get
			{
				return this._bit_activo;
			}
			set
			{
				if ((this._bit_activo != value))
				{
					this.SendPropertyChanging();
					this._bit_activo = value;
					this.SendPropertyChanged("bit_activo");
				}
			}
		}
		
		/// <summary>
		/// Nullable comparison counts null to a date, or a date to null, as a change. Null to null
		/// and equal dates are not.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_actualizacion", DbType="DateTime")]
		public System.Nullable<System.DateTime> fecha_actualizacion
		{
			get
			{
				return this._fecha_actualizacion;
			}
			set
			{
				if ((this._fecha_actualizacion != value))
				{
					this.SendPropertyChanging();
					this._fecha_actualizacion = value;
					this.SendPropertyChanged("fecha_actualizacion");
				}
			}
		}
		
		/// <summary>
		/// Nullable flag: null, false and true are three distinct values here, and moving between
		/// any two of them raises the change events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_todas_empresas", DbType="Bit")]
		public System.Nullable<bool> todas_empresas
		{
			get
			{
				return this._todas_empresas;
			}
			set
			{
				if ((this._todas_empresas != value))
				{
					this.SendPropertyChanging();
					this._todas_empresas = value;
					this.SendPropertyChanged("todas_empresas");
				}
			}
		}
		
		/// <summary>
		/// A plain nullable column with no association declared in this class, so nothing guards or
		/// syncs it when it is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_usuario_autoriza", DbType="Int")]
		public System.Nullable<int> id_usuario_autoriza
		{
			get
			{
				return this._id_usuario_autoriza;
			}
			set
			{
				if ((this._id_usuario_autoriza != value))
				{
					this.SendPropertyChanging();
					this._id_usuario_autoriza = value;
					this.SendPropertyChanged("id_usuario_autoriza");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_autoriza", DbType="DateTime")]
		public System.Nullable<System.DateTime> fecha_autoriza
		{
			get
			{
				return this._fecha_autoriza;
			}
			set
			{
				if ((this._fecha_autoriza != value))
				{
					this.SendPropertyChanging();
					this._fecha_autoriza = value;
					this.SendPropertyChanged("fecha_autoriza");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_expiracion", DbType="DateTime")]
		public System.Nullable<System.DateTime> fecha_expiracion
		{
			get
			{
				return this._fecha_expiracion;
			}
			set
			{
				if ((this._fecha_expiracion != value))
				{
					this.SendPropertyChanging();
					this._fecha_expiracion = value;
					this.SendPropertyChanged("fecha_expiracion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_uid_facebook", DbType="VarChar(MAX)")]
		public string uid_facebook
		{
			get
			{
				return this._uid_facebook;
			}
			set
			{
				if ((this._uid_facebook != value))
				{
					this.SendPropertyChanging();
					this._uid_facebook = value;
					this.SendPropertyChanged("uid_facebook");
				}
			}
		}

		/// <summary>
		/// Child rows are matched where the child's id_usuario equals this user's id_usuario.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Comentarios", Storage="_Comentarios", ThisKey="id_usuario", OtherKey="id_usuario")]
		public EntitySet<Comentarios> Comentarios
		{
			get
			{
				return this._Comentarios;
			}
			set
			{
				// Assign replaces the contents of the existing set instead of swapping the field.
				// The attach and detach callbacks registered in the constructor therefore stay
				// wired and run for the affected items.
				this._Comentarios.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Temporal_Resultado_Competencia_Persona", Storage="_Temporal_Resultado_Competencia_Persona", ThisKey="id_usuario", OtherKey="id_usuario")]
		public EntitySet<Temporal_Resultado_Competencia_Persona> Temporal_Resultado_Competencia_Persona
		{
			get
			{
				return this._Temporal_Resultado_Competencia_Persona;
			}
			set
			{
				this._Temporal_Resultado_Competencia_Persona.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Usuario_Columnas_Usuario", Storage="_Usuario_Columnas_Usuario", ThisKey="id_usuario", OtherKey="id_usuario")]
		public EntitySet<Usuario_Columnas_Usuario> Usuario_Columnas_Usuario
		{
			get
			{
				return this._Usuario_Columnas_Usuario;
			}
			set
			{
				this._Usuario_Columnas_Usuario.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Usuario_Roles", Storage="_Usuario_Roles", ThisKey="id_usuario", OtherKey="id_usuario")]
		public EntitySet<Usuario_Roles> Usuario_Roles
		{
			get
			{
				return this._Usuario_Roles;
			}
			set
			{
				this._Usuario_Roles.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Usuario_Tipo_Aviso", Storage="_Usuario_Tipo_Aviso", ThisKey="id_usuario", OtherKey="id_usuario")]
		public EntitySet<Usuario_Tipo_Aviso> Usuario_Tipo_Aviso
		{
			get
			{
				return this._Usuario_Tipo_Aviso;
			}
			set
			{
				this._Usuario_Tipo_Aviso.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Codigos_Guids", Storage="_Codigos_Guids", ThisKey="id_usuario", OtherKey="id_usuario")]
		public EntitySet<Codigos_Guids> Codigos_Guids
		{
			get
			{
				return this._Codigos_Guids;
			}
			set
			{
				this._Codigos_Guids.Assign(value);
			}
		}
		
		/// <summary>
		/// Matched on the child's id_usuario_registra. The paired collection below uses
		/// id_usuario_modifica, so one user can appear in both roles.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Configuracion_Compartir_Documentos", Storage="_Configuracion_Compartir_Documentos", ThisKey="id_usuario", OtherKey="id_usuario_registra")]
		public EntitySet<Configuracion_Compartir_Documentos> Configuracion_Compartir_Documentos
		{
			get
			{
				return this._Configuracion_Compartir_Documentos;
			}
			set
			{
				this._Configuracion_Compartir_Documentos.Assign(value);
			}
		}
		
		/// <summary>
		/// Matched on id_usuario_modifica. Its callbacks set the child's Usuario1, keeping this
		/// link apart from the one above.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Configuracion_Compartir_Documentos1", Storage="_Configuracion_Compartir_Documentos1", ThisKey="id_usuario", OtherKey="id_usuario_modifica")]
		public EntitySet<Configuracion_Compartir_Documentos> Configuracion_Compartir_Documentos1
		{
			get
			{
				return this._Configuracion_Compartir_Documentos1;
			}
			set
			{
				this._Configuracion_Compartir_Documentos1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Notificacion_Documento", Storage="_Notificacion_Documento", ThisKey="id_usuario", OtherKey="id_usuario")]
		public EntitySet<Notificacion_Documento> Notificacion_Documento
		{
			get
			{
				return this._Notificacion_Documento;
			}
			set
			{
				this._Notificacion_Documento.Assign(value);
			}
		}
		
		/// <summary>
		/// Matched on the child's id_usuario_comparte, not on its id_usuario. That column is served
		/// by Persona_Usuario1.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Persona_Usuario", Storage="_Persona_Usuario", ThisKey="id_usuario", OtherKey="id_usuario_comparte")]
		public EntitySet<Persona_Usuario> Persona_Usuario
		{
			get
			{
				return this._Persona_Usuario;
			}
			set
			{
				this._Persona_Usuario.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Persona_Usuario1", Storage="_Persona_Usuario1", ThisKey="id_usuario", OtherKey="id_usuario")]
		public EntitySet<Persona_Usuario> Persona_Usuario1
		{
			get
			{
				return this._Persona_Usuario1;
			}
			set
			{
				this._Persona_Usuario1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_usuario_columna_usuario_documentos", Storage="_usuario_columna_usuario_documentos", ThisKey="id_usuario", OtherKey="id_usuario")]
		public EntitySet<usuario_columna_usuario_documentos> usuario_columna_usuario_documentos
		{
			get
			{
				return this._usuario_columna_usuario_documentos;
			}
			set
			{
				this._usuario_columna_usuario_documentos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Temporal_Resultado_examen_persona", Storage="_Temporal_Resultado_examen_persona", ThisKey="id_usuario", OtherKey="id_usuario")]
		public EntitySet<Temporal_Resultado_examen_persona> Temporal_Resultado_examen_persona
		{
			get
			{
				return this._Temporal_Resultado_examen_persona;
			}
			set
			{
				this._Temporal_Resultado_examen_persona.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Proceso_Reporte", Storage="_Proceso_Reporte", ThisKey="id_usuario", OtherKey="id_usuario")]
		public EntitySet<Proceso_Reporte> Proceso_Reporte
		{
			get
			{
				return this._Proceso_Reporte;
			}
			set
			{
				this._Proceso_Reporte.Assign(value);
			}
		}
		
		/// <summary>
		/// Matched on the child's id_usuario_actualiza.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Puesto_Temporal", Storage="_Puesto_Temporal", ThisKey="id_usuario", OtherKey="id_usuario_actualiza")]
		public EntitySet<Puesto_Temporal> Puesto_Temporal
		{
			get
			{
				return this._Puesto_Temporal;
			}
			set
			{
				this._Puesto_Temporal.Assign(value);
			}
		}
		
		/// <summary>
		/// Also matched on id_usuario_actualiza, for the history rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Historia_Puesto_Temporal", Storage="_Historia_Puesto_Temporal", ThisKey="id_usuario", OtherKey="id_usuario_actualiza")]
		public EntitySet<Historia_Puesto_Temporal> Historia_Puesto_Temporal
		{
			get
			{
				return this._Historia_Puesto_Temporal;
			}
			set
			{
				this._Historia_Puesto_Temporal.Assign(value);
			}
		}
		
		/// <summary>
		/// IsUnique with IsForeignKey=false: at most one session row points at this user, and that
		/// row holds the key. So this setter changes no field on this entity.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Sesion_Usuario", Storage="_Sesion_Usuario", ThisKey="id_usuario", OtherKey="id_usuario", IsUnique=true, IsForeignKey=false)]
		public Sesion_Usuario Sesion_Usuario
		{
			get
			{
				return this._Sesion_Usuario.Entity;
			}
			set
			{
				Sesion_Usuario previousValue = this._Sesion_Usuario.Entity;
				// The assignment proceeds if the reference changes, or if it was never loaded or
				// assigned. That lets assigning null to an untouched reference still mark it as
				// assigned.
				if (((previousValue != value) 
							|| (this._Sesion_Usuario.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// This side is cleared before the old session's back-reference is reset.
						// If that reset calls back into this property, it finds null already
						// assigned and the condition above stops a second round.
						this._Sesion_Usuario.Entity = null;
						previousValue.Usuario = null;
					}
					this._Sesion_Usuario.Entity = value;
					if ((value != null))
					{
						// Points the new session back at this user so both ends agree.
						value.Usuario = this;
					}
					this.SendPropertyChanged("Sesion_Usuario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Historia_Usuario", Storage="_Historia_Usuario", ThisKey="id_usuario", OtherKey="id_usuario")]
		public EntitySet<Historia_Usuario> Historia_Usuario
		{
			get
			{
				return this._Historia_Usuario;
			}
			set
			{
				this._Historia_Usuario.Assign(value);
			}
		}
		
		/// <summary>
		/// IsForeignKey=true: this entity holds the key (id_empresa), and Empresa's Usuario
		/// collection is the other end.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Usuario", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
		public Empresa Empresa
		{
			get
			{
				return this._Empresa.Entity;
			}
			set
			{
				Empresa previousValue = this._Empresa.Entity;
				if (((previousValue != value) 
							|| (this._Empresa.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Empresa.Entity = null;
						// Removes this user from the old company's collection before switching.
						// Otherwise the old company would still list the user.
						previousValue.Usuario.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						// Adds this user to the new company's collection.
						value.Usuario.Add(this);
						// Writes the backing field, not the id_empresa property. After the line
						// above the reference counts as assigned, so the property setter would
						// throw. Example: assigning a company with id_empresa 7 leaves _id_empresa
						// = 7.
						this._id_empresa = value.id_empresa;
					}
					else
					{
						// Clearing the company resets the key to 0, because the field is a
						// non-nullable int.
						this._id_empresa = default(int);
					}
					this.SendPropertyChanged("Empresa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Usuario", Storage="_Persona", ThisKey="id_persona", OtherKey="id_persona", IsForeignKey=true)]
		public Persona Persona
		{
			get
			{
				return this._Persona.Entity;
			}
			set
			{
				Persona previousValue = this._Persona.Entity;
				// Same pattern as Empresa: skip only when the person is unchanged and the
				// reference was already loaded or assigned.
				if (((previousValue != value) 
							|| (this._Persona.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Persona.Entity = null;
						// Removes this user from the old person's Usuario collection so that side
						// no longer lists it.
						previousValue.Usuario.Remove(this);
					}
					this._Persona.Entity = value;
					if ((value != null))
					{
						value.Usuario.Add(this);
						// Sets the backing field directly for the same reason as in Empresa: the
						// id_persona setter would throw now that the reference is assigned.
						this._id_persona = value.id_persona;
					}
					else
					{
						// With no person, the key falls back to 0.
						this._id_persona = default(int);
					}
					this.SendPropertyChanged("Persona");
				}
			}
		}
		
		/// <summary>
		/// Raised before any tracked change, including collection adds and removes through the
		/// callbacks below.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called from every setter that changes state and from every attach/detach callback. It
		/// does nothing when no handler is subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Passes the shared arguments object, not the name of the property being changed.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this carries the property name, and a fresh arguments object
		/// is created on each raise.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Runs when an item is added to Comentarios. It notifies that this user is changing, then
		/// points the child back here so the child's reference matches the collection.
		/// </summary>
		private void attach_Comentarios(Comentarios entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = this;
		}
		
		/// <summary>
		/// Runs when an item is removed from Comentarios. It clears the child's reference to this
		/// user.
		/// </summary>
		private void detach_Comentarios(Comentarios entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = null;
		}
		
		/// <summary>
		/// Same add pattern for this collection: raise changing, then set the child's Usuario to
		/// this user.
		/// </summary>
		private void attach_Temporal_Resultado_Competencia_Persona(Temporal_Resultado_Competencia_Persona entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = this;
		}
		
		private void detach_Temporal_Resultado_Competencia_Persona(Temporal_Resultado_Competencia_Persona entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = null;
		}
		
		/// <summary>
		/// Same add pattern: this user is notified as changing and the child is pointed back at it.
		/// </summary>
		private void attach_Usuario_Columnas_Usuario(Usuario_Columnas_Usuario entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = this;
		}
		
		private void detach_Usuario_Columnas_Usuario(Usuario_Columnas_Usuario entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = null;
		}
		
		/// <summary>
		/// Adding a role row points that row's Usuario at this user.
		/// </summary>
		private void attach_Usuario_Roles(Usuario_Roles entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = this;
		}
		
		private void detach_Usuario_Roles(Usuario_Roles entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = null;
		}
		
		private void attach_Usuario_Tipo_Aviso(Usuario_Tipo_Aviso entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = this;
		}
		
		private void detach_Usuario_Tipo_Aviso(Usuario_Tipo_Aviso entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = null;
		}
		
		/// <summary>
		/// Adding a row points it back at this user through its Usuario reference.
		/// </summary>
		private void attach_Codigos_Guids(Codigos_Guids entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = this;
		}
		
		private void detach_Codigos_Guids(Codigos_Guids entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = null;
		}
		
		/// <summary>
		/// Used by the collection matched on id_usuario_registra, so it sets the child's Usuario
		/// reference.
		/// </summary>
		private void attach_Configuracion_Compartir_Documentos(Configuracion_Compartir_Documentos entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = this;
		}
		
		private void detach_Configuracion_Compartir_Documentos(Configuracion_Compartir_Documentos entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = null;
		}
		
		/// <summary>
		/// Used by the collection matched on id_usuario_modifica, so it sets Usuario1. Setting
		/// Usuario here would tie the row to the wrong role.
		/// </summary>
		private void attach_Configuracion_Compartir_Documentos1(Configuracion_Compartir_Documentos entity)
		{
			this.SendPropertyChanging();
			entity.Usuario1 = this;
		}
		
		/// <summary>
		/// Clears only Usuario1, leaving the child's Usuario link as it was.
		/// </summary>
		private void detach_Configuracion_Compartir_Documentos1(Configuracion_Compartir_Documentos entity)
		{
			this.SendPropertyChanging();
			entity.Usuario1 = null;
		}
		
		private void attach_Notificacion_Documento(Notificacion_Documento entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = this;
		}
		
		private void detach_Notificacion_Documento(Notificacion_Documento entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = null;
		}
		
		/// <summary>
		/// Serves the collection matched on id_usuario_comparte through the child's Usuario
		/// reference.
		/// </summary>
		private void attach_Persona_Usuario(Persona_Usuario entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = this;
		}
		
		private void detach_Persona_Usuario(Persona_Usuario entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = null;
		}
		
		/// <summary>
		/// Serves the collection matched on the child's id_usuario through Usuario1.
		/// </summary>
		private void attach_Persona_Usuario1(Persona_Usuario entity)
		{
			this.SendPropertyChanging();
			entity.Usuario1 = this;
		}
		
		/// <summary>
		/// Clears Usuario1 only; the child's Usuario link is left as it was.
		/// </summary>
		private void detach_Persona_Usuario1(Persona_Usuario entity)
		{
			this.SendPropertyChanging();
			entity.Usuario1 = null;
		}
		
		private void attach_usuario_columna_usuario_documentos(usuario_columna_usuario_documentos entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = this;
		}
		
		private void detach_usuario_columna_usuario_documentos(usuario_columna_usuario_documentos entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = null;
		}
		
		private void attach_Temporal_Resultado_examen_persona(Temporal_Resultado_examen_persona entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = this;
		}
		
		private void detach_Temporal_Resultado_examen_persona(Temporal_Resultado_examen_persona entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = null;
		}
		
		private void attach_Proceso_Reporte(Proceso_Reporte entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = this;
		}
		
		private void detach_Proceso_Reporte(Proceso_Reporte entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = null;
		}
		
		/// <summary>
		/// Serves the collection matched on id_usuario_actualiza.
		/// </summary>
		private void attach_Puesto_Temporal(Puesto_Temporal entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = this;
		}
		
		private void detach_Puesto_Temporal(Puesto_Temporal entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = null;
		}
		
		private void attach_Historia_Puesto_Temporal(Historia_Puesto_Temporal entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = this;
		}
		
		private void detach_Historia_Puesto_Temporal(Historia_Puesto_Temporal entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = null;
		}
		
		/// <summary>
		/// Last collection callback: adding a history row points it back at this user.
		/// </summary>
		private void attach_Historia_Usuario(Historia_Usuario entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = this;
		}
		
		/// <summary>
		/// Removing a history row clears its back-reference to this user.
		/// </summary>
		private void detach_Historia_Usuario(Historia_Usuario entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = null;
		}
	}
}
#pragma warning restore 1591
