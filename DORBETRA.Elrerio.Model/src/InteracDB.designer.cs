#pragma warning disable 1591

namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="Elrerio.ConfiguracionUrlApp")]
	public class ConfiguracionUrlApp : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ConfigUrlAppId;
		
		private string _Nombre;
		
		private string _URL;

        public ConfiguracionUrlApp()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfigUrlAppId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ConfigUrlAppId
		{
			get
			{
				return this._ConfigUrlAppId;
			}
			set
			{
				if ((this._ConfigUrlAppId != value))
				{
					this.SendPropertyChanging();
					this._ConfigUrlAppId = value;
					this.SendPropertyChanged("ConfigUrlAppId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nombre", DbType="VarChar(20)")]
		public string Nombre
		{
			get
			{
				return this._Nombre;
			}
			set
			{
				if ((this._Nombre != value))
				{
					this.SendPropertyChanging();
					this._Nombre = value;
					this.SendPropertyChanged("Nombre");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_URL", DbType="VarChar(150)")]
		public string URL
		{
			get
			{
				return this._URL;
			}
			set
			{
				if ((this._URL != value))
				{
					this.SendPropertyChanging();
					this._URL = value;
					this.SendPropertyChanged("URL");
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
	}

	[Table(Name="ElrerioUser.EmpresaTextosInteractive")]
	public class EmpresaTextosInteractive : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_empresa;
		
		private long? _id_texto_avisoPrivacidad;
		
		private long? _id_texto_bienvenida;
		
		private long? _id_texto_instrBienvenida;
		
		private long? _id_texto_despedida;
		
		private long? _id_texto_avisoInternoPrivacidad;
		
		private EntityRef<Empresa> _Empresa;

    	public EmpresaTextosInteractive()
		{
			this._Empresa = default(EntityRef<Empresa>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_empresa", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto_avisoPrivacidad", DbType="BigInt")]
		public long? id_texto_avisoPrivacidad
		{
			get
			{
				return this._id_texto_avisoPrivacidad;
			}
			set
			{
				if ((this._id_texto_avisoPrivacidad != value))
				{
					this.SendPropertyChanging();
					this._id_texto_avisoPrivacidad = value;
					this.SendPropertyChanged("id_texto_avisoPrivacidad");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto_bienvenida", DbType="BigInt")]
		public long? id_texto_bienvenida
		{
			get
			{
				return this._id_texto_bienvenida;
			}
			set
			{
				if ((this._id_texto_bienvenida != value))
				{
					this.SendPropertyChanging();
					this._id_texto_bienvenida = value;
					this.SendPropertyChanged("id_texto_bienvenida");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto_instrBienvenida", DbType="BigInt")]
		public long? id_texto_instrBienvenida
		{
			get
			{
				return this._id_texto_instrBienvenida;
			}
			set
			{
				if ((this._id_texto_instrBienvenida != value))
				{
					this.SendPropertyChanging();
					this._id_texto_instrBienvenida = value;
					this.SendPropertyChanged("id_texto_instrBienvenida");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto_despedida", DbType="BigInt")]
		public long? id_texto_despedida
		{
			get
			{
				return this._id_texto_despedida;
			}
			set
			{
				if ((this._id_texto_despedida != value))
				{
					this.SendPropertyChanging();
					this._id_texto_despedida = value;
					this.SendPropertyChanged("id_texto_despedida");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto_avisoInternoPrivacidad", DbType="BigInt")]
		public long? id_texto_avisoInternoPrivacidad
		{
			get
			{
				return this._id_texto_avisoInternoPrivacidad;
			}
			set
			{
				if ((this._id_texto_avisoInternoPrivacidad != value))
				{
					this.SendPropertyChanging();
					this._id_texto_avisoInternoPrivacidad = value;
					this.SendPropertyChanged("id_texto_avisoInternoPrivacidad");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_EmpresaTextosInteractive", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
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
						previousValue.EmpresaTextosInteractive = null;
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.EmpresaTextosInteractive = this;
						this._id_empresa = value.id_empresa;
					}
					else
					{
						this._id_empresa = default(int);
					}
					this.SendPropertyChanged("Empresa");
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
	}
}
#pragma warning restore 1591
