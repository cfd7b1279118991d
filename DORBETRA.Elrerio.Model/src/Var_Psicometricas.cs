/*
 * Represents one row of a psychometric variable table as a LINQ to SQL entity: seven scalar
 * columns, twenty-five child collections that point back to its identity key, and one parent
 * reference to Prueba through id_prueba. The mapping attributes name the backing fields through
 * Storage, so the DataContext fills rows straight into the fields and skips the setters. Writes
 * made by callers go through the setters, which raise change events only when the value really
 * differs. The constructor wires each EntitySet to a pair of private attach and detach callbacks,
 * so adding or removing a child also sets or clears that child's reference to this row. The Prueba
 * setter keeps the parent's Var_Psicometricas set and the stored id_prueba in step. Once Prueba
 * has been loaded or assigned, change the parent by assigning Prueba, because the id_prueba setter
 * then throws.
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
	/// Maps one row of ElrerioUser.Var_Psicometricas. Each column setter fires PropertyChanging
	/// before the write and PropertyChanged after it, so a LINQ to SQL DataContext can track the
	/// edit and save it on SubmitChanges. Child collections and the parent Prueba are kept in step
	/// on both sides through the attach and detach callbacks.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Var_Psicometricas")]
	public class Var_Psicometricas : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared, read-only-in-practice instance is passed with every PropertyChanging event,
		/// so no arguments object is allocated per call; its property name is empty, so a handler
		/// cannot tell from it which member is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field for the identity key. It is written by the database on insert, through the
		/// AutoSync setting on the property below.
		/// </summary>
		private int _id_var_psicometrica;
		
		/// <summary>
		/// Foreign key to Prueba. It is written by the id_prueba setter and also directly by the
		/// Prueba setter, which skips the id_prueba notification.
		/// </summary>
		private int _id_prueba;
		
		private string _nombre;
		
		private string _codigo;
		
		private System.Nullable<long> _id_texto;
		
		private System.Nullable<int> _posicionamiento;
		
		private string _tipo;
		
		/// <summary>
		/// Each EntitySet field below holds the child rows whose key column matches
		/// id_var_psicometrica. The matching column is named by OtherKey on the property of the
		/// same name.
		/// </summary>
		private EntitySet<Cleaver_Tablas_Normalizacion> _Cleaver_Tablas_Normalizacion;
		
		private EntitySet<Cuestionario_Prueba> _Cuestionario_Prueba;
		
		private EntitySet<Descriptor_Psicometricas> _Descriptor_Psicometricas;
		
		private EntitySet<Detalle_Psicometria> _Detalle_Psicometria;
		
		private EntitySet<Interpretaciones_Abstracta> _Interpretaciones_Abstracta;
		
		private EntitySet<Interpretaciones_Barsit> _Interpretaciones_Barsit;
		
		private EntitySet<Interpretaciones_Beta> _Interpretaciones_Beta;
		
		private EntitySet<Interpretaciones_Gordon> _Interpretaciones_Gordon;
		
		private EntitySet<Interpretaciones_MMPI> _Interpretaciones_MMPI;
		
		/// <summary>
		/// Second set of the same child type as _Interpretaciones_MMPI. It matches children on
		/// id_var_psicometrica2 rather than id_var_psicometrica1, and its callbacks set the child's
		/// Var_Psicometricas1 rather than Var_Psicometricas.
		/// </summary>
		private EntitySet<Interpretaciones_MMPI> _Interpretaciones_MMPI1;
		
		private EntitySet<Interpretaciones_Perfil_Cleaver> _Interpretaciones_Perfil_Cleaver;
		
		private EntitySet<Interpretaciones_Raven> _Interpretaciones_Raven;
		
		private EntitySet<Interpretaciones_Terman> _Interpretaciones_Terman;
		
		private EntitySet<Normalizacion_Beta> _Normalizacion_Beta;
		
		private EntitySet<Rangos_percentil> _Rangos_percentil;
		
		private EntitySet<Respuesta_Variable_Allport> _Respuesta_Variable_Allport;
		
		private EntitySet<Respuesta_Variable_MMPI> _Respuesta_Variable_MMPI;
		
		private EntitySet<Variable_Configuracion_Comp> _Variable_Configuracion_Comp;
		
		private EntitySet<Variable_Cleaver_Configuracion_Comp> _Variable_Cleaver_Configuracion_Comp;
		
		/// <summary>
		/// Pairs with _Variable_Cleaver_Configuracion_Comp: same child type, but it is matched on
		/// id_var_psicometrica2 and linked back through Var_Psicometricas1.
		/// </summary>
		private EntitySet<Variable_Cleaver_Configuracion_Comp> _Variable_Cleaver_Configuracion_Comp1;
		
		private EntitySet<Rango_Cleaver_Equivalente_Comp> _Rango_Cleaver_Equivalente_Comp;
		
		/// <summary>
		/// Pairs with _Rango_Cleaver_Equivalente_Comp: that set matches children on
		/// id_var_psicometrica_sobre, while this one matches on id_var_psicometrica_entre and links
		/// back through Var_Psicometricas1.
		/// </summary>
		private EntitySet<Rango_Cleaver_Equivalente_Comp> _Rango_Cleaver_Equivalente_Comp1;
		
		private EntitySet<Resultado_Examen_Persona_Proceso> _Resultado_Examen_Persona_Proceso;
		
		private EntitySet<Temporal_Resultado_examen_persona> _Temporal_Resultado_examen_persona;
		
		private EntitySet<Interpretaciones_WON> _Interpretaciones_WON;
		
		/// <summary>
		/// Single parent reference. Its HasLoadedOrAssignedValue flag decides whether id_prueba may
		/// still be changed directly.
		/// </summary>
		private EntityRef<Prueba> _Prueba;

		public Var_Psicometricas()
		{
			// Every set gets its own attach and detach callbacks at construction, before any child
			// can be added. A set created without them would hold children whose reference to this
			// row is never set or cleared.
			this._Cleaver_Tablas_Normalizacion = new EntitySet<Cleaver_Tablas_Normalizacion>(new Action<Cleaver_Tablas_Normalizacion>(this.attach_Cleaver_Tablas_Normalizacion), new Action<Cleaver_Tablas_Normalizacion>(this.detach_Cleaver_Tablas_Normalizacion));
			this._Cuestionario_Prueba = new EntitySet<Cuestionario_Prueba>(new Action<Cuestionario_Prueba>(this.attach_Cuestionario_Prueba), new Action<Cuestionario_Prueba>(this.detach_Cuestionario_Prueba));
			this._Descriptor_Psicometricas = new EntitySet<Descriptor_Psicometricas>(new Action<Descriptor_Psicometricas>(this.attach_Descriptor_Psicometricas), new Action<Descriptor_Psicometricas>(this.detach_Descriptor_Psicometricas));
			this._Detalle_Psicometria = new EntitySet<Detalle_Psicometria>(new Action<Detalle_Psicometria>(this.attach_Detalle_Psicometria), new Action<Detalle_Psicometria>(this.detach_Detalle_Psicometria));
			this._Interpretaciones_Abstracta = new EntitySet<Interpretaciones_Abstracta>(new Action<Interpretaciones_Abstracta>(this.attach_Interpretaciones_Abstracta), new Action<Interpretaciones_Abstracta>(this.detach_Interpretaciones_Abstracta));
			this._Interpretaciones_Barsit = new EntitySet<Interpretaciones_Barsit>(new Action<Interpretaciones_Barsit>(this.attach_Interpretaciones_Barsit), new Action<Interpretaciones_Barsit>(this.detach_Interpretaciones_Barsit));
			this._Interpretaciones_Beta = new EntitySet<Interpretaciones_Beta>(new Action<Interpretaciones_Beta>(this.attach_Interpretaciones_Beta), new Action<Interpretaciones_Beta>(this.detach_Interpretaciones_Beta));
			this._Interpretaciones_Gordon = new EntitySet<Interpretaciones_Gordon>(new Action<Interpretaciones_Gordon>(this.attach_Interpretaciones_Gordon), new Action<Interpretaciones_Gordon>(this.detach_Interpretaciones_Gordon));
			this._Interpretaciones_MMPI = new EntitySet<Interpretaciones_MMPI>(new Action<Interpretaciones_MMPI>(this.attach_Interpretaciones_MMPI), new Action<Interpretaciones_MMPI>(this.detach_Interpretaciones_MMPI));
			this._Interpretaciones_MMPI1 = new EntitySet<Interpretaciones_MMPI>(new Action<Interpretaciones_MMPI>(this.attach_Interpretaciones_MMPI1), new Action<Interpretaciones_MMPI>(this.detach_Interpretaciones_MMPI1));
			this._Interpretaciones_Perfil_Cleaver = new EntitySet<Interpretaciones_Perfil_Cleaver>(new Action<Interpretaciones_Perfil_Cleaver>(this.attach_Interpretaciones_Perfil_Cleaver), new Action<Interpretaciones_Perfil_Cleaver>(this.detach_Interpretaciones_Perfil_Cleaver));
			this._Interpretaciones_Raven = new EntitySet<Interpretaciones_Raven>(new Action<Interpretaciones_Raven>(this.attach_Interpretaciones_Raven), new Action<Interpretaciones_Raven>(this.detach_Interpretaciones_Raven));
			this._Interpretaciones_Terman = new EntitySet<Interpretaciones_Terman>(new Action<Interpretaciones_Terman>(this.attach_Interpretaciones_Terman), new Action<Interpretaciones_Terman>(this.detach_Interpretaciones_Terman));
			this._Normalizacion_Beta = new EntitySet<Normalizacion_Beta>(new Action<Normalizacion_Beta>(this.attach_Normalizacion_Beta), new Action<Normalizacion_Beta>(this.detach_Normalizacion_Beta));
			this._Rangos_percentil = new EntitySet<Rangos_percentil>(new Action<Rangos_percentil>(this.attach_Rangos_percentil), new Action<Rangos_percentil>(this.detach_Rangos_percentil));
			this._Respuesta_Variable_Allport = new EntitySet<Respuesta_Variable_Allport>(new Action<Respuesta_Variable_Allport>(this.attach_Respuesta_Variable_Allport), new Action<Respuesta_Variable_Allport>(this.detach_Respuesta_Variable_Allport));
			this._Respuesta_Variable_MMPI = new EntitySet<Respuesta_Variable_MMPI>(new Action<Respuesta_Variable_MMPI>(this.attach_Respuesta_Variable_MMPI), new Action<Respuesta_Variable_MMPI>(this.detach_Respuesta_Variable_MMPI));
			this._Variable_Configuracion_Comp = new EntitySet<Variable_Configuracion_Comp>(new Action<Variable_Configuracion_Comp>(this.attach_Variable_Configuracion_Comp), new Action<Variable_Configuracion_Comp>(this.detach_Variable_Configuracion_Comp));
			this._Variable_Cleaver_Configuracion_Comp = new EntitySet<Variable_Cleaver_Configuracion_Comp>(new Action<Variable_Cleaver_Configuracion_Comp>(this.attach_Variable_Cleaver_Configuracion_Comp), new Action<Variable_Cleaver_Configuracion_Comp>(this.detach_Variable_Cleaver_Configuracion_Comp));
			this._Variable_Cleaver_Configuracion_Comp1 = new EntitySet<Variable_Cleaver_Configuracion_Comp>(new Action<Variable_Cleaver_Configuracion_Comp>(this.attach_Variable_Cleaver_Configuracion_Comp1), new Action<Variable_Cleaver_Configuracion_Comp>(this.detach_Variable_Cleaver_Configuracion_Comp1));
			this._Rango_Cleaver_Equivalente_Comp = new EntitySet<Rango_Cleaver_Equivalente_Comp>(new Action<Rango_Cleaver_Equivalente_Comp>(this.attach_Rango_Cleaver_Equivalente_Comp), new Action<Rango_Cleaver_Equivalente_Comp>(this.detach_Rango_Cleaver_Equivalente_Comp));
			this._Rango_Cleaver_Equivalente_Comp1 = new EntitySet<Rango_Cleaver_Equivalente_Comp>(new Action<Rango_Cleaver_Equivalente_Comp>(this.attach_Rango_Cleaver_Equivalente_Comp1), new Action<Rango_Cleaver_Equivalente_Comp>(this.detach_Rango_Cleaver_Equivalente_Comp1));
			this._Resultado_Examen_Persona_Proceso = new EntitySet<Resultado_Examen_Persona_Proceso>(new Action<Resultado_Examen_Persona_Proceso>(this.attach_Resultado_Examen_Persona_Proceso), new Action<Resultado_Examen_Persona_Proceso>(this.detach_Resultado_Examen_Persona_Proceso));
			this._Temporal_Resultado_examen_persona = new EntitySet<Temporal_Resultado_examen_persona>(new Action<Temporal_Resultado_examen_persona>(this.attach_Temporal_Resultado_examen_persona), new Action<Temporal_Resultado_examen_persona>(this.detach_Temporal_Resultado_examen_persona));
			this._Interpretaciones_WON = new EntitySet<Interpretaciones_WON>(new Action<Interpretaciones_WON>(this.attach_Interpretaciones_WON), new Action<Interpretaciones_WON>(this.detach_Interpretaciones_WON));
			// The default EntityRef has no loaded or assigned value, so on a new instance
			// id_prueba can be set freely until Prueba is touched.
			this._Prueba = default(EntityRef<Prueba>);
		}
		
		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert means the database assigns this value when the row
		/// is inserted, and LINQ to SQL reads it back into the field afterwards. A value set here
		/// before insert is not what ends up stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_psicometrica", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_var_psicometrica
		{
			get
			{
				return this._id_var_psicometrica;
			}
			set
			{
				// The equality guard keeps repeat writes of the same number silent: no events fire
				// and the tracker sees no edit.
				if ((this._id_var_psicometrica != value))
				{
					this.SendPropertyChanging();
					this._id_var_psicometrica = value;
					this.SendPropertyChanged("id_var_psicometrica");
				}
			}
		}
		
		/// <summary>
		/// Link column for the Prueba association declared further down.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_prueba", DbType="Int NOT NULL")]
		public int id_prueba
		{
			get
			{
				return this._id_prueba;
			}
			set
			{
				if ((this._id_prueba != value))
				{
					// If Prueba has been read (loading it) or assigned, the reference and this key
					// must agree, so a direct key change is refused with
					// ForeignKeyReferenceAlreadyHasValueException. For example, after reading
					// entity.Prueba, setting id_prueba from 3 to 7 throws, while setting it to 3
					// again passes the guard above and does nothing.
					if (this._Prueba.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// The changing event goes out before the field is written, so the tracker can
					// record the old state first.
					this.SendPropertyChanging();
					this._id_prueba = value;
					this.SendPropertyChanged("id_prueba");
				}
			}
		}
		
		/// <summary>
		/// The setter does not check length against VarChar(100); any limit is applied only when
		/// the row is saved.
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
				// String != compares by content, so assigning an equal string held in another
				// instance raises no events. Null to null is also treated as no change.
				if ((this._nombre != value))
				{
					this.SendPropertyChanging();
					this._nombre = value;
					this.SendPropertyChanged("nombre");
				}
			}
		}
		
		/// <summary>
		/// The setter does not check length; the column type is VarChar(5).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codigo", DbType="VarChar(5)")]
		public string codigo
		{
			get
			{
				return this._codigo;
			}
			set
			{
				if ((this._codigo != value))
				{
					this.SendPropertyChanging();
					this._codigo = value;
					this.SendPropertyChanged("codigo");
				}
			}
		}
		
		/// <summary>
		/// Nullable column. The lifted != treats null and a number as different and two nulls as
		/// equal, so 5 to null notifies, while null to null does not.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto", DbType="BigInt")]
		public System.Nullable<long> id_texto
		{
			get
			{
				return this._id_texto;
			}
			set
			{
				// Lifted comparison: for example, null to 12 and 12 to null each raise both
				// events, while 12 to 12 raises none.
				if ((this._id_texto != value))
				{
					this.SendPropertyChanging();
					this._id_texto = value;
					this.SendPropertyChanged("id_texto");
				}
			}
		}
		
		/// <summary>
		/// Nullable int column; null stands for no stored value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_posicionamiento", DbType="Int")]
		public System.Nullable<int> posicionamiento
		{
			get
			{
				return this._posicionamiento;
			}
			set
			{
				if ((this._posicionamiento != value))
				{
					this.SendPropertyChanging();
					this._posicionamiento = value;
					this.SendPropertyChanged("posicionamiento");
				}
			}
		}
		
		/// <summary>
		/// Char(2) is fixed length, so SQL Server pads shorter values with trailing spaces when it
		/// stores them. A value of "A" is read back as "A " and then compares unequal to "A" in
		/// this setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tipo", DbType="Char(2)")]
		public string tipo
		{
			get
			{
				return this._tipo;
			}
			set
			{
				if ((this._tipo != value))
				{
					this.SendPropertyChanging();
					this._tipo = value;
					this.SendPropertyChanged("tipo");
				}
			}
		}
		
		/// <summary>
		/// Each association property maps a one-to-many link. ThisKey is this row's identity, and
		/// OtherKey is the child column that must hold it.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Cleaver_Tablas_Normalizacion", Storage="_Cleaver_Tablas_Normalizacion", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica")]
		public EntitySet<Cleaver_Tablas_Normalizacion> Cleaver_Tablas_Normalizacion
		{
			get
			{
				return this._Cleaver_Tablas_Normalizacion;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than swapping the field.
				// Removed and added children pass through the detach and attach callbacks, so
				// their references to this row are updated.
				this._Cleaver_Tablas_Normalizacion.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Cuestionario_Prueba", Storage="_Cuestionario_Prueba", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica")]
		public EntitySet<Cuestionario_Prueba> Cuestionario_Prueba
		{
			get
			{
				return this._Cuestionario_Prueba;
			}
			set
			{
				this._Cuestionario_Prueba.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Descriptor_Psicometricas", Storage="_Descriptor_Psicometricas", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica")]
		public EntitySet<Descriptor_Psicometricas> Descriptor_Psicometricas
		{
			get
			{
				return this._Descriptor_Psicometricas;
			}
			set
			{
				this._Descriptor_Psicometricas.Assign(value);
			}
		}
		
		/// <summary>
		/// The child-side key here is spelled id_var_psicometria, not id_var_psicometrica like most
		/// other associations in this file.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Detalle_Psicometria", Storage="_Detalle_Psicometria", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometria")]
		public EntitySet<Detalle_Psicometria> Detalle_Psicometria
		{
			get
			{
				return this._Detalle_Psicometria;
			}
			set
			{
				this._Detalle_Psicometria.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Interpretaciones_Abstracta", Storage="_Interpretaciones_Abstracta", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica")]
		public EntitySet<Interpretaciones_Abstracta> Interpretaciones_Abstracta
		{
			get
			{
				return this._Interpretaciones_Abstracta;
			}
			set
			{
				this._Interpretaciones_Abstracta.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Interpretaciones_Barsit", Storage="_Interpretaciones_Barsit", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica")]
		public EntitySet<Interpretaciones_Barsit> Interpretaciones_Barsit
		{
			get
			{
				return this._Interpretaciones_Barsit;
			}
			set
			{
				this._Interpretaciones_Barsit.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Interpretaciones_Beta", Storage="_Interpretaciones_Beta", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica")]
		public EntitySet<Interpretaciones_Beta> Interpretaciones_Beta
		{
			get
			{
				return this._Interpretaciones_Beta;
			}
			set
			{
				this._Interpretaciones_Beta.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Interpretaciones_Gordon", Storage="_Interpretaciones_Gordon", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica")]
		public EntitySet<Interpretaciones_Gordon> Interpretaciones_Gordon
		{
			get
			{
				return this._Interpretaciones_Gordon;
			}
			set
			{
				this._Interpretaciones_Gordon.Assign(value);
			}
		}
		
		/// <summary>
		/// This association and Interpretaciones_MMPI1 below share a child type but not a key
		/// column: id_var_psicometrica1 here, id_var_psicometrica2 there.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Interpretaciones_MMPI", Storage="_Interpretaciones_MMPI", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica1")]
		public EntitySet<Interpretaciones_MMPI> Interpretaciones_MMPI
		{
			get
			{
				return this._Interpretaciones_MMPI;
			}
			set
			{
				this._Interpretaciones_MMPI.Assign(value);
			}
		}
		
		/// <summary>
		/// Same child type as Interpretaciones_MMPI, linked through the child's second key column.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Interpretaciones_MMPI1", Storage="_Interpretaciones_MMPI1", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica2")]
		public EntitySet<Interpretaciones_MMPI> Interpretaciones_MMPI1
		{
			get
			{
				return this._Interpretaciones_MMPI1;
			}
			set
			{
				this._Interpretaciones_MMPI1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Interpretaciones_Perfil_Cleaver", Storage="_Interpretaciones_Perfil_Cleaver", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica")]
		public EntitySet<Interpretaciones_Perfil_Cleaver> Interpretaciones_Perfil_Cleaver
		{
			get
			{
				return this._Interpretaciones_Perfil_Cleaver;
			}
			set
			{
				this._Interpretaciones_Perfil_Cleaver.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Interpretaciones_Raven", Storage="_Interpretaciones_Raven", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica")]
		public EntitySet<Interpretaciones_Raven> Interpretaciones_Raven
		{
			get
			{
				return this._Interpretaciones_Raven;
			}
			set
			{
				this._Interpretaciones_Raven.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Interpretaciones_Terman", Storage="_Interpretaciones_Terman", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica")]
		public EntitySet<Interpretaciones_Terman> Interpretaciones_Terman
		{
			get
			{
				return this._Interpretaciones_Terman;
			}
			set
			{
				this._Interpretaciones_Terman.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Normalizacion_Beta", Storage="_Normalizacion_Beta", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica")]
		public EntitySet<Normalizacion_Beta> Normalizacion_Beta
		{
			get
			{
				return this._Normalizacion_Beta;
			}
			set
			{
				this._Normalizacion_Beta.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Rangos_percentil", Storage="_Rangos_percentil", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica")]
		public EntitySet<Rangos_percentil> Rangos_percentil
		{
			get
			{
				return this._Rangos_percentil;
			}
			set
			{
				this._Rangos_percentil.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Respuesta_Variable_Allport", Storage="_Respuesta_Variable_Allport", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica")]
		public EntitySet<Respuesta_Variable_Allport> Respuesta_Variable_Allport
		{
			get
			{
				return this._Respuesta_Variable_Allport;
			}
			set
			{
				this._Respuesta_Variable_Allport.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Respuesta_Variable_MMPI", Storage="_Respuesta_Variable_MMPI", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica")]
		public EntitySet<Respuesta_Variable_MMPI> Respuesta_Variable_MMPI
		{
			get
			{
				return this._Respuesta_Variable_MMPI;
			}
			set
			{
				this._Respuesta_Variable_MMPI.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Variable_Configuracion_Comp", Storage="_Variable_Configuracion_Comp", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica")]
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
		
		/// <summary>
		/// Matched on the child's id_var_psicometrica1; the companion property below uses
		/// id_var_psicometrica2.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Variable_Cleaver_Configuracion_Comp", Storage="_Variable_Cleaver_Configuracion_Comp", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica1")]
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
		
		/// <summary>
		/// Second link to Variable_Cleaver_Configuracion_Comp, through the child's
		/// id_var_psicometrica2 column.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Variable_Cleaver_Configuracion_Comp1", Storage="_Variable_Cleaver_Configuracion_Comp1", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica2")]
		public EntitySet<Variable_Cleaver_Configuracion_Comp> Variable_Cleaver_Configuracion_Comp1
		{
			get
			{
				return this._Variable_Cleaver_Configuracion_Comp1;
			}
			set
			{
				this._Variable_Cleaver_Configuracion_Comp1.Assign(value);
			}
		}
		
		/// <summary>
		/// Children whose id_var_psicometrica_sobre column holds this row's key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Rango_Cleaver_Equivalente_Comp", Storage="_Rango_Cleaver_Equivalente_Comp", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica_sobre")]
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
		
		/// <summary>
		/// Children whose id_var_psicometrica_entre column holds this row's key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Rango_Cleaver_Equivalente_Comp1", Storage="_Rango_Cleaver_Equivalente_Comp1", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica_entre")]
		public EntitySet<Rango_Cleaver_Equivalente_Comp> Rango_Cleaver_Equivalente_Comp1
		{
			get
			{
				return this._Rango_Cleaver_Equivalente_Comp1;
			}
			set
			{
				this._Rango_Cleaver_Equivalente_Comp1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Resultado_Examen_Persona_Proceso", Storage="_Resultado_Examen_Persona_Proceso", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica")]
		public EntitySet<Resultado_Examen_Persona_Proceso> Resultado_Examen_Persona_Proceso
		{
			get
			{
				return this._Resultado_Examen_Persona_Proceso;
			}
			set
			{
				this._Resultado_Examen_Persona_Proceso.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Temporal_Resultado_examen_persona", Storage="_Temporal_Resultado_examen_persona", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Interpretaciones_WON", Storage="_Interpretaciones_WON", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica")]
		public EntitySet<Interpretaciones_WON> Interpretaciones_WON
		{
			get
			{
				return this._Interpretaciones_WON;
			}
			set
			{
				this._Interpretaciones_WON.Assign(value);
			}
		}
		
		/// <summary>
		/// IsForeignKey marks this side as the one holding the key. id_prueba here must equal
		/// Prueba's id_prueba.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Prueba_Var_Psicometricas", Storage="_Prueba", ThisKey="id_prueba", OtherKey="id_prueba", IsForeignKey=true)]
		public Prueba Prueba
		{
			get
			{
				// Reading Entity counts as loading the reference. After this the id_prueba setter
				// refuses changes.
				return this._Prueba.Entity;
			}
			set
			{
				Prueba previousValue = this._Prueba.Entity;
				// The second condition lets the very first assignment run even when it repeats the
				// current value. For example, on a new instance, assigning null (null equals null)
				// still runs, marks the reference as assigned and sets _id_prueba to 0.
				if (((previousValue != value) 
							|| (this._Prueba.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's set is changed. A
						// nested call to this setter with null, like the ones the detach callbacks
						// in this file make, then finds previous and new values both null with a
						// value already assigned, and returns without repeating the removal.
						this._Prueba.Entity = null;
						previousValue.Var_Psicometricas.Remove(this);
					}
					// Assigned before Add, so a nested call to this setter with the same parent,
					// as an attach callback would make, finds previousValue equal to value and
					// returns.
					this._Prueba.Entity = value;
					if ((value != null))
					{
						value.Var_Psicometricas.Add(this);
						// The key is copied from the new parent and written to the field, not
						// through the id_prueba setter, which would throw here. For example,
						// moving from a Prueba with id 3 to one with id 8 removes this row from
						// the first parent's set, adds it to the second's, and leaves _id_prueba
						// at 8.
						this._id_prueba = value.id_prueba;
					}
					else
					{
						// Detaching from any parent resets the key to 0, the default for int.
						this._id_prueba = default(int);
					}
					// Only a "Prueba" change is announced; no separate event is raised for the key
					// written above.
					this.SendPropertyChanged("Prueba");
				}
			}
		}
		
		/// <summary>
		/// Raised before a tracked member changes. The DataContext listens here to take a copy of
		/// the original values before the first edit.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Every call passes the shared empty-named arguments, so listeners learn only that this
		/// entity is about to change. The method is virtual, so a subclass can hook or replace the
		/// notification.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, each call builds a new arguments object carrying the member's
		/// name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called by the Cleaver_Tablas_Normalizacion set when a child is added. It announces a
		/// change on this entity first, then points the child back at this row through the child's
		/// own setter.
		/// </summary>
		private void attach_Cleaver_Tablas_Normalizacion(Cleaver_Tablas_Normalizacion entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = this;
		}
		
		/// <summary>
		/// Called when a child is removed from the set. Setting the child's reference to null
		/// detaches it from this row on the child side too.
		/// </summary>
		private void detach_Cleaver_Tablas_Normalizacion(Cleaver_Tablas_Normalizacion entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = null;
		}
		
		private void attach_Cuestionario_Prueba(Cuestionario_Prueba entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = this;
		}
		
		private void detach_Cuestionario_Prueba(Cuestionario_Prueba entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = null;
		}
		
		private void attach_Descriptor_Psicometricas(Descriptor_Psicometricas entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = this;
		}
		
		private void detach_Descriptor_Psicometricas(Descriptor_Psicometricas entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = null;
		}
		
		/// <summary>
		/// The child's reference is set through its Var_Psicometricas property, even though its key
		/// column here is id_var_psicometria.
		/// </summary>
		private void attach_Detalle_Psicometria(Detalle_Psicometria entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = this;
		}
		
		private void detach_Detalle_Psicometria(Detalle_Psicometria entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = null;
		}
		
		private void attach_Interpretaciones_Abstracta(Interpretaciones_Abstracta entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = this;
		}
		
		private void detach_Interpretaciones_Abstracta(Interpretaciones_Abstracta entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = null;
		}
		
		private void attach_Interpretaciones_Barsit(Interpretaciones_Barsit entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = this;
		}
		
		private void detach_Interpretaciones_Barsit(Interpretaciones_Barsit entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = null;
		}
		
		private void attach_Interpretaciones_Beta(Interpretaciones_Beta entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = this;
		}
		
		private void detach_Interpretaciones_Beta(Interpretaciones_Beta entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = null;
		}
		
		private void attach_Interpretaciones_Gordon(Interpretaciones_Gordon entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = this;
		}
		
		private void detach_Interpretaciones_Gordon(Interpretaciones_Gordon entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = null;
		}
		
		private void attach_Interpretaciones_MMPI(Interpretaciones_MMPI entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = this;
		}
		
		private void detach_Interpretaciones_MMPI(Interpretaciones_MMPI entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = null;
		}
		
		/// <summary>
		/// Serves the second MMPI set, so it sets the child's Var_Psicometricas1 and leaves the
		/// child's Var_Psicometricas as it is.
		/// </summary>
		private void attach_Interpretaciones_MMPI1(Interpretaciones_MMPI entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas1 = this;
		}
		
		/// <summary>
		/// Clears only the second reference. A child can stay attached to this row through the
		/// first MMPI set.
		/// </summary>
		private void detach_Interpretaciones_MMPI1(Interpretaciones_MMPI entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas1 = null;
		}
		
		private void attach_Interpretaciones_Perfil_Cleaver(Interpretaciones_Perfil_Cleaver entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = this;
		}
		
		private void detach_Interpretaciones_Perfil_Cleaver(Interpretaciones_Perfil_Cleaver entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = null;
		}
		
		private void attach_Interpretaciones_Raven(Interpretaciones_Raven entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = this;
		}
		
		private void detach_Interpretaciones_Raven(Interpretaciones_Raven entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = null;
		}
		
		private void attach_Interpretaciones_Terman(Interpretaciones_Terman entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = this;
		}
		
		private void detach_Interpretaciones_Terman(Interpretaciones_Terman entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = null;
		}
		
		private void attach_Normalizacion_Beta(Normalizacion_Beta entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = this;
		}
		
		private void detach_Normalizacion_Beta(Normalizacion_Beta entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = null;
		}
		
		private void attach_Rangos_percentil(Rangos_percentil entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = this;
		}
		
		private void detach_Rangos_percentil(Rangos_percentil entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = null;
		}
		
		private void attach_Respuesta_Variable_Allport(Respuesta_Variable_Allport entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = this;
		}
		
		private void detach_Respuesta_Variable_Allport(Respuesta_Variable_Allport entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = null;
		}
		
		private void attach_Respuesta_Variable_MMPI(Respuesta_Variable_MMPI entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = this;
		}
		
		private void detach_Respuesta_Variable_MMPI(Respuesta_Variable_MMPI entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = null;
		}
		
		private void attach_Variable_Configuracion_Comp(Variable_Configuracion_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = this;
		}
		
		private void detach_Variable_Configuracion_Comp(Variable_Configuracion_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = null;
		}
		
		private void attach_Variable_Cleaver_Configuracion_Comp(Variable_Cleaver_Configuracion_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = this;
		}
		
		private void detach_Variable_Cleaver_Configuracion_Comp(Variable_Cleaver_Configuracion_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = null;
		}
		
		/// <summary>
		/// Serves the second Variable_Cleaver_Configuracion_Comp set and writes the child's
		/// Var_Psicometricas1.
		/// </summary>
		private void attach_Variable_Cleaver_Configuracion_Comp1(Variable_Cleaver_Configuracion_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas1 = this;
		}
		
		/// <summary>
		/// Clears only Var_Psicometricas1; the child's link through id_var_psicometrica1 is
		/// untouched.
		/// </summary>
		private void detach_Variable_Cleaver_Configuracion_Comp1(Variable_Cleaver_Configuracion_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas1 = null;
		}
		
		private void attach_Rango_Cleaver_Equivalente_Comp(Rango_Cleaver_Equivalente_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = this;
		}
		
		private void detach_Rango_Cleaver_Equivalente_Comp(Rango_Cleaver_Equivalente_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = null;
		}
		
		/// <summary>
		/// Serves the set matched on id_var_psicometrica_entre, and writes the child's
		/// Var_Psicometricas1.
		/// </summary>
		private void attach_Rango_Cleaver_Equivalente_Comp1(Rango_Cleaver_Equivalente_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas1 = this;
		}
		
		/// <summary>
		/// Clears only Var_Psicometricas1; the child's link through id_var_psicometrica_sobre is
		/// untouched.
		/// </summary>
		private void detach_Rango_Cleaver_Equivalente_Comp1(Rango_Cleaver_Equivalente_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas1 = null;
		}
		
		private void attach_Resultado_Examen_Persona_Proceso(Resultado_Examen_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = this;
		}
		
		private void detach_Resultado_Examen_Persona_Proceso(Resultado_Examen_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = null;
		}
		
		private void attach_Temporal_Resultado_examen_persona(Temporal_Resultado_examen_persona entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = this;
		}
		
		private void detach_Temporal_Resultado_examen_persona(Temporal_Resultado_examen_persona entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = null;
		}
		
		/// <summary>
		/// Last of the attach callbacks. Like the rest, it raises the changing event before the
		/// child's reference is set, so the tracker sees this entity as touched before the link
		/// moves.
		/// </summary>
		private void attach_Interpretaciones_WON(Interpretaciones_WON entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = this;
		}
		
		/// <summary>
		/// Like the other detach callbacks, it nulls the child's reference after the changing
		/// event, so the child no longer points to this row.
		/// </summary>
		private void detach_Interpretaciones_WON(Interpretaciones_WON entity)
		{
			this.SendPropertyChanging();
			entity.Var_Psicometricas = null;
		}
	}
}
#pragma warning restore 1591
