namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Puesto_Segmento")]
	public class Puesto_Segmento : INotifyPropertyChanging, INotifyPropertyChanged
	{

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _id_segmento;

		private int _id_puesto;

		private EntityRef<Segmento> _Segmento;

		private EntityRef<Puesto> _Puesto;

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		#region Extensibility Method Definitions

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

		#endregion

		public Puesto_Segmento()
		{
			this._Segmento = default(EntityRef<Segmento>);
			this._Puesto = default(EntityRef<Puesto>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_segmento", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_segmento
		{
			get
			{
				return this._id_segmento;
			}
			set
			{
				if ((this._id_segmento != value))
				{
					if (this._Segmento.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_segmento = value;
					this.SendPropertyChanged("id_segmento");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_puesto", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_puesto
		{
			get
			{
				return this._id_puesto;
			}
			set
			{
				if ((this._id_puesto != value))
				{
					if (this._Puesto.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_puesto = value;
					this.SendPropertyChanged("id_puesto");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Segmento_Puesto_Segmento", Storage="_Segmento", ThisKey="id_segmento", OtherKey="id_segmento", IsForeignKey=true)]
		public Segmento Segmento
		{
			get
			{
				return this._Segmento.Entity;
			}
			set
			{
				Segmento previousValue = this._Segmento.Entity;
				if (((previousValue != value) 
							|| (this._Segmento.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Segmento.Entity = null;
						previousValue.Puesto_Segmento.Remove(this);
					}
					this._Segmento.Entity = value;
					if ((value != null))
					{
						value.Puesto_Segmento.Add(this);
						this._id_segmento = value.id_segmento;
					}
					else
					{
						this._id_segmento = default(int);
					}
					this.SendPropertyChanged("Segmento");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Puesto_Segmento", Storage="_Puesto", ThisKey="id_puesto", OtherKey="id_puesto", IsForeignKey=true)]
		public Puesto Puesto
		{
			get
			{
				return this._Puesto.Entity;
			}
			set
			{
				Puesto previousValue = this._Puesto.Entity;
				if (((previousValue != value) 
							|| (this._Puesto.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Puesto.Entity = null;
						previousValue.Puesto_Segmento.Remove(this);
					}
					this._Puesto.Entity = value;
					if ((value != null))
					{
						value.Puesto_Segmento.Add(this);
						this._id_puesto = value.id_puesto;
					}
					else
					{
						this._id_puesto = default(int);
					}
					this.SendPropertyChanged("Puesto");
				}
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Historia_Usuario")]
	public class Historia_Usuario : INotifyPropertyChanging, INotifyPropertyChanged
	{

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _id_historia_usuario;

		private int _id_usuario;

		private string _password;

		private System.DateTime _inicio_historico;

		private System.DateTime _fin_historico;

		private int _id_estatus_cuenta;

		private EntityRef<Usuario> _Usuario;

		private EntityRef<Estatus_Cuenta> _Estatus_Cuenta;

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		#region Extensibility Method Definitions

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

		#endregion

		public Historia_Usuario()
		{
			this._Usuario = default(EntityRef<Usuario>);
			this._Estatus_Cuenta = default(EntityRef<Estatus_Cuenta>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_historia_usuario", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_historia_usuario
		{
			get
			{
				return this._id_historia_usuario;
			}
			set
			{
				if ((this._id_historia_usuario != value))
				{
					this.SendPropertyChanging();
					this._id_historia_usuario = value;
					this.SendPropertyChanged("id_historia_usuario");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_usuario", DbType="Int NOT NULL")]
		public int id_usuario
		{
			get
			{
				return this._id_usuario;
			}
			set
			{
				if ((this._id_usuario != value))
				{
					if (this._Usuario.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_usuario = value;
					this.SendPropertyChanged("id_usuario");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_password", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_inicio_historico", DbType="DateTime NOT NULL")]
		public System.DateTime inicio_historico
		{
			get
			{
				return this._inicio_historico;
			}
			set
			{
				if ((this._inicio_historico != value))
				{
					this.SendPropertyChanging();
					this._inicio_historico = value;
					this.SendPropertyChanged("inicio_historico");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fin_historico", DbType="DateTime NOT NULL")]
		public System.DateTime fin_historico
		{
			get
			{
				return this._fin_historico;
			}
			set
			{
				if ((this._fin_historico != value))
				{
					this.SendPropertyChanging();
					this._fin_historico = value;
					this.SendPropertyChanged("fin_historico");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_estatus_cuenta", DbType="Int NOT NULL")]
		public int id_estatus_cuenta
		{
			get
			{
				return this._id_estatus_cuenta;
			}
			set
			{
				if ((this._id_estatus_cuenta != value))
				{
					if (this._Estatus_Cuenta.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_estatus_cuenta = value;
					this.SendPropertyChanged("id_estatus_cuenta");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Historia_Usuario", Storage="_Usuario", ThisKey="id_usuario", OtherKey="id_usuario", IsForeignKey=true)]
		public Usuario Usuario
		{
			get
			{
				return this._Usuario.Entity;
			}
			set
			{
				Usuario previousValue = this._Usuario.Entity;
				if (((previousValue != value) 
							|| (this._Usuario.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Usuario.Entity = null;
						previousValue.Historia_Usuario.Remove(this);
					}
					this._Usuario.Entity = value;
					if ((value != null))
					{
						value.Historia_Usuario.Add(this);
						this._id_usuario = value.id_usuario;
					}
					else
					{
						this._id_usuario = default(int);
					}
					this.SendPropertyChanged("Usuario");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Estatus_Cuenta_Historia_Usuario", Storage="_Estatus_Cuenta", ThisKey="id_estatus_cuenta", OtherKey="id_estatus_cuenta", IsForeignKey=true)]
		public Estatus_Cuenta Estatus_Cuenta
		{
			get
			{
				return this._Estatus_Cuenta.Entity;
			}
			set
			{
				Estatus_Cuenta previousValue = this._Estatus_Cuenta.Entity;
				if (((previousValue != value) 
							|| (this._Estatus_Cuenta.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Estatus_Cuenta.Entity = null;
						previousValue.Historia_Usuario.Remove(this);
					}
					this._Estatus_Cuenta.Entity = value;
					if ((value != null))
					{
						value.Historia_Usuario.Add(this);
						this._id_estatus_cuenta = value.id_estatus_cuenta;
					}
					else
					{
						this._id_estatus_cuenta = default(int);
					}
					this.SendPropertyChanged("Estatus_Cuenta");
				}
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Estatus_Cuenta")]
	public class Estatus_Cuenta : INotifyPropertyChanging, INotifyPropertyChanged
	{

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _id_estatus_cuenta;

		private string _codigo;

		private System.DateTime _detalle;

		private EntitySet<Historia_Usuario> _Historia_Usuario;

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		#region Extensibility Method Definitions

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

		#endregion

		public Estatus_Cuenta()
		{
			this._Historia_Usuario = new EntitySet<Historia_Usuario>(new Action<Historia_Usuario>(this.attach_Historia_Usuario), new Action<Historia_Usuario>(this.detach_Historia_Usuario));
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_estatus_cuenta", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_estatus_cuenta
		{
			get
			{
				return this._id_estatus_cuenta;
			}
			set
			{
				if ((this._id_estatus_cuenta != value))
				{
					this.SendPropertyChanging();
					this._id_estatus_cuenta = value;
					this.SendPropertyChanged("id_estatus_cuenta");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codigo", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_detalle", DbType="DateTime NOT NULL")]
		public System.DateTime detalle
		{
			get
			{
				return this._detalle;
			}
			set
			{
				if ((this._detalle != value))
				{
					this.SendPropertyChanging();
					this._detalle = value;
					this.SendPropertyChanged("detalle");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Estatus_Cuenta_Historia_Usuario", Storage="_Historia_Usuario", ThisKey="id_estatus_cuenta", OtherKey="id_estatus_cuenta")]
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

		private void attach_Historia_Usuario(Historia_Usuario entity)
		{
			this.SendPropertyChanging();
			entity.Estatus_Cuenta = this;
		}

		private void detach_Historia_Usuario(Historia_Usuario entity)
		{
			this.SendPropertyChanging();
			entity.Estatus_Cuenta = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Idioma_Catalogo")]
	public class Idioma_Catalogo : INotifyPropertyChanging, INotifyPropertyChanged
	{

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _id_idioma;

		private string _nombre;

		private System.Nullable<int> _id_texto;

		private string _codigo;

		private bool _seleccionableEnIU;

		private EntitySet<Historia_Idioma_Persona> _Historia_Idioma_Persona;

		private EntitySet<Idioma_Persona> _Idioma_Persona;

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		#region Extensibility Method Definitions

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

		#endregion

		public Idioma_Catalogo()
		{
			this._Historia_Idioma_Persona = new EntitySet<Historia_Idioma_Persona>(new Action<Historia_Idioma_Persona>(this.attach_Historia_Idioma_Persona), new Action<Historia_Idioma_Persona>(this.detach_Historia_Idioma_Persona));
			this._Idioma_Persona = new EntitySet<Idioma_Persona>(new Action<Idioma_Persona>(this.attach_Idioma_Persona), new Action<Idioma_Persona>(this.detach_Idioma_Persona));
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_idioma", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_idioma
		{
			get
			{
				return this._id_idioma;
			}
			set
			{
				if ((this._id_idioma != value))
				{
					this.SendPropertyChanging();
					this._id_idioma = value;
					this.SendPropertyChanged("id_idioma");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto", DbType="Int")]
		public System.Nullable<int> id_texto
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seleccionableEnIU", DbType="Bit NOT NULL")]
		public bool seleccionableEnIU
		{
			get
			{
				return this._seleccionableEnIU;
			}
			set
			{
				if ((this._seleccionableEnIU != value))
				{
					this.SendPropertyChanging();
					this._seleccionableEnIU = value;
					this.SendPropertyChanged("seleccionableEnIU");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Idioma_Catalogo_Historia_Idioma_Persona", Storage="_Historia_Idioma_Persona", ThisKey="id_idioma", OtherKey="id_idioma")]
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Idioma_Catalogo_Idioma_Persona", Storage="_Idioma_Persona", ThisKey="id_idioma", OtherKey="id_idioma")]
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

		private void attach_Historia_Idioma_Persona(Historia_Idioma_Persona entity)
		{
			this.SendPropertyChanging();
			entity.Idioma_Catalogo = this;
		}

		private void detach_Historia_Idioma_Persona(Historia_Idioma_Persona entity)
		{
			this.SendPropertyChanging();
			entity.Idioma_Catalogo = null;
		}

		private void attach_Idioma_Persona(Idioma_Persona entity)
		{
			this.SendPropertyChanging();
			entity.Idioma_Catalogo = this;
		}

		private void detach_Idioma_Persona(Idioma_Persona entity)
		{
			this.SendPropertyChanging();
			entity.Idioma_Catalogo = null;
		}
	}
}
#pragma warning restore 1591
