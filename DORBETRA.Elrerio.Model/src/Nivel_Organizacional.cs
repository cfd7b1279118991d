  /*
   * Holds one organizational-level row as an object LINQ to SQL can load, track and write back.
   * Each scalar setter compares the new value with the stored one and, only when they differ,
   * raises PropertyChanging, writes the field, then raises PropertyChanged with the property's
   * name. Child rows live in EntitySet collections built in the constructor, each wired to a
   * private attach and detach pair. When a child is added to or removed from a set, the matching
   * callback first raises PropertyChanging on this level and then points the child's
   * back-reference at this object or clears it, so both ends agree in memory. The two Puesto
   * collections share their key columns and differ only in which back-reference property on Puesto
   * their callbacks set.
   */
  #pragma warning disable 1591

namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Maps one row of ElrerioUser.Nivel_Organizacional for LINQ to SQL. Column properties raise
	/// PropertyChanging before a write and PropertyChanged after it, so the DataContext can track
	/// edits and submit them. The EntitySet properties hold the child rows that refer back to this
	/// level through id_nivel_organizacional.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Nivel_Organizacional")]
	public class Nivel_Organizacional : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every instance and every SendPropertyChanging call, so raising the changing
		/// notification allocates nothing. Because the same arguments go out for every property, a
		/// PropertyChanging handler cannot tell from them which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backs the primary key. On a new object it holds 0 until the database assigns a value and
		/// the mapping copies it back after insert.
		/// </summary>
		private int _id_nivel_organizacional;
		
		private string _nombre;
		
		private string _descripcion;
		
		private System.Nullable<bool> _bit_generico;
		
		private System.Nullable<int> _id_persona_crea;
		
		private System.Nullable<System.DateTime> _fecha_creacion;
		
		private System.Nullable<int> _id_persona_modifica;
		
		private System.Nullable<System.DateTime> _fecha_modificacion;
		
		/// <summary>
		/// A plain int rather than a bool, mapped to a NOT NULL column. A new object holds 0 until
		/// set, and nothing here limits it to 0 and 1.
		/// </summary>
		private int _bit_publico;
		
		private System.Nullable<int> _id_nivel_basado;
		
		private System.Nullable<bool> _bilingue;
		
		private EntitySet<Baremo_Equivalente_Nivel> _Baremo_Equivalente_Nivel;
		
		private EntitySet<Historia_Nivel_Organizacional> _Historia_Nivel_Organizacional;
		
		private EntitySet<Modelo_Competencias_Nivel> _Modelo_Competencias_Nivel;
		
		private EntitySet<Rango_Color> _Rango_Color;
		
		private EntitySet<Resultado_Curso_Desarrollo_Personal> _Resultado_Curso_Desarrollo_Personal;
		
		private EntitySet<Curso_Nivel_Organizacional> _Curso_Nivel_Organizacional;
		
		private EntitySet<Lectura_Nivel_Organizacional> _Lectura_Nivel_Organizacional;
		
		private EntitySet<Recomendacion_Desarrollo_Nivel_Organizacional> _Recomendacion_Desarrollo_Nivel_Organizacional;
		
		private EntitySet<Resultado_Curso_Persona_Proceso> _Resultado_Curso_Persona_Proceso;
		
		private EntitySet<Resultado_Lectura_Persona_Proceso> _Resultado_Lectura_Persona_Proceso;
		
		private EntitySet<Resultado_Recomendacion_Persona_Proceso> _Resultado_Recomendacion_Persona_Proceso;
		
		private EntitySet<Empresa_Nivel_Org> _Empresa_Nivel_Org;
		
		private EntitySet<Historia_Puesto> _Historia_Puesto;
		
		/// <summary>
		/// Children in this collection are linked back through Puesto.Nivel_Organizacional, as
		/// attach_Puesto shows.
		/// </summary>
		private EntitySet<Puesto> _Puesto;
		
		/// <summary>
		/// A second, independent collection of the same Puesto type. Its callbacks write
		/// Puesto.Nivel_Organizacional1 instead, so a Puesto can refer to a level through two
		/// distinct references.
		/// </summary>
		private EntitySet<Puesto> _Puesto1;
		
		private EntitySet<Descriptor_Competencia> _Descriptor_Competencia;
		
		private EntitySet<Interpretacion_Competencias> _Interpretacion_Competencias;

    
		/// <summary>
		/// Creates every child collection up front and hands each one its attach and detach
		/// callbacks. The association getters return these fields directly, so on a new object no
		/// collection is null and none exists without its callbacks.
		/// </summary>
		public Nivel_Organizacional()
		{
			// Each EntitySet gets two delegates: the first runs when an entity is added to the set
			// and the second when one is removed. This is how a child's back-reference is kept in
			// step with its membership.
			this._Baremo_Equivalente_Nivel = new EntitySet<Baremo_Equivalente_Nivel>(new Action<Baremo_Equivalente_Nivel>(this.attach_Baremo_Equivalente_Nivel), new Action<Baremo_Equivalente_Nivel>(this.detach_Baremo_Equivalente_Nivel));
			this._Historia_Nivel_Organizacional = new EntitySet<Historia_Nivel_Organizacional>(new Action<Historia_Nivel_Organizacional>(this.attach_Historia_Nivel_Organizacional), new Action<Historia_Nivel_Organizacional>(this.detach_Historia_Nivel_Organizacional));
			this._Modelo_Competencias_Nivel = new EntitySet<Modelo_Competencias_Nivel>(new Action<Modelo_Competencias_Nivel>(this.attach_Modelo_Competencias_Nivel), new Action<Modelo_Competencias_Nivel>(this.detach_Modelo_Competencias_Nivel));
			this._Rango_Color = new EntitySet<Rango_Color>(new Action<Rango_Color>(this.attach_Rango_Color), new Action<Rango_Color>(this.detach_Rango_Color));
			this._Resultado_Curso_Desarrollo_Personal = new EntitySet<Resultado_Curso_Desarrollo_Personal>(new Action<Resultado_Curso_Desarrollo_Personal>(this.attach_Resultado_Curso_Desarrollo_Personal), new Action<Resultado_Curso_Desarrollo_Personal>(this.detach_Resultado_Curso_Desarrollo_Personal));
			this._Curso_Nivel_Organizacional = new EntitySet<Curso_Nivel_Organizacional>(new Action<Curso_Nivel_Organizacional>(this.attach_Curso_Nivel_Organizacional), new Action<Curso_Nivel_Organizacional>(this.detach_Curso_Nivel_Organizacional));
			this._Lectura_Nivel_Organizacional = new EntitySet<Lectura_Nivel_Organizacional>(new Action<Lectura_Nivel_Organizacional>(this.attach_Lectura_Nivel_Organizacional), new Action<Lectura_Nivel_Organizacional>(this.detach_Lectura_Nivel_Organizacional));
			this._Recomendacion_Desarrollo_Nivel_Organizacional = new EntitySet<Recomendacion_Desarrollo_Nivel_Organizacional>(new Action<Recomendacion_Desarrollo_Nivel_Organizacional>(this.attach_Recomendacion_Desarrollo_Nivel_Organizacional), new Action<Recomendacion_Desarrollo_Nivel_Organizacional>(this.detach_Recomendacion_Desarrollo_Nivel_Organizacional));
			this._Resultado_Curso_Persona_Proceso = new EntitySet<Resultado_Curso_Persona_Proceso>(new Action<Resultado_Curso_Persona_Proceso>(this.attach_Resultado_Curso_Persona_Proceso), new Action<Resultado_Curso_Persona_Proceso>(this.detach_Resultado_Curso_Persona_Proceso));
			this._Resultado_Lectura_Persona_Proceso = new EntitySet<Resultado_Lectura_Persona_Proceso>(new Action<Resultado_Lectura_Persona_Proceso>(this.attach_Resultado_Lectura_Persona_Proceso), new Action<Resultado_Lectura_Persona_Proceso>(this.detach_Resultado_Lectura_Persona_Proceso));
			this._Resultado_Recomendacion_Persona_Proceso = new EntitySet<Resultado_Recomendacion_Persona_Proceso>(new Action<Resultado_Recomendacion_Persona_Proceso>(this.attach_Resultado_Recomendacion_Persona_Proceso), new Action<Resultado_Recomendacion_Persona_Proceso>(this.detach_Resultado_Recomendacion_Persona_Proceso));
			this._Empresa_Nivel_Org = new EntitySet<Empresa_Nivel_Org>(new Action<Empresa_Nivel_Org>(this.attach_Empresa_Nivel_Org), new Action<Empresa_Nivel_Org>(this.detach_Empresa_Nivel_Org));
			this._Historia_Puesto = new EntitySet<Historia_Puesto>(new Action<Historia_Puesto>(this.attach_Historia_Puesto), new Action<Historia_Puesto>(this.detach_Historia_Puesto));
			this._Puesto = new EntitySet<Puesto>(new Action<Puesto>(this.attach_Puesto), new Action<Puesto>(this.detach_Puesto));
			// Built like the Puesto set above but bound to attach_Puesto1 and detach_Puesto1, so
			// membership here drives Nivel_Organizacional1.
			this._Puesto1 = new EntitySet<Puesto>(new Action<Puesto>(this.attach_Puesto1), new Action<Puesto>(this.detach_Puesto1));
			this._Descriptor_Competencia = new EntitySet<Descriptor_Competencia>(new Action<Descriptor_Competencia>(this.attach_Descriptor_Competencia), new Action<Descriptor_Competencia>(this.detach_Descriptor_Competencia));
			this._Interpretacion_Competencias = new EntitySet<Interpretacion_Competencias>(new Action<Interpretacion_Competencias>(this.attach_Interpretacion_Competencias), new Action<Interpretacion_Competencias>(this.detach_Interpretacion_Competencias));
		}
		
		/// <summary>
		/// Identity primary key. IsDbGenerated with AutoSync.OnInsert makes LINQ to SQL copy the
		/// generated number back into the object after an insert. Because Storage names the field,
		/// LINQ to SQL can write it without going through the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_nivel_organizacional", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_nivel_organizacional
		{
			get
			{
				return this._id_nivel_organizacional;
			}
			set
			{
				// The setter acts only when the value differs. Assigning the current value, for
				// example 5 over 5, raises no events, so change tracking sees no edit.
				if ((this._id_nivel_organizacional != value))
				{
					// PropertyChanging must go out before the field is written so listeners such
					// as a DataContext can capture the old value. Swapping these two lines would
					// hand them the new value instead.
					this.SendPropertyChanging();
					this._id_nivel_organizacional = value;
					this.SendPropertyChanged("id_nivel_organizacional");
				}
			}
		}
		
		/// <summary>
		/// The VarChar(50) length exists only in the mapping. The setter accepts null and strings
		/// of any length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre", DbType="VarChar(50)")]
		public string nombre
		{
			get
			{
				return this._nombre;
			}
			set
			{
				// String != compares characters, not references. Assigning a different string
				// object with the same text raises nothing, while going from null to "A" counts as
				// a change.
				if ((this._nombre != value))
				{
					this.SendPropertyChanging();
					this._nombre = value;
					this.SendPropertyChanged("nombre");
				}
			}
		}
		
		/// <summary>
		/// Mapped as VarChar(800). As with nombre, no length is checked here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descripcion", DbType="VarChar(800)")]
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
		
		/// <summary>
		/// A nullable bool, so it has three states: null, false and true.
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
				// Lifted != treats null and false as different. Going from null to false raises
				// both events, while setting false over false raises none.
				if ((this._bit_generico != value))
				{
					this.SendPropertyChanging();
					this._bit_generico = value;
					this.SendPropertyChanged("bit_generico");
				}
			}
		}
		
		/// <summary>
		/// A nullable id with no association on this class. It is stored and tracked like any other
		/// scalar.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona_crea", DbType="Int")]
		public System.Nullable<int> id_persona_crea
		{
			get
			{
				return this._id_persona_crea;
			}
			set
			{
				if ((this._id_persona_crea != value))
				{
					this.SendPropertyChanging();
					this._id_persona_crea = value;
					this.SendPropertyChanged("id_persona_crea");
				}
			}
		}
		
		/// <summary>
		/// Nothing in this class fills in fecha_creacion or fecha_modificacion. They change only
		/// when something assigns them, through the same compare-then-notify setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_creacion", DbType="DateTime")]
		public System.Nullable<System.DateTime> fecha_creacion
		{
			get
			{
				return this._fecha_creacion;
			}
			set
			{
				if ((this._fecha_creacion != value))
				{
					this.SendPropertyChanging();
					this._fecha_creacion = value;
					this.SendPropertyChanged("fecha_creacion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona_modifica", DbType="Int")]
		public System.Nullable<int> id_persona_modifica
		{
			get
			{
				return this._id_persona_modifica;
			}
			set
			{
				if ((this._id_persona_modifica != value))
				{
					this.SendPropertyChanging();
					this._id_persona_modifica = value;
					this.SendPropertyChanged("id_persona_modifica");
				}
			}
		}
		
		/// <summary>
		/// Independent of id_persona_modifica. Setting one never updates the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_modificacion", DbType="DateTime")]
		public System.Nullable<System.DateTime> fecha_modificacion
		{
			get
			{
				return this._fecha_modificacion;
			}
			set
			{
				if ((this._fecha_modificacion != value))
				{
					this.SendPropertyChanging();
					this._fecha_modificacion = value;
					this.SendPropertyChanged("fecha_modificacion");
				}
			}
		}
		
		/// <summary>
		/// Because the type is a non-nullable int, the != check is a plain integer comparison.
		/// Writing 0 to a fresh object therefore raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_publico", DbType="Int NOT NULL")]
		public int bit_publico
		{
			get
			{
				return this._bit_publico;
			}
			set
			{
				if ((this._bit_publico != value))
				{
					this.SendPropertyChanging();
					this._bit_publico = value;
					this.SendPropertyChanged("bit_publico");
				}
			}
		}
		
		/// <summary>
		/// A nullable int with no navigation property here. Setting it changes only this number,
		/// not any loaded object. Null compares unequal to every number, so switching between null
		/// and a value always raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_nivel_basado", DbType="Int")]
		public System.Nullable<int> id_nivel_basado
		{
			get
			{
				return this._id_nivel_basado;
			}
			set
			{
				if ((this._id_nivel_basado != value))
				{
					this.SendPropertyChanging();
					this._id_nivel_basado = value;
					this.SendPropertyChanged("id_nivel_basado");
				}
			}
		}
		
		/// <summary>
		/// Follows the same three-state nullable bool pattern as bit_generico.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bilingue", DbType="Bit")]
		public System.Nullable<bool> bilingue
		{
			get
			{
				return this._bilingue;
			}
			set
			{
				if ((this._bilingue != value))
				{
					this.SendPropertyChanging();
					this._bilingue = value;
					this.SendPropertyChanged("bilingue");
				}
			}
		}
		
		/// <summary>
		/// ThisKey and OtherKey both name id_nivel_organizacional. A child row belongs to this
		/// level when its id_nivel_organizacional equals this object's primary key, and every
		/// association below uses the same pairing.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Organizacional_Baremo_Equivalente_Nivel", Storage="_Baremo_Equivalente_Nivel", ThisKey="id_nivel_organizacional", OtherKey="id_nivel_organizacional")]
		public EntitySet<Baremo_Equivalente_Nivel> Baremo_Equivalente_Nivel
		{
			get
			{
				return this._Baremo_Equivalente_Nivel;
			}
			set
			{
				// Assign loads the given entities into the existing EntitySet rather than
				// replacing the field. The attach and detach callbacks wired in the constructor
				// therefore stay attached to the collection the getter returns.
				this._Baremo_Equivalente_Nivel.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Organizacional_Historia_Nivel_Organizacional", Storage="_Historia_Nivel_Organizacional", ThisKey="id_nivel_organizacional", OtherKey="id_nivel_organizacional")]
		public EntitySet<Historia_Nivel_Organizacional> Historia_Nivel_Organizacional
		{
			get
			{
				return this._Historia_Nivel_Organizacional;
			}
			set
			{
				this._Historia_Nivel_Organizacional.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Organizacional_Modelo_Competencias_Nivel", Storage="_Modelo_Competencias_Nivel", ThisKey="id_nivel_organizacional", OtherKey="id_nivel_organizacional")]
		public EntitySet<Modelo_Competencias_Nivel> Modelo_Competencias_Nivel
		{
			get
			{
				return this._Modelo_Competencias_Nivel;
			}
			set
			{
				this._Modelo_Competencias_Nivel.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Organizacional_Rango_Color", Storage="_Rango_Color", ThisKey="id_nivel_organizacional", OtherKey="id_nivel_organizacional")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Organizacional_Resultado_Curso_Desarrollo_Personal", Storage="_Resultado_Curso_Desarrollo_Personal", ThisKey="id_nivel_organizacional", OtherKey="id_nivel_organizacional")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Organizacional_Curso_Nivel_Organizacional", Storage="_Curso_Nivel_Organizacional", ThisKey="id_nivel_organizacional", OtherKey="id_nivel_organizacional")]
		public EntitySet<Curso_Nivel_Organizacional> Curso_Nivel_Organizacional
		{
			get
			{
				return this._Curso_Nivel_Organizacional;
			}
			set
			{
				this._Curso_Nivel_Organizacional.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Organizacional_Lectura_Nivel_Organizacional", Storage="_Lectura_Nivel_Organizacional", ThisKey="id_nivel_organizacional", OtherKey="id_nivel_organizacional")]
		public EntitySet<Lectura_Nivel_Organizacional> Lectura_Nivel_Organizacional
		{
			get
			{
				return this._Lectura_Nivel_Organizacional;
			}
			set
			{
				this._Lectura_Nivel_Organizacional.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Organizacional_Recomendacion_Desarrollo_Nivel_Organizacional", Storage="_Recomendacion_Desarrollo_Nivel_Organizacional", ThisKey="id_nivel_organizacional", OtherKey="id_nivel_organizacional")]
		public EntitySet<Recomendacion_Desarrollo_Nivel_Organizacional> Recomendacion_Desarrollo_Nivel_Organizacional
		{
			get
			{
				return this._Recomendacion_Desarrollo_Nivel_Organizacional;
			}
			set
			{
				this._Recomendacion_Desarrollo_Nivel_Organizacional.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Organizacional_Resultado_Curso_Persona_Proceso", Storage="_Resultado_Curso_Persona_Proceso", ThisKey="id_nivel_organizacional", OtherKey="id_nivel_organizacional")]
		public EntitySet<Resultado_Curso_Persona_Proceso> Resultado_Curso_Persona_Proceso
		{
			get
			{
				return this._Resultado_Curso_Persona_Proceso;
			}
			set
			{
				this._Resultado_Curso_Persona_Proceso.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Organizacional_Resultado_Lectura_Persona_Proceso", Storage="_Resultado_Lectura_Persona_Proceso", ThisKey="id_nivel_organizacional", OtherKey="id_nivel_organizacional")]
		public EntitySet<Resultado_Lectura_Persona_Proceso> Resultado_Lectura_Persona_Proceso
		{
			get
			{
				return this._Resultado_Lectura_Persona_Proceso;
			}
			set
			{
				this._Resultado_Lectura_Persona_Proceso.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Organizacional_Resultado_Recomendacion_Persona_Proceso", Storage="_Resultado_Recomendacion_Persona_Proceso", ThisKey="id_nivel_organizacional", OtherKey="id_nivel_organizacional")]
		public EntitySet<Resultado_Recomendacion_Persona_Proceso> Resultado_Recomendacion_Persona_Proceso
		{
			get
			{
				return this._Resultado_Recomendacion_Persona_Proceso;
			}
			set
			{
				this._Resultado_Recomendacion_Persona_Proceso.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Organizacional_Empresa_Nivel_Org", Storage="_Empresa_Nivel_Org", ThisKey="id_nivel_organizacional", OtherKey="id_nivel_organizacional")]
		public EntitySet<Empresa_Nivel_Org> Empresa_Nivel_Org
		{
			get
			{
				return this._Empresa_Nivel_Org;
			}
			set
			{
				this._Empresa_Nivel_Org.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Organizacional_Historia_Puesto", Storage="_Historia_Puesto", ThisKey="id_nivel_organizacional", OtherKey="id_nivel_organizacional")]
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
		/// Paired with Puesto1 below. Both associations use the same key columns and are told apart
		/// only by their Name and by which back-reference their callbacks set.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Organizacional_Puesto", Storage="_Puesto", ThisKey="id_nivel_organizacional", OtherKey="id_nivel_organizacional")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Organizacional_Puesto1", Storage="_Puesto1", ThisKey="id_nivel_organizacional", OtherKey="id_nivel_organizacional")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Organizacional_Descriptor_Competencia", Storage="_Descriptor_Competencia", ThisKey="id_nivel_organizacional", OtherKey="id_nivel_organizacional")]
		public EntitySet<Descriptor_Competencia> Descriptor_Competencia
		{
			get
			{
				return this._Descriptor_Competencia;
			}
			set
			{
				this._Descriptor_Competencia.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Organizacional_Interpretacion_Competencias", Storage="_Interpretacion_Competencias", ThisKey="id_nivel_organizacional", OtherKey="id_nivel_organizacional")]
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
		
		/// <summary>
		/// Raised before a column value changes and before a child is attached or detached, always
		/// with the shared emptyChangingEventArgs instance.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a column value changes and carries that property's name. Attaching or
		/// detaching children raises only PropertyChanging, never this event.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		
		/// <summary>
		/// Virtual, so a derived class can add work around the notification. The null check skips
		/// raising the event when no handler is subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds fresh arguments on each call carrying the property name, unlike
		/// SendPropertyChanging, which reuses one instance.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        /// <summary>
        /// Runs when an entity is added to Baremo_Equivalente_Nivel: it raises this object's
        /// PropertyChanging and then sets the child's Nivel_Organizacional to this object. Every
        /// other attach_ method follows the same two steps for its own collection.
        /// </summary>
        private void attach_Baremo_Equivalente_Nivel(Baremo_Equivalente_Nivel entity)
		{
			// Notifying before the child is touched lets listeners record this object's state
			// before the relationship changes.
			this.SendPropertyChanging();
			entity.Nivel_Organizacional = this;
		}
		
		/// <summary>
		/// Runs when an entity leaves the set. After the changing notification, the child's
		/// Nivel_Organizacional is set to null, leaving it with no parent object in memory. Every
		/// other detach_ method does the same for its own collection.
		/// </summary>
		private void detach_Baremo_Equivalente_Nivel(Baremo_Equivalente_Nivel entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional = null;
		}
		
		private void attach_Historia_Nivel_Organizacional(Historia_Nivel_Organizacional entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional = this;
		}
		
		private void detach_Historia_Nivel_Organizacional(Historia_Nivel_Organizacional entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional = null;
		}
		
		private void attach_Modelo_Competencias_Nivel(Modelo_Competencias_Nivel entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional = this;
		}
		
		private void detach_Modelo_Competencias_Nivel(Modelo_Competencias_Nivel entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional = null;
		}
		
		private void attach_Rango_Color(Rango_Color entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional = this;
		}
		
		private void detach_Rango_Color(Rango_Color entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional = null;
		}
		
		private void attach_Resultado_Curso_Desarrollo_Personal(Resultado_Curso_Desarrollo_Personal entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional = this;
		}
		
		private void detach_Resultado_Curso_Desarrollo_Personal(Resultado_Curso_Desarrollo_Personal entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional = null;
		}
		
		private void attach_Curso_Nivel_Organizacional(Curso_Nivel_Organizacional entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional = this;
		}
		
		private void detach_Curso_Nivel_Organizacional(Curso_Nivel_Organizacional entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional = null;
		}
		
		private void attach_Lectura_Nivel_Organizacional(Lectura_Nivel_Organizacional entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional = this;
		}
		
		private void detach_Lectura_Nivel_Organizacional(Lectura_Nivel_Organizacional entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional = null;
		}
		
		private void attach_Recomendacion_Desarrollo_Nivel_Organizacional(Recomendacion_Desarrollo_Nivel_Organizacional entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional = this;
		}
		
		private void detach_Recomendacion_Desarrollo_Nivel_Organizacional(Recomendacion_Desarrollo_Nivel_Organizacional entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional = null;
		}
		
		private void attach_Resultado_Curso_Persona_Proceso(Resultado_Curso_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional = this;
		}
		
		private void detach_Resultado_Curso_Persona_Proceso(Resultado_Curso_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional = null;
		}
		
		private void attach_Resultado_Lectura_Persona_Proceso(Resultado_Lectura_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional = this;
		}
		
		private void detach_Resultado_Lectura_Persona_Proceso(Resultado_Lectura_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional = null;
		}
		
		private void attach_Resultado_Recomendacion_Persona_Proceso(Resultado_Recomendacion_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional = this;
		}
		
		private void detach_Resultado_Recomendacion_Persona_Proceso(Resultado_Recomendacion_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional = null;
		}
		
		private void attach_Empresa_Nivel_Org(Empresa_Nivel_Org entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional = this;
		}
		
		private void detach_Empresa_Nivel_Org(Empresa_Nivel_Org entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional = null;
		}
		
		private void attach_Historia_Puesto(Historia_Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional = this;
		}
		
		private void detach_Historia_Puesto(Historia_Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional = null;
		}
		
		private void attach_Puesto(Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional = this;
		}
		
		private void detach_Puesto(Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional = null;
		}
		
		/// <summary>
		/// Unlike attach_Puesto, this writes Nivel_Organizacional1 and leaves the child's
		/// Nivel_Organizacional untouched.
		/// </summary>
		private void attach_Puesto1(Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional1 = this;
		}
		
		/// <summary>
		/// Clears only Nivel_Organizacional1. This method does not touch the child's
		/// Nivel_Organizacional.
		/// </summary>
		private void detach_Puesto1(Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional1 = null;
		}
		
		private void attach_Descriptor_Competencia(Descriptor_Competencia entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional = this;
		}
		
		private void detach_Descriptor_Competencia(Descriptor_Competencia entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional = null;
		}
		
		private void attach_Interpretacion_Competencias(Interpretacion_Competencias entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional = this;
		}
		
		/// <summary>
		/// As with every detach_ method, its only effects are the changing notification and
		/// clearing the child's reference. It does not remove the child from any other collection.
		/// </summary>
		private void detach_Interpretacion_Competencias(Interpretacion_Competencias entity)
		{
			this.SendPropertyChanging();
			entity.Nivel_Organizacional = null;
		}
	}
}

#pragma warning restore 1591
