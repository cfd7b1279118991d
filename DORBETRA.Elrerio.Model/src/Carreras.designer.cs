namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Carreras")]
	public partial class Carreras : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_carrera;
		
		private string _descripcion;
		
		private int _bit_generico;
		
		private int _bit_publico;
		
		private System.Nullable<long> _id_texto;
		
		private EntitySet<Empresa_Carreras> _Empresa_Carreras;
		
		private EntitySet<Historia_Persona> _Historia_Persona;
		
		private EntitySet<Persona> _Persona;
		
		private EntityRef<Texto> _Texto;

		public event PropertyChangingEventHandler PropertyChanging;
		
        public event PropertyChangedEventHandler PropertyChanged;

		public Carreras()
		{
			this._Empresa_Carreras = new EntitySet<Empresa_Carreras>(new Action<Empresa_Carreras>(this.attach_Empresa_Carreras), new Action<Empresa_Carreras>(this.detach_Empresa_Carreras));
			this._Historia_Persona = new EntitySet<Historia_Persona>(new Action<Historia_Persona>(this.attach_Historia_Persona), new Action<Historia_Persona>(this.detach_Historia_Persona));
			this._Persona = new EntitySet<Persona>(new Action<Persona>(this.attach_Persona), new Action<Persona>(this.detach_Persona));
			this._Texto = default(EntityRef<Texto>);
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_carrera", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_carrera
		{
			get
			{
				return this._id_carrera;
			}
			set
			{
				if ((this._id_carrera != value))
				{
					this.Onid_carreraChanging(value);
					this.SendPropertyChanging();
					this._id_carrera = value;
					this.SendPropertyChanged("id_carrera");
					this.Onid_carreraChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descripcion", DbType="NVarChar(300) NOT NULL", CanBeNull=false)]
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
					this.OndescripcionChanging(value);
					this.SendPropertyChanging();
					this._descripcion = value;
					this.SendPropertyChanged("descripcion");
					this.OndescripcionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_generico", DbType="Int NOT NULL")]
		public int bit_generico
		{
			get
			{
				return this._bit_generico;
			}
			set
			{
				if ((this._bit_generico != value))
				{
					this.Onbit_genericoChanging(value);
					this.SendPropertyChanging();
					this._bit_generico = value;
					this.SendPropertyChanged("bit_generico");
					this.Onbit_genericoChanged();
				}
			}
		}
		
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
					this.Onbit_publicoChanging(value);
					this.SendPropertyChanging();
					this._bit_publico = value;
					this.SendPropertyChanged("bit_publico");
					this.Onbit_publicoChanged();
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
					if (this._Texto.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_textoChanging(value);
					this.SendPropertyChanging();
					this._id_texto = value;
					this.SendPropertyChanged("id_texto");
					this.Onid_textoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Carreras_Empresa_Carreras", Storage="_Empresa_Carreras", ThisKey="id_carrera", OtherKey="id_carrera")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Carreras_Historia_Persona", Storage="_Historia_Persona", ThisKey="id_carrera", OtherKey="id_titulo_profesional")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Carreras_Persona", Storage="_Persona", ThisKey="id_carrera", OtherKey="id_titulo_profesional")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Texto_Carreras", Storage="_Texto", ThisKey="id_texto", OtherKey="id_texto", IsForeignKey=true)]
		public Texto Texto
		{
			get
			{
				return this._Texto.Entity;
			}
			set
			{
				Texto previousValue = this._Texto.Entity;
				if (((previousValue != value) 
							|| (this._Texto.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Texto.Entity = null;
						previousValue.Carreras.Remove(this);
					}
					this._Texto.Entity = value;
					if ((value != null))
					{
						value.Carreras.Add(this);
						this._id_texto = value.id_texto;
					}
					else
					{
						this._id_texto = default(Nullable<long>);
					}
					this.SendPropertyChanged("Texto");
				}
			}
		}
		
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
		
		partial void OnCreated();
		
		partial void Onid_carreraChanging(int value);
		partial void Onid_carreraChanged();

		
		partial void OndescripcionChanging(string value);
		partial void OndescripcionChanged();

		
		partial void Onbit_genericoChanging(int value);
		partial void Onbit_genericoChanged();

		
		partial void Onbit_publicoChanging(int value);
		partial void Onbit_publicoChanged();

		
		partial void Onid_textoChanging(System.Nullable<long> value);
		partial void Onid_textoChanged();

		private void attach_Empresa_Carreras(Empresa_Carreras entity)
		{
			this.SendPropertyChanging();
			entity.Carreras = this;
		}
		
		private void detach_Empresa_Carreras(Empresa_Carreras entity)
		{
			this.SendPropertyChanging();
			entity.Carreras = null;
		}

		private void attach_Historia_Persona(Historia_Persona entity)
		{
			this.SendPropertyChanging();
			entity.Carreras = this;
		}
		
		private void detach_Historia_Persona(Historia_Persona entity)
		{
			this.SendPropertyChanging();
			entity.Carreras = null;
		}
		
		private void attach_Persona(Persona entity)
		{
			this.SendPropertyChanging();
			entity.Carreras = this;
		}
		
		private void detach_Persona(Persona entity)
		{
			this.SendPropertyChanging();
			entity.Carreras = null;
		}
	}
}
#pragma warning restore 1591
