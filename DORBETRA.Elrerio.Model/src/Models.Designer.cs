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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Paginas_Web")]
	public partial class Paginas_Web : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_pagina;
		
		private int _id_modulo;
		
		private string _descripcion;
		
		private string _ruta;
		
		private System.Nullable<char> _opcion_corporativo;
		
		private EntitySet<Permisos> _Permisos;
		
		private EntitySet<Seccion_Cuestionario> _Seccion_Cuestionario;

		private EntitySet<Rol> _Rol;

		private EntitySet<Menu> _Menu;

		private EntitySet<Secciones> _Secciones;
		
		private EntityRef<Modulo> _Modulo;
		
    #region Definiciones de eventos de extensibilidad
    partial void OnLoaded();
    partial void OnValidate(ChangeAction action);
    partial void OnCreated();
    partial void Onid_paginaChanging(int value);
    partial void Onid_paginaChanged();
    partial void Onid_moduloChanging(int value);
    partial void Onid_moduloChanged();
    partial void OndescripcionChanging(string value);
    partial void OndescripcionChanged();
    partial void OnrutaChanging(string value);
    partial void OnrutaChanged();
    partial void Onopcion_corporativoChanging(char? value);
    partial void Onopcion_corporativoChanged();
    #endregion
		
		public Paginas_Web()
		{
			this._Permisos = new EntitySet<Permisos>(new Action<Permisos>(this.attach_Permisos), new Action<Permisos>(this.detach_Permisos));
			this._Seccion_Cuestionario = new EntitySet<Seccion_Cuestionario>(new Action<Seccion_Cuestionario>(this.attach_Seccion_Cuestionario), new Action<Seccion_Cuestionario>(this.detach_Seccion_Cuestionario));
			this._Rol = new EntitySet<Rol>(new Action<Rol>(this.attach_Rol), new Action<Rol>(this.detach_Rol));
			this._Menu = new EntitySet<Menu>(new Action<Menu>(this.attach_Menu), new Action<Menu>(this.detach_Menu));
			this._Secciones = new EntitySet<Secciones>(new Action<Secciones>(this.attach_Secciones), new Action<Secciones>(this.detach_Secciones));
			this._Modulo = default(EntityRef<Modulo>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_pagina", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_pagina
		{
			get
			{
				return this._id_pagina;
			}
			set
			{
				if ((this._id_pagina != value))
				{
					this.Onid_paginaChanging(value);
					this.SendPropertyChanging();
					this._id_pagina = value;
					this.SendPropertyChanged("id_pagina");
					this.Onid_paginaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_modulo", DbType="Int NOT NULL")]
		public int id_modulo
		{
			get
			{
				return this._id_modulo;
			}
			set
			{
				if ((this._id_modulo != value))
				{
					if (this._Modulo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_moduloChanging(value);
					this.SendPropertyChanging();
					this._id_modulo = value;
					this.SendPropertyChanged("id_modulo");
					this.Onid_moduloChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descripcion", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ruta", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string ruta
		{
			get
			{
				return this._ruta;
			}
			set
			{
				if ((this._ruta != value))
				{
					this.OnrutaChanging(value);
					this.SendPropertyChanging();
					this._ruta = value;
					this.SendPropertyChanged("ruta");
					this.OnrutaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_opcion_corporativo", DbType="Char(1)")]
		public System.Nullable<char> opcion_corporativo
		{
			get
			{
				return this._opcion_corporativo;
			}
			set
			{
				if ((this._opcion_corporativo != value))
				{
					this.Onopcion_corporativoChanging(value);
					this.SendPropertyChanging();
					this._opcion_corporativo = value;
					this.SendPropertyChanged("opcion_corporativo");
					this.Onopcion_corporativoChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Paginas_Web_Permisos", Storage="_Permisos", ThisKey="id_pagina", OtherKey="id_pagina")]
		public EntitySet<Permisos> Permisos
		{
			get
			{
				return this._Permisos;
			}
			set
			{
				this._Permisos.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Paginas_Web_Seccion_Cuestionario", Storage="_Seccion_Cuestionario", ThisKey="id_pagina", OtherKey="id_pagina")]
		public EntitySet<Seccion_Cuestionario> Seccion_Cuestionario
		{
			get
			{
				return this._Seccion_Cuestionario;
			}
			set
			{
				this._Seccion_Cuestionario.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Paginas_Web_Rol", Storage="_Rol", ThisKey="id_pagina", OtherKey="Id_Pagina_Default")]
		public EntitySet<Rol> Rol
		{
			get
			{
				return this._Rol;
			}
			set
			{
				this._Rol.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Paginas_Web_Menu", Storage="_Menu", ThisKey="id_pagina", OtherKey="id_pagina")]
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Paginas_Web_Secciones", Storage="_Secciones", ThisKey="id_pagina", OtherKey="id_pagina")]
		public EntitySet<Secciones> Secciones
		{
			get
			{
				return this._Secciones;
			}
			set
			{
				this._Secciones.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Modulo_Paginas_Web", Storage="_Modulo", ThisKey="id_modulo", OtherKey="id_modulo", IsForeignKey=true)]
		public Modulo Modulo
		{
			get
			{
				return this._Modulo.Entity;
			}
			set
			{
				Modulo previousValue = this._Modulo.Entity;
				if (((previousValue != value) 
							|| (this._Modulo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Modulo.Entity = null;
						previousValue.Paginas_Web.Remove(this);
					}
					this._Modulo.Entity = value;
					if ((value != null))
					{
						value.Paginas_Web.Add(this);
						this._id_modulo = value.id_modulo;
					}
					else
					{
						this._id_modulo = default(int);
					}
					this.SendPropertyChanged("Modulo");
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

		private void attach_Permisos(Permisos entity)
		{
			this.SendPropertyChanging();
			entity.Paginas_Web = this;
		}

		private void detach_Permisos(Permisos entity)
		{
			this.SendPropertyChanging();
			entity.Paginas_Web = null;
		}

		private void attach_Seccion_Cuestionario(Seccion_Cuestionario entity)
		{
			this.SendPropertyChanging();
			entity.Paginas_Web = this;
		}
		
		private void detach_Seccion_Cuestionario(Seccion_Cuestionario entity)
		{
			this.SendPropertyChanging();
			entity.Paginas_Web = null;
		}

		private void attach_Rol(Rol entity)
		{
			this.SendPropertyChanging();
			entity.Paginas_Web = this;
		}

		private void detach_Rol(Rol entity)
		{
			this.SendPropertyChanging();
			entity.Paginas_Web = null;
		}

		private void attach_Menu(Menu entity)
		{
			this.SendPropertyChanging();
			entity.Paginas_Web = this;
		}

		private void detach_Menu(Menu entity)
		{
			this.SendPropertyChanging();
			entity.Paginas_Web = null;
		}

		private void attach_Secciones(Secciones entity)
		{
			this.SendPropertyChanging();
			entity.Paginas_Web = this;
		}

		private void detach_Secciones(Secciones entity)
		{
			this.SendPropertyChanging();
			entity.Paginas_Web = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Empresa_Accion_Empresa")]
	public partial class Empresa_Accion_Empresa : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_empresa;
		
		private int _id_accion_empresa;
		
		private bool _bit_activo;
		
		private System.DateTime _fecha_registro;
		
		private EntityRef<Empresa> _Empresa;
		
		private EntityRef<Accion_Empresa> _Accion_Empresa;
		
    #region Definiciones de eventos de extensibilidad
    partial void OnLoaded();
    partial void OnValidate(ChangeAction action);
    partial void OnCreated();
    partial void Onid_empresaChanging(int value);
    partial void Onid_empresaChanged();
    partial void Onid_accion_empresaChanging(int value);
    partial void Onid_accion_empresaChanged();
    partial void Onbit_activoChanging(bool value);
    partial void Onbit_activoChanged();
    partial void Onfecha_registroChanging(System.DateTime value);
    partial void Onfecha_registroChanged();
    #endregion
		
		public Empresa_Accion_Empresa()
		{
			this._Empresa = default(EntityRef<Empresa>);
			this._Accion_Empresa = default(EntityRef<Accion_Empresa>);
			OnCreated();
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
					this.Onid_empresaChanging(value);
					this.SendPropertyChanging();
					this._id_empresa = value;
					this.SendPropertyChanged("id_empresa");
					this.Onid_empresaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_accion_empresa", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_accion_empresa
		{
			get
			{
				return this._id_accion_empresa;
			}
			set
			{
				if ((this._id_accion_empresa != value))
				{
					if (this._Accion_Empresa.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_accion_empresaChanging(value);
					this.SendPropertyChanging();
					this._id_accion_empresa = value;
					this.SendPropertyChanged("id_accion_empresa");
					this.Onid_accion_empresaChanged();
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
					this.Onbit_activoChanging(value);
					this.SendPropertyChanging();
					this._bit_activo = value;
					this.SendPropertyChanged("bit_activo");
					this.Onbit_activoChanged();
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
				if ((this._fecha_registro != value))
				{
					this.Onfecha_registroChanging(value);
					this.SendPropertyChanging();
					this._fecha_registro = value;
					this.SendPropertyChanged("fecha_registro");
					this.Onfecha_registroChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Empresa_Accion_Empresa", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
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
						previousValue.Empresa_Accion_Empresa.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.Empresa_Accion_Empresa.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Accion_Empresa_Empresa_Accion_Empresa", Storage="_Accion_Empresa", ThisKey="id_accion_empresa", OtherKey="id_accion_empresa", IsForeignKey=true)]
		public Accion_Empresa Accion_Empresa
		{
			get
			{
				return this._Accion_Empresa.Entity;
			}
			set
			{
				Accion_Empresa previousValue = this._Accion_Empresa.Entity;
				if (((previousValue != value) 
							|| (this._Accion_Empresa.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Accion_Empresa.Entity = null;
						previousValue.Empresa_Accion_Empresa.Remove(this);
					}
					this._Accion_Empresa.Entity = value;
					if ((value != null))
					{
						value.Empresa_Accion_Empresa.Add(this);
						this._id_accion_empresa = value.id_accion_empresa;
					}
					else
					{
						this._id_accion_empresa = default(int);
					}
					this.SendPropertyChanged("Accion_Empresa");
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Accion_Empresa")]
	public partial class Accion_Empresa : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_accion_empresa;
		
		private System.Nullable<int> _id_modulo;
		
		private string _nombre_accion;
		
		private string _descripcion;
		
		private EntitySet<Empresa_Accion_Empresa> _Empresa_Accion_Empresa;
		
		private EntityRef<Modulo> _Modulo;
		
    #region Definiciones de eventos de extensibilidad
    partial void OnLoaded();
    partial void OnValidate(ChangeAction action);
    partial void OnCreated();
    partial void Onid_accion_empresaChanging(int value);
    partial void Onid_accion_empresaChanged();
    partial void Onid_moduloChanging(System.Nullable<int> value);
    partial void Onid_moduloChanged();
    partial void Onnombre_accionChanging(string value);
    partial void Onnombre_accionChanged();
    partial void OndescripcionChanging(string value);
    partial void OndescripcionChanged();
    #endregion
		
		public Accion_Empresa()
		{
			this._Empresa_Accion_Empresa = new EntitySet<Empresa_Accion_Empresa>(new Action<Empresa_Accion_Empresa>(this.attach_Empresa_Accion_Empresa), new Action<Empresa_Accion_Empresa>(this.detach_Empresa_Accion_Empresa));
			this._Modulo = default(EntityRef<Modulo>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_accion_empresa", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_accion_empresa
		{
			get
			{
				return this._id_accion_empresa;
			}
			set
			{
				if ((this._id_accion_empresa != value))
				{
					this.Onid_accion_empresaChanging(value);
					this.SendPropertyChanging();
					this._id_accion_empresa = value;
					this.SendPropertyChanged("id_accion_empresa");
					this.Onid_accion_empresaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_modulo", DbType="Int")]
		public System.Nullable<int> id_modulo
		{
			get
			{
				return this._id_modulo;
			}
			set
			{
				if ((this._id_modulo != value))
				{
					if (this._Modulo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_moduloChanging(value);
					this.SendPropertyChanging();
					this._id_modulo = value;
					this.SendPropertyChanged("id_modulo");
					this.Onid_moduloChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre_accion", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string nombre_accion
		{
			get
			{
				return this._nombre_accion;
			}
			set
			{
				if ((this._nombre_accion != value))
				{
					this.Onnombre_accionChanging(value);
					this.SendPropertyChanging();
					this._nombre_accion = value;
					this.SendPropertyChanged("nombre_accion");
					this.Onnombre_accionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descripcion", DbType="VarChar(500)")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Accion_Empresa_Empresa_Accion_Empresa", Storage="_Empresa_Accion_Empresa", ThisKey="id_accion_empresa", OtherKey="id_accion_empresa")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Modulo_Accion_Empresa", Storage="_Modulo", ThisKey="id_modulo", OtherKey="id_modulo", IsForeignKey=true)]
		public Modulo Modulo
		{
			get
			{
				return this._Modulo.Entity;
			}
			set
			{
				Modulo previousValue = this._Modulo.Entity;
				if (((previousValue != value) 
							|| (this._Modulo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Modulo.Entity = null;
						previousValue.Accion_Empresa.Remove(this);
					}
					this._Modulo.Entity = value;
					if ((value != null))
					{
						value.Accion_Empresa.Add(this);
						this._id_modulo = value.id_modulo;
					}
					else
					{
						this._id_modulo = default(Nullable<int>);
					}
					this.SendPropertyChanged("Modulo");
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
		
		private void attach_Empresa_Accion_Empresa(Empresa_Accion_Empresa entity)
		{
			this.SendPropertyChanging();
			entity.Accion_Empresa = this;
		}
		
		private void detach_Empresa_Accion_Empresa(Empresa_Accion_Empresa entity)
		{
			this.SendPropertyChanging();
			entity.Accion_Empresa = null;
		}
	}
}
#pragma warning restore 1591
