/*
 * Maps one row of the ElrerioUser.Modelo_Configuracion_Comp table for LINQ to SQL, linking a
 * Modelo to a Configuracion_Comp through a two-column primary key whose columns are also the two
 * foreign keys. Each key can be set directly or taken from the parent when the matching
 * association property is assigned, which also moves this row between the parents'
 * Modelo_Configuracion_Comp collections. Once an association has been loaded or assigned, its key
 * column is locked against direct change. Every real change raises PropertyChanging before the
 * write and PropertyChanged after it.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Modelo_Configuracion_Comp")]
	public partial class Modelo_Configuracion_Comp : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared args with an empty property name: PropertyChanging says only that the row is
		/// about to change, and no allocation is made per call.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_modelo;
		
		private int _id_configuracion_comp;
		
		private EntityRef<Modelo> _Modelo;
		
		private EntityRef<Configuracion_Comp> _Configuracion_Comp;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void Onid_modeloChanging(int value);
		partial void Onid_modeloChanged();
		partial void Onid_configuracion_compChanging(int value);
		partial void Onid_configuracion_compChanged();
		#endregion

		/// <summary>
		/// Both references start neither loaded nor assigned, leaving the key setters unlocked
		/// until an association is read or set; OnCreated runs any partial hook last.
		/// </summary>
		public Modelo_Configuracion_Comp()
		{
			this._Modelo = default(EntityRef<Modelo>);
			this._Configuracion_Comp = default(EntityRef<Configuracion_Comp>);
			OnCreated();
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
					// With the Modelo reference loaded or assigned, a new raw key would disagree
					// with the referenced object, so the change throws; assign Modelo instead.
					if (this._Modelo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// The hook and PropertyChanging run before the write so they see the old
					// value; assigning the current value skips every step.
					this.Onid_modeloChanging(value);
					this.SendPropertyChanging();
					this._id_modelo = value;
					this.SendPropertyChanged("id_modelo");
					this.Onid_modeloChanged();
				}
			}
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Modelo_Modelo_Configuracion_Comp", Storage="_Modelo", ThisKey="id_modelo", OtherKey="id_modelo", IsForeignKey=true)]
		public Modelo Modelo
		{
			get
			{
				return this._Modelo.Entity;
			}
			set
			{
				Modelo previousValue = this._Modelo.Entity;
				// Also runs when the reference was never loaded or assigned, so assigning null to
				// a fresh row still marks it assigned and zeroes the key.
				if (((previousValue != value) 
							|| (this._Modelo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove so that if removing from the old parent's
						// collection calls back into this setter, it finds no change and stops
						// instead of recursing.
						this._Modelo.Entity = null;
						previousValue.Modelo_Configuracion_Comp.Remove(this);
					}
					this._Modelo.Entity = value;
					if ((value != null))
					{
						value.Modelo_Configuracion_Comp.Add(this);
						// The key is copied straight into the field, e.g. a Modelo with id_modelo
						// 7 makes this row's id_modelo 7, bypassing the id_modelo setter and its
						// own notification.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Configuracion_Comp_Modelo_Configuracion_Comp", Storage="_Configuracion_Comp", ThisKey="id_configuracion_comp", OtherKey="id_configuracion_comp", IsForeignKey=true)]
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
						previousValue.Modelo_Configuracion_Comp.Remove(this);
					}
					this._Configuracion_Comp.Entity = value;
					if ((value != null))
					{
						value.Modelo_Configuracion_Comp.Add(this);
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
