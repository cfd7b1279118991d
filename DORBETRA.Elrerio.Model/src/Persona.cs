/*
 * Maps each row of the person table to an object that LINQ to SQL can query, track and save. Every
 * column property compares the incoming value with its field and, only on a real change, raises
 * PropertyChanging, writes the field and raises PropertyChanged with the property's name. Seven
 * nullable foreign-key ids are paired with EntityRef references; once a reference has been loaded
 * or assigned, its id can only move through the reference setter, which copies the key and moves
 * this object between the related entity's collections. The EntitySet collections are built in the
 * constructor with attach and detach callbacks that set or clear each child's link back to this
 * object.
 */
namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// This class maps the ElrerioUser.Persona table, named with its schema. Implementing
	/// INotifyPropertyChanging lets the data context copy original values only when a change is
	/// announced, rather than for every object it reads.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Persona")]
	public class Persona : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Static, so one argument object serves every Persona and every PropertyChanging call
		/// without a new allocation per write. Its property name is empty, so a handler learns that
		/// something on this object is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_persona;

		/// <summary>
		/// Raw key behind Ciudad1. The Ciudad1 setter writes this field directly, and the
		/// id_ciudad_nacimiento setter refuses to change it once _Ciudad1 holds a value, so the two
		/// cannot drift apart through the public properties.
		/// </summary>
		private System.Nullable<int> _id_ciudad_nacimiento;

		private System.Nullable<int> _id_estado_civil;

		/// <summary>
		/// Raw key behind Ciudad, kept in step with _Ciudad in the same way as the other city keys.
		/// </summary>
		private System.Nullable<int> _id_ciudad_actual;

		private System.Nullable<int> _id_escolaridad;

		/// <summary>
		/// Raw key behind Carreras; the Carreras setter fills it from the related object's
		/// id_carrera.
		/// </summary>
		private System.Nullable<int> _id_titulo_profesional;

		/// <summary>
		/// Raw key behind Ciudad2.
		/// </summary>
		private System.Nullable<int> _id_ciudad_institucion;

		private string _numero_empleado;

		private string _identificador_personal;

		private string _primer_nombre;

		private string _segundo_nombre;

		private string _apellido_paterno;

		private string _apellido_materno;

		private string _sexo;

		private string _correo_electronico;

		private string _institucion_educativa;

		private string _ultimo_puesto;

		private string _ultima_empresa;

		private string _telefono_particular;

		private string _telefono_movil;

		private string _domicilio_actual;

		/// <summary>
		/// Not nullable, so a new object that never sets it holds DateTime.MinValue. That value is
		/// below the range the column's SQL Server DateTime type accepts, so it must be set before
		/// the object is inserted.
		/// </summary>
		private System.DateTime _fecha_registro;

		/// <summary>
		/// Both binary columns are VarBinary(MAX) and marked UpdateCheck.Never on their properties.
		/// </summary>
		private System.Data.Linq.Binary _fotografia;

		private System.Data.Linq.Binary _curriculum;

		private bool _bit_candidato;

		private int _id_empresa;

		private bool _bit_RH;

		private System.Nullable<bool> _bit_generico;

		private System.Nullable<bool> _bit_autoriza;

		private bool _bit_reporte_normalizacion;

		private string _facebook;

		private string _twitter;

		private string _nombre_archivo;

		private bool _bit_all;

		private string _carrera;

		private System.Nullable<int> _id_universidad;

		private string _referido_por;

		private System.Nullable<bool> _eliminado;

		private string _Notas;

		private bool _recurso_clave;

		/// <summary>
		/// Held as free text of up to 100 characters, not as a DateTime. Nothing in this class
		/// parses or checks its format.
		/// </summary>
		private string _fecha_nacimiento;

		private EntitySet<Documento_Vinculado_Persona> _Documento_Vinculado_Persona;

		private EntitySet<Entrevistador> _Entrevistador;

		private EntitySet<Filtros> _Filtros;

		private EntitySet<Historia_Entrevistador> _Historia_Entrevistador;

		private EntitySet<Historia_Idioma_Persona> _Historia_Idioma_Persona;

		private EntitySet<Historia_Persona_Proceso> _Historia_Persona_Proceso;

		private EntitySet<Idioma_Persona> _Idioma_Persona;

		private EntitySet<Persona_Nacionalidad> _Persona_Nacionalidad;

		private EntitySet<Persona_Puesto> _Persona_Puesto;

		private EntitySet<Reclutador> _Reclutador;

		private EntitySet<Requisicion> _Requisicion;

		private EntitySet<Requisicion_Comentarios> _Requisicion_Comentarios;

		/// <summary>
		/// Two sets over the same child type, split by which child column matches id_persona: this
		/// one uses id_persona_remitente, _Requisicion_Flujo1 uses id_persona_destinatario.
		/// </summary>
		private EntitySet<Requisicion_Flujo> _Requisicion_Flujo;

		private EntitySet<Requisicion_Flujo> _Requisicion_Flujo1;

		private EntitySet<Resumen_Profesional_Seccion_Caracteristica> _Resumen_Profesional_Seccion_Caracteristica;

		/// <summary>
		/// Vacante children whose id_responsable equals this id_persona; _Vacante1 holds those
		/// whose id_jefe_vacante matches.
		/// </summary>
		private EntitySet<Vacante> _Vacante;

		private EntitySet<Vacante> _Vacante1;

		private EntitySet<Usuario> _Usuario;

		/// <summary>
		/// Historia_Puesto rows keyed on id_persona_crea here and on id_persona_actualiza in
		/// _Historia_Puesto1.
		/// </summary>
		private EntitySet<Historia_Puesto> _Historia_Puesto;

		private EntitySet<Historia_Puesto> _Historia_Puesto1;

		private EntitySet<Entrevista> _Entrevista;

		private EntitySet<PersonaProcesoPuestoEx> _PersonaProcesoPuestoEx;

		/// <summary>
		/// _Puesto and _Puesto1 are both keyed on id_persona_crea and _Puesto2 on
		/// id_persona_actualiza. Their attach callbacks set Persona, Persona1 and Persona2 on the
		/// child, respectively.
		/// </summary>
		private EntitySet<Puesto> _Puesto;

		private EntitySet<Puesto> _Puesto1;

		private EntitySet<Puesto> _Puesto2;

		/// <summary>
		/// Reference side of id_titulo_profesional, matched against Carreras.id_carrera.
		/// </summary>
		private EntityRef<Carreras> _Carreras;

		/// <summary>
		/// Three references to the same Ciudad type. _Ciudad follows id_ciudad_actual, _Ciudad1
		/// follows id_ciudad_nacimiento and _Ciudad2 follows id_ciudad_institucion. Each reference
		/// moves this Persona in a different collection on the city: Persona, Persona1 or Persona2.
		/// </summary>
		private EntityRef<Ciudad> _Ciudad;

		private EntityRef<Ciudad> _Ciudad1;

		private EntityRef<Ciudad> _Ciudad2;

		private EntityRef<Escolaridad> _Escolaridad;

		private EntityRef<Estado_Civil> _Estado_Civil;

		private EntityRef<Universidades> _Universidades;
		
		/// <summary>
		/// Wires every collection to its private attach and detach callbacks before any code can
		/// add to it. Each child added to or removed from a set then has its back-reference set or
		/// cleared.
		/// </summary>
		public Persona()
		{
			this._Documento_Vinculado_Persona = new EntitySet<Documento_Vinculado_Persona>(new Action<Documento_Vinculado_Persona>(this.attach_Documento_Vinculado_Persona), new Action<Documento_Vinculado_Persona>(this.detach_Documento_Vinculado_Persona));
			this._Entrevistador = new EntitySet<Entrevistador>(new Action<Entrevistador>(this.attach_Entrevistador), new Action<Entrevistador>(this.detach_Entrevistador));
			this._Filtros = new EntitySet<Filtros>(new Action<Filtros>(this.attach_Filtros), new Action<Filtros>(this.detach_Filtros));
			this._Historia_Entrevistador = new EntitySet<Historia_Entrevistador>(new Action<Historia_Entrevistador>(this.attach_Historia_Entrevistador), new Action<Historia_Entrevistador>(this.detach_Historia_Entrevistador));
			this._Historia_Idioma_Persona = new EntitySet<Historia_Idioma_Persona>(new Action<Historia_Idioma_Persona>(this.attach_Historia_Idioma_Persona), new Action<Historia_Idioma_Persona>(this.detach_Historia_Idioma_Persona));
			this._Historia_Persona_Proceso = new EntitySet<Historia_Persona_Proceso>(new Action<Historia_Persona_Proceso>(this.attach_Historia_Persona_Proceso), new Action<Historia_Persona_Proceso>(this.detach_Historia_Persona_Proceso));
			this._Idioma_Persona = new EntitySet<Idioma_Persona>(new Action<Idioma_Persona>(this.attach_Idioma_Persona), new Action<Idioma_Persona>(this.detach_Idioma_Persona));
			this._Persona_Nacionalidad = new EntitySet<Persona_Nacionalidad>(new Action<Persona_Nacionalidad>(this.attach_Persona_Nacionalidad), new Action<Persona_Nacionalidad>(this.detach_Persona_Nacionalidad));
			this._Persona_Puesto = new EntitySet<Persona_Puesto>(new Action<Persona_Puesto>(this.attach_Persona_Puesto), new Action<Persona_Puesto>(this.detach_Persona_Puesto));
			this._Reclutador = new EntitySet<Reclutador>(new Action<Reclutador>(this.attach_Reclutador), new Action<Reclutador>(this.detach_Reclutador));
			this._Requisicion = new EntitySet<Requisicion>(new Action<Requisicion>(this.attach_Requisicion), new Action<Requisicion>(this.detach_Requisicion));
			this._Requisicion_Comentarios = new EntitySet<Requisicion_Comentarios>(new Action<Requisicion_Comentarios>(this.attach_Requisicion_Comentarios), new Action<Requisicion_Comentarios>(this.detach_Requisicion_Comentarios));
			this._Requisicion_Flujo = new EntitySet<Requisicion_Flujo>(new Action<Requisicion_Flujo>(this.attach_Requisicion_Flujo), new Action<Requisicion_Flujo>(this.detach_Requisicion_Flujo));
			this._Requisicion_Flujo1 = new EntitySet<Requisicion_Flujo>(new Action<Requisicion_Flujo>(this.attach_Requisicion_Flujo1), new Action<Requisicion_Flujo>(this.detach_Requisicion_Flujo1));
			this._Resumen_Profesional_Seccion_Caracteristica = new EntitySet<Resumen_Profesional_Seccion_Caracteristica>(new Action<Resumen_Profesional_Seccion_Caracteristica>(this.attach_Resumen_Profesional_Seccion_Caracteristica), new Action<Resumen_Profesional_Seccion_Caracteristica>(this.detach_Resumen_Profesional_Seccion_Caracteristica));
			this._Vacante = new EntitySet<Vacante>(new Action<Vacante>(this.attach_Vacante), new Action<Vacante>(this.detach_Vacante));
			this._Vacante1 = new EntitySet<Vacante>(new Action<Vacante>(this.attach_Vacante1), new Action<Vacante>(this.detach_Vacante1));
			this._Usuario = new EntitySet<Usuario>(new Action<Usuario>(this.attach_Usuario), new Action<Usuario>(this.detach_Usuario));
			this._Historia_Puesto = new EntitySet<Historia_Puesto>(new Action<Historia_Puesto>(this.attach_Historia_Puesto), new Action<Historia_Puesto>(this.detach_Historia_Puesto));
			this._Historia_Puesto1 = new EntitySet<Historia_Puesto>(new Action<Historia_Puesto>(this.attach_Historia_Puesto1), new Action<Historia_Puesto>(this.detach_Historia_Puesto1));
			this._Entrevista = new EntitySet<Entrevista>(new Action<Entrevista>(this.attach_Entrevista), new Action<Entrevista>(this.detach_Entrevista));
			this._PersonaProcesoPuestoEx = new EntitySet<PersonaProcesoPuestoEx>(new Action<PersonaProcesoPuestoEx>(this.attach_PersonaProcesoPuestoEx), new Action<PersonaProcesoPuestoEx>(this.detach_PersonaProcesoPuestoEx));
			this._Puesto = new EntitySet<Puesto>(new Action<Puesto>(this.attach_Puesto), new Action<Puesto>(this.detach_Puesto));
			this._Puesto1 = new EntitySet<Puesto>(new Action<Puesto>(this.attach_Puesto1), new Action<Puesto>(this.detach_Puesto1));
			this._Puesto2 = new EntitySet<Puesto>(new Action<Puesto>(this.attach_Puesto2), new Action<Puesto>(this.detach_Puesto2));
			// A default EntityRef holds no entity and reports HasLoadedOrAssignedValue as false.
			// This lets the foreign-key id setters change ids freely on a new object until a
			// reference is loaded or assigned.
			this._Carreras = default(EntityRef<Carreras>);
			this._Ciudad = default(EntityRef<Ciudad>);
			this._Ciudad1 = default(EntityRef<Ciudad>);
			this._Ciudad2 = default(EntityRef<Ciudad>);
			this._Escolaridad = default(EntityRef<Escolaridad>);
			this._Estado_Civil = default(EntityRef<Estado_Civil>);
			this._Universidades = default(EntityRef<Universidades>);
		}
		
		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert means the database creates this value on insert and
		/// LINQ to SQL reads it back into _id_persona afterwards. A freshly constructed Persona
		/// therefore reports 0 until it has been submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_persona
		{
			get
			{
				return this._id_persona;
			}
			set
			{
				// Ints compare by value. Assigning the same id again raises no events and leaves
				// the object unchanged for tracking.
				if ((this._id_persona != value))
				{
					this.SendPropertyChanging();
					this._id_persona = value;
					this.SendPropertyChanged("id_persona");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_ciudad_nacimiento", DbType="Int")]
		public System.Nullable<int> id_ciudad_nacimiento
		{
			get
			{
				return this._id_ciudad_nacimiento;
			}
			set
			{
				// The Nullable comparison is lifted, so null against null counts as equal and null
				// against 7 as different. Assigning null to an id that is already null does
				// nothing.
				if ((this._id_ciudad_nacimiento != value))
				{
					// Once _Ciudad1 has been loaded or assigned, a different raw id would
					// contradict the referenced city, so the setter throws instead and the change
					// must go through Ciudad1. Example: after Ciudad1 is set to a city whose
					// id_ciudad is 4, setting id_ciudad_nacimiento to 9 throws. Setting it to 4
					// fails the inequality test above and returns without doing anything.
					if (this._Ciudad1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// Raised before the field is written, so a listener that snapshots original
					// values still sees the old one.
					this.SendPropertyChanging();
					this._id_ciudad_nacimiento = value;
					this.SendPropertyChanged("id_ciudad_nacimiento");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_estado_civil", DbType="Int")]
		public System.Nullable<int> id_estado_civil
		{
			get
			{
				return this._id_estado_civil;
			}
			set
			{
				if ((this._id_estado_civil != value))
				{
					// Same guard, tied to _Estado_Civil. Once that reference holds an object,
					// change the marital-status key through the Estado_Civil property.
					if (this._Estado_Civil.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_estado_civil = value;
					this.SendPropertyChanged("id_estado_civil");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_ciudad_actual", DbType="Int")]
		public System.Nullable<int> id_ciudad_actual
		{
			get
			{
				return this._id_ciudad_actual;
			}
			set
			{
				if ((this._id_ciudad_actual != value))
				{
					// Tied to _Ciudad, not _Ciudad1 or _Ciudad2, because the Ciudad association is
					// the one keyed on id_ciudad_actual.
					if (this._Ciudad.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_ciudad_actual = value;
					this.SendPropertyChanged("id_ciudad_actual");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_escolaridad", DbType="Int")]
		public System.Nullable<int> id_escolaridad
		{
			get
			{
				return this._id_escolaridad;
			}
			set
			{
				if ((this._id_escolaridad != value))
				{
					// Tied to _Escolaridad, whose association maps id_escolaridad to the
					// same-named key on the other side.
					if (this._Escolaridad.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_escolaridad = value;
					this.SendPropertyChanged("id_escolaridad");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_titulo_profesional", DbType="Int")]
		public System.Nullable<int> id_titulo_profesional
		{
			get
			{
				return this._id_titulo_profesional;
			}
			set
			{
				if ((this._id_titulo_profesional != value))
				{
					// Guarded by _Carreras, because the Carreras association uses this column as
					// its ThisKey.
					if (this._Carreras.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_titulo_profesional = value;
					this.SendPropertyChanged("id_titulo_profesional");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_ciudad_institucion", DbType="Int")]
		public System.Nullable<int> id_ciudad_institucion
		{
			get
			{
				return this._id_ciudad_institucion;
			}
			set
			{
				if ((this._id_ciudad_institucion != value))
				{
					// Guarded by _Ciudad2, the third city reference.
					if (this._Ciudad2.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_ciudad_institucion = value;
					this.SendPropertyChanged("id_ciudad_institucion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_numero_empleado", DbType="VarChar(100)")]
		public string numero_empleado
		{
			get
			{
				return this._numero_empleado;
			}
			set
			{
				// String inequality compares contents ordinally. Replacing "abc" with an equal
				// "abc" is no change, but moving from null to an empty string is a change and
				// raises both events.
				if ((this._numero_empleado != value))
				{
					this.SendPropertyChanging();
					this._numero_empleado = value;
					this.SendPropertyChanged("numero_empleado");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_identificador_personal", DbType="VarChar(100)")]
		public string identificador_personal
		{
			get
			{
				return this._identificador_personal;
			}
			set
			{
				if ((this._identificador_personal != value))
				{
					this.SendPropertyChanging();
					this._identificador_personal = value;
					this.SendPropertyChanged("identificador_personal");
				}
			}
		}
		
		/// <summary>
		/// Column lengths such as VarChar(250) are not checked by the setter. An over-long value is
		/// only met by the database when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_primer_nombre", DbType="VarChar(250)")]
		public string primer_nombre
		{
			get
			{
				return this._primer_nombre;
			}
			set
			{
				if ((this._primer_nombre != value))
				{
					this.SendPropertyChanging();
					this._primer_nombre = value;
					this.SendPropertyChanged("primer_nombre");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_segundo_nombre", DbType="VarChar(100)")]
		public string segundo_nombre
		{
			get
			{
				return this._segundo_nombre;
			}
			set
			{
				if ((this._segundo_nombre != value))
				{
					this.SendPropertyChanging();
					this._segundo_nombre = value;
					this.SendPropertyChanged("segundo_nombre");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_apellido_paterno", DbType="VarChar(250)")]
		public string apellido_paterno
		{
			get
			{
				return this._apellido_paterno;
			}
			set
			{
				if ((this._apellido_paterno != value))
				{
					this.SendPropertyChanging();
					this._apellido_paterno = value;
					this.SendPropertyChanged("apellido_paterno");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_apellido_materno", DbType="VarChar(250)")]
		public string apellido_materno
		{
			get
			{
				return this._apellido_materno;
			}
			set
			{
				if ((this._apellido_materno != value))
				{
					this.SendPropertyChanging();
					this._apellido_materno = value;
					this.SendPropertyChanged("apellido_materno");
				}
			}
		}
		
		/// <summary>
		/// The column holds at most five characters. As with the other strings, the setter accepts
		/// any length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sexo", DbType="VarChar(5)")]
		public string sexo
		{
			get
			{
				return this._sexo;
			}
			set
			{
				if ((this._sexo != value))
				{
					this.SendPropertyChanging();
					this._sexo = value;
					this.SendPropertyChanged("sexo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_correo_electronico", DbType="VarChar(100)")]
		public string correo_electronico
		{
			get
			{
				return this._correo_electronico;
			}
			set
			{
				if ((this._correo_electronico != value))
				{
					this.SendPropertyChanging();
					this._correo_electronico = value;
					this.SendPropertyChanged("correo_electronico");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_institucion_educativa", DbType="VarChar(150)")]
		public string institucion_educativa
		{
			get
			{
				return this._institucion_educativa;
			}
			set
			{
				if ((this._institucion_educativa != value))
				{
					this.SendPropertyChanging();
					this._institucion_educativa = value;
					this.SendPropertyChanged("institucion_educativa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ultimo_puesto", DbType="VarChar(150)")]
		public string ultimo_puesto
		{
			get
			{
				return this._ultimo_puesto;
			}
			set
			{
				if ((this._ultimo_puesto != value))
				{
					this.SendPropertyChanging();
					this._ultimo_puesto = value;
					this.SendPropertyChanged("ultimo_puesto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ultima_empresa", DbType="VarChar(150)")]
		public string ultima_empresa
		{
			get
			{
				return this._ultima_empresa;
			}
			set
			{
				if ((this._ultima_empresa != value))
				{
					this.SendPropertyChanging();
					this._ultima_empresa = value;
					this.SendPropertyChanged("ultima_empresa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_telefono_particular", DbType="VarChar(100)")]
		public string telefono_particular
		{
			get
			{
				return this._telefono_particular;
			}
			set
			{
				if ((this._telefono_particular != value))
				{
					this.SendPropertyChanging();
					this._telefono_particular = value;
					this.SendPropertyChanged("telefono_particular");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_telefono_movil", DbType="VarChar(100)")]
		public string telefono_movil
		{
			get
			{
				return this._telefono_movil;
			}
			set
			{
				if ((this._telefono_movil != value))
				{
					this.SendPropertyChanging();
					this._telefono_movil = value;
					this.SendPropertyChanged("telefono_movil");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_domicilio_actual", DbType="VarChar(400)")]
		public string domicilio_actual
		{
			get
			{
				return this._domicilio_actual;
			}
			set
			{
				if ((this._domicilio_actual != value))
				{
					this.SendPropertyChanging();
					this._domicilio_actual = value;
					this.SendPropertyChanged("domicilio_actual");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_registro", DbType="DateTime NOT NULL")]
		public System.DateTime fecha_registro
		{
			get
			{
				return this._fecha_registro;
			}
			set
			{
				// DateTime inequality compares ticks, so two values that differ only in Kind count
				// as equal here.
				if ((this._fecha_registro != value))
				{
					this.SendPropertyChanging();
					this._fecha_registro = value;
					this.SendPropertyChanged("fecha_registro");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never keeps this large column out of the optimistic concurrency check on
		/// update. A concurrent change to it alone therefore does not produce a conflict for this
		/// row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fotografia", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary fotografia
		{
			get
			{
				return this._fotografia;
			}
			set
			{
				if ((this._fotografia != value))
				{
					this.SendPropertyChanging();
					this._fotografia = value;
					this.SendPropertyChanged("fotografia");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_curriculum", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary curriculum
		{
			get
			{
				return this._curriculum;
			}
			set
			{
				if ((this._curriculum != value))
				{
					this.SendPropertyChanging();
					this._curriculum = value;
					this.SendPropertyChanged("curriculum");
				}
			}
		}
		
		/// <summary>
		/// A non-nullable Bit column. A new object starts as false and is inserted as 0 unless set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_candidato", DbType="Bit NOT NULL")]
		public bool bit_candidato
		{
			get
			{
				return this._bit_candidato;
			}
			set
			{
				if ((this._bit_candidato != value))
				{
					this.SendPropertyChanging();
					this._bit_candidato = value;
					this.SendPropertyChanged("bit_candidato");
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
					this.SendPropertyChanging();
					this._id_empresa = value;
					this.SendPropertyChanged("id_empresa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_RH", DbType="Bit NOT NULL")]
		public bool bit_RH
		{
			get
			{
				return this._bit_RH;
			}
			set
			{
				if ((this._bit_RH != value))
				{
					this.SendPropertyChanging();
					this._bit_RH = value;
					this.SendPropertyChanged("bit_RH");
				}
			}
		}
		
		/// <summary>
		/// Nullable Bit with three states: null, true and false. Moving from null to false counts
		/// as a change and raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_generico", DbType="Bit")]
		public System.Nullable<bool> bit_generico
		{
			get
			{
				return this._bit_generico;
			}
			set
			{
				if ((this._bit_generico != value))
				{
					this.SendPropertyChanging();
					this._bit_generico = value;
					this.SendPropertyChanged("bit_generico");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_autoriza", DbType="Bit")]
		public System.Nullable<bool> bit_autoriza
		{
			get
			{
				return this._bit_autoriza;
			}
			set
			{
				if ((this._bit_autoriza != value))
				{
					this.SendPropertyChanging();
					this._bit_autoriza = value;
					this.SendPropertyChanged("bit_autoriza");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_reporte_normalizacion", DbType="Bit NOT NULL")]
		public bool bit_reporte_normalizacion
		{
			get
			{
				return this._bit_reporte_normalizacion;
			}
			set
			{
				if ((this._bit_reporte_normalizacion != value))
				{
					this.SendPropertyChanging();
					this._bit_reporte_normalizacion = value;
					this.SendPropertyChanged("bit_reporte_normalizacion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_facebook", DbType="VarChar(100)")]
		public string facebook
		{
			get
			{
				return this._facebook;
			}
			set
			{
				if ((this._facebook != value))
				{
					this.SendPropertyChanging();
					this._facebook = value;
					this.SendPropertyChanged("facebook");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_twitter", DbType="VarChar(100)")]
		public string twitter
		{
			get
			{
				return this._twitter;
			}
			set
			{
				if ((this._twitter != value))
				{
					this.SendPropertyChanging();
					this._twitter = value;
					this.SendPropertyChanged("twitter");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre_archivo", DbType="VarChar(100)")]
		public string nombre_archivo
		{
			get
			{
				return this._nombre_archivo;
			}
			set
			{
				if ((this._nombre_archivo != value))
				{
					this.SendPropertyChanging();
					this._nombre_archivo = value;
					this.SendPropertyChanged("nombre_archivo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_all", DbType="Bit NOT NULL")]
		public bool bit_all
		{
			get
			{
				return this._bit_all;
			}
			set
			{
				if ((this._bit_all != value))
				{
					this.SendPropertyChanging();
					this._bit_all = value;
					this.SendPropertyChanged("bit_all");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_carrera", DbType="VarChar(300)")]
		public string carrera
		{
			get
			{
				return this._carrera;
			}
			set
			{
				if ((this._carrera != value))
				{
					this.SendPropertyChanging();
					this._carrera = value;
					this.SendPropertyChanged("carrera");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_universidad", DbType="Int")]
		public System.Nullable<int> id_universidad
		{
			get
			{
				return this._id_universidad;
			}
			set
			{
				if ((this._id_universidad != value))
				{
					// Guarded by _Universidades. After that reference is loaded or assigned,
					// change the university only through the Universidades property.
					if (this._Universidades.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_universidad = value;
					this.SendPropertyChanged("id_universidad");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_referido_por", DbType="VarChar(200)")]
		public string referido_por
		{
			get
			{
				return this._referido_por;
			}
			set
			{
				if ((this._referido_por != value))
				{
					this.SendPropertyChanging();
					this._referido_por = value;
					this.SendPropertyChanged("referido_por");
				}
			}
		}
		
		/// <summary>
		/// Nullable flag. Nothing in this class reads it or filters rows by it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eliminado", DbType="Bit")]
		public System.Nullable<bool> eliminado
		{
			get
			{
				return this._eliminado;
			}
			set
			{
				if ((this._eliminado != value))
				{
					this.SendPropertyChanging();
					this._eliminado = value;
					this.SendPropertyChanged("eliminado");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Notas", DbType="VarChar(4000)")]
		public string Notas
		{
			get
			{
				return this._Notas;
			}
			set
			{
				if ((this._Notas != value))
				{
					this.SendPropertyChanging();
					this._Notas = value;
					this.SendPropertyChanged("Notas");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_recurso_clave", DbType="Bit NOT NULL")]
		public bool recurso_clave
		{
			get
			{
				return this._recurso_clave;
			}
			set
			{
				if ((this._recurso_clave != value))
				{
					this.SendPropertyChanging();
					this._recurso_clave = value;
					this.SendPropertyChanged("recurso_clave");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_nacimiento", DbType="VarChar(100)")]
		public string fecha_nacimiento
		{
			get
			{
				return this._fecha_nacimiento;
			}
			set
			{
				if ((this._fecha_nacimiento != value))
				{
					this.SendPropertyChanging();
					this._fecha_nacimiento = value;
					this.SendPropertyChanged("fecha_nacimiento");
				}
			}
		}
		
		/// <summary>
		/// One-to-many link: the set holds the Documento_Vinculado_Persona rows whose id_persona
		/// equals this object's id_persona.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Documento_Vinculado_Persona", Storage="_Documento_Vinculado_Persona", ThisKey="id_persona", OtherKey="id_persona")]
		public EntitySet<Documento_Vinculado_Persona> Documento_Vinculado_Persona
		{
			get
			{
				return this._Documento_Vinculado_Persona;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than swapping the
				// instance. The attach and detach callbacks given in the constructor therefore
				// stay in effect for the new members.
				this._Documento_Vinculado_Persona.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Entrevistador", Storage="_Entrevistador", ThisKey="id_persona", OtherKey="id_persona")]
		public EntitySet<Entrevistador> Entrevistador
		{
			get
			{
				return this._Entrevistador;
			}
			set
			{
				this._Entrevistador.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Filtros", Storage="_Filtros", ThisKey="id_persona", OtherKey="id_persona")]
		public EntitySet<Filtros> Filtros
		{
			get
			{
				return this._Filtros;
			}
			set
			{
				this._Filtros.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Historia_Entrevistador", Storage="_Historia_Entrevistador", ThisKey="id_persona", OtherKey="id_persona")]
		public EntitySet<Historia_Entrevistador> Historia_Entrevistador
		{
			get
			{
				return this._Historia_Entrevistador;
			}
			set
			{
				this._Historia_Entrevistador.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Historia_Idioma_Persona", Storage="_Historia_Idioma_Persona", ThisKey="id_persona", OtherKey="id_persona")]
		public EntitySet<Historia_Idioma_Persona> Historia_Idioma_Persona
		{
			get
			{
				return this._Historia_Idioma_Persona;
			}
			set
			{
				this._Historia_Idioma_Persona.Assign(value);
			}
		}
		
		/// <summary>
		/// Unlike most sets here, children match on their id_reclutador column, yet
		/// attach_Historia_Persona_Proceso still sets their Persona property.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Historia_Persona_Proceso", Storage="_Historia_Persona_Proceso", ThisKey="id_persona", OtherKey="id_reclutador")]
		public EntitySet<Historia_Persona_Proceso> Historia_Persona_Proceso
		{
			get
			{
				return this._Historia_Persona_Proceso;
			}
			set
			{
				this._Historia_Persona_Proceso.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Idioma_Persona", Storage="_Idioma_Persona", ThisKey="id_persona", OtherKey="id_persona")]
		public EntitySet<Idioma_Persona> Idioma_Persona
		{
			get
			{
				return this._Idioma_Persona;
			}
			set
			{
				this._Idioma_Persona.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Persona_Nacionalidad", Storage="_Persona_Nacionalidad", ThisKey="id_persona", OtherKey="id_persona")]
		public EntitySet<Persona_Nacionalidad> Persona_Nacionalidad
		{
			get
			{
				return this._Persona_Nacionalidad;
			}
			set
			{
				this._Persona_Nacionalidad.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Persona_Puesto", Storage="_Persona_Puesto", ThisKey="id_persona", OtherKey="id_persona")]
		public EntitySet<Persona_Puesto> Persona_Puesto
		{
			get
			{
				return this._Persona_Puesto;
			}
			set
			{
				this._Persona_Puesto.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Reclutador", Storage="_Reclutador", ThisKey="id_persona", OtherKey="id_persona")]
		public EntitySet<Reclutador> Reclutador
		{
			get
			{
				return this._Reclutador;
			}
			set
			{
				this._Reclutador.Assign(value);
			}
		}
		
		/// <summary>
		/// Requisicion rows are matched on id_persona_crea, not on id_persona.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Requisicion", Storage="_Requisicion", ThisKey="id_persona", OtherKey="id_persona_crea")]
		public EntitySet<Requisicion> Requisicion
		{
			get
			{
				return this._Requisicion;
			}
			set
			{
				this._Requisicion.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Requisicion_Comentarios", Storage="_Requisicion_Comentarios", ThisKey="id_persona", OtherKey="id_persona")]
		public EntitySet<Requisicion_Comentarios> Requisicion_Comentarios
		{
			get
			{
				return this._Requisicion_Comentarios;
			}
			set
			{
				this._Requisicion_Comentarios.Assign(value);
			}
		}
		
		/// <summary>
		/// Flows whose id_persona_remitente equals this id_persona; attach_Requisicion_Flujo links
		/// them through their Persona property.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Requisicion_Flujo", Storage="_Requisicion_Flujo", ThisKey="id_persona", OtherKey="id_persona_remitente")]
		public EntitySet<Requisicion_Flujo> Requisicion_Flujo
		{
			get
			{
				return this._Requisicion_Flujo;
			}
			set
			{
				this._Requisicion_Flujo.Assign(value);
			}
		}
		
		/// <summary>
		/// Flows whose id_persona_destinatario matches; attach_Requisicion_Flujo1 links them
		/// through Persona1 instead.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Requisicion_Flujo1", Storage="_Requisicion_Flujo1", ThisKey="id_persona", OtherKey="id_persona_destinatario")]
		public EntitySet<Requisicion_Flujo> Requisicion_Flujo1
		{
			get
			{
				return this._Requisicion_Flujo1;
			}
			set
			{
				this._Requisicion_Flujo1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Resumen_Profesional_Seccion_Caracteristica", Storage="_Resumen_Profesional_Seccion_Caracteristica", ThisKey="id_persona", OtherKey="id_persona")]
		public EntitySet<Resumen_Profesional_Seccion_Caracteristica> Resumen_Profesional_Seccion_Caracteristica
		{
			get
			{
				return this._Resumen_Profesional_Seccion_Caracteristica;
			}
			set
			{
				this._Resumen_Profesional_Seccion_Caracteristica.Assign(value);
			}
		}
		
		/// <summary>
		/// Vacante rows whose id_responsable equals this id_persona; they are linked back through
		/// Persona.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Vacante", Storage="_Vacante", ThisKey="id_persona", OtherKey="id_responsable")]
		public EntitySet<Vacante> Vacante
		{
			get
			{
				return this._Vacante;
			}
			set
			{
				this._Vacante.Assign(value);
			}
		}
		
		/// <summary>
		/// Vacante rows whose id_jefe_vacante matches; they are linked back through Persona1.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Vacante1", Storage="_Vacante1", ThisKey="id_persona", OtherKey="id_jefe_vacante")]
		public EntitySet<Vacante> Vacante1
		{
			get
			{
				return this._Vacante1;
			}
			set
			{
				this._Vacante1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Usuario", Storage="_Usuario", ThisKey="id_persona", OtherKey="id_persona")]
		public EntitySet<Usuario> Usuario
		{
			get
			{
				return this._Usuario;
			}
			set
			{
				this._Usuario.Assign(value);
			}
		}
		
		/// <summary>
		/// Keyed on the child's id_persona_crea and linked back through Historia_Puesto.Persona.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Historia_Puesto", Storage="_Historia_Puesto", ThisKey="id_persona", OtherKey="id_persona_crea")]
		public EntitySet<Historia_Puesto> Historia_Puesto
		{
			get
			{
				return this._Historia_Puesto;
			}
			set
			{
				this._Historia_Puesto.Assign(value);
			}
		}
		
		/// <summary>
		/// Keyed on the child's id_persona_actualiza and linked back through Persona1.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Historia_Puesto1", Storage="_Historia_Puesto1", ThisKey="id_persona", OtherKey="id_persona_actualiza")]
		public EntitySet<Historia_Puesto> Historia_Puesto1
		{
			get
			{
				return this._Historia_Puesto1;
			}
			set
			{
				this._Historia_Puesto1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Entrevista", Storage="_Entrevista", ThisKey="id_persona", OtherKey="id_persona")]
		public EntitySet<Entrevista> Entrevista
		{
			get
			{
				return this._Entrevista;
			}
			set
			{
				this._Entrevista.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_PersonaProcesoPuestoEx", Storage="_PersonaProcesoPuestoEx", ThisKey="id_persona", OtherKey="id_persona")]
		public EntitySet<PersonaProcesoPuestoEx> PersonaProcesoPuestoEx
		{
			get
			{
				return this._PersonaProcesoPuestoEx;
			}
			set
			{
				this._PersonaProcesoPuestoEx.Assign(value);
			}
		}
		
		/// <summary>
		/// Both this association and Puesto1 use id_persona_crea as OtherKey. Their callbacks
		/// differ only in which back-reference on Puesto they set.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Puesto", Storage="_Puesto", ThisKey="id_persona", OtherKey="id_persona_crea")]
		public EntitySet<Puesto> Puesto
		{
			get
			{
				return this._Puesto;
			}
			set
			{
				this._Puesto.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Puesto1", Storage="_Puesto1", ThisKey="id_persona", OtherKey="id_persona_crea")]
		public EntitySet<Puesto> Puesto1
		{
			get
			{
				return this._Puesto1;
			}
			set
			{
				this._Puesto1.Assign(value);
			}
		}
		
		/// <summary>
		/// Keyed on id_persona_actualiza; attach_Puesto2 sets the child's Persona2.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Puesto2", Storage="_Puesto2", ThisKey="id_persona", OtherKey="id_persona_actualiza")]
		public EntitySet<Puesto> Puesto2
		{
			get
			{
				return this._Puesto2;
			}
			set
			{
				this._Puesto2.Assign(value);
			}
		}
		
		/// <summary>
		/// IsForeignKey marks this table as the holder of the key: id_titulo_profesional here
		/// points at Carreras.id_carrera.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Carreras_Persona", Storage="_Carreras", ThisKey="id_titulo_profesional", OtherKey="id_carrera", IsForeignKey=true)]
		public Carreras Carreras
		{
			get
			{
				return this._Carreras.Entity;
			}
			set
			{
				Carreras previousValue = this._Carreras.Entity;
				// The setter enters when the object differs or when the reference has never been
				// loaded or assigned. The second test lets a first assignment, even of null, mark
				// the reference as assigned. Repeat calls with the same object stop here, which
				// ends any round trip through the other side's collection callbacks.
				if (((previousValue != value) 
							|| (this._Carreras.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove. If the removal calls back into
						// this setter with null, the previous value already matches and the guard
						// above ends that call.
						this._Carreras.Entity = null;
						previousValue.Persona.Remove(this);
					}
					// The reference is set before Add for the same reason. A callback that assigns
					// this same Carreras again finds it in place and returns.
					this._Carreras.Entity = value;
					if ((value != null))
					{
						value.Persona.Add(this);
						// Writes the field, not the id_titulo_profesional property, because the
						// property would throw now that _Carreras holds a value. No
						// PropertyChanged is raised for the id itself, only for "Carreras".
						// Example: assigning a Carreras whose id_carrera is 12 leaves
						// id_titulo_profesional at 12.
						this._id_titulo_profesional = value.id_carrera;
					}
					else
					{
						// Setting the reference to null also sets the key to null, so the column
						// is saved as NULL.
						this._id_titulo_profesional = default(Nullable<int>);
					}
					this.SendPropertyChanged("Carreras");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Ciudad_Persona", Storage="_Ciudad", ThisKey="id_ciudad_actual", OtherKey="id_ciudad", IsForeignKey=true)]
		public Ciudad Ciudad
		{
			get
			{
				return this._Ciudad.Entity;
			}
			set
			{
				// Same steps as the Carreras setter. The key copied is id_ciudad_actual, and this
				// object moves between the cities' Persona collections.
				Ciudad previousValue = this._Ciudad.Entity;
				if (((previousValue != value) 
							|| (this._Ciudad.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Ciudad.Entity = null;
						previousValue.Persona.Remove(this);
					}
					this._Ciudad.Entity = value;
					if ((value != null))
					{
						value.Persona.Add(this);
						this._id_ciudad_actual = value.id_ciudad;
					}
					else
					{
						this._id_ciudad_actual = default(Nullable<int>);
					}
					this.SendPropertyChanged("Ciudad");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Ciudad_Persona1", Storage="_Ciudad1", ThisKey="id_ciudad_nacimiento", OtherKey="id_ciudad", IsForeignKey=true)]
		public Ciudad Ciudad1
		{
			get
			{
				return this._Ciudad1.Entity;
			}
			set
			{
				// Uses each city's Persona1 collection and the id_ciudad_nacimiento key. This
				// keeps the birth-city link apart from the other two city links on the same
				// Ciudad.
				Ciudad previousValue = this._Ciudad1.Entity;
				if (((previousValue != value) 
							|| (this._Ciudad1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Ciudad1.Entity = null;
						previousValue.Persona1.Remove(this);
					}
					this._Ciudad1.Entity = value;
					if ((value != null))
					{
						value.Persona1.Add(this);
						this._id_ciudad_nacimiento = value.id_ciudad;
					}
					else
					{
						this._id_ciudad_nacimiento = default(Nullable<int>);
					}
					this.SendPropertyChanged("Ciudad1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Ciudad_Persona2", Storage="_Ciudad2", ThisKey="id_ciudad_institucion", OtherKey="id_ciudad", IsForeignKey=true)]
		public Ciudad Ciudad2
		{
			get
			{
				return this._Ciudad2.Entity;
			}
			set
			{
				// Uses each city's Persona2 collection and the id_ciudad_institucion key.
				Ciudad previousValue = this._Ciudad2.Entity;
				if (((previousValue != value) 
							|| (this._Ciudad2.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Ciudad2.Entity = null;
						previousValue.Persona2.Remove(this);
					}
					this._Ciudad2.Entity = value;
					if ((value != null))
					{
						value.Persona2.Add(this);
						this._id_ciudad_institucion = value.id_ciudad;
					}
					else
					{
						this._id_ciudad_institucion = default(Nullable<int>);
					}
					this.SendPropertyChanged("Ciudad2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Escolaridad_Persona", Storage="_Escolaridad", ThisKey="id_escolaridad", OtherKey="id_escolaridad", IsForeignKey=true)]
		public Escolaridad Escolaridad
		{
			get
			{
				return this._Escolaridad.Entity;
			}
			set
			{
				// Copies Escolaridad.id_escolaridad into _id_escolaridad, or null when the
				// reference is cleared.
				Escolaridad previousValue = this._Escolaridad.Entity;
				if (((previousValue != value) 
							|| (this._Escolaridad.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Escolaridad.Entity = null;
						previousValue.Persona.Remove(this);
					}
					this._Escolaridad.Entity = value;
					if ((value != null))
					{
						value.Persona.Add(this);
						this._id_escolaridad = value.id_escolaridad;
					}
					else
					{
						this._id_escolaridad = default(Nullable<int>);
					}
					this.SendPropertyChanged("Escolaridad");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Estado_Civil_Persona", Storage="_Estado_Civil", ThisKey="id_estado_civil", OtherKey="id_estado_civil", IsForeignKey=true)]
		public Estado_Civil Estado_Civil
		{
			get
			{
				return this._Estado_Civil.Entity;
			}
			set
			{
				// Copies Estado_Civil.id_estado_civil into the key field and moves this object
				// between the Persona collections of the old and new values.
				Estado_Civil previousValue = this._Estado_Civil.Entity;
				if (((previousValue != value) 
							|| (this._Estado_Civil.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Estado_Civil.Entity = null;
						previousValue.Persona.Remove(this);
					}
					this._Estado_Civil.Entity = value;
					if ((value != null))
					{
						value.Persona.Add(this);
						this._id_estado_civil = value.id_estado_civil;
					}
					else
					{
						this._id_estado_civil = default(Nullable<int>);
					}
					this.SendPropertyChanged("Estado_Civil");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Universidades_Persona", Storage="_Universidades", ThisKey="id_universidad", OtherKey="id_universidad", IsForeignKey=true)]
		public Universidades Universidades
		{
			get
			{
				return this._Universidades.Entity;
			}
			set
			{
				// Copies Universidades.id_universidad into the key field, bypassing the id
				// setter's guard.
				Universidades previousValue = this._Universidades.Entity;
				if (((previousValue != value) 
							|| (this._Universidades.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Universidades.Entity = null;
						previousValue.Persona.Remove(this);
					}
					this._Universidades.Entity = value;
					if ((value != null))
					{
						value.Persona.Add(this);
						this._id_universidad = value.id_universidad;
					}
					else
					{
						this._id_universidad = default(Nullable<int>);
					}
					this.SendPropertyChanged("Universidades");
				}
			}
		}
		
		/// <summary>
		/// Always raised with the shared empty-name arguments, never with a property name.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before every write and by every attach and detach callback. Without subscribers
		/// it does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this allocates new arguments each time so they can carry the
		/// name. Reference setters pass the reference's name, such as "Ciudad", rather than the key
		/// column's.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// EntitySet invokes this when an entity is added to Documento_Vinculado_Persona. It raises
		/// changing on this Persona, then hands the link to the child's own Persona property, which
		/// handles the child's key.
		/// </summary>
		private void attach_Documento_Vinculado_Persona(Documento_Vinculado_Persona entity)
		{
			this.SendPropertyChanging();
			entity.Persona = this;
		}
		
		/// <summary>
		/// Invoked when an entity leaves the set. It clears the child's Persona reference, and what
		/// that does to the child's key column is decided by the child's setter.
		/// </summary>
		private void detach_Documento_Vinculado_Persona(Documento_Vinculado_Persona entity)
		{
			this.SendPropertyChanging();
			entity.Persona = null;
		}
		
		private void attach_Entrevistador(Entrevistador entity)
		{
			this.SendPropertyChanging();
			entity.Persona = this;
		}
		
		private void detach_Entrevistador(Entrevistador entity)
		{
			this.SendPropertyChanging();
			entity.Persona = null;
		}
		
		private void attach_Filtros(Filtros entity)
		{
			this.SendPropertyChanging();
			entity.Persona = this;
		}
		
		private void detach_Filtros(Filtros entity)
		{
			this.SendPropertyChanging();
			entity.Persona = null;
		}
		
		private void attach_Historia_Entrevistador(Historia_Entrevistador entity)
		{
			this.SendPropertyChanging();
			entity.Persona = this;
		}
		
		private void detach_Historia_Entrevistador(Historia_Entrevistador entity)
		{
			this.SendPropertyChanging();
			entity.Persona = null;
		}
		
		private void attach_Historia_Idioma_Persona(Historia_Idioma_Persona entity)
		{
			this.SendPropertyChanging();
			entity.Persona = this;
		}
		
		private void detach_Historia_Idioma_Persona(Historia_Idioma_Persona entity)
		{
			this.SendPropertyChanging();
			entity.Persona = null;
		}
		
		/// <summary>
		/// Historia_Persona_Proceso is matched on id_reclutador by its association, but the
		/// back-reference set here is still Persona.
		/// </summary>
		private void attach_Historia_Persona_Proceso(Historia_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Persona = this;
		}
		
		private void detach_Historia_Persona_Proceso(Historia_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Persona = null;
		}
		
		private void attach_Idioma_Persona(Idioma_Persona entity)
		{
			this.SendPropertyChanging();
			entity.Persona = this;
		}
		
		private void detach_Idioma_Persona(Idioma_Persona entity)
		{
			this.SendPropertyChanging();
			entity.Persona = null;
		}
		
		private void attach_Persona_Nacionalidad(Persona_Nacionalidad entity)
		{
			this.SendPropertyChanging();
			entity.Persona = this;
		}
		
		private void detach_Persona_Nacionalidad(Persona_Nacionalidad entity)
		{
			this.SendPropertyChanging();
			entity.Persona = null;
		}
		
		private void attach_Persona_Puesto(Persona_Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Persona = this;
		}
		
		private void detach_Persona_Puesto(Persona_Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Persona = null;
		}
		
		private void attach_Reclutador(Reclutador entity)
		{
			this.SendPropertyChanging();
			entity.Persona = this;
		}
		
		private void detach_Reclutador(Reclutador entity)
		{
			this.SendPropertyChanging();
			entity.Persona = null;
		}
		
		private void attach_Requisicion(Requisicion entity)
		{
			this.SendPropertyChanging();
			entity.Persona = this;
		}
		
		private void detach_Requisicion(Requisicion entity)
		{
			this.SendPropertyChanging();
			entity.Persona = null;
		}
		
		private void attach_Requisicion_Comentarios(Requisicion_Comentarios entity)
		{
			this.SendPropertyChanging();
			entity.Persona = this;
		}
		
		private void detach_Requisicion_Comentarios(Requisicion_Comentarios entity)
		{
			this.SendPropertyChanging();
			entity.Persona = null;
		}
		
		private void attach_Requisicion_Flujo(Requisicion_Flujo entity)
		{
			this.SendPropertyChanging();
			entity.Persona = this;
		}
		
		private void detach_Requisicion_Flujo(Requisicion_Flujo entity)
		{
			this.SendPropertyChanging();
			entity.Persona = null;
		}
		
		/// <summary>
		/// Sets Persona1, the recipient side, not Persona. A flow that appears in both of a
		/// person's sets therefore holds two separate back-references.
		/// </summary>
		private void attach_Requisicion_Flujo1(Requisicion_Flujo entity)
		{
			this.SendPropertyChanging();
			entity.Persona1 = this;
		}
		
		private void detach_Requisicion_Flujo1(Requisicion_Flujo entity)
		{
			this.SendPropertyChanging();
			entity.Persona1 = null;
		}
		
		private void attach_Resumen_Profesional_Seccion_Caracteristica(Resumen_Profesional_Seccion_Caracteristica entity)
		{
			this.SendPropertyChanging();
			entity.Persona = this;
		}
		
		private void detach_Resumen_Profesional_Seccion_Caracteristica(Resumen_Profesional_Seccion_Caracteristica entity)
		{
			this.SendPropertyChanging();
			entity.Persona = null;
		}
		
		private void attach_Vacante(Vacante entity)
		{
			this.SendPropertyChanging();
			entity.Persona = this;
		}
		
		private void detach_Vacante(Vacante entity)
		{
			this.SendPropertyChanging();
			entity.Persona = null;
		}
		
		/// <summary>
		/// Vacante1 children get their Persona1 reference, the one matching id_jefe_vacante.
		/// </summary>
		private void attach_Vacante1(Vacante entity)
		{
			this.SendPropertyChanging();
			entity.Persona1 = this;
		}
		
		private void detach_Vacante1(Vacante entity)
		{
			this.SendPropertyChanging();
			entity.Persona1 = null;
		}
		
		private void attach_Usuario(Usuario entity)
		{
			this.SendPropertyChanging();
			entity.Persona = this;
		}
		
		private void detach_Usuario(Usuario entity)
		{
			this.SendPropertyChanging();
			entity.Persona = null;
		}
		
		private void attach_Historia_Puesto(Historia_Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Persona = this;
		}
		
		private void detach_Historia_Puesto(Historia_Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Persona = null;
		}
		
		/// <summary>
		/// Historia_Puesto1 children get Persona1, the reference tied to id_persona_actualiza.
		/// </summary>
		private void attach_Historia_Puesto1(Historia_Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Persona1 = this;
		}
		
		private void detach_Historia_Puesto1(Historia_Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Persona1 = null;
		}
		
		private void attach_Entrevista(Entrevista entity)
		{
			this.SendPropertyChanging();
			entity.Persona = this;
		}
		
		private void detach_Entrevista(Entrevista entity)
		{
			this.SendPropertyChanging();
			entity.Persona = null;
		}
		
		private void attach_PersonaProcesoPuestoEx(PersonaProcesoPuestoEx entity)
		{
			this.SendPropertyChanging();
			entity.Persona = this;
		}
		
		private void detach_PersonaProcesoPuestoEx(PersonaProcesoPuestoEx entity)
		{
			this.SendPropertyChanging();
			entity.Persona = null;
		}
		
		private void attach_Puesto(Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Persona = this;
		}
		
		private void detach_Puesto(Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Persona = null;
		}
		
		/// <summary>
		/// Puesto1 children get Persona1, even though Puesto1 shares id_persona_crea with Puesto.
		/// </summary>
		private void attach_Puesto1(Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Persona1 = this;
		}
		
		private void detach_Puesto1(Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Persona1 = null;
		}
		
		/// <summary>
		/// Puesto2 children get Persona2, the reference tied to id_persona_actualiza.
		/// </summary>
		private void attach_Puesto2(Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Persona2 = this;
		}
		
		/// <summary>
		/// Clears only Persona2 on the child, leaving its Persona and Persona1 links untouched.
		/// </summary>
		private void detach_Puesto2(Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Persona2 = null;
		}
	}
}
