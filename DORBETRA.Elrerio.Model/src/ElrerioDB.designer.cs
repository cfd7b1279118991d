#pragma warning disable 1591
namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.ComponentModel;
	using System;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Puesto_Estatus")]
	public partial class Puesto_Estatus : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_estatus_puesto;
		
		private string _descripcion_estatus_puesto;
		
		private EntitySet<Historia_Puesto> _Historia_Puesto;
		
		private EntitySet<Puesto> _Puesto;
		
		private EntitySet<Puesto> _Puesto1;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onid_estatus_puestoChanging(int value);
    partial void Onid_estatus_puestoChanged();
    partial void Ondescripcion_estatus_puestoChanging(string value);
    partial void Ondescripcion_estatus_puestoChanged();
    #endregion
		
		public Puesto_Estatus()
		{
			this._Historia_Puesto = new EntitySet<Historia_Puesto>(new Action<Historia_Puesto>(this.attach_Historia_Puesto), new Action<Historia_Puesto>(this.detach_Historia_Puesto));
			this._Puesto = new EntitySet<Puesto>(new Action<Puesto>(this.attach_Puesto), new Action<Puesto>(this.detach_Puesto));
			this._Puesto1 = new EntitySet<Puesto>(new Action<Puesto>(this.attach_Puesto1), new Action<Puesto>(this.detach_Puesto1));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_estatus_puesto", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_estatus_puesto
		{
			get
			{
				return this._id_estatus_puesto;
			}
			set
			{
				if ((this._id_estatus_puesto != value))
				{
					this.Onid_estatus_puestoChanging(value);
					this.SendPropertyChanging();
					this._id_estatus_puesto = value;
					this.SendPropertyChanged("id_estatus_puesto");
					this.Onid_estatus_puestoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descripcion_estatus_puesto", DbType="VarChar(30) NOT NULL", CanBeNull=false)]
		public string descripcion_estatus_puesto
		{
			get
			{
				return this._descripcion_estatus_puesto;
			}
			set
			{
				if ((this._descripcion_estatus_puesto != value))
				{
					this.Ondescripcion_estatus_puestoChanging(value);
					this.SendPropertyChanging();
					this._descripcion_estatus_puesto = value;
					this.SendPropertyChanged("descripcion_estatus_puesto");
					this.Ondescripcion_estatus_puestoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Estatus_Historia_Puesto", Storage="_Historia_Puesto", ThisKey="id_estatus_puesto", OtherKey="id_estatus_puesto")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Estatus_Puesto", Storage="_Puesto", ThisKey="id_estatus_puesto", OtherKey="id_estatus_puesto")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Estatus_Puesto1", Storage="_Puesto1", ThisKey="id_estatus_puesto", OtherKey="id_estatus_puesto")]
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
		
		private void attach_Historia_Puesto(Historia_Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Puesto_Estatus = this;
		}
		
		private void detach_Historia_Puesto(Historia_Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Puesto_Estatus = null;
		}
		
		private void attach_Puesto(Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Puesto_Estatus = this;
		}
		
		private void detach_Puesto(Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Puesto_Estatus = null;
		}
		
		private void attach_Puesto1(Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Puesto_Estatus1 = this;
		}
		
		private void detach_Puesto1(Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Puesto_Estatus1 = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Rango_Color")]
	public partial class Rango_Color : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_rango_color;
		
		private System.Nullable<int> _id_empresa;
		
		private System.Nullable<int> _id_nivel_organizacional;
		
		private System.Nullable<int> _num_rangos;
		
		private System.Nullable<bool> _bit_tope;
		
		private System.Nullable<bool> _bit_activo;
		
		private System.Nullable<bool> _bit_psicometria;
		
		private System.Nullable<bool> _bit_default;
		
		private System.Nullable<int> _id_persona_crea;
		
		private System.Nullable<System.DateTime> _fecha_creacion;
		
		private EntitySet<Historia_Color_Detalle> _Historia_Color_Detalle;
		
		private EntitySet<Historia_Rango_Color> _Historia_Rango_Color;
		
		private EntitySet<Color_Detalle> _Color_Detalle;
		
		private EntityRef<Empresa> _Empresa;
		
		private EntityRef<Empresa_Nivel_Org> _Empresa_Nivel_Org;
		
		private EntityRef<Nivel_Organizacional> _Nivel_Organizacional;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onid_rango_colorChanging(int value);
    partial void Onid_rango_colorChanged();
    partial void Onid_empresaChanging(System.Nullable<int> value);
    partial void Onid_empresaChanged();
    partial void Onid_nivel_organizacionalChanging(System.Nullable<int> value);
    partial void Onid_nivel_organizacionalChanged();
    partial void Onnum_rangosChanging(System.Nullable<int> value);
    partial void Onnum_rangosChanged();
    partial void Onbit_topeChanging(System.Nullable<bool> value);
    partial void Onbit_topeChanged();
    partial void Onbit_activoChanging(System.Nullable<bool> value);
    partial void Onbit_activoChanged();
    partial void Onbit_psicometriaChanging(System.Nullable<bool> value);
    partial void Onbit_psicometriaChanged();
    partial void Onbit_defaultChanging(System.Nullable<bool> value);
    partial void Onbit_defaultChanged();
    partial void Onid_persona_creaChanging(System.Nullable<int> value);
    partial void Onid_persona_creaChanged();
    partial void Onfecha_creacionChanging(System.Nullable<System.DateTime> value);
    partial void Onfecha_creacionChanged();
    #endregion
		
		public Rango_Color()
		{
			this._Historia_Color_Detalle = new EntitySet<Historia_Color_Detalle>(new Action<Historia_Color_Detalle>(this.attach_Historia_Color_Detalle), new Action<Historia_Color_Detalle>(this.detach_Historia_Color_Detalle));
			this._Historia_Rango_Color = new EntitySet<Historia_Rango_Color>(new Action<Historia_Rango_Color>(this.attach_Historia_Rango_Color), new Action<Historia_Rango_Color>(this.detach_Historia_Rango_Color));
			this._Color_Detalle = new EntitySet<Color_Detalle>(new Action<Color_Detalle>(this.attach_Color_Detalle), new Action<Color_Detalle>(this.detach_Color_Detalle));
			this._Empresa = default(EntityRef<Empresa>);
			this._Empresa_Nivel_Org = default(EntityRef<Empresa_Nivel_Org>);
			this._Nivel_Organizacional = default(EntityRef<Nivel_Organizacional>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_rango_color", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_rango_color
		{
			get
			{
				return this._id_rango_color;
			}
			set
			{
				if ((this._id_rango_color != value))
				{
					this.Onid_rango_colorChanging(value);
					this.SendPropertyChanging();
					this._id_rango_color = value;
					this.SendPropertyChanged("id_rango_color");
					this.Onid_rango_colorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_empresa", DbType="Int")]
		public System.Nullable<int> id_empresa
		{
			get
			{
				return this._id_empresa;
			}
			set
			{
				if ((this._id_empresa != value))
				{
					if (this._Empresa.HasLoadedOrAssignedValue || this._Empresa_Nivel_Org.HasLoadedOrAssignedValue)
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_nivel_organizacional", DbType="Int")]
		public System.Nullable<int> id_nivel_organizacional
		{
			get
			{
				return this._id_nivel_organizacional;
			}
			set
			{
				if ((this._id_nivel_organizacional != value))
				{
					if (this._Empresa_Nivel_Org.HasLoadedOrAssignedValue || this._Nivel_Organizacional.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_nivel_organizacionalChanging(value);
					this.SendPropertyChanging();
					this._id_nivel_organizacional = value;
					this.SendPropertyChanged("id_nivel_organizacional");
					this.Onid_nivel_organizacionalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_num_rangos", DbType="Int")]
		public System.Nullable<int> num_rangos
		{
			get
			{
				return this._num_rangos;
			}
			set
			{
				if ((this._num_rangos != value))
				{
					this.Onnum_rangosChanging(value);
					this.SendPropertyChanging();
					this._num_rangos = value;
					this.SendPropertyChanged("num_rangos");
					this.Onnum_rangosChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_tope", DbType="Bit")]
		public System.Nullable<bool> bit_tope
		{
			get
			{
				return this._bit_tope;
			}
			set
			{
				if ((this._bit_tope != value))
				{
					this.Onbit_topeChanging(value);
					this.SendPropertyChanging();
					this._bit_tope = value;
					this.SendPropertyChanged("bit_tope");
					this.Onbit_topeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_activo", DbType="Bit")]
		public System.Nullable<bool> bit_activo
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_psicometria", DbType="Bit")]
		public System.Nullable<bool> bit_psicometria
		{
			get
			{
				return this._bit_psicometria;
			}
			set
			{
				if ((this._bit_psicometria != value))
				{
					this.Onbit_psicometriaChanging(value);
					this.SendPropertyChanging();
					this._bit_psicometria = value;
					this.SendPropertyChanged("bit_psicometria");
					this.Onbit_psicometriaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_default", DbType="Bit")]
		public System.Nullable<bool> bit_default
		{
			get
			{
				return this._bit_default;
			}
			set
			{
				if ((this._bit_default != value))
				{
					this.Onbit_defaultChanging(value);
					this.SendPropertyChanging();
					this._bit_default = value;
					this.SendPropertyChanged("bit_default");
					this.Onbit_defaultChanged();
				}
			}
		}
		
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
					this.Onid_persona_creaChanging(value);
					this.SendPropertyChanging();
					this._id_persona_crea = value;
					this.SendPropertyChanged("id_persona_crea");
					this.Onid_persona_creaChanged();
				}
			}
		}
		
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
					this.Onfecha_creacionChanging(value);
					this.SendPropertyChanging();
					this._fecha_creacion = value;
					this.SendPropertyChanged("fecha_creacion");
					this.Onfecha_creacionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Rango_Color_Historia_Color_Detalle", Storage="_Historia_Color_Detalle", ThisKey="id_rango_color", OtherKey="id_rango_color")]
		public EntitySet<Historia_Color_Detalle> Historia_Color_Detalle
		{
			get
			{
				return this._Historia_Color_Detalle;
			}
			set
			{
				this._Historia_Color_Detalle.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Rango_Color_Historia_Rango_Color", Storage="_Historia_Rango_Color", ThisKey="id_rango_color", OtherKey="id_rango_color")]
		public EntitySet<Historia_Rango_Color> Historia_Rango_Color
		{
			get
			{
				return this._Historia_Rango_Color;
			}
			set
			{
				this._Historia_Rango_Color.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Rango_Color_Color_Detalle", Storage="_Color_Detalle", ThisKey="id_rango_color", OtherKey="id_rango_color")]
		public EntitySet<Color_Detalle> Color_Detalle
		{
			get
			{
				return this._Color_Detalle;
			}
			set
			{
				this._Color_Detalle.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Rango_Color", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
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
						previousValue.Rango_Color.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.Rango_Color.Add(this);
						this._id_empresa = value.id_empresa;
					}
					else
					{
						this._id_empresa = default(Nullable<int>);
					}
					this.SendPropertyChanged("Empresa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Nivel_Org_Rango_Color", Storage="_Empresa_Nivel_Org", ThisKey="id_empresa,id_nivel_organizacional", OtherKey="id_empresa,id_nivel_organizacional", IsForeignKey=true)]
		public Empresa_Nivel_Org Empresa_Nivel_Org
		{
			get
			{
				return this._Empresa_Nivel_Org.Entity;
			}
			set
			{
				Empresa_Nivel_Org previousValue = this._Empresa_Nivel_Org.Entity;
				if (((previousValue != value) 
							|| (this._Empresa_Nivel_Org.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Empresa_Nivel_Org.Entity = null;
						previousValue.Rango_Color.Remove(this);
					}
					this._Empresa_Nivel_Org.Entity = value;
					if ((value != null))
					{
						value.Rango_Color.Add(this);
						this._id_empresa = value.id_empresa;
						this._id_nivel_organizacional = value.id_nivel_organizacional;
					}
					else
					{
						this._id_empresa = default(Nullable<int>);
						this._id_nivel_organizacional = default(Nullable<int>);
					}
					this.SendPropertyChanged("Empresa_Nivel_Org");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Organizacional_Rango_Color", Storage="_Nivel_Organizacional", ThisKey="id_nivel_organizacional", OtherKey="id_nivel_organizacional", IsForeignKey=true)]
		public Nivel_Organizacional Nivel_Organizacional
		{
			get
			{
				return this._Nivel_Organizacional.Entity;
			}
			set
			{
				Nivel_Organizacional previousValue = this._Nivel_Organizacional.Entity;
				if (((previousValue != value) 
							|| (this._Nivel_Organizacional.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Nivel_Organizacional.Entity = null;
						previousValue.Rango_Color.Remove(this);
					}
					this._Nivel_Organizacional.Entity = value;
					if ((value != null))
					{
						value.Rango_Color.Add(this);
						this._id_nivel_organizacional = value.id_nivel_organizacional;
					}
					else
					{
						this._id_nivel_organizacional = default(Nullable<int>);
					}
					this.SendPropertyChanged("Nivel_Organizacional");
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
		
		private void attach_Historia_Color_Detalle(Historia_Color_Detalle entity)
		{
			this.SendPropertyChanging();
			entity.Rango_Color = this;
		}
		
		private void detach_Historia_Color_Detalle(Historia_Color_Detalle entity)
		{
			this.SendPropertyChanging();
			entity.Rango_Color = null;
		}
		
		private void attach_Historia_Rango_Color(Historia_Rango_Color entity)
		{
			this.SendPropertyChanging();
			entity.Rango_Color = this;
		}
		
		private void detach_Historia_Rango_Color(Historia_Rango_Color entity)
		{
			this.SendPropertyChanging();
			entity.Rango_Color = null;
		}
		
		private void attach_Color_Detalle(Color_Detalle entity)
		{
			this.SendPropertyChanging();
			entity.Rango_Color = this;
		}
		
		private void detach_Color_Detalle(Color_Detalle entity)
		{
			this.SendPropertyChanging();
			entity.Rango_Color = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Rangos_Interpretaciones_MMPI")]
	public partial class Rangos_Interpretaciones_MMPI : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_rango;
		
		private string _tipo;
		
		private System.Nullable<int> _rango_inferior;
		
		private System.Nullable<int> _rango_superior;
		
		private System.Nullable<long> _id_texto;
		
		private EntityRef<Texto> _Texto;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onid_rangoChanging(int value);
    partial void Onid_rangoChanged();
    partial void OntipoChanging(string value);
    partial void OntipoChanged();
    partial void Onrango_inferiorChanging(System.Nullable<int> value);
    partial void Onrango_inferiorChanged();
    partial void Onrango_superiorChanging(System.Nullable<int> value);
    partial void Onrango_superiorChanged();
    partial void Onid_textoChanging(System.Nullable<long> value);
    partial void Onid_textoChanged();
    #endregion
		
		public Rangos_Interpretaciones_MMPI()
		{
			this._Texto = default(EntityRef<Texto>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_rango", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_rango
		{
			get
			{
				return this._id_rango;
			}
			set
			{
				if ((this._id_rango != value))
				{
					this.Onid_rangoChanging(value);
					this.SendPropertyChanging();
					this._id_rango = value;
					this.SendPropertyChanged("id_rango");
					this.Onid_rangoChanged();
				}
			}
		}
		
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
					this.OntipoChanging(value);
					this.SendPropertyChanging();
					this._tipo = value;
					this.SendPropertyChanged("tipo");
					this.OntipoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango_inferior", DbType="Int")]
		public System.Nullable<int> rango_inferior
		{
			get
			{
				return this._rango_inferior;
			}
			set
			{
				if ((this._rango_inferior != value))
				{
					this.Onrango_inferiorChanging(value);
					this.SendPropertyChanging();
					this._rango_inferior = value;
					this.SendPropertyChanged("rango_inferior");
					this.Onrango_inferiorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango_superior", DbType="Int")]
		public System.Nullable<int> rango_superior
		{
			get
			{
				return this._rango_superior;
			}
			set
			{
				if ((this._rango_superior != value))
				{
					this.Onrango_superiorChanging(value);
					this.SendPropertyChanging();
					this._rango_superior = value;
					this.SendPropertyChanged("rango_superior");
					this.Onrango_superiorChanged();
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Texto_Rangos_Interpretaciones_MMPI", Storage="_Texto", ThisKey="id_texto", OtherKey="id_texto", IsForeignKey=true)]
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
						previousValue.Rangos_Interpretaciones_MMPI.Remove(this);
					}
					this._Texto.Entity = value;
					if ((value != null))
					{
						value.Rangos_Interpretaciones_MMPI.Add(this);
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
