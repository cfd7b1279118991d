/*
 * Maps a row of the ElrerioUser.Prueba table to an object for LINQ to SQL, with one property per
 * column and more properties for the rows linked to it. Each column setter compares the old and
 * new value, then raises PropertyChanging before the write and PropertyChanged after it, so a
 * DataContext can track edits. Thirteen EntitySet collections hold child rows joined on id_prueba,
 * and their attach and detach callbacks point each child's Prueba at this object or clear it. Four
 * EntityRef fields hold parent rows, three of type Texto and one Tipo_Prueba. Their setters keep
 * both ends of each link and the matching foreign key column in step, and the foreign key setters
 * refuse a write once the linked entity is loaded or assigned.
 */
namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using global::System.Data.Linq.Mapping;
	using global::System.Data;
	using global::System.Collections.Generic;
	using global::System.Reflection;
	using global::System.Linq;
	using global::System.Linq.Expressions;
	using global::System.ComponentModel;
	using global::System;

	/// <summary>
	/// Implementing INotifyPropertyChanging lets the change tracker hear about each edit just
	/// before it happens, instead of keeping its own copy of every loaded object to compare against
	/// later.
	/// </summary>
	[Table(Name="ElrerioUser.Prueba")]
	public class Prueba : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared instance is passed with every PropertyChanging event, so raising it
		/// allocates nothing; because it carries no particular property name, listeners only learn
		/// that some property of this object is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Backing fields hold the current column values; the properties below read and write them,
		/// and association setters write some of them directly to avoid their public setters.
		/// </summary>
		private int _id_prueba;

		private string _nombre;

		private string _nombre_estudio;

		private string _abreviatura;

		/// <summary>
		/// Nullable fields map to columns that accept NULL, so null means no value in the row and
		/// is distinct from zero or false.
		/// </summary>
		private System.Nullable<int> _orden;

		private System.Nullable<int> _tiempo_autoguardado;

		private System.Nullable<int> _manejo_tiempo;

		private System.Nullable<long> _id_instrucciones_cortas;

		private System.Nullable<long> _id_instrucciones_largas;

		private System.Nullable<int> _columnas_por_renglon;

		private System.Nullable<int> _id_pagina;

		private System.Nullable<long> _id_texto_codigo;

		private System.Nullable<bool> _desplegar_instrucciones;

		private string _descripcion;

		private System.Nullable<bool> _bit_perfilable;

		private System.Nullable<int> _id_pagina_captura;

		private System.Nullable<bool> _integral;

		private System.Nullable<int> _id_tipo_prueba;

		private System.Nullable<bool> _bit_movil;

		private System.Nullable<long> _id_texto_nombre;

		private System.Nullable<long> _id_texto_nomestudio;

		private System.Nullable<long> _id_texto_desc;

		/// <summary>
		/// Each EntitySet holds the rows of another table whose id_prueba equals this row's
		/// id_prueba; the fields are created once in the constructor and never replaced, because
		/// the public setters only Assign into them.
		/// </summary>
		private EntitySet<Baremo> _Baremo;

		private EntitySet<Configuracion_Comp_Pruebas_Necesarias> _Configuracion_Comp_Pruebas_Necesarias;

		private EntitySet<Cuestionario> _Cuestionario;

		private EntitySet<Empresa_Prueba> _Empresa_Prueba;

		private EntitySet<Interpretaciones_Abstracta> _Interpretaciones_Abstracta;

		private EntitySet<Interpretaciones_Beta> _Interpretaciones_Beta;

		private EntitySet<Interpretaciones_Gordon> _Interpretaciones_Gordon;

		private EntitySet<Interpretaciones_Raven> _Interpretaciones_Raven;

		private EntitySet<Interpretaciones_Terman> _Interpretaciones_Terman;

		private EntitySet<Normalizacion_Beta> _Normalizacion_Beta;

		private EntitySet<Prueba_Configuracion_Psi> _Prueba_Configuracion_Psi;

		private EntitySet<Rangos_percentil> _Rangos_percentil;

		private EntitySet<Var_Psicometricas> _Var_Psicometricas;

		/// <summary>
		/// _Texto, _Texto1 and _Texto2 all reference Texto rows, through id_texto_desc,
		/// id_texto_nombre and id_texto_nomestudio respectively, as their Association attributes
		/// state.
		/// </summary>
		private EntityRef<Texto> _Texto;

		private EntityRef<Texto> _Texto1;

		private EntityRef<Texto> _Texto2;

		private EntityRef<Tipo_Prueba> _Tipo_Prueba;

		/// <summary>
		/// Wires every collection to its attach and detach callbacks, so adding an entity to, say,
		/// Baremo also points that entity's Prueba back at this object without the caller doing it.
		/// </summary>
		public Prueba()
		{
			this._Baremo = new EntitySet<Baremo>(new Action<Baremo>(this.attach_Baremo), new Action<Baremo>(this.detach_Baremo));
			this._Configuracion_Comp_Pruebas_Necesarias = new EntitySet<Configuracion_Comp_Pruebas_Necesarias>(new Action<Configuracion_Comp_Pruebas_Necesarias>(this.attach_Configuracion_Comp_Pruebas_Necesarias), new Action<Configuracion_Comp_Pruebas_Necesarias>(this.detach_Configuracion_Comp_Pruebas_Necesarias));
			this._Cuestionario = new EntitySet<Cuestionario>(new Action<Cuestionario>(this.attach_Cuestionario), new Action<Cuestionario>(this.detach_Cuestionario));
			this._Empresa_Prueba = new EntitySet<Empresa_Prueba>(new Action<Empresa_Prueba>(this.attach_Empresa_Prueba), new Action<Empresa_Prueba>(this.detach_Empresa_Prueba));
			this._Interpretaciones_Abstracta = new EntitySet<Interpretaciones_Abstracta>(new Action<Interpretaciones_Abstracta>(this.attach_Interpretaciones_Abstracta), new Action<Interpretaciones_Abstracta>(this.detach_Interpretaciones_Abstracta));
			this._Interpretaciones_Beta = new EntitySet<Interpretaciones_Beta>(new Action<Interpretaciones_Beta>(this.attach_Interpretaciones_Beta), new Action<Interpretaciones_Beta>(this.detach_Interpretaciones_Beta));
			this._Interpretaciones_Gordon = new EntitySet<Interpretaciones_Gordon>(new Action<Interpretaciones_Gordon>(this.attach_Interpretaciones_Gordon), new Action<Interpretaciones_Gordon>(this.detach_Interpretaciones_Gordon));
			this._Interpretaciones_Raven = new EntitySet<Interpretaciones_Raven>(new Action<Interpretaciones_Raven>(this.attach_Interpretaciones_Raven), new Action<Interpretaciones_Raven>(this.detach_Interpretaciones_Raven));
			this._Interpretaciones_Terman = new EntitySet<Interpretaciones_Terman>(new Action<Interpretaciones_Terman>(this.attach_Interpretaciones_Terman), new Action<Interpretaciones_Terman>(this.detach_Interpretaciones_Terman));
			this._Normalizacion_Beta = new EntitySet<Normalizacion_Beta>(new Action<Normalizacion_Beta>(this.attach_Normalizacion_Beta), new Action<Normalizacion_Beta>(this.detach_Normalizacion_Beta));
			this._Prueba_Configuracion_Psi = new EntitySet<Prueba_Configuracion_Psi>(new Action<Prueba_Configuracion_Psi>(this.attach_Prueba_Configuracion_Psi), new Action<Prueba_Configuracion_Psi>(this.detach_Prueba_Configuracion_Psi));
			this._Rangos_percentil = new EntitySet<Rangos_percentil>(new Action<Rangos_percentil>(this.attach_Rangos_percentil), new Action<Rangos_percentil>(this.detach_Rangos_percentil));
			this._Var_Psicometricas = new EntitySet<Var_Psicometricas>(new Action<Var_Psicometricas>(this.attach_Var_Psicometricas), new Action<Var_Psicometricas>(this.detach_Var_Psicometricas));
			// A default EntityRef has neither a loaded nor an assigned value, which is what lets
			// the foreign key setters accept their first write on a new object.
			this._Texto = default(EntityRef<Texto>);
			this._Texto1 = default(EntityRef<Texto>);
			this._Texto2 = default(EntityRef<Texto>);
			this._Tipo_Prueba = default(EntityRef<Tipo_Prueba>);
		}

		/// <summary>
		/// The database generates this identity value; AutoSync.OnInsert copies it back into the
		/// object after the insert, so before submission it stays 0 for a new object, and all
		/// thirteen collections join on it.
		/// </summary>
		[Column(Storage="_id_prueba", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_prueba
		{
			get
			{
				return this._id_prueba;
			}
			set
			{
				// The setter does nothing when the value is unchanged, so writing 5 over 5 raises
				// no events and marks nothing as modified.
				if ((this._id_prueba != value))
				{
					// Changing must be raised before the field is written so a listener can still
					// see the old state; Changed follows with the property name.
					this.SendPropertyChanging();
					this._id_prueba = value;
					this.SendPropertyChanged("id_prueba");
				}
			}
		}

		/// <summary>
		/// The column is NOT NULL and CanBeNull is false, yet the setter accepts null and any
		/// length; the 100-character limit and the null check are only enforced when the row
		/// reaches the database.
		/// </summary>
		[Column(Storage="_nombre", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string nombre
		{
			get
			{
				return this._nombre;
			}
			set
			{
				if ((this._nombre != value))
				{
					this.SendPropertyChanging();
					this._nombre = value;
					this.SendPropertyChanged("nombre");
				}
			}
		}

		[Column(Storage="_nombre_estudio", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string nombre_estudio
		{
			get
			{
				return this._nombre_estudio;
			}
			set
			{
				if ((this._nombre_estudio != value))
				{
					this.SendPropertyChanging();
					this._nombre_estudio = value;
					this.SendPropertyChanged("nombre_estudio");
				}
			}
		}

		/// <summary>
		/// Maps to VarChar(10), a limit only the database checks.
		/// </summary>
		[Column(Storage="_abreviatura", DbType="VarChar(10)")]
		public string abreviatura
		{
			get
			{
				return this._abreviatura;
			}
			set
			{
				if ((this._abreviatura != value))
				{
					this.SendPropertyChanging();
					this._abreviatura = value;
					this.SendPropertyChanged("abreviatura");
				}
			}
		}

		/// <summary>
		/// For nullable values != is the lifted comparison: null to null counts as equal and raises
		/// nothing, while null to 3 or 3 to null counts as a change.
		/// </summary>
		[Column(Storage="_orden", DbType="Int")]
		public System.Nullable<int> orden
		{
			get
			{
				return this._orden;
			}
			set
			{
				if ((this._orden != value))
				{
					this.SendPropertyChanging();
					this._orden = value;
					this.SendPropertyChanged("orden");
				}
			}
		}

		[Column(Storage="_tiempo_autoguardado", DbType="Int")]
		public System.Nullable<int> tiempo_autoguardado
		{
			get
			{
				return this._tiempo_autoguardado;
			}
			set
			{
				if ((this._tiempo_autoguardado != value))
				{
					this.SendPropertyChanging();
					this._tiempo_autoguardado = value;
					this.SendPropertyChanged("tiempo_autoguardado");
				}
			}
		}

		[Column(Storage="_manejo_tiempo", DbType="Int")]
		public System.Nullable<int> manejo_tiempo
		{
			get
			{
				return this._manejo_tiempo;
			}
			set
			{
				if ((this._manejo_tiempo != value))
				{
					this.SendPropertyChanging();
					this._manejo_tiempo = value;
					this.SendPropertyChanged("manejo_tiempo");
				}
			}
		}

		/// <summary>
		/// BigInt columns map to long, so these text and instruction ids may exceed the int range
		/// used by the Int columns.
		/// </summary>
		[Column(Storage="_id_instrucciones_cortas", DbType="BigInt")]
		public System.Nullable<long> id_instrucciones_cortas
		{
			get
			{
				return this._id_instrucciones_cortas;
			}
			set
			{
				if ((this._id_instrucciones_cortas != value))
				{
					this.SendPropertyChanging();
					this._id_instrucciones_cortas = value;
					this.SendPropertyChanged("id_instrucciones_cortas");
				}
			}
		}

		[Column(Storage="_id_instrucciones_largas", DbType="BigInt")]
		public System.Nullable<long> id_instrucciones_largas
		{
			get
			{
				return this._id_instrucciones_largas;
			}
			set
			{
				if ((this._id_instrucciones_largas != value))
				{
					this.SendPropertyChanging();
					this._id_instrucciones_largas = value;
					this.SendPropertyChanged("id_instrucciones_largas");
				}
			}
		}

		[Column(Storage="_columnas_por_renglon", DbType="Int")]
		public System.Nullable<int> columnas_por_renglon
		{
			get
			{
				return this._columnas_por_renglon;
			}
			set
			{
				if ((this._columnas_por_renglon != value))
				{
					this.SendPropertyChanging();
					this._columnas_por_renglon = value;
					this.SendPropertyChanged("columnas_por_renglon");
				}
			}
		}

		[Column(Storage="_id_pagina", DbType="Int")]
		public System.Nullable<int> id_pagina
		{
			get
			{
				return this._id_pagina;
			}
			set
			{
				if ((this._id_pagina != value))
				{
					this.SendPropertyChanging();
					this._id_pagina = value;
					this.SendPropertyChanged("id_pagina");
				}
			}
		}

		[Column(Storage="_id_texto_codigo", DbType="BigInt")]
		public System.Nullable<long> id_texto_codigo
		{
			get
			{
				return this._id_texto_codigo;
			}
			set
			{
				if ((this._id_texto_codigo != value))
				{
					this.SendPropertyChanging();
					this._id_texto_codigo = value;
					this.SendPropertyChanged("id_texto_codigo");
				}
			}
		}

		/// <summary>
		/// Bit columns map to bool?, so there are three states: true, false and null.
		/// </summary>
		[Column(Storage="_desplegar_instrucciones", DbType="Bit")]
		public System.Nullable<bool> desplegar_instrucciones
		{
			get
			{
				return this._desplegar_instrucciones;
			}
			set
			{
				if ((this._desplegar_instrucciones != value))
				{
					this.SendPropertyChanging();
					this._desplegar_instrucciones = value;
					this.SendPropertyChanged("desplegar_instrucciones");
				}
			}
		}

		[Column(Storage="_descripcion", DbType="VarChar(100)")]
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

		[Column(Storage="_bit_perfilable", DbType="Bit")]
		public System.Nullable<bool> bit_perfilable
		{
			get
			{
				return this._bit_perfilable;
			}
			set
			{
				if ((this._bit_perfilable != value))
				{
					this.SendPropertyChanging();
					this._bit_perfilable = value;
					this.SendPropertyChanged("bit_perfilable");
				}
			}
		}

		[Column(Storage="_id_pagina_captura", DbType="Int")]
		public System.Nullable<int> id_pagina_captura
		{
			get
			{
				return this._id_pagina_captura;
			}
			set
			{
				if ((this._id_pagina_captura != value))
				{
					this.SendPropertyChanging();
					this._id_pagina_captura = value;
					this.SendPropertyChanged("id_pagina_captura");
				}
			}
		}

		[Column(Storage="_integral", DbType="Bit")]
		public System.Nullable<bool> integral
		{
			get
			{
				return this._integral;
			}
			set
			{
				if ((this._integral != value))
				{
					this.SendPropertyChanging();
					this._integral = value;
					this.SendPropertyChanged("integral");
				}
			}
		}

		/// <summary>
		/// id_tipo_prueba is both a plain column and the key behind the Tipo_Prueba association.
		/// </summary>
		[Column(Storage="_id_tipo_prueba", DbType="Int")]
		public System.Nullable<int> id_tipo_prueba
		{
			get
			{
				return this._id_tipo_prueba;
			}
			set
			{
				if ((this._id_tipo_prueba != value))
				{
					// Once Tipo_Prueba has been loaded or assigned, changing the raw key is
					// refused with ForeignKeyReferenceAlreadyHasValueException, because key and
					// entity would then disagree; change the key by assigning Tipo_Prueba instead.
					if (this._Tipo_Prueba.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_tipo_prueba = value;
					this.SendPropertyChanged("id_tipo_prueba");
				}
			}
		}

		[Column(Storage="_bit_movil", DbType="Bit")]
		public System.Nullable<bool> bit_movil
		{
			get
			{
				return this._bit_movil;
			}
			set
			{
				if ((this._bit_movil != value))
				{
					this.SendPropertyChanging();
					this._bit_movil = value;
					this.SendPropertyChanged("bit_movil");
				}
			}
		}

		/// <summary>
		/// Key column for Texto1; it is guarded the same way, against _Texto1.
		/// </summary>
		[Column(Storage="_id_texto_nombre", DbType="BigInt")]
		public System.Nullable<long> id_texto_nombre
		{
			get
			{
				return this._id_texto_nombre;
			}
			set
			{
				if ((this._id_texto_nombre != value))
				{
					if (this._Texto1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_texto_nombre = value;
					this.SendPropertyChanged("id_texto_nombre");
				}
			}
		}

		/// <summary>
		/// Key column for Texto2, guarded against _Texto2.
		/// </summary>
		[Column(Storage="_id_texto_nomestudio", DbType="BigInt")]
		public System.Nullable<long> id_texto_nomestudio
		{
			get
			{
				return this._id_texto_nomestudio;
			}
			set
			{
				if ((this._id_texto_nomestudio != value))
				{
					if (this._Texto2.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_texto_nomestudio = value;
					this.SendPropertyChanged("id_texto_nomestudio");
				}
			}
		}

		/// <summary>
		/// Key column for the Texto association, guarded against _Texto.
		/// </summary>
		[Column(Storage="_id_texto_desc", DbType="BigInt")]
		public System.Nullable<long> id_texto_desc
		{
			get
			{
				return this._id_texto_desc;
			}
			set
			{
				if ((this._id_texto_desc != value))
				{
					if (this._Texto.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_texto_desc = value;
					this.SendPropertyChanged("id_texto_desc");
				}
			}
		}

		/// <summary>
		/// Child collection joined on id_prueba on both sides; the getter returns the live
		/// EntitySet, so adding to or removing from it triggers attach_Baremo or detach_Baremo.
		/// </summary>
		[Association(Name="Prueba_Baremo", Storage="_Baremo", ThisKey="id_prueba", OtherKey="id_prueba")]
		public EntitySet<Baremo> Baremo
		{
			get
			{
				return this._Baremo;
			}
			set
			{
				// Assign replaces the set's contents with the given sequence, so entities left out
				// go through detach and new ones through attach, rather than the field being
				// swapped.
				this._Baremo.Assign(value);
			}
		}

		[Association(Name="Prueba_Configuracion_Comp_Pruebas_Necesarias", Storage="_Configuracion_Comp_Pruebas_Necesarias", ThisKey="id_prueba", OtherKey="id_prueba")]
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

		[Association(Name="Prueba_Cuestionario", Storage="_Cuestionario", ThisKey="id_prueba", OtherKey="id_prueba")]
		public EntitySet<Cuestionario> Cuestionario
		{
			get
			{
				return this._Cuestionario;
			}
			set
			{
				this._Cuestionario.Assign(value);
			}
		}

		[Association(Name="Prueba_Empresa_Prueba", Storage="_Empresa_Prueba", ThisKey="id_prueba", OtherKey="id_prueba")]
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

		[Association(Name="Prueba_Interpretaciones_Abstracta", Storage="_Interpretaciones_Abstracta", ThisKey="id_prueba", OtherKey="id_prueba")]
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

		[Association(Name="Prueba_Interpretaciones_Beta", Storage="_Interpretaciones_Beta", ThisKey="id_prueba", OtherKey="id_prueba")]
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

		[Association(Name="Prueba_Interpretaciones_Gordon", Storage="_Interpretaciones_Gordon", ThisKey="id_prueba", OtherKey="id_prueba")]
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

		[Association(Name="Prueba_Interpretaciones_Raven", Storage="_Interpretaciones_Raven", ThisKey="id_prueba", OtherKey="id_prueba")]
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

		[Association(Name="Prueba_Interpretaciones_Terman", Storage="_Interpretaciones_Terman", ThisKey="id_prueba", OtherKey="id_prueba")]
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

		[Association(Name="Prueba_Normalizacion_Beta", Storage="_Normalizacion_Beta", ThisKey="id_prueba", OtherKey="id_prueba")]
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

		[Association(Name="Prueba_Prueba_Configuracion_Psi", Storage="_Prueba_Configuracion_Psi", ThisKey="id_prueba", OtherKey="id_prueba")]
		public EntitySet<Prueba_Configuracion_Psi> Prueba_Configuracion_Psi
		{
			get
			{
				return this._Prueba_Configuracion_Psi;
			}
			set
			{
				this._Prueba_Configuracion_Psi.Assign(value);
			}
		}

		[Association(Name="Prueba_Rangos_percentil", Storage="_Rangos_percentil", ThisKey="id_prueba", OtherKey="id_prueba")]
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

		[Association(Name="Prueba_Var_Psicometricas", Storage="_Var_Psicometricas", ThisKey="id_prueba", OtherKey="id_prueba")]
		public EntitySet<Var_Psicometricas> Var_Psicometricas
		{
			get
			{
				return this._Var_Psicometricas;
			}
			set
			{
				this._Var_Psicometricas.Assign(value);
			}
		}

		/// <summary>
		/// IsForeignKey marks this side as the holder of the key: id_texto_desc on this row refers
		/// to id_texto on the Texto row.
		/// </summary>
		[Association(Name="Texto_Prueba", Storage="_Texto", ThisKey="id_texto_desc", OtherKey="id_texto", IsForeignKey=true)]
		public Texto Texto
		{
			get
			{
				return this._Texto.Entity;
			}
			set
			{
				// The previous entity is captured first so it can be unlinked after the reference
				// is cleared.
				Texto previousValue = this._Texto.Entity;
				// The block also runs when the reference was never loaded or assigned, so
				// assigning null to a fresh object still marks the link as assigned and sets
				// id_texto_desc to null.
				if (((previousValue != value) 
							|| (this._Texto.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removing this object from the old
						// Texto's Prueba set; if that removal calls back into this setter, it
						// finds no previous entity and the equality check ends the call.
						this._Texto.Entity = null;
						// Keeps the other side consistent: the old Texto no longer lists this
						// Prueba.
						previousValue.Prueba.Remove(this);
					}
					// The new entity is stored before being added on the other side, so any call
					// back into this setter sees the same value already in place and stops.
					this._Texto.Entity = value;
					if ((value != null))
					{
						// Adds this object to the new Texto's Prueba collection so both ends of
						// the link agree.
						value.Prueba.Add(this);
						// The key field is written directly, not through id_texto_desc, because
						// that setter would throw now that _Texto holds an assigned value; no
						// change event is raised for id_texto_desc itself.
						this._id_texto_desc = value.id_texto;
					}
					else
					{
						// Clearing the link also nulls the key, so the row will save with no
						// Texto.
						this._id_texto_desc = default(Nullable<long>);
					}
					// Only the association name is reported as changed, even though the key column
					// changed with it.
					this.SendPropertyChanged("Texto");
				}
			}
		}

		/// <summary>
		/// Same pattern as Texto, but through _Texto1, the Prueba1 collection on Texto and the
		/// id_texto_nombre key.
		/// </summary>
		[Association(Name="Texto_Prueba1", Storage="_Texto1", ThisKey="id_texto_nombre", OtherKey="id_texto", IsForeignKey=true)]
		public Texto Texto1
		{
			get
			{
				return this._Texto1.Entity;
			}
			set
			{
				Texto previousValue = this._Texto1.Entity;
				if (((previousValue != value) 
							|| (this._Texto1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Texto1.Entity = null;
						previousValue.Prueba1.Remove(this);
					}
					this._Texto1.Entity = value;
					if ((value != null))
					{
						value.Prueba1.Add(this);
						this._id_texto_nombre = value.id_texto;
					}
					else
					{
						this._id_texto_nombre = default(Nullable<long>);
					}
					this.SendPropertyChanged("Texto1");
				}
			}
		}

		/// <summary>
		/// Same pattern as Texto, but through _Texto2, the Prueba2 collection on Texto and the
		/// id_texto_nomestudio key.
		/// </summary>
		[Association(Name="Texto_Prueba2", Storage="_Texto2", ThisKey="id_texto_nomestudio", OtherKey="id_texto", IsForeignKey=true)]
		public Texto Texto2
		{
			get
			{
				return this._Texto2.Entity;
			}
			set
			{
				Texto previousValue = this._Texto2.Entity;
				if (((previousValue != value) 
							|| (this._Texto2.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Texto2.Entity = null;
						previousValue.Prueba2.Remove(this);
					}
					this._Texto2.Entity = value;
					if ((value != null))
					{
						value.Prueba2.Add(this);
						this._id_texto_nomestudio = value.id_texto;
					}
					else
					{
						this._id_texto_nomestudio = default(Nullable<long>);
					}
					this.SendPropertyChanged("Texto2");
				}
			}
		}

		/// <summary>
		/// Links through id_tipo_prueba, an int key, unlike the three Texto links, which use long
		/// keys.
		/// </summary>
		[Association(Name="Tipo_Prueba_Prueba", Storage="_Tipo_Prueba", ThisKey="id_tipo_prueba", OtherKey="id_tipo_prueba", IsForeignKey=true)]
		public Tipo_Prueba Tipo_Prueba
		{
			get
			{
				return this._Tipo_Prueba.Entity;
			}
			set
			{
				Tipo_Prueba previousValue = this._Tipo_Prueba.Entity;
				if (((previousValue != value) 
							|| (this._Tipo_Prueba.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Tipo_Prueba.Entity = null;
						// Unlinks this object from the previous Tipo_Prueba's Prueba set after
						// clearing the reference, so a call back into this setter finds nothing to
						// remove.
						previousValue.Prueba.Remove(this);
					}
					this._Tipo_Prueba.Entity = value;
					if ((value != null))
					{
						value.Prueba.Add(this);
						// Written to the field directly, since the id_tipo_prueba setter would
						// throw once _Tipo_Prueba is assigned.
						this._id_tipo_prueba = value.id_tipo_prueba;
					}
					else
					{
						// Removing the type nulls the key, so the row will save with no
						// Tipo_Prueba.
						this._id_tipo_prueba = default(Nullable<int>);
					}
					this.SendPropertyChanged("Tipo_Prueba");
				}
			}
		}

		/// <summary>
		/// Raised before any tracked change, always with the shared empty-name argument.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// Raised after a change, with the name of the column or association property.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Virtual, so a derived class can add work to every change notification.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscriber, the event is null and nothing is raised.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Unlike the changing event, this allocates a new argument object on each call so it can
		/// carry the property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Called by the Baremo EntitySet when an entity is added; setting entity.Prueba links the
		/// child back to this object so both ends agree.
		/// </summary>
		private void attach_Baremo(Baremo entity)
		{
			// Raised first because adding a child counts as a change to this object for tracking
			// purposes.
			this.SendPropertyChanging();
			entity.Prueba = this;
		}

		/// <summary>
		/// Called when an entity leaves the Baremo set; setting entity.Prueba to null unlinks the
		/// child from this object.
		/// </summary>
		private void detach_Baremo(Baremo entity)
		{
			this.SendPropertyChanging();
			entity.Prueba = null;
		}

		/// <summary>
		/// Same callback pair as Baremo, for the Configuracion_Comp_Pruebas_Necesarias collection.
		/// </summary>
		private void attach_Configuracion_Comp_Pruebas_Necesarias(Configuracion_Comp_Pruebas_Necesarias entity)
		{
			this.SendPropertyChanging();
			entity.Prueba = this;
		}

		private void detach_Configuracion_Comp_Pruebas_Necesarias(Configuracion_Comp_Pruebas_Necesarias entity)
		{
			this.SendPropertyChanging();
			entity.Prueba = null;
		}

		/// <summary>
		/// Same callback pair, for Cuestionario.
		/// </summary>
		private void attach_Cuestionario(Cuestionario entity)
		{
			this.SendPropertyChanging();
			entity.Prueba = this;
		}

		private void detach_Cuestionario(Cuestionario entity)
		{
			this.SendPropertyChanging();
			entity.Prueba = null;
		}

		/// <summary>
		/// Same callback pair, for Empresa_Prueba.
		/// </summary>
		private void attach_Empresa_Prueba(Empresa_Prueba entity)
		{
			this.SendPropertyChanging();
			entity.Prueba = this;
		}

		private void detach_Empresa_Prueba(Empresa_Prueba entity)
		{
			this.SendPropertyChanging();
			entity.Prueba = null;
		}

		/// <summary>
		/// The next five pairs repeat the pattern for the Interpretaciones and Normalizacion
		/// collections.
		/// </summary>
		private void attach_Interpretaciones_Abstracta(Interpretaciones_Abstracta entity)
		{
			this.SendPropertyChanging();
			entity.Prueba = this;
		}

		private void detach_Interpretaciones_Abstracta(Interpretaciones_Abstracta entity)
		{
			this.SendPropertyChanging();
			entity.Prueba = null;
		}

		private void attach_Interpretaciones_Beta(Interpretaciones_Beta entity)
		{
			this.SendPropertyChanging();
			entity.Prueba = this;
		}

		private void detach_Interpretaciones_Beta(Interpretaciones_Beta entity)
		{
			this.SendPropertyChanging();
			entity.Prueba = null;
		}

		private void attach_Interpretaciones_Gordon(Interpretaciones_Gordon entity)
		{
			this.SendPropertyChanging();
			entity.Prueba = this;
		}

		private void detach_Interpretaciones_Gordon(Interpretaciones_Gordon entity)
		{
			this.SendPropertyChanging();
			entity.Prueba = null;
		}

		private void attach_Interpretaciones_Raven(Interpretaciones_Raven entity)
		{
			this.SendPropertyChanging();
			entity.Prueba = this;
		}

		private void detach_Interpretaciones_Raven(Interpretaciones_Raven entity)
		{
			this.SendPropertyChanging();
			entity.Prueba = null;
		}

		private void attach_Interpretaciones_Terman(Interpretaciones_Terman entity)
		{
			this.SendPropertyChanging();
			entity.Prueba = this;
		}

		private void detach_Interpretaciones_Terman(Interpretaciones_Terman entity)
		{
			this.SendPropertyChanging();
			entity.Prueba = null;
		}

		private void attach_Normalizacion_Beta(Normalizacion_Beta entity)
		{
			this.SendPropertyChanging();
			entity.Prueba = this;
		}

		private void detach_Normalizacion_Beta(Normalizacion_Beta entity)
		{
			this.SendPropertyChanging();
			entity.Prueba = null;
		}

		/// <summary>
		/// Same callback pair, for Prueba_Configuracion_Psi.
		/// </summary>
		private void attach_Prueba_Configuracion_Psi(Prueba_Configuracion_Psi entity)
		{
			this.SendPropertyChanging();
			entity.Prueba = this;
		}

		private void detach_Prueba_Configuracion_Psi(Prueba_Configuracion_Psi entity)
		{
			this.SendPropertyChanging();
			entity.Prueba = null;
		}

		/// <summary>
		/// Same callback pair, for Rangos_percentil.
		/// </summary>
		private void attach_Rangos_percentil(Rangos_percentil entity)
		{
			this.SendPropertyChanging();
			entity.Prueba = this;
		}

		private void detach_Rangos_percentil(Rangos_percentil entity)
		{
			this.SendPropertyChanging();
			entity.Prueba = null;
		}

		/// <summary>
		/// Last pair, for Var_Psicometricas; as in each pair, attach sets the child's Prueba to
		/// this object and detach sets it to null.
		/// </summary>
		private void attach_Var_Psicometricas(Var_Psicometricas entity)
		{
			this.SendPropertyChanging();
			entity.Prueba = this;
		}

		private void detach_Var_Psicometricas(Var_Psicometricas entity)
		{
			this.SendPropertyChanging();
			entity.Prueba = null;
		}
	}
}
#pragma warning restore 1591
