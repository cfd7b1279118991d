#pragma warning disable 1591

namespace DORBETRA.Elrerio.Model
{
	using System;
	using System.ComponentModel;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Ciudad")]
	public class Ciudad : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _id_ciudad;
		private int _id_estado;
		private string _nombre;
		private string _clave;
		private System.Nullable<int> _id_region;
		private System.Nullable<long> _id_texto;

		private EntitySet<Empresa> _Empresa;

		private EntitySet<Historia_Persona> _Historia_Persona;

		private EntitySet<Historia_Persona> _Historia_Persona1;

		private EntitySet<Historia_Persona> _Historia_Persona2;

		private EntitySet<Persona> _Persona;

		private EntitySet<Persona> _Persona1;

		private EntitySet<Persona> _Persona2;

		private EntityRef<Estado> _Estado;

		public Ciudad()
		{
			this._Empresa = new EntitySet<Empresa>(new Action<Empresa>(this.attach_Empresa), new Action<Empresa>(this.detach_Empresa));
			this._Historia_Persona = new EntitySet<Historia_Persona>(new Action<Historia_Persona>(this.attach_Historia_Persona), new Action<Historia_Persona>(this.detach_Historia_Persona));
			this._Historia_Persona1 = new EntitySet<Historia_Persona>(new Action<Historia_Persona>(this.attach_Historia_Persona1), new Action<Historia_Persona>(this.detach_Historia_Persona1));
			this._Historia_Persona2 = new EntitySet<Historia_Persona>(new Action<Historia_Persona>(this.attach_Historia_Persona2), new Action<Historia_Persona>(this.detach_Historia_Persona2));
			this._Persona = new EntitySet<Persona>(new Action<Persona>(this.attach_Persona), new Action<Persona>(this.detach_Persona));
			this._Persona1 = new EntitySet<Persona>(new Action<Persona>(this.attach_Persona1), new Action<Persona>(this.detach_Persona1));
			this._Persona2 = new EntitySet<Persona>(new Action<Persona>(this.attach_Persona2), new Action<Persona>(this.detach_Persona2));
			this._Estado = default(EntityRef<Estado>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_ciudad", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_ciudad
		{
			get
			{
				return this._id_ciudad;
			}
			set
			{
				if ((this._id_ciudad != value))
				{
					this.SendPropertyChanging();
					this._id_ciudad = value;
					this.SendPropertyChanged("id_ciudad");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_estado", DbType="Int NOT NULL")]
		public int id_estado
		{
			get
			{
				return this._id_estado;
			}
			set
			{
				if ((this._id_estado != value))
				{
					if (this._Estado.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_estado = value;
					this.SendPropertyChanged("id_estado");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_clave", DbType="VarChar(10)")]
		public string clave
		{
			get
			{
				return this._clave;
			}
			set
			{
				if ((this._clave != value))
				{
					this.SendPropertyChanging();
					this._clave = value;
					this.SendPropertyChanged("clave");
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
				if ((this._id_region != value))
				{
					this.SendPropertyChanging();
					this._id_region = value;
					this.SendPropertyChanged("id_region");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto", DbType="BigInt")]
		public System.Nullable<long> id_texto
		{
			get
			{
				return this._id_texto;
			}
			set
			{
				if ((this._id_texto != value))
				{
					this.SendPropertyChanging();
					this._id_texto = value;
					this.SendPropertyChanged("id_texto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Ciudad_Empresa", Storage="_Empresa", ThisKey="id_ciudad", OtherKey="id_ciudad")]
		public EntitySet<Empresa> Empresa
		{
			get
			{
				return this._Empresa;
			}
			set
			{
				this._Empresa.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Ciudad_Historia_Persona", Storage="_Historia_Persona", ThisKey="id_ciudad", OtherKey="id_ciudad_actual")]
		public EntitySet<Historia_Persona> Historia_Persona
		{
			get
			{
				return this._Historia_Persona;
			}
			set
			{
				this._Historia_Persona.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Ciudad_Historia_Persona1", Storage="_Historia_Persona1", ThisKey="id_ciudad", OtherKey="id_ciudad_nacimiento")]
		public EntitySet<Historia_Persona> Historia_Persona1
		{
			get
			{
				return this._Historia_Persona1;
			}
			set
			{
				this._Historia_Persona1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Ciudad_Historia_Persona2", Storage="_Historia_Persona2", ThisKey="id_ciudad", OtherKey="id_ciudad_institucion")]
		public EntitySet<Historia_Persona> Historia_Persona2
		{
			get
			{
				return this._Historia_Persona2;
			}
			set
			{
				this._Historia_Persona2.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Ciudad_Persona", Storage="_Persona", ThisKey="id_ciudad", OtherKey="id_ciudad_actual")]
		public EntitySet<Persona> Persona
		{
			get
			{
				return this._Persona;
			}
			set
			{
				this._Persona.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Ciudad_Persona1", Storage="_Persona1", ThisKey="id_ciudad", OtherKey="id_ciudad_nacimiento")]
		public EntitySet<Persona> Persona1
		{
			get
			{
				return this._Persona1;
			}
			set
			{
				this._Persona1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Ciudad_Persona2", Storage="_Persona2", ThisKey="id_ciudad", OtherKey="id_ciudad_institucion")]
		public EntitySet<Persona> Persona2
		{
			get
			{
				return this._Persona2;
			}
			set
			{
				this._Persona2.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Estado_Ciudad", Storage="_Estado", ThisKey="id_estado", OtherKey="id_estado", IsForeignKey=true)]
		public Estado Estado
		{
			get
			{
				return this._Estado.Entity;
			}
			set
			{
				Estado previousValue = this._Estado.Entity;
				if (((previousValue != value) 
							|| (this._Estado.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Estado.Entity = null;
						previousValue.Ciudad.Remove(this);
					}
					this._Estado.Entity = value;
					if ((value != null))
					{
						value.Ciudad.Add(this);
						this._id_estado = value.id_estado;
					}
					else
					{
						this._id_estado = default(int);
					}
					this.SendPropertyChanged("Estado");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_Empresa(Empresa entity)
		{
			this.SendPropertyChanging();
			entity.Ciudad = this;
		}
		
		private void detach_Empresa(Empresa entity)
		{
			this.SendPropertyChanging();
			entity.Ciudad = null;
		}
		
		private void attach_Historia_Persona(Historia_Persona entity)
		{
			this.SendPropertyChanging();
			entity.Ciudad = this;
		}
		
		private void detach_Historia_Persona(Historia_Persona entity)
		{
			this.SendPropertyChanging();
			entity.Ciudad = null;
		}
		
		private void attach_Historia_Persona1(Historia_Persona entity)
		{
			this.SendPropertyChanging();
			entity.Ciudad1 = this;
		}
		
		private void detach_Historia_Persona1(Historia_Persona entity)
		{
			this.SendPropertyChanging();
			entity.Ciudad1 = null;
		}
		
		private void attach_Historia_Persona2(Historia_Persona entity)
		{
			this.SendPropertyChanging();
			entity.Ciudad2 = this;
		}
		
		private void detach_Historia_Persona2(Historia_Persona entity)
		{
			this.SendPropertyChanging();
			entity.Ciudad2 = null;
		}
		
		private void attach_Persona(Persona entity)
		{
			this.SendPropertyChanging();
			entity.Ciudad = this;
		}
		
		private void detach_Persona(Persona entity)
		{
			this.SendPropertyChanging();
			entity.Ciudad = null;
		}
		
		private void attach_Persona1(Persona entity)
		{
			this.SendPropertyChanging();
			entity.Ciudad1 = this;
		}
		
		private void detach_Persona1(Persona entity)
		{
			this.SendPropertyChanging();
			entity.Ciudad1 = null;
		}
		
		private void attach_Persona2(Persona entity)
		{
			this.SendPropertyChanging();
			entity.Ciudad2 = this;
		}
		
		private void detach_Persona2(Persona entity)
		{
			this.SendPropertyChanging();
			entity.Ciudad2 = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Estado")]
	public class Estado : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _id_estado;
		private int _id_pais;
		private string _nombre;
		private string _clave;
		private System.Nullable<long> _id_texto;

		private EntitySet<Universidades> _Universidades;

		private EntitySet<Ciudad> _Ciudad;

		private EntityRef<Pais> _Pais;

		public Estado()
		{
			this._Universidades = new EntitySet<Universidades>(new Action<Universidades>(this.attach_Universidades), new Action<Universidades>(this.detach_Universidades));
			this._Ciudad = new EntitySet<Ciudad>(new Action<Ciudad>(this.attach_Ciudad), new Action<Ciudad>(this.detach_Ciudad));
			this._Pais = default(EntityRef<Pais>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_estado", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_estado
		{
			get
			{
				return this._id_estado;
			}
			set
			{
				if ((this._id_estado != value))
				{
					this.SendPropertyChanging();
					this._id_estado = value;
					this.SendPropertyChanged("id_estado");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_pais", DbType="Int NOT NULL")]
		public int id_pais
		{
			get
			{
				return this._id_pais;
			}
			set
			{
				if ((this._id_pais != value))
				{
					if (this._Pais.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_pais = value;
					this.SendPropertyChanged("id_pais");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre", DbType="VarChar(80)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_clave", DbType="VarChar(7)")]
		public string clave
		{
			get
			{
				return this._clave;
			}
			set
			{
				if ((this._clave != value))
				{
					this.SendPropertyChanging();
					this._clave = value;
					this.SendPropertyChanged("clave");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto", DbType="BigInt")]
		public System.Nullable<long> id_texto
		{
			get
			{
				return this._id_texto;
			}
			set
			{
				if ((this._id_texto != value))
				{
					this.SendPropertyChanging();
					this._id_texto = value;
					this.SendPropertyChanged("id_texto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Estado_Universidades", Storage="_Universidades", ThisKey="id_estado", OtherKey="id_estado")]
		public EntitySet<Universidades> Universidades
		{
			get
			{
				return this._Universidades;
			}
			set
			{
				this._Universidades.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Estado_Ciudad", Storage="_Ciudad", ThisKey="id_estado", OtherKey="id_estado")]
		public EntitySet<Ciudad> Ciudad
		{
			get
			{
				return this._Ciudad;
			}
			set
			{
				this._Ciudad.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Pais_Estado", Storage="_Pais", ThisKey="id_pais", OtherKey="id_pais", IsForeignKey=true)]
		public Pais Pais
		{
			get
			{
				return this._Pais.Entity;
			}
			set
			{
				Pais previousValue = this._Pais.Entity;
				if (((previousValue != value) 
							|| (this._Pais.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Pais.Entity = null;
						previousValue.Estado.Remove(this);
					}
					this._Pais.Entity = value;
					if ((value != null))
					{
						value.Estado.Add(this);
						this._id_pais = value.id_pais;
					}
					else
					{
						this._id_pais = default(int);
					}
					this.SendPropertyChanged("Pais");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_Universidades(Universidades entity)
		{
			this.SendPropertyChanging();
			entity.Estado = this;
		}
		
		private void detach_Universidades(Universidades entity)
		{
			this.SendPropertyChanging();
			entity.Estado = null;
		}
		
		private void attach_Ciudad(Ciudad entity)
		{
			this.SendPropertyChanging();
			entity.Estado = this;
		}
		
		private void detach_Ciudad(Ciudad entity)
		{
			this.SendPropertyChanging();
			entity.Estado = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Estado_Civil")]
	public class Estado_Civil : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _id_estado_civil;
		private long _id_texto_descripcion;

		private EntitySet<Historia_Persona> _Historia_Persona;

		private EntitySet<Persona> _Persona;

		public Estado_Civil()
		{
			this._Historia_Persona = new EntitySet<Historia_Persona>(new Action<Historia_Persona>(this.attach_Historia_Persona), new Action<Historia_Persona>(this.detach_Historia_Persona));
			this._Persona = new EntitySet<Persona>(new Action<Persona>(this.attach_Persona), new Action<Persona>(this.detach_Persona));
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_estado_civil", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_estado_civil
		{
			get
			{
				return this._id_estado_civil;
			}
			set
			{
				if ((this._id_estado_civil != value))
				{
					this.SendPropertyChanging();
					this._id_estado_civil = value;
					this.SendPropertyChanged("id_estado_civil");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto_descripcion", DbType="BigInt NOT NULL")]
		public long id_texto_descripcion
		{
			get
			{
				return this._id_texto_descripcion;
			}
			set
			{
				if ((this._id_texto_descripcion != value))
				{
					this.SendPropertyChanging();
					this._id_texto_descripcion = value;
					this.SendPropertyChanged("id_texto_descripcion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Estado_Civil_Historia_Persona", Storage="_Historia_Persona", ThisKey="id_estado_civil", OtherKey="id_estado_civil")]
		public EntitySet<Historia_Persona> Historia_Persona
		{
			get
			{
				return this._Historia_Persona;
			}
			set
			{
				this._Historia_Persona.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Estado_Civil_Persona", Storage="_Persona", ThisKey="id_estado_civil", OtherKey="id_estado_civil")]
		public EntitySet<Persona> Persona
		{
			get
			{
				return this._Persona;
			}
			set
			{
				this._Persona.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_Historia_Persona(Historia_Persona entity)
		{
			this.SendPropertyChanging();
			entity.Estado_Civil = this;
		}
		
		private void detach_Historia_Persona(Historia_Persona entity)
		{
			this.SendPropertyChanging();
			entity.Estado_Civil = null;
		}
		
		private void attach_Persona(Persona entity)
		{
			this.SendPropertyChanging();
			entity.Estado_Civil = this;
		}
		
		private void detach_Persona(Persona entity)
		{
			this.SendPropertyChanging();
			entity.Estado_Civil = null;
		}
	}
}
#pragma warning restore 1591
