namespace DORBETRA.Elrerio.Model {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Nivel_Configuracion_Psi")]
	public class Nivel_Configuracion_Psi : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_empresa;
		
		private int _id_nivel_organizacional;
		
		private int _id_configuracion_psi;
		
		private System.Nullable<bool> _bit_activa;
		
		private EntityRef<Configuracion_Psi> _Configuracion_Psi;
		
		private EntityRef<Empresa_Nivel_Org> _Empresa_Nivel_Org;
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		public Nivel_Configuracion_Psi()
		{
			this._Configuracion_Psi = default(EntityRef<Configuracion_Psi>);
			this._Empresa_Nivel_Org = default(EntityRef<Empresa_Nivel_Org>);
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
					if (this._Empresa_Nivel_Org.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_empresa = value;
					this.SendPropertyChanged("id_empresa");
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
					if (this._Empresa_Nivel_Org.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_nivel_organizacional = value;
					this.SendPropertyChanged("id_nivel_organizacional");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_configuracion_psi", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_configuracion_psi
		{
			get
			{
				return this._id_configuracion_psi;
			}
			set
			{
				if ((this._id_configuracion_psi != value))
				{
					if (this._Configuracion_Psi.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_configuracion_psi = value;
					this.SendPropertyChanged("id_configuracion_psi");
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Configuracion_Psi_Nivel_Configuracion_Psi", Storage="_Configuracion_Psi", ThisKey="id_configuracion_psi", OtherKey="id_configuracion_psi", IsForeignKey=true)]
		public Configuracion_Psi Configuracion_Psi
		{
			get
			{
				return this._Configuracion_Psi.Entity;
			}
			set
			{
				Configuracion_Psi previousValue = this._Configuracion_Psi.Entity;
				if (((previousValue != value) 
							|| (this._Configuracion_Psi.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Configuracion_Psi.Entity = null;
						previousValue.Nivel_Configuracion_Psi.Remove(this);
					}
					this._Configuracion_Psi.Entity = value;
					if ((value != null))
					{
						value.Nivel_Configuracion_Psi.Add(this);
						this._id_configuracion_psi = value.id_configuracion_psi;
					}
					else
					{
						this._id_configuracion_psi = default(int);
					}
					this.SendPropertyChanged("Configuracion_Psi");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Nivel_Org_Nivel_Configuracion_Psi", Storage="_Empresa_Nivel_Org", ThisKey="id_empresa,id_nivel_organizacional", OtherKey="id_empresa,id_nivel_organizacional", IsForeignKey=true)]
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
						previousValue.Nivel_Configuracion_Psi.Remove(this);
					}
					this._Empresa_Nivel_Org.Entity = value;
					if ((value != null))
					{
						value.Nivel_Configuracion_Psi.Add(this);
						this._id_empresa = value.id_empresa;
						this._id_nivel_organizacional = value.id_nivel_organizacional;
					}
					else
					{
						this._id_empresa = default(int);
						this._id_nivel_organizacional = default(int);
					}
					this.SendPropertyChanged("Empresa_Nivel_Org");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Normalizacion_Beta")]
	public class Normalizacion_Beta : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_normalizacion_beta;
		
		private System.Nullable<int> _id_prueba;
		
		private System.Nullable<int> _rango_inf;
		
		private System.Nullable<int> _rango_sup;
		
		private System.Nullable<int> _puntuacion_normailzada;
		
		private System.Nullable<int> _id_var_psicometrica;
		
		private EntityRef<Var_Psicometricas> _Var_Psicometricas;
		
		private EntityRef<Prueba> _Prueba;
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		public Normalizacion_Beta()
		{
			this._Var_Psicometricas = default(EntityRef<Var_Psicometricas>);
			this._Prueba = default(EntityRef<Prueba>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_normalizacion_beta", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_normalizacion_beta
		{
			get
			{
				return this._id_normalizacion_beta;
			}
			set
			{
				if ((this._id_normalizacion_beta != value))
				{
					this.SendPropertyChanging();
					this._id_normalizacion_beta = value;
					this.SendPropertyChanged("id_normalizacion_beta");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_prueba", DbType="Int")]
		public System.Nullable<int> id_prueba
		{
			get
			{
				return this._id_prueba;
			}
			set
			{
				if ((this._id_prueba != value))
				{
					if (this._Prueba.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_prueba = value;
					this.SendPropertyChanged("id_prueba");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango_inf", DbType="Int")]
		public System.Nullable<int> rango_inf
		{
			get
			{
				return this._rango_inf;
			}
			set
			{
				if ((this._rango_inf != value))
				{
					this.SendPropertyChanging();
					this._rango_inf = value;
					this.SendPropertyChanged("rango_inf");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango_sup", DbType="Int")]
		public System.Nullable<int> rango_sup
		{
			get
			{
				return this._rango_sup;
			}
			set
			{
				if ((this._rango_sup != value))
				{
					this.SendPropertyChanging();
					this._rango_sup = value;
					this.SendPropertyChanged("rango_sup");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_puntuacion_normailzada", DbType="Int")]
		public System.Nullable<int> puntuacion_normailzada
		{
			get
			{
				return this._puntuacion_normailzada;
			}
			set
			{
				if ((this._puntuacion_normailzada != value))
				{
					this.SendPropertyChanging();
					this._puntuacion_normailzada = value;
					this.SendPropertyChanged("puntuacion_normailzada");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_psicometrica", DbType="Int")]
		public System.Nullable<int> id_var_psicometrica
		{
			get
			{
				return this._id_var_psicometrica;
			}
			set
			{
				if ((this._id_var_psicometrica != value))
				{
					if (this._Var_Psicometricas.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_var_psicometrica = value;
					this.SendPropertyChanged("id_var_psicometrica");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Normalizacion_Beta", Storage="_Var_Psicometricas", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica", IsForeignKey=true)]
		public Var_Psicometricas Var_Psicometricas
		{
			get
			{
				return this._Var_Psicometricas.Entity;
			}
			set
			{
				Var_Psicometricas previousValue = this._Var_Psicometricas.Entity;
				if (((previousValue != value) 
							|| (this._Var_Psicometricas.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Var_Psicometricas.Entity = null;
						previousValue.Normalizacion_Beta.Remove(this);
					}
					this._Var_Psicometricas.Entity = value;
					if ((value != null))
					{
						value.Normalizacion_Beta.Add(this);
						this._id_var_psicometrica = value.id_var_psicometrica;
					}
					else
					{
						this._id_var_psicometrica = default(Nullable<int>);
					}
					this.SendPropertyChanged("Var_Psicometricas");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Prueba_Normalizacion_Beta", Storage="_Prueba", ThisKey="id_prueba", OtherKey="id_prueba", IsForeignKey=true)]
		public Prueba Prueba
		{
			get
			{
				return this._Prueba.Entity;
			}
			set
			{
				Prueba previousValue = this._Prueba.Entity;
				if (((previousValue != value) 
							|| (this._Prueba.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Prueba.Entity = null;
						previousValue.Normalizacion_Beta.Remove(this);
					}
					this._Prueba.Entity = value;
					if ((value != null))
					{
						value.Normalizacion_Beta.Add(this);
						this._id_prueba = value.id_prueba;
					}
					else
					{
						this._id_prueba = default(Nullable<int>);
					}
					this.SendPropertyChanged("Prueba");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Observaciones_Entrevista")]
	public class Observaciones_Entrevista : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id_entrevista;
		
		private string _fortalezas;
		
		private string _oportunidades;
		
		private string _conclusiones;
		
		private string _recomendaciones;
		
		private EntityRef<Entrevista> _Entrevista;
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		public Observaciones_Entrevista()
		{
			this._Entrevista = default(EntityRef<Entrevista>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id_entrevista", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int Id_entrevista
		{
			get
			{
				return this._Id_entrevista;
			}
			set
			{
				if ((this._Id_entrevista != value))
				{
					if (this._Entrevista.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._Id_entrevista = value;
					this.SendPropertyChanged("Id_entrevista");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fortalezas", DbType="VarChar(1000)")]
		public string fortalezas
		{
			get
			{
				return this._fortalezas;
			}
			set
			{
				if ((this._fortalezas != value))
				{
					this.SendPropertyChanging();
					this._fortalezas = value;
					this.SendPropertyChanged("fortalezas");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_oportunidades", DbType="VarChar(1000)")]
		public string oportunidades
		{
			get
			{
				return this._oportunidades;
			}
			set
			{
				if ((this._oportunidades != value))
				{
					this.SendPropertyChanging();
					this._oportunidades = value;
					this.SendPropertyChanged("oportunidades");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_conclusiones", DbType="VarChar(1000)")]
		public string conclusiones
		{
			get
			{
				return this._conclusiones;
			}
			set
			{
				if ((this._conclusiones != value))
				{
					this.SendPropertyChanging();
					this._conclusiones = value;
					this.SendPropertyChanged("conclusiones");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_recomendaciones", DbType="VarChar(1000)")]
		public string recomendaciones
		{
			get
			{
				return this._recomendaciones;
			}
			set
			{
				if ((this._recomendaciones != value))
				{
					this.SendPropertyChanging();
					this._recomendaciones = value;
					this.SendPropertyChanged("recomendaciones");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Entrevista_Observaciones_Entrevista", Storage="_Entrevista", ThisKey="Id_entrevista", OtherKey="id_entrevista", IsForeignKey=true)]
		public Entrevista Entrevista
		{
			get
			{
				return this._Entrevista.Entity;
			}
			set
			{
				Entrevista previousValue = this._Entrevista.Entity;
				if (((previousValue != value) 
							|| (this._Entrevista.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Entrevista.Entity = null;
						previousValue.Observaciones_Entrevista = null;
					}
					this._Entrevista.Entity = value;
					if ((value != null))
					{
						value.Observaciones_Entrevista = this;
						this._Id_entrevista = value.id_entrevista;
					}
					else
					{
						this._Id_entrevista = default(int);
					}
					this.SendPropertyChanged("Entrevista");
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
