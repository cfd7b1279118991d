namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Variable_Configuracion_Comp")]
	public partial class Variable_Configuracion_Comp : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_configuracion_comp;
		
		private int _id_var_competencia;
		
		private int _id_var_psicometrica;
		
		private System.Nullable<decimal> _peso;
		
		private int _id_empresa;
		
		private EntitySet<Rango_Equivalente_Comp> _Rango_Equivalente_Comp;
		
		private EntitySet<Rango_Variable_Psi_Equivalente_Comp> _Rango_Variable_Psi_Equivalente_Comp;
		
		private EntityRef<Configuracion_Comp> _Configuracion_Comp;
		
		private EntityRef<Var_Psicometricas> _Var_Psicometricas;
		
		private EntityRef<Empresa> _Empresa;
		
		private EntityRef<Var_Competencias> _Var_Competencias;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnCreated();
    partial void Onid_configuracion_compChanging(int value);
    partial void Onid_configuracion_compChanged();
    partial void Onid_var_competenciaChanging(int value);
    partial void Onid_var_competenciaChanged();
    partial void Onid_var_psicometricaChanging(int value);
    partial void Onid_var_psicometricaChanged();
    partial void OnpesoChanging(System.Nullable<decimal> value);
    partial void OnpesoChanged();
    partial void Onid_empresaChanging(int value);
    partial void Onid_empresaChanged();
    #endregion
		
		public Variable_Configuracion_Comp()
		{
			this._Rango_Equivalente_Comp = new EntitySet<Rango_Equivalente_Comp>(new Action<Rango_Equivalente_Comp>(this.attach_Rango_Equivalente_Comp), new Action<Rango_Equivalente_Comp>(this.detach_Rango_Equivalente_Comp));
			this._Rango_Variable_Psi_Equivalente_Comp = new EntitySet<Rango_Variable_Psi_Equivalente_Comp>(new Action<Rango_Variable_Psi_Equivalente_Comp>(this.attach_Rango_Variable_Psi_Equivalente_Comp), new Action<Rango_Variable_Psi_Equivalente_Comp>(this.detach_Rango_Variable_Psi_Equivalente_Comp));
			this._Configuracion_Comp = default(EntityRef<Configuracion_Comp>);
			this._Var_Psicometricas = default(EntityRef<Var_Psicometricas>);
			this._Empresa = default(EntityRef<Empresa>);
			this._Var_Competencias = default(EntityRef<Var_Competencias>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_configuracion_comp", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_configuracion_comp
		{
			get
			{
				return this._id_configuracion_comp;
			}
			set
			{
				if ((this._id_configuracion_comp != value))
				{
					if (this._Configuracion_Comp.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_configuracion_compChanging(value);
					this.SendPropertyChanging();
					this._id_configuracion_comp = value;
					this.SendPropertyChanged("id_configuracion_comp");
					this.Onid_configuracion_compChanged();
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
					this.Onid_var_competenciaChanging(value);
					this.SendPropertyChanging();
					this._id_var_competencia = value;
					this.SendPropertyChanged("id_var_competencia");
					this.Onid_var_competenciaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_psicometrica", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_var_psicometrica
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
					this.Onid_var_psicometricaChanging(value);
					this.SendPropertyChanging();
					this._id_var_psicometrica = value;
					this.SendPropertyChanged("id_var_psicometrica");
					this.Onid_var_psicometricaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_peso", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> peso
		{
			get
			{
				return this._peso;
			}
			set
			{
				if ((this._peso != value))
				{
					this.OnpesoChanging(value);
					this.SendPropertyChanging();
					this._peso = value;
					this.SendPropertyChanged("peso");
					this.OnpesoChanged();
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Variable_Configuracion_Comp_Rango_Equivalente_Comp", Storage="_Rango_Equivalente_Comp", ThisKey="id_configuracion_comp,id_var_competencia,id_var_psicometrica", OtherKey="id_configuracion_comp,id_var_competencia,id_var_psicometrica")]
		public EntitySet<Rango_Equivalente_Comp> Rango_Equivalente_Comp
		{
			get
			{
				return this._Rango_Equivalente_Comp;
			}
			set
			{
				this._Rango_Equivalente_Comp.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Variable_Configuracion_Comp_Rango_Variable_Psi_Equivalente_Comp", Storage="_Rango_Variable_Psi_Equivalente_Comp", ThisKey="id_configuracion_comp,id_var_competencia,id_var_psicometrica", OtherKey="id_configuracion_comp,id_var_competencia,id_var_psicometrica")]
		public EntitySet<Rango_Variable_Psi_Equivalente_Comp> Rango_Variable_Psi_Equivalente_Comp
		{
			get
			{
				return this._Rango_Variable_Psi_Equivalente_Comp;
			}
			set
			{
				this._Rango_Variable_Psi_Equivalente_Comp.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Configuracion_Comp_Variable_Configuracion_Comp", Storage="_Configuracion_Comp", ThisKey="id_configuracion_comp", OtherKey="id_configuracion_comp", IsForeignKey=true)]
		public Configuracion_Comp Configuracion_Comp
		{
			get
			{
				return this._Configuracion_Comp.Entity;
			}
			set
			{
				Configuracion_Comp previousValue = this._Configuracion_Comp.Entity;
				if (((previousValue != value) 
							|| (this._Configuracion_Comp.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Configuracion_Comp.Entity = null;
						previousValue.Variable_Configuracion_Comp.Remove(this);
					}
					this._Configuracion_Comp.Entity = value;
					if ((value != null))
					{
						value.Variable_Configuracion_Comp.Add(this);
						this._id_configuracion_comp = value.id_configuracion_comp;
					}
					else
					{
						this._id_configuracion_comp = default(int);
					}
					this.SendPropertyChanged("Configuracion_Comp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Variable_Configuracion_Comp", Storage="_Var_Psicometricas", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica", IsForeignKey=true)]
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
						previousValue.Variable_Configuracion_Comp.Remove(this);
					}
					this._Var_Psicometricas.Entity = value;
					if ((value != null))
					{
						value.Variable_Configuracion_Comp.Add(this);
						this._id_var_psicometrica = value.id_var_psicometrica;
					}
					else
					{
						this._id_var_psicometrica = default(int);
					}
					this.SendPropertyChanged("Var_Psicometricas");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Variable_Configuracion_Comp", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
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
						previousValue.Variable_Configuracion_Comp.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.Variable_Configuracion_Comp.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Competencias_Variable_Configuracion_Comp", Storage="_Var_Competencias", ThisKey="id_var_competencia", OtherKey="id_var_competencia", IsForeignKey=true)]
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
						previousValue.Variable_Configuracion_Comp.Remove(this);
					}
					this._Var_Competencias.Entity = value;
					if ((value != null))
					{
						value.Variable_Configuracion_Comp.Add(this);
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
		
		private void attach_Rango_Equivalente_Comp(Rango_Equivalente_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Variable_Configuracion_Comp = this;
		}
		
		private void detach_Rango_Equivalente_Comp(Rango_Equivalente_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Variable_Configuracion_Comp = null;
		}
		
		private void attach_Rango_Variable_Psi_Equivalente_Comp(Rango_Variable_Psi_Equivalente_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Variable_Configuracion_Comp = this;
		}
		
		private void detach_Rango_Variable_Psi_Equivalente_Comp(Rango_Variable_Psi_Equivalente_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Variable_Configuracion_Comp = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Variable_Cleaver_Configuracion_Comp")]
	public partial class Variable_Cleaver_Configuracion_Comp : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_configuracion_comp;
		
		private int _id_var_competencia;
		
		private int _id_var_psicometrica1;
		
		private int _id_var_psicometrica2;
		
		private System.Nullable<decimal> _peso;
		
		private int _id_empresa;
		
		private EntityRef<Configuracion_Comp> _Configuracion_Comp;
		
		private EntityRef<Var_Psicometricas> _Var_Psicometricas;
		
		private EntityRef<Var_Psicometricas> _Var_Psicometricas1;
		
		private EntityRef<Empresa> _Empresa;
		
		private EntityRef<Var_Competencias> _Var_Competencias;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnCreated();
    partial void Onid_configuracion_compChanging(int value);
    partial void Onid_configuracion_compChanged();
    partial void Onid_var_competenciaChanging(int value);
    partial void Onid_var_competenciaChanged();
    partial void Onid_var_psicometrica1Changing(int value);
    partial void Onid_var_psicometrica1Changed();
    partial void Onid_var_psicometrica2Changing(int value);
    partial void Onid_var_psicometrica2Changed();
    partial void OnpesoChanging(System.Nullable<decimal> value);
    partial void OnpesoChanged();
    partial void Onid_empresaChanging(int value);
    partial void Onid_empresaChanged();
    #endregion
		
		public Variable_Cleaver_Configuracion_Comp()
		{
			this._Configuracion_Comp = default(EntityRef<Configuracion_Comp>);
			this._Var_Psicometricas = default(EntityRef<Var_Psicometricas>);
			this._Var_Psicometricas1 = default(EntityRef<Var_Psicometricas>);
			this._Empresa = default(EntityRef<Empresa>);
			this._Var_Competencias = default(EntityRef<Var_Competencias>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_configuracion_comp", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_configuracion_comp
		{
			get
			{
				return this._id_configuracion_comp;
			}
			set
			{
				if ((this._id_configuracion_comp != value))
				{
					if (this._Configuracion_Comp.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_configuracion_compChanging(value);
					this.SendPropertyChanging();
					this._id_configuracion_comp = value;
					this.SendPropertyChanged("id_configuracion_comp");
					this.Onid_configuracion_compChanged();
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
					this.Onid_var_competenciaChanging(value);
					this.SendPropertyChanging();
					this._id_var_competencia = value;
					this.SendPropertyChanged("id_var_competencia");
					this.Onid_var_competenciaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_psicometrica1", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_var_psicometrica1
		{
			get
			{
				return this._id_var_psicometrica1;
			}
			set
			{
				if ((this._id_var_psicometrica1 != value))
				{
					if (this._Var_Psicometricas.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_var_psicometrica1Changing(value);
					this.SendPropertyChanging();
					this._id_var_psicometrica1 = value;
					this.SendPropertyChanged("id_var_psicometrica1");
					this.Onid_var_psicometrica1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_psicometrica2", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_var_psicometrica2
		{
			get
			{
				return this._id_var_psicometrica2;
			}
			set
			{
				if ((this._id_var_psicometrica2 != value))
				{
					if (this._Var_Psicometricas1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_var_psicometrica2Changing(value);
					this.SendPropertyChanging();
					this._id_var_psicometrica2 = value;
					this.SendPropertyChanged("id_var_psicometrica2");
					this.Onid_var_psicometrica2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_peso", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> peso
		{
			get
			{
				return this._peso;
			}
			set
			{
				if ((this._peso != value))
				{
					this.OnpesoChanging(value);
					this.SendPropertyChanging();
					this._peso = value;
					this.SendPropertyChanged("peso");
					this.OnpesoChanged();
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Configuracion_Comp_Variable_Cleaver_Configuracion_Comp", Storage="_Configuracion_Comp", ThisKey="id_configuracion_comp", OtherKey="id_configuracion_comp", IsForeignKey=true)]
		public Configuracion_Comp Configuracion_Comp
		{
			get
			{
				return this._Configuracion_Comp.Entity;
			}
			set
			{
				Configuracion_Comp previousValue = this._Configuracion_Comp.Entity;
				if (((previousValue != value) 
							|| (this._Configuracion_Comp.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Configuracion_Comp.Entity = null;
						previousValue.Variable_Cleaver_Configuracion_Comp.Remove(this);
					}
					this._Configuracion_Comp.Entity = value;
					if ((value != null))
					{
						value.Variable_Cleaver_Configuracion_Comp.Add(this);
						this._id_configuracion_comp = value.id_configuracion_comp;
					}
					else
					{
						this._id_configuracion_comp = default(int);
					}
					this.SendPropertyChanged("Configuracion_Comp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Variable_Cleaver_Configuracion_Comp", Storage="_Var_Psicometricas", ThisKey="id_var_psicometrica1", OtherKey="id_var_psicometrica", IsForeignKey=true)]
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
						previousValue.Variable_Cleaver_Configuracion_Comp.Remove(this);
					}
					this._Var_Psicometricas.Entity = value;
					if ((value != null))
					{
						value.Variable_Cleaver_Configuracion_Comp.Add(this);
						this._id_var_psicometrica1 = value.id_var_psicometrica;
					}
					else
					{
						this._id_var_psicometrica1 = default(int);
					}
					this.SendPropertyChanged("Var_Psicometricas");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Variable_Cleaver_Configuracion_Comp1", Storage="_Var_Psicometricas1", ThisKey="id_var_psicometrica2", OtherKey="id_var_psicometrica", IsForeignKey=true)]
		public Var_Psicometricas Var_Psicometricas1
		{
			get
			{
				return this._Var_Psicometricas1.Entity;
			}
			set
			{
				Var_Psicometricas previousValue = this._Var_Psicometricas1.Entity;
				if (((previousValue != value) 
							|| (this._Var_Psicometricas1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Var_Psicometricas1.Entity = null;
						previousValue.Variable_Cleaver_Configuracion_Comp1.Remove(this);
					}
					this._Var_Psicometricas1.Entity = value;
					if ((value != null))
					{
						value.Variable_Cleaver_Configuracion_Comp1.Add(this);
						this._id_var_psicometrica2 = value.id_var_psicometrica;
					}
					else
					{
						this._id_var_psicometrica2 = default(int);
					}
					this.SendPropertyChanged("Var_Psicometricas1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Variable_Cleaver_Configuracion_Comp", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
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
						previousValue.Variable_Cleaver_Configuracion_Comp.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.Variable_Cleaver_Configuracion_Comp.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Competencias_Variable_Cleaver_Configuracion_Comp", Storage="_Var_Competencias", ThisKey="id_var_competencia", OtherKey="id_var_competencia", IsForeignKey=true)]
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
						previousValue.Variable_Cleaver_Configuracion_Comp.Remove(this);
					}
					this._Var_Competencias.Entity = value;
					if ((value != null))
					{
						value.Variable_Cleaver_Configuracion_Comp.Add(this);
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
