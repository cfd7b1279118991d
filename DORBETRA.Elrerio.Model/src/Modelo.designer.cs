using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DORBETRA.Elrerio.Model {
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Modelo")]
	public class Modelo : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		private int _id_modelo;
		private System.Nullable<int> _id_empresa;
		private string _nombre;
		private string _descripcion;
		private System.Nullable<System.DateTime> _fecha_creacion;
		private System.Nullable<bool> _bit_generico;
		private EntitySet<Consejos_Entrevista> _Consejos_Entrevista;
		private EntitySet<Grado_Evidencia> _Grado_Evidencia;
		private EntitySet<Modelo_Competencias> _Modelo_Competencias;
		private EntitySet<Modelo_Configuracion_Comp> _Modelo_Configuracion_Comp;
		private EntitySet<Resumen_Profesional_Rangos_Dominio> _Resumen_Profesional_Rangos_Dominio;
		private EntityRef<Empresa> _Empresa;

		public Modelo()
		{
			this._Consejos_Entrevista = new EntitySet<Consejos_Entrevista>(new Action<Consejos_Entrevista>(this.attach_Consejos_Entrevista), new Action<Consejos_Entrevista>(this.detach_Consejos_Entrevista));
			this._Grado_Evidencia = new EntitySet<Grado_Evidencia>(new Action<Grado_Evidencia>(this.attach_Grado_Evidencia), new Action<Grado_Evidencia>(this.detach_Grado_Evidencia));
			this._Modelo_Competencias = new EntitySet<Modelo_Competencias>(new Action<Modelo_Competencias>(this.attach_Modelo_Competencias), new Action<Modelo_Competencias>(this.detach_Modelo_Competencias));
			this._Modelo_Configuracion_Comp = new EntitySet<Modelo_Configuracion_Comp>(new Action<Modelo_Configuracion_Comp>(this.attach_Modelo_Configuracion_Comp), new Action<Modelo_Configuracion_Comp>(this.detach_Modelo_Configuracion_Comp));
			this._Resumen_Profesional_Rangos_Dominio = new EntitySet<Resumen_Profesional_Rangos_Dominio>(new Action<Resumen_Profesional_Rangos_Dominio>(this.attach_Resumen_Profesional_Rangos_Dominio), new Action<Resumen_Profesional_Rangos_Dominio>(this.detach_Resumen_Profesional_Rangos_Dominio));
			this._Empresa = default(EntityRef<Empresa>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_modelo", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_modelo
		{
			get
			{
				return this._id_modelo;
			}
			set
			{
				if ((this._id_modelo != value))
				{
					this.SendPropertyChanging();
					this._id_modelo = value;
					this.SendPropertyChanged("id_modelo");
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
					this.SendPropertyChanging();
					this._nombre = value;
					this.SendPropertyChanged("nombre");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descripcion", DbType="VarChar(400)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_generico", DbType="Bit")]
		public System.Nullable<bool> bit_generico
		{
			get
			{
				return this._bit_generico;
			}
			set
			{
				if ((this._bit_generico != value))
				{
					this.SendPropertyChanging();
					this._bit_generico = value;
					this.SendPropertyChanged("bit_generico");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Modelo_Consejos_Entrevista", Storage="_Consejos_Entrevista", ThisKey="id_modelo", OtherKey="id_modelo")]
		public EntitySet<Consejos_Entrevista> Consejos_Entrevista
		{
			get
			{
				return this._Consejos_Entrevista;
			}
			set
			{
				this._Consejos_Entrevista.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Modelo_Grado_Evidencia", Storage="_Grado_Evidencia", ThisKey="id_modelo", OtherKey="id_modelo")]
		public EntitySet<Grado_Evidencia> Grado_Evidencia
		{
			get
			{
				return this._Grado_Evidencia;
			}
			set
			{
				this._Grado_Evidencia.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Modelo_Modelo_Competencias", Storage="_Modelo_Competencias", ThisKey="id_modelo", OtherKey="id_modelo")]
		public EntitySet<Modelo_Competencias> Modelo_Competencias
		{
			get
			{
				return this._Modelo_Competencias;
			}
			set
			{
				this._Modelo_Competencias.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Modelo_Modelo_Configuracion_Comp", Storage="_Modelo_Configuracion_Comp", ThisKey="id_modelo", OtherKey="id_modelo")]
		public EntitySet<Modelo_Configuracion_Comp> Modelo_Configuracion_Comp
		{
			get
			{
				return this._Modelo_Configuracion_Comp;
			}
			set
			{
				this._Modelo_Configuracion_Comp.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Modelo_Resumen_Profesional_Rangos_Dominio", Storage="_Resumen_Profesional_Rangos_Dominio", ThisKey="id_modelo", OtherKey="id_modelo")]
		public EntitySet<Resumen_Profesional_Rangos_Dominio> Resumen_Profesional_Rangos_Dominio
		{
			get
			{
				return this._Resumen_Profesional_Rangos_Dominio;
			}
			set
			{
				this._Resumen_Profesional_Rangos_Dominio.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Modelo", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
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
						previousValue.Modelo.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.Modelo.Add(this);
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
		
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;


		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_Consejos_Entrevista(Consejos_Entrevista entity)
		{
			this.SendPropertyChanging();
			entity.Modelo = this;
		}
		
		private void detach_Consejos_Entrevista(Consejos_Entrevista entity)
		{
			this.SendPropertyChanging();
			entity.Modelo = null;
		}
		
		private void attach_Grado_Evidencia(Grado_Evidencia entity)
		{
			this.SendPropertyChanging();
			entity.Modelo = this;
		}
		
		private void detach_Grado_Evidencia(Grado_Evidencia entity)
		{
			this.SendPropertyChanging();
			entity.Modelo = null;
		}
		
		private void attach_Modelo_Competencias(Modelo_Competencias entity)
		{
			this.SendPropertyChanging();
			entity.Modelo = this;
		}
		
		private void detach_Modelo_Competencias(Modelo_Competencias entity)
		{
			this.SendPropertyChanging();
			entity.Modelo = null;
		}
		
		private void attach_Modelo_Configuracion_Comp(Modelo_Configuracion_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Modelo = this;
		}
		
		private void detach_Modelo_Configuracion_Comp(Modelo_Configuracion_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Modelo = null;
		}
		
		private void attach_Resumen_Profesional_Rangos_Dominio(Resumen_Profesional_Rangos_Dominio entity)
		{
			this.SendPropertyChanging();
			entity.Modelo = this;
		}
		
		private void detach_Resumen_Profesional_Rangos_Dominio(Resumen_Profesional_Rangos_Dominio entity)
		{
			this.SendPropertyChanging();
			entity.Modelo = null;
		}
	}
}
namespace DORBETRA.Elrerio.Model {
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Modelo_Competencias")]
	public class Modelo_Competencias : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		private int _id_modelo;
		private int _id_var_competencia;
		private System.Nullable<bool> _bit_activa;
		private System.Nullable<bool> _bit_central;
		private System.Nullable<int> _orden;
		private EntitySet<Modelo_Competencias_Nivel> _Modelo_Competencias_Nivel;
		private EntityRef<Modelo> _Modelo;
		private EntityRef<Var_Competencias> _Var_Competencias;
		
		public Modelo_Competencias()
		{
			this._Modelo_Competencias_Nivel = new EntitySet<Modelo_Competencias_Nivel>(new Action<Modelo_Competencias_Nivel>(this.attach_Modelo_Competencias_Nivel), new Action<Modelo_Competencias_Nivel>(this.detach_Modelo_Competencias_Nivel));
			this._Modelo = default(EntityRef<Modelo>);
			this._Var_Competencias = default(EntityRef<Var_Competencias>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_modelo", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_modelo
		{
			get
			{
				return this._id_modelo;
			}
			set
			{
				if ((this._id_modelo != value))
				{
					if (this._Modelo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_modelo = value;
					this.SendPropertyChanged("id_modelo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_competencia", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_var_competencia
		{
			get
			{
				return this._id_var_competencia;
			}
			set
			{
				if ((this._id_var_competencia != value))
				{
					if (this._Var_Competencias.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_var_competencia = value;
					this.SendPropertyChanged("id_var_competencia");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_activa", DbType="Bit")]
		public System.Nullable<bool> bit_activa
		{
			get
			{
				return this._bit_activa;
			}
			set
			{
				if ((this._bit_activa != value))
				{
					this.SendPropertyChanging();
					this._bit_activa = value;
					this.SendPropertyChanged("bit_activa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_central", DbType="Bit")]
		public System.Nullable<bool> bit_central
		{
			get
			{
				return this._bit_central;
			}
			set
			{
				if ((this._bit_central != value))
				{
					this.SendPropertyChanging();
					this._bit_central = value;
					this.SendPropertyChanged("bit_central");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orden", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Modelo_Competencias_Modelo_Competencias_Nivel", Storage="_Modelo_Competencias_Nivel", ThisKey="id_modelo,id_var_competencia", OtherKey="id_modelo,id_var_competencia")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Modelo_Modelo_Competencias", Storage="_Modelo", ThisKey="id_modelo", OtherKey="id_modelo", IsForeignKey=true)]
		public Modelo Modelo
		{
			get
			{
				return this._Modelo.Entity;
			}
			set
			{
				Modelo previousValue = this._Modelo.Entity;
				if (((previousValue != value) 
							|| (this._Modelo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Modelo.Entity = null;
						previousValue.Modelo_Competencias.Remove(this);
					}
					this._Modelo.Entity = value;
					if ((value != null))
					{
						value.Modelo_Competencias.Add(this);
						this._id_modelo = value.id_modelo;
					}
					else
					{
						this._id_modelo = default(int);
					}
					this.SendPropertyChanged("Modelo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Competencias_Modelo_Competencias", Storage="_Var_Competencias", ThisKey="id_var_competencia", OtherKey="id_var_competencia", IsForeignKey=true)]
		public Var_Competencias Var_Competencias
		{
			get
			{
				return this._Var_Competencias.Entity;
			}
			set
			{
				Var_Competencias previousValue = this._Var_Competencias.Entity;
				if (((previousValue != value) 
							|| (this._Var_Competencias.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Var_Competencias.Entity = null;
						previousValue.Modelo_Competencias.Remove(this);
					}
					this._Var_Competencias.Entity = value;
					if ((value != null))
					{
						value.Modelo_Competencias.Add(this);
						this._id_var_competencia = value.id_var_competencia;
					}
					else
					{
						this._id_var_competencia = default(int);
					}
					this.SendPropertyChanged("Var_Competencias");
				}
			}
		}
		
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;


		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_Modelo_Competencias_Nivel(Modelo_Competencias_Nivel entity)
		{
			this.SendPropertyChanging();
			entity.Modelo_Competencias = this;
		}
		
		private void detach_Modelo_Competencias_Nivel(Modelo_Competencias_Nivel entity)
		{
			this.SendPropertyChanging();
			entity.Modelo_Competencias = null;
		}
	}
}
namespace DORBETRA.Elrerio.Model {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Modelo_Competencias_Nivel")]
	public class Modelo_Competencias_Nivel : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		private int _id_modelo;
		private int _id_nivel_organizacional;
		private int _id_var_competencia;
		private System.Nullable<int> _orden;
		private EntityRef<Modelo_Competencias> _Modelo_Competencias;
		private EntityRef<Nivel_Organizacional> _Nivel_Organizacional;

		public Modelo_Competencias_Nivel()
		{
			this._Modelo_Competencias = default(EntityRef<Modelo_Competencias>);
			this._Nivel_Organizacional = default(EntityRef<Nivel_Organizacional>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_modelo", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_modelo
		{
			get
			{
				return this._id_modelo;
			}
			set
			{
				if ((this._id_modelo != value))
				{
					if (this._Modelo_Competencias.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_modelo = value;
					this.SendPropertyChanged("id_modelo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_nivel_organizacional", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._id_nivel_organizacional = value;
					this.SendPropertyChanged("id_nivel_organizacional");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_competencia", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_var_competencia
		{
			get
			{
				return this._id_var_competencia;
			}
			set
			{
				if ((this._id_var_competencia != value))
				{
					if (this._Modelo_Competencias.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_var_competencia = value;
					this.SendPropertyChanged("id_var_competencia");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orden", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Modelo_Competencias_Modelo_Competencias_Nivel", Storage="_Modelo_Competencias", ThisKey="id_modelo,id_var_competencia", OtherKey="id_modelo,id_var_competencia", IsForeignKey=true)]
		public Modelo_Competencias Modelo_Competencias
		{
			get
			{
				return this._Modelo_Competencias.Entity;
			}
			set
			{
				Modelo_Competencias previousValue = this._Modelo_Competencias.Entity;
				if (((previousValue != value) 
							|| (this._Modelo_Competencias.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Modelo_Competencias.Entity = null;
						previousValue.Modelo_Competencias_Nivel.Remove(this);
					}
					this._Modelo_Competencias.Entity = value;
					if ((value != null))
					{
						value.Modelo_Competencias_Nivel.Add(this);
						this._id_modelo = value.id_modelo;
						this._id_var_competencia = value.id_var_competencia;
					}
					else
					{
						this._id_modelo = default(int);
						this._id_var_competencia = default(int);
					}
					this.SendPropertyChanged("Modelo_Competencias");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Organizacional_Modelo_Competencias_Nivel", Storage="_Nivel_Organizacional", ThisKey="id_nivel_organizacional", OtherKey="id_nivel_organizacional", IsForeignKey=true)]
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
						previousValue.Modelo_Competencias_Nivel.Remove(this);
					}
					this._Nivel_Organizacional.Entity = value;
					if ((value != null))
					{
						value.Modelo_Competencias_Nivel.Add(this);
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
		
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
