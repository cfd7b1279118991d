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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="PyxoomUser.Empresa_Nivel_Org")]
	public class Empresa_Nivel_Org : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_empresa;
		
		private int _id_nivel_organizacional;
		
		private bool _bit_activo;

		private EntitySet<Historia_Rango_Color> _Historia_Rango_Color;
		
		private EntitySet<Nivel_Configuracion_Comp> _Nivel_Configuracion_Comp;
		
		private EntitySet<Nivel_Configuracion_Psi> _Nivel_Configuracion_Psi;
		
		private EntitySet<Rango_Color> _Rango_Color;
		
		private EntityRef<Empresa> _Empresa;

		private EntityRef<Nivel_Organizacional> _Nivel_Organizacional;
		
		public Empresa_Nivel_Org()
		{
			this._Historia_Rango_Color = new EntitySet<Historia_Rango_Color>(new Action<Historia_Rango_Color>(this.attach_Historia_Rango_Color), new Action<Historia_Rango_Color>(this.detach_Historia_Rango_Color));
			this._Nivel_Configuracion_Comp = new EntitySet<Nivel_Configuracion_Comp>(new Action<Nivel_Configuracion_Comp>(this.attach_Nivel_Configuracion_Comp), new Action<Nivel_Configuracion_Comp>(this.detach_Nivel_Configuracion_Comp));
			this._Nivel_Configuracion_Psi = new EntitySet<Nivel_Configuracion_Psi>(new Action<Nivel_Configuracion_Psi>(this.attach_Nivel_Configuracion_Psi), new Action<Nivel_Configuracion_Psi>(this.detach_Nivel_Configuracion_Psi));
			this._Rango_Color = new EntitySet<Rango_Color>(new Action<Rango_Color>(this.attach_Rango_Color), new Action<Rango_Color>(this.detach_Rango_Color));
			this._Empresa = default(EntityRef<Empresa>);
			this._Nivel_Organizacional = default(EntityRef<Nivel_Organizacional>);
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
					this.SendPropertyChanging();
					this._bit_activo = value;
					this.SendPropertyChanged("bit_activo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Nivel_Org_Historia_Rango_Color", Storage="_Historia_Rango_Color", ThisKey="id_empresa, id_nivel_organizacional", OtherKey="id_empresa, id_nivel_organizacional")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Nivel_Org_Nivel_Configuracion_Comp", Storage="_Nivel_Configuracion_Comp", ThisKey="id_empresa, id_nivel_organizacional", OtherKey="id_empresa, id_nivel_organizacional")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Nivel_Org_Nivel_Configuracion_Psi", Storage="_Nivel_Configuracion_Psi", ThisKey="id_empresa, id_nivel_organizacional", OtherKey="id_empresa, id_nivel_organizacional")]
		public EntitySet<Nivel_Configuracion_Psi> Nivel_Configuracion_Psi
		{
			get
			{
				return this._Nivel_Configuracion_Psi;
			}
			set
			{
				this._Nivel_Configuracion_Psi.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Nivel_Org_Rango_Color", Storage="_Rango_Color", ThisKey="id_empresa, id_nivel_organizacional", OtherKey="id_empresa, id_nivel_organizacional")]
		public EntitySet<Rango_Color> Rango_Color
		{
			get
			{
				return this._Rango_Color;
			}
			set
			{
				this._Rango_Color.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Empresa_Nivel_Org", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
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
						previousValue.Empresa_Nivel_Org.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.Empresa_Nivel_Org.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Organizacional_Empresa_Nivel_Org", Storage="_Nivel_Organizacional", ThisKey="id_nivel_organizacional", OtherKey="id_nivel_organizacional", IsForeignKey=true)]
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
						previousValue.Empresa_Nivel_Org.Remove(this);
					}
					this._Nivel_Organizacional.Entity = value;
					if ((value != null))
					{
						value.Empresa_Nivel_Org.Add(this);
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
		
		private void attach_Historia_Rango_Color(Historia_Rango_Color entity)
		{
			this.SendPropertyChanging();
			entity.Empresa_Nivel_Org = this;
		}
		
		private void detach_Historia_Rango_Color(Historia_Rango_Color entity)
		{
			this.SendPropertyChanging();
			entity.Empresa_Nivel_Org = null;
		}
		
		private void attach_Nivel_Configuracion_Comp(Nivel_Configuracion_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Empresa_Nivel_Org = this;
		}
		
		private void detach_Nivel_Configuracion_Comp(Nivel_Configuracion_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Empresa_Nivel_Org = null;
		}
		
		private void attach_Nivel_Configuracion_Psi(Nivel_Configuracion_Psi entity)
		{
			this.SendPropertyChanging();
			entity.Empresa_Nivel_Org = this;
		}
		
		private void detach_Nivel_Configuracion_Psi(Nivel_Configuracion_Psi entity)
		{
			this.SendPropertyChanging();
			entity.Empresa_Nivel_Org = null;
		}
		
		private void attach_Rango_Color(Rango_Color entity)
		{
			this.SendPropertyChanging();
			entity.Empresa_Nivel_Org = this;
		}
		
		private void detach_Rango_Color(Rango_Color entity)
		{
			this.SendPropertyChanging();
			entity.Empresa_Nivel_Org = null;
		}
	}
}
#pragma warning restore 1591
