/*
 * Maps one company row to a LINQ to SQL entity: its scalar columns, 43 child collections and four
 * single references. The scalar and reference setters raise PropertyChanging before a write and
 * PropertyChanged after it, but only when the value actually differs. Each EntitySet sends every
 * add and remove through the attach and detach handlers at the end of the class, which point the
 * child's Empresa back at this instance. The id_ciudad and id_estructura_negocio keys are shared
 * with the Ciudad and Estructura_Negocio1 references. Once such a reference is loaded or assigned,
 * the key can change only through the reference setter, which writes the key field itself.
 */
#pragma warning disable 1591

namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	// La siguiente import se agrego de forma manual para construir el codigo de LINQ.

	/// <summary>
	/// Maps the ElrerioUser.Empresa table. The class has no version column, so every column except
	/// logo keeps the default UpdateCheck.Always. An update is refused with a change conflict if
	/// any of those columns changed in the database since the row was read. Each setter raises
	/// PropertyChanging before the write and PropertyChanged after it, which is how the DataContext
	/// tracks edits.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Empresa")]
	public class Empresa : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging call, so
		/// nothing is allocated per write. The cost is that a listener cannot tell from these
		/// arguments which member is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing value for the identity key. On a new instance it stays 0 until the row is
		/// inserted, and then AutoSync on the mapped property copies the database-generated number
		/// back into it.
		/// </summary>
		private int _id_empresa;
		
		/// <summary>
		/// Foreign key that matches _Ciudad. The Ciudad setter writes this field directly, which
		/// keeps the two in step without going through the guarded id_ciudad setter.
		/// </summary>
		private System.Nullable<int> _id_ciudad;
		
		/// <summary>
		/// A plain nullable column with no reference object in this class. Unlike id_ciudad,
		/// changing it is never blocked by a loaded association.
		/// </summary>
		private System.Nullable<int> _id_region;
		
		private string _nombre;
		
		private string _descripcion;
		
		/// <summary>
		/// Holds whatever the caller or the database put there. Nothing in this class updates it
		/// when other columns change.
		/// </summary>
		private System.Nullable<System.DateTime> _fecha_actualizacion;
		
		private string _name_eng;
		
		private string _description_eng;
		
		/// <summary>
		/// Only a raw key value. This class declares no association for it, so no related row is
		/// loaded or checked when it changes.
		/// </summary>
		private System.Nullable<int> _id_configuracion_psi;
		
		private string _direccion;
		
		/// <summary>
		/// Stored apart from _logo. Nothing here keeps the URL and the binary image consistent with
		/// each other.
		/// </summary>
		private string _URL_logo;
		
		private string _id_texto_inicio;
		
		private string _id_texto_inicio_instrucciones;
		
		/// <summary>
		/// The four schedule fields hold SQL time values as nullable TimeSpan. Null means the
		/// column is NULL, while TimeSpan.Zero is a real value meaning midnight.
		/// </summary>
		private System.Nullable<System.TimeSpan> _horario_entrada;
		
		private System.Nullable<System.TimeSpan> _horario_salida;
		
		private System.Nullable<System.TimeSpan> _horario_i_salida;
		
		private System.Nullable<System.TimeSpan> _horario_i_entrada;
		
		/// <summary>
		/// Any int or null is stored as given. No range check and no ordering against _dia_fin_sem
		/// is made here.
		/// </summary>
		private System.Nullable<int> _dia_ini_sem;
		
		private System.Nullable<int> _dia_fin_sem;
		
		private string _telefono;
		
		/// <summary>
		/// Binary wraps the raw bytes of a VarBinary(MAX) value. The whole image is held in memory
		/// together with the entity.
		/// </summary>
		private System.Data.Linq.Binary _logo;
		
		private string _url_pagina_empresa;
		
		/// <summary>
		/// Foreign key that matches _Estructura_Negocio1. The Estructura_Negocio1 setter writes it
		/// directly and resets it to null when the reference is cleared.
		/// </summary>
		private System.Nullable<int> _id_estructura_negocio;
		
		/// <summary>
		/// Each EntitySet field holds rows of another table whose key points back at this company.
		/// Each is created once in the constructor and never replaced, because the public setters
		/// copy entities into the existing set.
		/// </summary>
		private EntitySet<Baremo_Equivalente_Nivel> _Baremo_Equivalente_Nivel;
		
		private EntitySet<Configuracion_Comp_Pruebas_Necesarias> _Configuracion_Comp_Pruebas_Necesarias;
		
		private EntitySet<Empresa_Configuracion_Comp> _Empresa_Configuracion_Comp;
		
		private EntitySet<Empresa_Prueba> _Empresa_Prueba;
		
		private EntitySet<Modelo> _Modelo;
		
		private EntitySet<Rango_Color> _Rango_Color;
		
		private EntitySet<Menu> _Menu;
		
		private EntitySet<Configuracion_Comp> _Configuracion_Comp;
		
		private EntitySet<Variable_Configuracion_Comp> _Variable_Configuracion_Comp;
		
		private EntitySet<Variable_Cleaver_Configuracion_Comp> _Variable_Cleaver_Configuracion_Comp;
		
		private EntitySet<Rango_Equivalente_Comp> _Rango_Equivalente_Comp;
		
		private EntitySet<Rango_Cleaver_Equivalente_Comp> _Rango_Cleaver_Equivalente_Comp;
		
		private EntitySet<Rango_Variable_Psi_Equivalente_Comp> _Rango_Variable_Psi_Equivalente_Comp;
		
		private EntitySet<Rango_Competencia> _Rango_Competencia;
		
		private EntitySet<Rango_Perfil_Competencia> _Rango_Perfil_Competencia;
		
		private EntitySet<Resultado_Curso_Desarrollo_Personal> _Resultado_Curso_Desarrollo_Personal;
		
		private EntitySet<Resultado_Curso_Tecnico_Proceso> _Resultado_Curso_Tecnico_Proceso;
		
		private EntitySet<Lectura> _Lectura;
		
		private EntitySet<Usuario> _Usuario;
		
		private EntitySet<Usuario_NewsLetter> _Usuario_NewsLetter;
		
		private EntitySet<Configuracion_Compartir_Documentos> _Configuracion_Compartir_Documentos;
		
		private EntitySet<Curso_Tecnico> _Curso_Tecnico;
		
		private EntitySet<Tipo_Curso> _Tipo_Curso;
		
		private EntitySet<Curso> _Curso;
		
		private EntitySet<Seccion_Reporte> _Seccion_Reporte;
		
		/// <summary>
		/// Rows of the business-structure table that point at this company through their own
		/// id_empresa. This is a different relation from _Estructura_Negocio1, where this company
		/// points at one business structure through id_estructura_negocio.
		/// </summary>
		private EntitySet<Estructura_Negocio> _Estructura_Negocio;
		
		private EntitySet<Empresa_Universidades> _Empresa_Universidades;
		
		private EntitySet<Empresa_Carreras> _Empresa_Carreras;
		
		private EntitySet<Corporativo> _Corporativo;
		
		private EntitySet<Corporativo_Empresa> _Corporativo_Empresa;
		
		private EntitySet<Empresa_Accion_Empresa> _Empresa_Accion_Empresa;

		private EntitySet<Empresa_Nivel_Org> _Empresa_Nivel_Org;

		private EntitySet<Historia_Puesto> _Historia_Puesto;

		/// <summary>
		/// Linked through a member named Id_Empresa on the Sesiones side, as the association on the
		/// Sesiones property states.
		/// </summary>
		private EntitySet<Sesiones> _Sesiones;
		
		private EntitySet<Contratos> _Contratos;

		private EntitySet<Puesto_Empresa> _Puesto_Empresa;

		/// <summary>
		/// This set and _Historia_Puesto_Temporal are joined on the other table's id_empresa_crea
		/// column rather than on id_empresa.
		/// </summary>
		private EntitySet<Puesto_Temporal> _Puesto_Temporal;

		private EntitySet<Historia_Puesto_Temporal> _Historia_Puesto_Temporal;
		
		private EntitySet<Segmento> _Segmento;
		
		private EntitySet<Interpretacion_Competencias> _Interpretacion_Competencias;
		
		private EntitySet<Recomendacion_Desarrollo> _Recomendacion_Desarrollo;
		
		private EntitySet<Nivel_Desarrollo> _Nivel_Desarrollo;
		
		private EntitySet<Empresa_Parametros_Empresa> _Empresa_Parametros_Empresa;

		/// <summary>
		/// The next two references are one-to-one rows keyed by this company's id_empresa. This
		/// class stores no column for them.
		/// </summary>
		private EntityRef<EmpresaTextosInteractive> _EmpresaTextosInteractive;

		private EntityRef<Configuracion_Correo> _Configuracion_Correo;

		/// <summary>
		/// The last two references are parents that this row points at through its own key columns,
		/// id_estructura_negocio and id_ciudad.
		/// </summary>
		private EntityRef<Estructura_Negocio> _Estructura_Negocio1;

		private EntityRef<Ciudad> _Ciudad;
		
		#region Constructors

		/// <summary>
		/// Building every set with this instance's own handlers means that adding or removing an
		/// entity through any collection sets or clears that entity's Empresa reference.
		/// </summary>
		public Empresa()
		{
			// The delegates are bound to this instance. Each company object therefore gets its own
			// callbacks, and a set built here always reports to this company.
			this._Baremo_Equivalente_Nivel = new EntitySet<Baremo_Equivalente_Nivel>(new Action<Baremo_Equivalente_Nivel>(this.attach_Baremo_Equivalente_Nivel), new Action<Baremo_Equivalente_Nivel>(this.detach_Baremo_Equivalente_Nivel));
			this._Configuracion_Comp_Pruebas_Necesarias = new EntitySet<Configuracion_Comp_Pruebas_Necesarias>(new Action<Configuracion_Comp_Pruebas_Necesarias>(this.attach_Configuracion_Comp_Pruebas_Necesarias), new Action<Configuracion_Comp_Pruebas_Necesarias>(this.detach_Configuracion_Comp_Pruebas_Necesarias));
			this._Empresa_Configuracion_Comp = new EntitySet<Empresa_Configuracion_Comp>(new Action<Empresa_Configuracion_Comp>(this.attach_Empresa_Configuracion_Comp), new Action<Empresa_Configuracion_Comp>(this.detach_Empresa_Configuracion_Comp));
			this._Empresa_Prueba = new EntitySet<Empresa_Prueba>(new Action<Empresa_Prueba>(this.attach_Empresa_Prueba), new Action<Empresa_Prueba>(this.detach_Empresa_Prueba));
			this._Modelo = new EntitySet<Modelo>(new Action<Modelo>(this.attach_Modelo), new Action<Modelo>(this.detach_Modelo));
			this._Rango_Color = new EntitySet<Rango_Color>(new Action<Rango_Color>(this.attach_Rango_Color), new Action<Rango_Color>(this.detach_Rango_Color));
			this._Menu = new EntitySet<Menu>(new Action<Menu>(this.attach_Menu), new Action<Menu>(this.detach_Menu));
			this._Configuracion_Comp = new EntitySet<Configuracion_Comp>(new Action<Configuracion_Comp>(this.attach_Configuracion_Comp), new Action<Configuracion_Comp>(this.detach_Configuracion_Comp));
			this._Variable_Configuracion_Comp = new EntitySet<Variable_Configuracion_Comp>(new Action<Variable_Configuracion_Comp>(this.attach_Variable_Configuracion_Comp), new Action<Variable_Configuracion_Comp>(this.detach_Variable_Configuracion_Comp));
			this._Variable_Cleaver_Configuracion_Comp = new EntitySet<Variable_Cleaver_Configuracion_Comp>(new Action<Variable_Cleaver_Configuracion_Comp>(this.attach_Variable_Cleaver_Configuracion_Comp), new Action<Variable_Cleaver_Configuracion_Comp>(this.detach_Variable_Cleaver_Configuracion_Comp));
			this._Rango_Equivalente_Comp = new EntitySet<Rango_Equivalente_Comp>(new Action<Rango_Equivalente_Comp>(this.attach_Rango_Equivalente_Comp), new Action<Rango_Equivalente_Comp>(this.detach_Rango_Equivalente_Comp));
			this._Rango_Cleaver_Equivalente_Comp = new EntitySet<Rango_Cleaver_Equivalente_Comp>(new Action<Rango_Cleaver_Equivalente_Comp>(this.attach_Rango_Cleaver_Equivalente_Comp), new Action<Rango_Cleaver_Equivalente_Comp>(this.detach_Rango_Cleaver_Equivalente_Comp));
			this._Rango_Variable_Psi_Equivalente_Comp = new EntitySet<Rango_Variable_Psi_Equivalente_Comp>(new Action<Rango_Variable_Psi_Equivalente_Comp>(this.attach_Rango_Variable_Psi_Equivalente_Comp), new Action<Rango_Variable_Psi_Equivalente_Comp>(this.detach_Rango_Variable_Psi_Equivalente_Comp));
			this._Rango_Competencia = new EntitySet<Rango_Competencia>(new Action<Rango_Competencia>(this.attach_Rango_Competencia), new Action<Rango_Competencia>(this.detach_Rango_Competencia));
			this._Rango_Perfil_Competencia = new EntitySet<Rango_Perfil_Competencia>(new Action<Rango_Perfil_Competencia>(this.attach_Rango_Perfil_Competencia), new Action<Rango_Perfil_Competencia>(this.detach_Rango_Perfil_Competencia));
			this._Resultado_Curso_Desarrollo_Personal = new EntitySet<Resultado_Curso_Desarrollo_Personal>(new Action<Resultado_Curso_Desarrollo_Personal>(this.attach_Resultado_Curso_Desarrollo_Personal), new Action<Resultado_Curso_Desarrollo_Personal>(this.detach_Resultado_Curso_Desarrollo_Personal));
			this._Resultado_Curso_Tecnico_Proceso = new EntitySet<Resultado_Curso_Tecnico_Proceso>(new Action<Resultado_Curso_Tecnico_Proceso>(this.attach_Resultado_Curso_Tecnico_Proceso), new Action<Resultado_Curso_Tecnico_Proceso>(this.detach_Resultado_Curso_Tecnico_Proceso));
			this._Lectura = new EntitySet<Lectura>(new Action<Lectura>(this.attach_Lectura), new Action<Lectura>(this.detach_Lectura));
			this._Usuario = new EntitySet<Usuario>(new Action<Usuario>(this.attach_Usuario), new Action<Usuario>(this.detach_Usuario));
			this._Usuario_NewsLetter = new EntitySet<Usuario_NewsLetter>(new Action<Usuario_NewsLetter>(this.attach_Usuario_NewsLetter), new Action<Usuario_NewsLetter>(this.detach_Usuario_NewsLetter));
			this._Configuracion_Compartir_Documentos = new EntitySet<Configuracion_Compartir_Documentos>(new Action<Configuracion_Compartir_Documentos>(this.attach_Configuracion_Compartir_Documentos), new Action<Configuracion_Compartir_Documentos>(this.detach_Configuracion_Compartir_Documentos));
			this._Curso_Tecnico = new EntitySet<Curso_Tecnico>(new Action<Curso_Tecnico>(this.attach_Curso_Tecnico), new Action<Curso_Tecnico>(this.detach_Curso_Tecnico));
			this._Tipo_Curso = new EntitySet<Tipo_Curso>(new Action<Tipo_Curso>(this.attach_Tipo_Curso), new Action<Tipo_Curso>(this.detach_Tipo_Curso));
			this._Curso = new EntitySet<Curso>(new Action<Curso>(this.attach_Curso), new Action<Curso>(this.detach_Curso));
			this._Seccion_Reporte = new EntitySet<Seccion_Reporte>(new Action<Seccion_Reporte>(this.attach_Seccion_Reporte), new Action<Seccion_Reporte>(this.detach_Seccion_Reporte));
			this._Estructura_Negocio = new EntitySet<Estructura_Negocio>(new Action<Estructura_Negocio>(this.attach_Estructura_Negocio), new Action<Estructura_Negocio>(this.detach_Estructura_Negocio));
			this._Empresa_Universidades = new EntitySet<Empresa_Universidades>(new Action<Empresa_Universidades>(this.attach_Empresa_Universidades), new Action<Empresa_Universidades>(this.detach_Empresa_Universidades));
			this._Empresa_Carreras = new EntitySet<Empresa_Carreras>(new Action<Empresa_Carreras>(this.attach_Empresa_Carreras), new Action<Empresa_Carreras>(this.detach_Empresa_Carreras));
			this._Corporativo = new EntitySet<Corporativo>(new Action<Corporativo>(this.attach_Corporativo), new Action<Corporativo>(this.detach_Corporativo));
			this._Corporativo_Empresa = new EntitySet<Corporativo_Empresa>(new Action<Corporativo_Empresa>(this.attach_Corporativo_Empresa), new Action<Corporativo_Empresa>(this.detach_Corporativo_Empresa));
			this._Empresa_Accion_Empresa = new EntitySet<Empresa_Accion_Empresa>(new Action<Empresa_Accion_Empresa>(this.attach_Empresa_Accion_Empresa), new Action<Empresa_Accion_Empresa>(this.detach_Empresa_Accion_Empresa));
			this._Empresa_Nivel_Org = new EntitySet<Empresa_Nivel_Org>(new Action<Empresa_Nivel_Org>(this.attach_Empresa_Nivel_Org), new Action<Empresa_Nivel_Org>(this.detach_Empresa_Nivel_Org));
			this._Historia_Puesto = new EntitySet<Historia_Puesto>(new Action<Historia_Puesto>(this.attach_Historia_Puesto), new Action<Historia_Puesto>(this.detach_Historia_Puesto));
			this._Sesiones = new EntitySet<Sesiones>(new Action<Sesiones>(this.attach_Sesiones), new Action<Sesiones>(this.detach_Sesiones));
			this._Contratos = new EntitySet<Contratos>(new Action<Contratos>(this.attach_Contratos), new Action<Contratos>(this.detach_Contratos));
			this._Puesto_Empresa = new EntitySet<Puesto_Empresa>(new Action<Puesto_Empresa>(this.attach_Puesto_Empresa), new Action<Puesto_Empresa>(this.detach_Puesto_Empresa));
			this._Puesto_Temporal = new EntitySet<Puesto_Temporal>(new Action<Puesto_Temporal>(this.attach_Puesto_Temporal), new Action<Puesto_Temporal>(this.detach_Puesto_Temporal));
			this._Historia_Puesto_Temporal = new EntitySet<Historia_Puesto_Temporal>(new Action<Historia_Puesto_Temporal>(this.attach_Historia_Puesto_Temporal), new Action<Historia_Puesto_Temporal>(this.detach_Historia_Puesto_Temporal));
			this._Segmento = new EntitySet<Segmento>(new Action<Segmento>(this.attach_Segmento), new Action<Segmento>(this.detach_Segmento));
			this._Interpretacion_Competencias = new EntitySet<Interpretacion_Competencias>(new Action<Interpretacion_Competencias>(this.attach_Interpretacion_Competencias), new Action<Interpretacion_Competencias>(this.detach_Interpretacion_Competencias));
			this._Recomendacion_Desarrollo = new EntitySet<Recomendacion_Desarrollo>(new Action<Recomendacion_Desarrollo>(this.attach_Recomendacion_Desarrollo), new Action<Recomendacion_Desarrollo>(this.detach_Recomendacion_Desarrollo));
			this._Nivel_Desarrollo = new EntitySet<Nivel_Desarrollo>(new Action<Nivel_Desarrollo>(this.attach_Nivel_Desarrollo), new Action<Nivel_Desarrollo>(this.detach_Nivel_Desarrollo));
			this._Empresa_Parametros_Empresa = new EntitySet<Empresa_Parametros_Empresa>(new Action<Empresa_Parametros_Empresa>(this.attach_Empresa_Parametros_Empresa), new Action<Empresa_Parametros_Empresa>(this.detach_Empresa_Parametros_Empresa));
			// Assigning default leaves each reference with nothing loaded and nothing assigned, so
			// HasLoadedOrAssignedValue is false. The id_ciudad and id_estructura_negocio setters
			// rely on that to accept direct key edits on a new object.
			this._EmpresaTextosInteractive = default(EntityRef<EmpresaTextosInteractive>);
			this._Configuracion_Correo = default(EntityRef<Configuracion_Correo>);
			this._Estructura_Negocio1 = default(EntityRef<Estructura_Negocio>);
			this._Ciudad = default(EntityRef<Ciudad>);
		}
		
		#endregion
		#region Properties

		/// <summary>
		/// IsDbGenerated makes the database produce this identity value, and LINQ to SQL leaves it
		/// out of the INSERT. AutoSync.OnInsert then reads the generated number back, so a value
		/// set by hand on a new object is replaced after insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_empresa", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_empresa
		{
			get
			{
				return this._id_empresa;
			}
			set
			{
				// The inequality test turns a repeated assignment into a no-op: no events fire and
				// the tracker sees nothing. For example, setting 7 when the field already holds 7
				// does nothing.
				if ((this._id_empresa != value))
				{
					// PropertyChanging must come before the write so a tracker can capture the old
					// values. Raising it after the assignment would let the new value be taken as
					// the original.
					this.SendPropertyChanging();
					this._id_empresa = value;
					// The name passed must match the property name exactly. Listeners such as data
					// binding use it to decide which member to refresh.
					this.SendPropertyChanged("id_empresa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_ciudad", DbType="Int")]
		public System.Nullable<int> id_ciudad
		{
			get
			{
				return this._id_ciudad;
			}
			set
			{
				// Nullable comparison treats null and a number as different. Null to 3 and 3 to
				// null both count as a change, while null to null does not.
				if ((this._id_ciudad != value))
				{
					// Once the Ciudad reference has been loaded or assigned, a different key here
					// throws ForeignKeyReferenceAlreadyHasValueException instead of letting the
					// key and the object disagree. To move the company to another city, assign the
					// Ciudad property. Writing the same number still passes, because the outer
					// check already skipped it.
					if (this._Ciudad.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_ciudad = value;
					this.SendPropertyChanged("id_ciudad");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_region", DbType="Int")]
		public System.Nullable<int> id_region
		{
			get
			{
				return this._id_region;
			}
			set
			{
				// No reference guards this key, so any value, including null, is accepted at any
				// time.
				if ((this._id_region != value))
				{
					this.SendPropertyChanging();
					this._id_region = value;
					this.SendPropertyChanged("id_region");
				}
			}
		}
		
		/// <summary>
		/// The VarChar(100) limit is not checked here. A longer string is kept in the object and is
		/// only refused by the database when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre", DbType="VarChar(100)")]
		public string nombre
		{
			get
			{
				return this._nombre;
			}
			set
			{
				// String inequality compares contents, so assigning an equal but separate string
				// raises no events. Null and the empty string count as different values, so
				// switching between them is a change.
				if ((this._nombre != value))
				{
					this.SendPropertyChanging();
					this._nombre = value;
					this.SendPropertyChanged("nombre");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descripcion", DbType="VarChar(400)")]
		public string descripcion
		{
			get
			{
				return this._descripcion;
			}
			set
			{
				if ((this._descripcion != value))
				{
					this.SendPropertyChanging();
					this._descripcion = value;
					this.SendPropertyChanged("descripcion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_actualizacion", DbType="DateTime")]
		public System.Nullable<System.DateTime> fecha_actualizacion
		{
			get
			{
				return this._fecha_actualizacion;
			}
			set
			{
				// The full DateTime is compared, ticks included. Two times that differ by one
				// millisecond count as a change and raise both events.
				if ((this._fecha_actualizacion != value))
				{
					this.SendPropertyChanging();
					this._fecha_actualizacion = value;
					this.SendPropertyChanged("fecha_actualizacion");
				}
			}
		}
		
		/// <summary>
		/// The limit here is 50 characters, half that of nombre. Copying a long nombre into this
		/// column can exceed it, and only the database would reject it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name_eng", DbType="VarChar(50)")]
		public string name_eng
		{
			get
			{
				return this._name_eng;
			}
			set
			{
				if ((this._name_eng != value))
				{
					this.SendPropertyChanging();
					this._name_eng = value;
					this.SendPropertyChanged("name_eng");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description_eng", DbType="VarChar(200)")]
		public string description_eng
		{
			get
			{
				return this._description_eng;
			}
			set
			{
				if ((this._description_eng != value))
				{
					this.SendPropertyChanging();
					this._description_eng = value;
					this.SendPropertyChanged("description_eng");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_configuracion_psi", DbType="Int")]
		public System.Nullable<int> id_configuracion_psi
		{
			get
			{
				return this._id_configuracion_psi;
			}
			set
			{
				if ((this._id_configuracion_psi != value))
				{
					this.SendPropertyChanging();
					this._id_configuracion_psi = value;
					this.SendPropertyChanged("id_configuracion_psi");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_direccion", DbType="VarChar(400)")]
		public string direccion
		{
			get
			{
				return this._direccion;
			}
			set
			{
				if ((this._direccion != value))
				{
					this.SendPropertyChanging();
					this._direccion = value;
					this.SendPropertyChanged("direccion");
				}
			}
		}
		
		/// <summary>
		/// A VarChar(200) text column that is independent of the logo column. Either one can be set
		/// without the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_URL_logo", DbType="VarChar(200)")]
		public string URL_logo
		{
			get
			{
				return this._URL_logo;
			}
			set
			{
				if ((this._URL_logo != value))
				{
					this.SendPropertyChanging();
					this._URL_logo = value;
					this.SendPropertyChanged("URL_logo");
				}
			}
		}
		
		/// <summary>
		/// Despite the id prefix, this is a VarChar(300) string column with no association in this
		/// class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto_inicio", DbType="VarChar(300)")]
		public string id_texto_inicio
		{
			get
			{
				return this._id_texto_inicio;
			}
			set
			{
				if ((this._id_texto_inicio != value))
				{
					this.SendPropertyChanging();
					this._id_texto_inicio = value;
					this.SendPropertyChanged("id_texto_inicio");
				}
			}
		}
		
		/// <summary>
		/// The column is NOT NULL and CanBeNull is false, yet a new Empresa starts with this field
		/// null. It needs a value before the row is inserted, or the database refuses the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto_inicio_instrucciones", DbType="VarChar(350) NOT NULL", CanBeNull=false)]
		public string id_texto_inicio_instrucciones
		{
			get
			{
				return this._id_texto_inicio_instrucciones;
			}
			set
			{
				if ((this._id_texto_inicio_instrucciones != value))
				{
					this.SendPropertyChanging();
					this._id_texto_inicio_instrucciones = value;
					this.SendPropertyChanged("id_texto_inicio_instrucciones");
				}
			}
		}
		
		/// <summary>
		/// SQL time maps to a TimeSpan counted from midnight, so 08:30 arrives as 8 hours 30
		/// minutes. TimeSpan also allows negative values or values of a day or more, but the column
		/// only holds times within one day.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_horario_entrada", DbType="Time")]
		public System.Nullable<System.TimeSpan> horario_entrada
		{
			get
			{
				return this._horario_entrada;
			}
			set
			{
				// Nullable TimeSpan comparison: null to 09:00 is a change, and 09:00 to an equal
				// 09:00 is not.
				if ((this._horario_entrada != value))
				{
					this.SendPropertyChanging();
					this._horario_entrada = value;
					this.SendPropertyChanged("horario_entrada");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_horario_salida", DbType="Time")]
		public System.Nullable<System.TimeSpan> horario_salida
		{
			get
			{
				return this._horario_salida;
			}
			set
			{
				if ((this._horario_salida != value))
				{
					this.SendPropertyChanging();
					this._horario_salida = value;
					this.SendPropertyChanged("horario_salida");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_horario_i_salida", DbType="Time")]
		public System.Nullable<System.TimeSpan> horario_i_salida
		{
			get
			{
				return this._horario_i_salida;
			}
			set
			{
				if ((this._horario_i_salida != value))
				{
					this.SendPropertyChanging();
					this._horario_i_salida = value;
					this.SendPropertyChanged("horario_i_salida");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_horario_i_entrada", DbType="Time")]
		public System.Nullable<System.TimeSpan> horario_i_entrada
		{
			get
			{
				return this._horario_i_entrada;
			}
			set
			{
				if ((this._horario_i_entrada != value))
				{
					this.SendPropertyChanging();
					this._horario_i_entrada = value;
					this.SendPropertyChanged("horario_i_entrada");
				}
			}
		}
		
		/// <summary>
		/// The same pattern as the other nullable ints. Both weekday columns accept any int, with
		/// no check against each other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dia_ini_sem", DbType="Int")]
		public System.Nullable<int> dia_ini_sem
		{
			get
			{
				return this._dia_ini_sem;
			}
			set
			{
				if ((this._dia_ini_sem != value))
				{
					this.SendPropertyChanging();
					this._dia_ini_sem = value;
					this.SendPropertyChanged("dia_ini_sem");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dia_fin_sem", DbType="Int")]
		public System.Nullable<int> dia_fin_sem
		{
			get
			{
				return this._dia_fin_sem;
			}
			set
			{
				if ((this._dia_fin_sem != value))
				{
					this.SendPropertyChanging();
					this._dia_fin_sem = value;
					this.SendPropertyChanged("dia_fin_sem");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_telefono", DbType="VarChar(50)")]
		public string telefono
		{
			get
			{
				return this._telefono;
			}
			set
			{
				if ((this._telefono != value))
				{
					this.SendPropertyChanging();
					this._telefono = value;
					this.SendPropertyChanged("telefono");
				}
			}
		}
		
		/// <summary>
		/// Because UpdateCheck is Never, the old logo is left out of the conflict check on update.
		/// A logo changed elsewhere does not by itself cause a conflict, and a save from here can
		/// overwrite it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_logo", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary logo
		{
			get
			{
				return this._logo;
			}
			set
			{
				// Binary's equality operators compare the wrapped bytes. A new Binary holding the
				// same bytes is therefore not treated as a change.
				if ((this._logo != value))
				{
					this.SendPropertyChanging();
					this._logo = value;
					this.SendPropertyChanged("logo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_url_pagina_empresa", DbType="VarChar(200)")]
		public string url_pagina_empresa
		{
			get
			{
				return this._url_pagina_empresa;
			}
			set
			{
				if ((this._url_pagina_empresa != value))
				{
					this.SendPropertyChanging();
					this._url_pagina_empresa = value;
					this.SendPropertyChanged("url_pagina_empresa");
				}
			}
		}
		
		/// <summary>
		/// Guarded the same way as id_ciudad, but against the Estructura_Negocio1 reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_estructura_negocio", DbType="Int")]
		public System.Nullable<int> id_estructura_negocio
		{
			get
			{
				return this._id_estructura_negocio;
			}
			set
			{
				if ((this._id_estructura_negocio != value))
				{
					// After Estructura_Negocio1 has been read or assigned, a different key value
					// throws here. Change the reference property instead, and it updates this key
					// itself.
					if (this._Estructura_Negocio1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_estructura_negocio = value;
					this.SendPropertyChanged("id_estructura_negocio");
				}
			}
		}
		
		/// <summary>
		/// ThisKey and OtherKey name members, not SQL columns: this company's id_empresa is matched
		/// against id_empresa on Baremo_Equivalente_Nivel. The set's contents are fetched when
		/// first used if the DataContext allows deferred loading.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Baremo_Equivalente_Nivel", Storage="_Baremo_Equivalente_Nivel", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Baremo_Equivalente_Nivel> Baremo_Equivalente_Nivel
		{
			get
			{
				return this._Baremo_Equivalente_Nivel;
			}
			set
			{
				// Assign copies the given entities into the existing set instead of swapping in a
				// new one. The attach and detach handlers wired in the constructor therefore still
				// run for each entity removed or added.
				this._Baremo_Equivalente_Nivel.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Configuracion_Comp_Pruebas_Necesarias", Storage="_Configuracion_Comp_Pruebas_Necesarias", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Configuracion_Comp_Pruebas_Necesarias> Configuracion_Comp_Pruebas_Necesarias
		{
			get
			{
				return this._Configuracion_Comp_Pruebas_Necesarias;
			}
			set
			{
				this._Configuracion_Comp_Pruebas_Necesarias.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Empresa_Configuracion_Comp", Storage="_Empresa_Configuracion_Comp", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Empresa_Configuracion_Comp> Empresa_Configuracion_Comp
		{
			get
			{
				return this._Empresa_Configuracion_Comp;
			}
			set
			{
				this._Empresa_Configuracion_Comp.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Empresa_Prueba", Storage="_Empresa_Prueba", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Empresa_Prueba> Empresa_Prueba
		{
			get
			{
				return this._Empresa_Prueba;
			}
			set
			{
				this._Empresa_Prueba.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Modelo", Storage="_Modelo", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Modelo> Modelo
		{
			get
			{
				return this._Modelo;
			}
			set
			{
				this._Modelo.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Rango_Color", Storage="_Rango_Color", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Rango_Color> Rango_Color
		{
			get
			{
				return this._Rango_Color;
			}
			set
			{
				this._Rango_Color.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Menu", Storage="_Menu", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Menu> Menu
		{
			get
			{
				return this._Menu;
			}
			set
			{
				this._Menu.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Configuracion_Comp", Storage="_Configuracion_Comp", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Configuracion_Comp> Configuracion_Comp
		{
			get
			{
				return this._Configuracion_Comp;
			}
			set
			{
				this._Configuracion_Comp.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Variable_Configuracion_Comp", Storage="_Variable_Configuracion_Comp", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Variable_Configuracion_Comp> Variable_Configuracion_Comp
		{
			get
			{
				return this._Variable_Configuracion_Comp;
			}
			set
			{
				this._Variable_Configuracion_Comp.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Variable_Cleaver_Configuracion_Comp", Storage="_Variable_Cleaver_Configuracion_Comp", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Variable_Cleaver_Configuracion_Comp> Variable_Cleaver_Configuracion_Comp
		{
			get
			{
				return this._Variable_Cleaver_Configuracion_Comp;
			}
			set
			{
				this._Variable_Cleaver_Configuracion_Comp.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Rango_Equivalente_Comp", Storage="_Rango_Equivalente_Comp", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Rango_Equivalente_Comp> Rango_Equivalente_Comp
		{
			get
			{
				return this._Rango_Equivalente_Comp;
			}
			set
			{
				this._Rango_Equivalente_Comp.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Rango_Cleaver_Equivalente_Comp", Storage="_Rango_Cleaver_Equivalente_Comp", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Rango_Cleaver_Equivalente_Comp> Rango_Cleaver_Equivalente_Comp
		{
			get
			{
				return this._Rango_Cleaver_Equivalente_Comp;
			}
			set
			{
				this._Rango_Cleaver_Equivalente_Comp.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Rango_Variable_Psi_Equivalente_Comp", Storage="_Rango_Variable_Psi_Equivalente_Comp", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Rango_Variable_Psi_Equivalente_Comp> Rango_Variable_Psi_Equivalente_Comp
		{
			get
			{
				return this._Rango_Variable_Psi_Equivalente_Comp;
			}
			set
			{
				this._Rango_Variable_Psi_Equivalente_Comp.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Rango_Competencia", Storage="_Rango_Competencia", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Rango_Competencia> Rango_Competencia
		{
			get
			{
				return this._Rango_Competencia;
			}
			set
			{
				this._Rango_Competencia.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Rango_Perfil_Competencia", Storage="_Rango_Perfil_Competencia", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Rango_Perfil_Competencia> Rango_Perfil_Competencia
		{
			get
			{
				return this._Rango_Perfil_Competencia;
			}
			set
			{
				this._Rango_Perfil_Competencia.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Resultado_Curso_Desarrollo_Personal", Storage="_Resultado_Curso_Desarrollo_Personal", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Resultado_Curso_Desarrollo_Personal> Resultado_Curso_Desarrollo_Personal
		{
			get
			{
				return this._Resultado_Curso_Desarrollo_Personal;
			}
			set
			{
				this._Resultado_Curso_Desarrollo_Personal.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Resultado_Curso_Tecnico_Proceso", Storage="_Resultado_Curso_Tecnico_Proceso", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Resultado_Curso_Tecnico_Proceso> Resultado_Curso_Tecnico_Proceso
		{
			get
			{
				return this._Resultado_Curso_Tecnico_Proceso;
			}
			set
			{
				this._Resultado_Curso_Tecnico_Proceso.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Lectura", Storage="_Lectura", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Lectura> Lectura
		{
			get
			{
				return this._Lectura;
			}
			set
			{
				this._Lectura.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Usuario", Storage="_Usuario", ThisKey="id_empresa", OtherKey="id_empresa")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Usuario_NewsLetter", Storage="_Usuario_NewsLetter", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Usuario_NewsLetter> Usuario_NewsLetter
		{
			get
			{
				return this._Usuario_NewsLetter;
			}
			set
			{
				this._Usuario_NewsLetter.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Configuracion_Compartir_Documentos", Storage="_Configuracion_Compartir_Documentos", ThisKey="id_empresa", OtherKey="id_empresa")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Curso_Tecnico", Storage="_Curso_Tecnico", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Curso_Tecnico> Curso_Tecnico
		{
			get
			{
				return this._Curso_Tecnico;
			}
			set
			{
				this._Curso_Tecnico.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Tipo_Curso", Storage="_Tipo_Curso", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Tipo_Curso> Tipo_Curso
		{
			get
			{
				return this._Tipo_Curso;
			}
			set
			{
				this._Tipo_Curso.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Curso", Storage="_Curso", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Curso> Curso
		{
			get
			{
				return this._Curso;
			}
			set
			{
				this._Curso.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Seccion_Reporte", Storage="_Seccion_Reporte", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Seccion_Reporte> Seccion_Reporte
		{
			get
			{
				return this._Seccion_Reporte;
			}
			set
			{
				this._Seccion_Reporte.Assign(value);
			}
		}
		
		/// <summary>
		/// This collection is one of two relations with the business-structure table. Here the
		/// structure rows point at this company, whereas Estructura_Negocio1 further down is the
		/// structure this company points at.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Estructura_Negocio", Storage="_Estructura_Negocio", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Estructura_Negocio> Estructura_Negocio
		{
			get
			{
				return this._Estructura_Negocio;
			}
			set
			{
				this._Estructura_Negocio.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Empresa_Universidades", Storage="_Empresa_Universidades", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Empresa_Universidades> Empresa_Universidades
		{
			get
			{
				return this._Empresa_Universidades;
			}
			set
			{
				this._Empresa_Universidades.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Empresa_Carreras", Storage="_Empresa_Carreras", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Empresa_Carreras> Empresa_Carreras
		{
			get
			{
				return this._Empresa_Carreras;
			}
			set
			{
				this._Empresa_Carreras.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Corporativo", Storage="_Corporativo", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Corporativo> Corporativo
		{
			get
			{
				return this._Corporativo;
			}
			set
			{
				this._Corporativo.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Corporativo_Empresa", Storage="_Corporativo_Empresa", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Corporativo_Empresa> Corporativo_Empresa
		{
			get
			{
				return this._Corporativo_Empresa;
			}
			set
			{
				this._Corporativo_Empresa.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Empresa_Accion_Empresa", Storage="_Empresa_Accion_Empresa", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Empresa_Accion_Empresa> Empresa_Accion_Empresa
		{
			get
			{
				return this._Empresa_Accion_Empresa;
			}
			set
			{
				this._Empresa_Accion_Empresa.Assign(value);
			}
		}
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Empresa_Empresa_Nivel_Org", Storage = "_Empresa_Nivel_Org", ThisKey = "id_empresa", OtherKey = "id_empresa")]
		public EntitySet<Empresa_Nivel_Org> Empresa_Nivel_Org
		{
            get {
                return this._Empresa_Nivel_Org;
            }
            set {
                this._Empresa_Nivel_Org.Assign(value);
            }
		}
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Historia_Puesto", Storage="_Historia_Puesto", ThisKey="id_empresa", OtherKey="id_empresa")]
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
        /// OtherKey is Id_Empresa with a capital I, so the join uses that member on Sesiones rather
        /// than id_empresa.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Empresa_Sesiones", Storage = "_Sesiones", ThisKey = "id_empresa", OtherKey = "Id_Empresa")]
		public EntitySet<Sesiones> Sesiones
		{
			get {
                return this._Sesiones;
			}
			set {
                this._Sesiones.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Contratos", Storage="_Contratos", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Contratos> Contratos
		{
			get
			{
				return this._Contratos;
			}
			set
			{
				this._Contratos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Puesto_Empresa", Storage="_Puesto_Empresa", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Puesto_Empresa> Puesto_Empresa
		{
			get
			{
				return this._Puesto_Empresa;
			}
			set
			{
				this._Puesto_Empresa.Assign(value);
			}
		}
		
		/// <summary>
		/// Puesto_Temporal rows belong to this company through id_empresa_crea. A row whose
		/// id_empresa_crea differs from this id_empresa does not appear in this set.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Puesto_Temporal", Storage="_Puesto_Temporal", ThisKey="id_empresa", OtherKey="id_empresa_crea")]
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
		/// Joined on id_empresa_crea, the same way as Puesto_Temporal.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Historia_Puesto_Temporal", Storage="_Historia_Puesto_Temporal", ThisKey="id_empresa", OtherKey="id_empresa_crea")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Segmento", Storage="_Segmento", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Segmento> Segmento
		{
			get
			{
				return this._Segmento;
			}
			set
			{
				this._Segmento.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Interpretacion_Competencias", Storage="_Interpretacion_Competencias", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Interpretacion_Competencias> Interpretacion_Competencias
		{
			get
			{
				return this._Interpretacion_Competencias;
			}
			set
			{
				this._Interpretacion_Competencias.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Recomendacion_Desarrollo", Storage="_Recomendacion_Desarrollo", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Recomendacion_Desarrollo> Recomendacion_Desarrollo
		{
			get
			{
				return this._Recomendacion_Desarrollo;
			}
			set
			{
				this._Recomendacion_Desarrollo.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Nivel_Desarrollo", Storage="_Nivel_Desarrollo", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Nivel_Desarrollo> Nivel_Desarrollo
		{
			get
			{
				return this._Nivel_Desarrollo;
			}
			set
			{
				this._Nivel_Desarrollo.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Empresa_Parametros_Empresa", Storage="_Empresa_Parametros_Empresa", ThisKey="id_empresa", OtherKey="id_empresa")]
		public EntitySet<Empresa_Parametros_Empresa> Empresa_Parametros_Empresa
		{
			get
			{
				return this._Empresa_Parametros_Empresa;
			}
			set
			{
				this._Empresa_Parametros_Empresa.Assign(value);
			}
		}
		
		/// <summary>
		/// IsUnique together with IsForeignKey=false makes this the parent side of a one-to-one
		/// link. The other table holds id_empresa, so setting this property never changes a column
		/// of Empresa.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_EmpresaTextosInteractive", Storage="_EmpresaTextosInteractive", ThisKey="id_empresa", OtherKey="id_empresa", IsUnique=true, IsForeignKey=false)]
		public EmpresaTextosInteractive EmpresaTextosInteractive
		{
			get
			{
				return this._EmpresaTextosInteractive.Entity;
			}
			set
			{
				// Reading Entity can run the deferred query for the current row, so the old value
				// is known before it is unlinked.
				EmpresaTextosInteractive previousValue = this._EmpresaTextosInteractive.Entity;
				// The second test lets the first assignment through even when the value equals the
				// current one. For example, setting null on a never-loaded reference still marks
				// it as assigned.
				if (((previousValue != value) 
							|| (this._EmpresaTextosInteractive.HasLoadedOrAssignedValue == false)))
				{
					// Raised only after the no-change case has been ruled out, so a skipped
					// assignment reports nothing.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// This side is cleared before the old row's Empresa is reset, so when that
						// row updates its own side, this reference is already empty.
						this._EmpresaTextosInteractive.Entity = null;
						previousValue.Empresa = null;
					}
					// Null is accepted and simply leaves the company without this one-to-one row.
					this._EmpresaTextosInteractive.Entity = value;
					if ((value != null))
					{
						// Linking the new row back to this company keeps both ends pointing at
						// each other. This method does not write the row's id_empresa itself.
						value.Empresa = this;
					}
					this.SendPropertyChanged("EmpresaTextosInteractive");
				}
			}
		}
		
		/// <summary>
		/// Same one-to-one shape as EmpresaTextosInteractive: the other table holds id_empresa, and
		/// this setter only moves object links and raises events.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Configuracion_Correo", Storage="_Configuracion_Correo", ThisKey="id_empresa", OtherKey="id_empresa", IsUnique=true, IsForeignKey=false)]
		public Configuracion_Correo Configuracion_Correo
		{
			get
			{
				return this._Configuracion_Correo.Entity;
			}
			set
			{
				Configuracion_Correo previousValue = this._Configuracion_Correo.Entity;
				if (((previousValue != value) 
							|| (this._Configuracion_Correo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Configuracion_Correo.Entity = null;
						previousValue.Empresa = null;
					}
					this._Configuracion_Correo.Entity = value;
					if ((value != null))
					{
						value.Empresa = this;
					}
					this.SendPropertyChanged("Configuracion_Correo");
				}
			}
		}
		
		/// <summary>
		/// Here Empresa is the child. ThisKey is its own id_estructura_negocio, and the parent's
		/// collection of companies is named Empresa1, not Empresa.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Estructura_Negocio_Empresa", Storage="_Estructura_Negocio1", ThisKey="id_estructura_negocio", OtherKey="id_estructura_negocio", IsForeignKey=true)]
		public Estructura_Negocio Estructura_Negocio1
		{
			get
			{
				return this._Estructura_Negocio1.Entity;
			}
			set
			{
				Estructura_Negocio previousValue = this._Estructura_Negocio1.Entity;
				if (((previousValue != value) 
							|| (this._Estructura_Negocio1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Estructura_Negocio1.Entity = null;
						// The company is removed from the old parent's Empresa1 set after this
						// side is nulled, so that set no longer lists it.
						previousValue.Empresa1.Remove(this);
					}
					this._Estructura_Negocio1.Entity = value;
					if ((value != null))
					{
						// Adding to the new parent's Empresa1 set keeps the parent's list in step
						// with this reference.
						value.Empresa1.Add(this);
						// The key is written to the field directly because the
						// id_estructura_negocio setter would throw, now that the reference has an
						// assigned value. Assigning a structure whose id_estructura_negocio is 12
						// leaves this company's key at 12.
						this._id_estructura_negocio = value.id_estructura_negocio;
					}
					else
					{
						// Clearing the reference also clears the key to null, so the company is
						// saved with no business structure.
						this._id_estructura_negocio = default(Nullable<int>);
					}
					this.SendPropertyChanged("Estructura_Negocio1");
				}
			}
		}
		
		/// <summary>
		/// Same shape as Estructura_Negocio1, except that the city's collection of companies is
		/// named Empresa.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Ciudad_Empresa", Storage="_Ciudad", ThisKey="id_ciudad", OtherKey="id_ciudad", IsForeignKey=true)]
		public Ciudad Ciudad
		{
			get
			{
				return this._Ciudad.Entity;
			}
			set
			{
				Ciudad previousValue = this._Ciudad.Entity;
				// Passing the same city again on an already loaded reference is skipped: no events
				// fire and the key is not rewritten.
				if (((previousValue != value) 
							|| (this._Ciudad.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Ciudad.Entity = null;
						// The old city's Empresa set loses this company only after this side is
						// nulled, so both ends stop referring to each other.
						previousValue.Empresa.Remove(this);
					}
					this._Ciudad.Entity = value;
					if ((value != null))
					{
						value.Empresa.Add(this);
						// The key comes from the new city, so a Ciudad whose id_ciudad is 4 leaves
						// this company's id_ciudad at 4. The field is written directly because the
						// guarded id_ciudad setter would throw at this point.
						this._id_ciudad = value.id_ciudad;
					}
					else
					{
						// Assigning null clears the key too, which saves the company with no city.
						this._id_ciudad = default(Nullable<int>);
					}
					// Only the name Ciudad is reported. The id_ciudad change made just above
					// raises no event of its own.
					this.SendPropertyChanged("Ciudad");
				}
			}
		}
		#endregion

		/// <summary>
		/// Null until something subscribes. With no subscribers, writes still happen but are not
		/// reported.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a subclass can add work around it. Besides the setters, every attach and
		/// detach handler calls it.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new argument object carries the property name on each call. Association setters pass
		/// the navigation property's name, e.g. "Estructura_Negocio1", not the key field they also
		/// change.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// The EntitySet calls this when an entity is added to the set. PropertyChanging on this
		/// company comes first, although none of its columns change, so a tracker hears of the
		/// change before the child's back-reference moves.
		/// </summary>
		private void attach_Baremo_Equivalente_Nivel(Baremo_Equivalente_Nivel entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		/// <summary>
		/// Called when an entity is removed from the set. Removal does not delete the child row; it
		/// only clears the child's Empresa reference.
		/// </summary>
		private void detach_Baremo_Equivalente_Nivel(Baremo_Equivalente_Nivel entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Configuracion_Comp_Pruebas_Necesarias(Configuracion_Comp_Pruebas_Necesarias entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Configuracion_Comp_Pruebas_Necesarias(Configuracion_Comp_Pruebas_Necesarias entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Empresa_Configuracion_Comp(Empresa_Configuracion_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Empresa_Configuracion_Comp(Empresa_Configuracion_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Empresa_Prueba(Empresa_Prueba entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Empresa_Prueba(Empresa_Prueba entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Modelo(Modelo entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Modelo(Modelo entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Rango_Color(Rango_Color entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Rango_Color(Rango_Color entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Menu(Menu entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Menu(Menu entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Configuracion_Comp(Configuracion_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Configuracion_Comp(Configuracion_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Variable_Configuracion_Comp(Variable_Configuracion_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Variable_Configuracion_Comp(Variable_Configuracion_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Variable_Cleaver_Configuracion_Comp(Variable_Cleaver_Configuracion_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Variable_Cleaver_Configuracion_Comp(Variable_Cleaver_Configuracion_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Rango_Equivalente_Comp(Rango_Equivalente_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Rango_Equivalente_Comp(Rango_Equivalente_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Rango_Cleaver_Equivalente_Comp(Rango_Cleaver_Equivalente_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Rango_Cleaver_Equivalente_Comp(Rango_Cleaver_Equivalente_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Rango_Variable_Psi_Equivalente_Comp(Rango_Variable_Psi_Equivalente_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Rango_Variable_Psi_Equivalente_Comp(Rango_Variable_Psi_Equivalente_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Rango_Competencia(Rango_Competencia entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Rango_Competencia(Rango_Competencia entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Rango_Perfil_Competencia(Rango_Perfil_Competencia entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Rango_Perfil_Competencia(Rango_Perfil_Competencia entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Resultado_Curso_Desarrollo_Personal(Resultado_Curso_Desarrollo_Personal entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Resultado_Curso_Desarrollo_Personal(Resultado_Curso_Desarrollo_Personal entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Resultado_Curso_Tecnico_Proceso(Resultado_Curso_Tecnico_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Resultado_Curso_Tecnico_Proceso(Resultado_Curso_Tecnico_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Lectura(Lectura entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Lectura(Lectura entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Usuario(Usuario entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Usuario(Usuario entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Usuario_NewsLetter(Usuario_NewsLetter entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Usuario_NewsLetter(Usuario_NewsLetter entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Configuracion_Compartir_Documentos(Configuracion_Compartir_Documentos entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Configuracion_Compartir_Documentos(Configuracion_Compartir_Documentos entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Curso_Tecnico(Curso_Tecnico entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Curso_Tecnico(Curso_Tecnico entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Tipo_Curso(Tipo_Curso entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Tipo_Curso(Tipo_Curso entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Curso(Curso entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Curso(Curso entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Seccion_Reporte(Seccion_Reporte entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Seccion_Reporte(Seccion_Reporte entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		/// <summary>
		/// Sets the child's Empresa reference, not Empresa1. This is the relation where the
		/// structure row points at the company, separate from the Estructura_Negocio1 link.
		/// </summary>
		private void attach_Estructura_Negocio(Estructura_Negocio entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Estructura_Negocio(Estructura_Negocio entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Empresa_Universidades(Empresa_Universidades entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Empresa_Universidades(Empresa_Universidades entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Empresa_Carreras(Empresa_Carreras entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Empresa_Carreras(Empresa_Carreras entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Corporativo(Corporativo entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Corporativo(Corporativo entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Corporativo_Empresa(Corporativo_Empresa entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Corporativo_Empresa(Corporativo_Empresa entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Empresa_Accion_Empresa(Empresa_Accion_Empresa entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Empresa_Accion_Empresa(Empresa_Accion_Empresa entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Empresa_Nivel_Org(Empresa_Nivel_Org entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Empresa_Nivel_Org(Empresa_Nivel_Org entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Historia_Puesto(Historia_Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Historia_Puesto(Historia_Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		/// <summary>
		/// Runs for Sesiones rows added to the set, whose key member on that side is Id_Empresa.
		/// </summary>
		private void attach_Sesiones(Sesiones entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Sesiones(Sesiones entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Contratos(Contratos entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Contratos(Contratos entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Puesto_Empresa(Puesto_Empresa entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Puesto_Empresa(Puesto_Empresa entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		/// <summary>
		/// Adding a Puesto_Temporal here links it through its Empresa reference, the relation
		/// joined on id_empresa_crea.
		/// </summary>
		private void attach_Puesto_Temporal(Puesto_Temporal entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Puesto_Temporal(Puesto_Temporal entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Historia_Puesto_Temporal(Historia_Puesto_Temporal entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Historia_Puesto_Temporal(Historia_Puesto_Temporal entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Segmento(Segmento entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Segmento(Segmento entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Interpretacion_Competencias(Interpretacion_Competencias entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Interpretacion_Competencias(Interpretacion_Competencias entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Recomendacion_Desarrollo(Recomendacion_Desarrollo entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Recomendacion_Desarrollo(Recomendacion_Desarrollo entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Nivel_Desarrollo(Nivel_Desarrollo entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Nivel_Desarrollo(Nivel_Desarrollo entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_Empresa_Parametros_Empresa(Empresa_Parametros_Empresa entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Empresa_Parametros_Empresa(Empresa_Parametros_Empresa entity)
		{
			// The last detach handler. Like the rest, it raises PropertyChanging on this company
			// before clearing the child's reference.
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
	}
}
#pragma warning restore 1591
