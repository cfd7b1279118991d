/*
 * Maps the Corporativo_Empresa link row, whose primary key is the pair id_corporativo and
 * id_empresa, each also a foreign key to a parent. Column setters skip equal values and raise the
 * changing and changed events around each write. The two reference setters keep the parents'
 * collections and the copied key in step. They remove the row from the old parent's
 * Corporativo_Empresa set, add it to the new one, and then copy or reset the matching key.
 */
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Corporativo_Empresa")]
	public class Corporativo_Empresa : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Reused by every changing event; its empty name does not identify the property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_corporativo;
		
		private int _id_empresa;
		
		private System.DateTime _fecha_registro;
		
		private EntityRef<Corporativo> _Corporativo;
		
		private EntityRef<Empresa> _Empresa;

        public Corporativo_Empresa()
		{
			this._Corporativo = default(EntityRef<Corporativo>);
			this._Empresa = default(EntityRef<Empresa>);
		}
		
		/// <summary>
		/// Part of the composite key with id_empresa; it is not generated, so it comes from the
		/// caller or from the Corporativo reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_corporativo", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_corporativo
		{
			get
			{
				return this._id_corporativo;
			}
			set
			{
				if ((this._id_corporativo != value))
				{
					// With the Corporativo reference loaded or assigned, the key can only change
					// through it; a differing direct write throws.
					if (this._Corporativo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_corporativo = value;
					this.SendPropertyChanged("id_corporativo");
				}
			}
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
					// Same rule as id_corporativo, guarded by the Empresa reference.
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
					this.SendPropertyChanging();
					this._fecha_registro = value;
					this.SendPropertyChanged("fecha_registro");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Corporativo_Corporativo_Empresa", Storage="_Corporativo", ThisKey="id_corporativo", OtherKey="id_corporativo", IsForeignKey=true)]
		public Corporativo Corporativo
		{
			get
			{
				return this._Corporativo.Entity;
			}
			set
			{
				Corporativo previousValue = this._Corporativo.Entity;
				// Assigning the same object again does nothing once the reference is set; the
				// first assignment always runs, so even null marks it as assigned.
				if (((previousValue != value) 
							|| (this._Corporativo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing first matters: Remove fires the parent's
						// detach_Corporativo_Empresa, which sets this property to null, and
						// finding null already stored, the guard ends that call instead of
						// recursing.
						this._Corporativo.Entity = null;
						previousValue.Corporativo_Empresa.Remove(this);
					}
					this._Corporativo.Entity = value;
					if ((value != null))
					{
						// Add fires attach_Corporativo_Empresa, which assigns this property back
						// to value; the reference already holds value, so that inner call does
						// nothing. The key is copied afterwards: a parent with id_corporativo 7
						// gives this row 7.
						value.Corporativo_Empresa.Add(this);
						this._id_corporativo = value.id_corporativo;
					}
					else
					{
						// Without a parent the key becomes 0.
						this._id_corporativo = default(int);
					}
					this.SendPropertyChanged("Corporativo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Corporativo_Empresa", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
		public Empresa Empresa
		{
			get
			{
				return this._Empresa.Entity;
			}
			set
			{
				Empresa previousValue = this._Empresa.Entity;
				// Same guard as Corporativo: the same object is skipped, and the first assignment
				// always runs.
				if (((previousValue != value) 
							|| (this._Empresa.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Empresa.Entity = null;
						// Cleared before Remove so a callback from the parent's collection finds
						// the reference already empty.
						previousValue.Corporativo_Empresa.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.Corporativo_Empresa.Add(this);
						// The key follows the new parent; assigning null resets it to 0 below.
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
