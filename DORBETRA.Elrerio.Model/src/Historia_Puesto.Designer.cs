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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Historia_Puesto")]
	public partial class Historia_Puesto : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_historia_puesto;
		
		private int _id_puesto;
		
		private int _id_empresa;
		
		private int _id_perfil;
		
		private int _id_nivel_organizacional;
		
		private System.Nullable<int> _id_grupo_puesto;
		
		private System.Nullable<int> _id_elemento_ua;
		
		private int _id_estatus_puesto;
		
		private System.Nullable<int> _id_puesto_superior;
		
		private System.Nullable<int> _id_persona_crea;
		
		private System.Nullable<int> _id_persona_actualiza;
		
		private string _codigo;
		
		private string _nombre;
		
		private string _descripcion;
		
		private System.Nullable<System.DateTime> _fecha_creacion;
		
		private System.Nullable<System.DateTime> _fecha_actualizacion;
		
		private string _estatus_revision;
		
		private bool _bit_generico;
		
		private System.DateTime _inicio_historico;
		
		private System.DateTime _fin_historico;
		
		private EntityRef<Elemento_Unidad_Administrativa> _Elemento_Unidad_Administrativa;
		
		private EntityRef<Empresa> _Empresa;
		
		private EntityRef<Grupo_Puestos> _Grupo_Puestos;
		
		private EntityRef<Perfil> _Perfil;
		
		private EntityRef<Puesto_Estatus> _Puesto_Estatus;
		
		private EntityRef<Puesto> _Puesto;
		
		private EntityRef<Puesto> _Puesto1;
		
		private EntityRef<Nivel_Organizacional> _Nivel_Organizacional;
		
		private EntityRef<Persona> _Persona;
		
		private EntityRef<Persona> _Persona1;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void Onid_historia_puestoChanging(int value);
    partial void Onid_historia_puestoChanged();
    partial void Onid_puestoChanging(int value);
    partial void Onid_puestoChanged();
    partial void Onid_empresaChanging(int value);
    partial void Onid_empresaChanged();
    partial void Onid_perfilChanging(int value);
    partial void Onid_perfilChanged();
    partial void Onid_nivel_organizacionalChanging(int value);
    partial void Onid_nivel_organizacionalChanged();
    partial void Onid_grupo_puestoChanging(System.Nullable<int> value);
    partial void Onid_grupo_puestoChanged();
    partial void Onid_elemento_uaChanging(System.Nullable<int> value);
    partial void Onid_elemento_uaChanged();
    partial void Onid_estatus_puestoChanging(int value);
    partial void Onid_estatus_puestoChanged();
    partial void Onid_puesto_superiorChanging(System.Nullable<int> value);
    partial void Onid_puesto_superiorChanged();
    partial void Onid_persona_creaChanging(System.Nullable<int> value);
    partial void Onid_persona_creaChanged();
    partial void Onid_persona_actualizaChanging(System.Nullable<int> value);
    partial void Onid_persona_actualizaChanged();
    partial void OncodigoChanging(string value);
    partial void OncodigoChanged();
    partial void OnnombreChanging(string value);
    partial void OnnombreChanged();
    partial void OndescripcionChanging(string value);
    partial void OndescripcionChanged();
    partial void Onfecha_creacionChanging(System.Nullable<System.DateTime> value);
    partial void Onfecha_creacionChanged();
    partial void Onfecha_actualizacionChanging(System.Nullable<System.DateTime> value);
    partial void Onfecha_actualizacionChanged();
    partial void Onestatus_revisionChanging(string value);
    partial void Onestatus_revisionChanged();
    partial void Onbit_genericoChanging(bool value);
    partial void Onbit_genericoChanged();
    partial void Oninicio_historicoChanging(System.DateTime value);
    partial void Oninicio_historicoChanged();
    partial void Onfin_historicoChanging(System.DateTime value);
    partial void Onfin_historicoChanged();
    #endregion
		
				public event PropertyChangingEventHandler PropertyChanging;
				
		public event PropertyChangedEventHandler PropertyChanged;
				public Historia_Puesto()
		{
			this._Elemento_Unidad_Administrativa = default(EntityRef<Elemento_Unidad_Administrativa>);
			this._Empresa = default(EntityRef<Empresa>);
			this._Grupo_Puestos = default(EntityRef<Grupo_Puestos>);
			this._Perfil = default(EntityRef<Perfil>);
			this._Puesto_Estatus = default(EntityRef<Puesto_Estatus>);
			this._Puesto = default(EntityRef<Puesto>);
			this._Puesto1 = default(EntityRef<Puesto>);
			this._Nivel_Organizacional = default(EntityRef<Nivel_Organizacional>);
			this._Persona = default(EntityRef<Persona>);
			this._Persona1 = default(EntityRef<Persona>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_historia_puesto", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_historia_puesto
		{
			get
			{
				return this._id_historia_puesto;
			}
			set
			{
				if ((this._id_historia_puesto != value))
				{
					this.Onid_historia_puestoChanging(value);
					this.SendPropertyChanging();
					this._id_historia_puesto = value;
					this.SendPropertyChanged("id_historia_puesto");
					this.Onid_historia_puestoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_puesto", DbType="Int NOT NULL")]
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
					this.Onid_puestoChanging(value);
					this.SendPropertyChanging();
					this._id_puesto = value;
					this.SendPropertyChanged("id_puesto");
					this.Onid_puestoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_empresa", DbType="Int NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_perfil", DbType="Int NOT NULL")]
		public int id_perfil
		{
			get
			{
				return this._id_perfil;
			}
			set
			{
				if ((this._id_perfil != value))
				{
					if (this._Perfil.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_perfilChanging(value);
					this.SendPropertyChanging();
					this._id_perfil = value;
					this.SendPropertyChanged("id_perfil");
					this.Onid_perfilChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_nivel_organizacional", DbType="Int NOT NULL")]
		public int id_nivel_organizacional
		{
			get
			{
				return this._id_nivel_organizacional;
			}
			set
			{
				if ((this._id_nivel_organizacional != value))
				{
					if (this._Nivel_Organizacional.HasLoadedOrAssignedValue)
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_grupo_puesto", DbType="Int")]
		public System.Nullable<int> id_grupo_puesto
		{
			get
			{
				return this._id_grupo_puesto;
			}
			set
			{
				if ((this._id_grupo_puesto != value))
				{
					if (this._Grupo_Puestos.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_grupo_puestoChanging(value);
					this.SendPropertyChanging();
					this._id_grupo_puesto = value;
					this.SendPropertyChanged("id_grupo_puesto");
					this.Onid_grupo_puestoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_elemento_ua", DbType="Int")]
		public System.Nullable<int> id_elemento_ua
		{
			get
			{
				return this._id_elemento_ua;
			}
			set
			{
				if ((this._id_elemento_ua != value))
				{
					if (this._Elemento_Unidad_Administrativa.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_elemento_uaChanging(value);
					this.SendPropertyChanging();
					this._id_elemento_ua = value;
					this.SendPropertyChanged("id_elemento_ua");
					this.Onid_elemento_uaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_estatus_puesto", DbType="Int NOT NULL")]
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
					if (this._Puesto_Estatus.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_estatus_puestoChanging(value);
					this.SendPropertyChanging();
					this._id_estatus_puesto = value;
					this.SendPropertyChanged("id_estatus_puesto");
					this.Onid_estatus_puestoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_puesto_superior", DbType="Int")]
		public System.Nullable<int> id_puesto_superior
		{
			get
			{
				return this._id_puesto_superior;
			}
			set
			{
				if ((this._id_puesto_superior != value))
				{
					if (this._Puesto1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_puesto_superiorChanging(value);
					this.SendPropertyChanging();
					this._id_puesto_superior = value;
					this.SendPropertyChanged("id_puesto_superior");
					this.Onid_puesto_superiorChanged();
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
					if (this._Persona.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_persona_creaChanging(value);
					this.SendPropertyChanging();
					this._id_persona_crea = value;
					this.SendPropertyChanged("id_persona_crea");
					this.Onid_persona_creaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona_actualiza", DbType="Int")]
		public System.Nullable<int> id_persona_actualiza
		{
			get
			{
				return this._id_persona_actualiza;
			}
			set
			{
				if ((this._id_persona_actualiza != value))
				{
					if (this._Persona1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_persona_actualizaChanging(value);
					this.SendPropertyChanging();
					this._id_persona_actualiza = value;
					this.SendPropertyChanged("id_persona_actualiza");
					this.Onid_persona_actualizaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codigo", DbType="VarChar(100)")]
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
					this.OncodigoChanging(value);
					this.SendPropertyChanging();
					this._codigo = value;
					this.SendPropertyChanged("codigo");
					this.OncodigoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre", DbType="VarChar(100)")]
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
					this.OnnombreChanging(value);
					this.SendPropertyChanging();
					this._nombre = value;
					this.SendPropertyChanged("nombre");
					this.OnnombreChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descripcion", DbType="VarChar(300)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_actualizacion", DbType="DateTime")]
		public System.Nullable<System.DateTime> fecha_actualizacion
		{
			get
			{
				return this._fecha_actualizacion;
			}
			set
			{
				if ((this._fecha_actualizacion != value))
				{
					this.Onfecha_actualizacionChanging(value);
					this.SendPropertyChanging();
					this._fecha_actualizacion = value;
					this.SendPropertyChanged("fecha_actualizacion");
					this.Onfecha_actualizacionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_estatus_revision", DbType="VarChar(20)")]
		public string estatus_revision
		{
			get
			{
				return this._estatus_revision;
			}
			set
			{
				if ((this._estatus_revision != value))
				{
					this.Onestatus_revisionChanging(value);
					this.SendPropertyChanging();
					this._estatus_revision = value;
					this.SendPropertyChanged("estatus_revision");
					this.Onestatus_revisionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_generico", DbType="Bit NOT NULL")]
		public bool bit_generico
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
					this.Oninicio_historicoChanging(value);
					this.SendPropertyChanging();
					this._inicio_historico = value;
					this.SendPropertyChanged("inicio_historico");
					this.Oninicio_historicoChanged();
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
					this.Onfin_historicoChanging(value);
					this.SendPropertyChanging();
					this._fin_historico = value;
					this.SendPropertyChanged("fin_historico");
					this.Onfin_historicoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Elemento_Unidad_Administrativa_Historia_Puesto", Storage="_Elemento_Unidad_Administrativa", ThisKey="id_elemento_ua", OtherKey="id_elemento_ua", IsForeignKey=true)]
		public Elemento_Unidad_Administrativa Elemento_Unidad_Administrativa
		{
			get
			{
				return this._Elemento_Unidad_Administrativa.Entity;
			}
			set
			{
				Elemento_Unidad_Administrativa previousValue = this._Elemento_Unidad_Administrativa.Entity;
				if (((previousValue != value) 
							|| (this._Elemento_Unidad_Administrativa.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Elemento_Unidad_Administrativa.Entity = null;
						previousValue.Historia_Puesto.Remove(this);
					}
					this._Elemento_Unidad_Administrativa.Entity = value;
					if ((value != null))
					{
						value.Historia_Puesto.Add(this);
						this._id_elemento_ua = value.id_elemento_ua;
					}
					else
					{
						this._id_elemento_ua = default(Nullable<int>);
					}
					this.SendPropertyChanged("Elemento_Unidad_Administrativa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Historia_Puesto", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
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
						previousValue.Historia_Puesto.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.Historia_Puesto.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Grupo_Puestos_Historia_Puesto", Storage="_Grupo_Puestos", ThisKey="id_grupo_puesto", OtherKey="id_grupo_puesto", IsForeignKey=true)]
		public Grupo_Puestos Grupo_Puestos
		{
			get
			{
				return this._Grupo_Puestos.Entity;
			}
			set
			{
				Grupo_Puestos previousValue = this._Grupo_Puestos.Entity;
				if (((previousValue != value) 
							|| (this._Grupo_Puestos.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Grupo_Puestos.Entity = null;
						previousValue.Historia_Puesto.Remove(this);
					}
					this._Grupo_Puestos.Entity = value;
					if ((value != null))
					{
						value.Historia_Puesto.Add(this);
						this._id_grupo_puesto = value.id_grupo_puesto;
					}
					else
					{
						this._id_grupo_puesto = default(Nullable<int>);
					}
					this.SendPropertyChanged("Grupo_Puestos");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Perfil_Historia_Puesto", Storage="_Perfil", ThisKey="id_perfil", OtherKey="id_perfil", IsForeignKey=true)]
		public Perfil Perfil
		{
			get
			{
				return this._Perfil.Entity;
			}
			set
			{
				Perfil previousValue = this._Perfil.Entity;
				if (((previousValue != value) 
							|| (this._Perfil.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Perfil.Entity = null;
						previousValue.Historia_Puesto.Remove(this);
					}
					this._Perfil.Entity = value;
					if ((value != null))
					{
						value.Historia_Puesto.Add(this);
						this._id_perfil = value.id_perfil;
					}
					else
					{
						this._id_perfil = default(int);
					}
					this.SendPropertyChanged("Perfil");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Estatus_Historia_Puesto", Storage="_Puesto_Estatus", ThisKey="id_estatus_puesto", OtherKey="id_estatus_puesto", IsForeignKey=true)]
		public Puesto_Estatus Puesto_Estatus
		{
			get
			{
				return this._Puesto_Estatus.Entity;
			}
			set
			{
				Puesto_Estatus previousValue = this._Puesto_Estatus.Entity;
				if (((previousValue != value) 
							|| (this._Puesto_Estatus.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Puesto_Estatus.Entity = null;
						previousValue.Historia_Puesto.Remove(this);
					}
					this._Puesto_Estatus.Entity = value;
					if ((value != null))
					{
						value.Historia_Puesto.Add(this);
						this._id_estatus_puesto = value.id_estatus_puesto;
					}
					else
					{
						this._id_estatus_puesto = default(int);
					}
					this.SendPropertyChanged("Puesto_Estatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Historia_Puesto", Storage="_Puesto", ThisKey="id_puesto", OtherKey="id_puesto", IsForeignKey=true)]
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
						previousValue.Historia_Puesto.Remove(this);
					}
					this._Puesto.Entity = value;
					if ((value != null))
					{
						value.Historia_Puesto.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Historia_Puesto1", Storage="_Puesto1", ThisKey="id_puesto_superior", OtherKey="id_puesto", IsForeignKey=true)]
		public Puesto Puesto1
		{
			get
			{
				return this._Puesto1.Entity;
			}
			set
			{
				Puesto previousValue = this._Puesto1.Entity;
				if (((previousValue != value) 
							|| (this._Puesto1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Puesto1.Entity = null;
						previousValue.Historia_Puesto1.Remove(this);
					}
					this._Puesto1.Entity = value;
					if ((value != null))
					{
						value.Historia_Puesto1.Add(this);
						this._id_puesto_superior = value.id_puesto;
					}
					else
					{
						this._id_puesto_superior = default(Nullable<int>);
					}
					this.SendPropertyChanged("Puesto1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Organizacional_Historia_Puesto", Storage="_Nivel_Organizacional", ThisKey="id_nivel_organizacional", OtherKey="id_nivel_organizacional", IsForeignKey=true)]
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
						previousValue.Historia_Puesto.Remove(this);
					}
					this._Nivel_Organizacional.Entity = value;
					if ((value != null))
					{
						value.Historia_Puesto.Add(this);
						this._id_nivel_organizacional = value.id_nivel_organizacional;
					}
					else
					{
						this._id_nivel_organizacional = default(int);
					}
					this.SendPropertyChanged("Nivel_Organizacional");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Historia_Puesto", Storage="_Persona", ThisKey="id_persona_crea", OtherKey="id_persona", IsForeignKey=true)]
		public Persona Persona
		{
			get
			{
				return this._Persona.Entity;
			}
			set
			{
				Persona previousValue = this._Persona.Entity;
				if (((previousValue != value) 
							|| (this._Persona.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Persona.Entity = null;
						previousValue.Historia_Puesto.Remove(this);
					}
					this._Persona.Entity = value;
					if ((value != null))
					{
						value.Historia_Puesto.Add(this);
						this._id_persona_crea = value.id_persona;
					}
					else
					{
						this._id_persona_crea = default(Nullable<int>);
					}
					this.SendPropertyChanged("Persona");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Historia_Puesto1", Storage="_Persona1", ThisKey="id_persona_actualiza", OtherKey="id_persona", IsForeignKey=true)]
		public Persona Persona1
		{
			get
			{
				return this._Persona1.Entity;
			}
			set
			{
				Persona previousValue = this._Persona1.Entity;
				if (((previousValue != value) 
							|| (this._Persona1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Persona1.Entity = null;
						previousValue.Historia_Puesto1.Remove(this);
					}
					this._Persona1.Entity = value;
					if ((value != null))
					{
						value.Historia_Puesto1.Add(this);
						this._id_persona_actualiza = value.id_persona;
					}
					else
					{
						this._id_persona_actualiza = default(Nullable<int>);
					}
					this.SendPropertyChanged("Persona1");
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
    }
}
#pragma warning restore 1591
