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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Configuracion_Comp")]
	public class Configuracion_Comp : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_configuracion_comp;
		
		private string _nombre;
		
		private System.Nullable<System.DateTime> _fecha_creacion;
		
		private System.Nullable<int> _id_persona_crea;
		
		private System.Nullable<bool> _bit_generica;
		
		private string _code;
		
		private int _id_empresa;
		
		private EntitySet<Configuracion_Comp_Pruebas_Necesarias> _Configuracion_Comp_Pruebas_Necesarias;
		
		private EntitySet<Empresa_Configuracion_Comp> _Empresa_Configuracion_Comp;
		
		private EntitySet<Modelo_Configuracion_Comp> _Modelo_Configuracion_Comp;
		
		private EntitySet<Nivel_Configuracion_Comp> _Nivel_Configuracion_Comp;
		
		private EntitySet<Variable_Configuracion_Comp> _Variable_Configuracion_Comp;
		
		private EntitySet<Variable_Cleaver_Configuracion_Comp> _Variable_Cleaver_Configuracion_Comp;
		
		private EntitySet<Rango_Cleaver_Equivalente_Comp> _Rango_Cleaver_Equivalente_Comp;
		
		private EntityRef<Empresa> _Empresa;
		
		public Configuracion_Comp()
		{
			this._Configuracion_Comp_Pruebas_Necesarias = new EntitySet<Configuracion_Comp_Pruebas_Necesarias>(new Action<Configuracion_Comp_Pruebas_Necesarias>(this.attach_Configuracion_Comp_Pruebas_Necesarias), new Action<Configuracion_Comp_Pruebas_Necesarias>(this.detach_Configuracion_Comp_Pruebas_Necesarias));
			this._Empresa_Configuracion_Comp = new EntitySet<Empresa_Configuracion_Comp>(new Action<Empresa_Configuracion_Comp>(this.attach_Empresa_Configuracion_Comp), new Action<Empresa_Configuracion_Comp>(this.detach_Empresa_Configuracion_Comp));
			this._Modelo_Configuracion_Comp = new EntitySet<Modelo_Configuracion_Comp>(new Action<Modelo_Configuracion_Comp>(this.attach_Modelo_Configuracion_Comp), new Action<Modelo_Configuracion_Comp>(this.detach_Modelo_Configuracion_Comp));
			this._Nivel_Configuracion_Comp = new EntitySet<Nivel_Configuracion_Comp>(new Action<Nivel_Configuracion_Comp>(this.attach_Nivel_Configuracion_Comp), new Action<Nivel_Configuracion_Comp>(this.detach_Nivel_Configuracion_Comp));
			this._Variable_Configuracion_Comp = new EntitySet<Variable_Configuracion_Comp>(new Action<Variable_Configuracion_Comp>(this.attach_Variable_Configuracion_Comp), new Action<Variable_Configuracion_Comp>(this.detach_Variable_Configuracion_Comp));
			this._Variable_Cleaver_Configuracion_Comp = new EntitySet<Variable_Cleaver_Configuracion_Comp>(new Action<Variable_Cleaver_Configuracion_Comp>(this.attach_Variable_Cleaver_Configuracion_Comp), new Action<Variable_Cleaver_Configuracion_Comp>(this.detach_Variable_Cleaver_Configuracion_Comp));
			this._Rango_Cleaver_Equivalente_Comp = new EntitySet<Rango_Cleaver_Equivalente_Comp>(new Action<Rango_Cleaver_Equivalente_Comp>(this.attach_Rango_Cleaver_Equivalente_Comp), new Action<Rango_Cleaver_Equivalente_Comp>(this.detach_Rango_Cleaver_Equivalente_Comp));
			this._Empresa = default(EntityRef<Empresa>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_configuracion_comp", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.SendPropertyChanging();
					this._id_configuracion_comp = value;
					this.SendPropertyChanged("id_configuracion_comp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre", DbType="NVarChar(100)")]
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
					this.SendPropertyChanging();
					this._id_persona_crea = value;
					this.SendPropertyChanged("id_persona_crea");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_generica", DbType="Bit")]
		public System.Nullable<bool> bit_generica
		{
			get
			{
				return this._bit_generica;
			}
			set
			{
				if ((this._bit_generica != value))
				{
					this.SendPropertyChanging();
					this._bit_generica = value;
					this.SendPropertyChanged("bit_generica");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_code", DbType="VarChar(5)")]
		public string code
		{
			get
			{
				return this._code;
			}
			set
			{
				if ((this._code != value))
				{
					this.SendPropertyChanging();
					this._code = value;
					this.SendPropertyChanged("code");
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
					this.SendPropertyChanging();
					this._id_empresa = value;
					this.SendPropertyChanged("id_empresa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Configuracion_Comp_Configuracion_Comp_Pruebas_Necesarias", Storage="_Configuracion_Comp_Pruebas_Necesarias", ThisKey="id_configuracion_comp", OtherKey="id_configuracion_comp")]
		public EntitySet<Configuracion_Comp_Pruebas_Necesarias> Configuracion_Comp_Pruebas_Necesarias
		{
			get
			{
				return this._Configuracion_Comp_Pruebas_Necesarias;
			}
			set
			{
				this._Configuracion_Comp_Pruebas_Necesarias.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Configuracion_Comp_Empresa_Configuracion_Comp", Storage="_Empresa_Configuracion_Comp", ThisKey="id_configuracion_comp", OtherKey="id_configuracion_comp")]
		public EntitySet<Empresa_Configuracion_Comp> Empresa_Configuracion_Comp
		{
			get
			{
				return this._Empresa_Configuracion_Comp;
			}
			set
			{
				this._Empresa_Configuracion_Comp.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Configuracion_Comp_Modelo_Configuracion_Comp", Storage="_Modelo_Configuracion_Comp", ThisKey="id_configuracion_comp", OtherKey="id_configuracion_comp")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Configuracion_Comp_Nivel_Configuracion_Comp", Storage="_Nivel_Configuracion_Comp", ThisKey="id_configuracion_comp", OtherKey="id_configuracion_comp")]
		public EntitySet<Nivel_Configuracion_Comp> Nivel_Configuracion_Comp
		{
			get
			{
				return this._Nivel_Configuracion_Comp;
			}
			set
			{
				this._Nivel_Configuracion_Comp.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Configuracion_Comp_Variable_Configuracion_Comp", Storage="_Variable_Configuracion_Comp", ThisKey="id_configuracion_comp", OtherKey="id_configuracion_comp")]
		public EntitySet<Variable_Configuracion_Comp> Variable_Configuracion_Comp
		{
			get
			{
				return this._Variable_Configuracion_Comp;
			}
			set
			{
				this._Variable_Configuracion_Comp.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Configuracion_Comp_Variable_Cleaver_Configuracion_Comp", Storage="_Variable_Cleaver_Configuracion_Comp", ThisKey="id_configuracion_comp", OtherKey="id_configuracion_comp")]
		public EntitySet<Variable_Cleaver_Configuracion_Comp> Variable_Cleaver_Configuracion_Comp
		{
			get
			{
				return this._Variable_Cleaver_Configuracion_Comp;
			}
			set
			{
				this._Variable_Cleaver_Configuracion_Comp.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Configuracion_Comp_Rango_Cleaver_Equivalente_Comp", Storage="_Rango_Cleaver_Equivalente_Comp", ThisKey="id_configuracion_comp", OtherKey="id_configuracion_comp")]
		public EntitySet<Rango_Cleaver_Equivalente_Comp> Rango_Cleaver_Equivalente_Comp
		{
			get
			{
				return this._Rango_Cleaver_Equivalente_Comp;
			}
			set
			{
				this._Rango_Cleaver_Equivalente_Comp.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Configuracion_Comp", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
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
						previousValue.Configuracion_Comp.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.Configuracion_Comp.Add(this);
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
		
		private void attach_Configuracion_Comp_Pruebas_Necesarias(Configuracion_Comp_Pruebas_Necesarias entity)
		{
			this.SendPropertyChanging();
			entity.Configuracion_Comp = this;
		}
		
		private void detach_Configuracion_Comp_Pruebas_Necesarias(Configuracion_Comp_Pruebas_Necesarias entity)
		{
			this.SendPropertyChanging();
			entity.Configuracion_Comp = null;
		}
		
		private void attach_Empresa_Configuracion_Comp(Empresa_Configuracion_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Configuracion_Comp = this;
		}
		
		private void detach_Empresa_Configuracion_Comp(Empresa_Configuracion_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Configuracion_Comp = null;
		}
		
		private void attach_Modelo_Configuracion_Comp(Modelo_Configuracion_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Configuracion_Comp = this;
		}
		
		private void detach_Modelo_Configuracion_Comp(Modelo_Configuracion_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Configuracion_Comp = null;
		}
		
		private void attach_Nivel_Configuracion_Comp(Nivel_Configuracion_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Configuracion_Comp = this;
		}
		
		private void detach_Nivel_Configuracion_Comp(Nivel_Configuracion_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Configuracion_Comp = null;
		}
		
		private void attach_Variable_Configuracion_Comp(Variable_Configuracion_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Configuracion_Comp = this;
		}
		
		private void detach_Variable_Configuracion_Comp(Variable_Configuracion_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Configuracion_Comp = null;
		}
		
		private void attach_Variable_Cleaver_Configuracion_Comp(Variable_Cleaver_Configuracion_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Configuracion_Comp = this;
		}
		
		private void detach_Variable_Cleaver_Configuracion_Comp(Variable_Cleaver_Configuracion_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Configuracion_Comp = null;
		}
		
		private void attach_Rango_Cleaver_Equivalente_Comp(Rango_Cleaver_Equivalente_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Configuracion_Comp = this;
		}
		
		private void detach_Rango_Cleaver_Equivalente_Comp(Rango_Cleaver_Equivalente_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Configuracion_Comp = null;
		}
	}
}
#pragma warning restore 1591
