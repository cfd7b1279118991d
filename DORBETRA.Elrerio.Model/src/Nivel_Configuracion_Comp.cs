/*
 * Maps one row of the ElrerioUser.Nivel_Configuracion_Comp table for LINQ to SQL: a three-column
 * primary key plus a nullable bit_activa flag. The keys double as two foreign keys,
 * id_configuracion_comp to Configuracion_Comp and the pair id_empresa and id_nivel_organizacional
 * to Empresa_Nivel_Org. Assigning either association property moves this row between the parents'
 * Nivel_Configuracion_Comp collections and copies the parent's key values in; once an association
 * is loaded or assigned, the key columns it owns can no longer be set directly. Changes raise
 * PropertyChanging before the write and PropertyChanged after it.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Nivel_Configuracion_Comp")]
	public partial class Nivel_Configuracion_Comp : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name, so PropertyChanging never says which
		/// column is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_empresa;
		
		private int _id_nivel_organizacional;
		
		private int _id_configuracion_comp;
		
		private System.Nullable<bool> _bit_activa;
		
		private EntityRef<Configuracion_Comp> _Configuracion_Comp;
		
		private EntityRef<Empresa_Nivel_Org> _Empresa_Nivel_Org;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void Onid_empresaChanging(int value);
		partial void Onid_empresaChanged();
		partial void Onid_nivel_organizacionalChanging(int value);
		partial void Onid_nivel_organizacionalChanged();
		partial void Onid_configuracion_compChanging(int value);
		partial void Onid_configuracion_compChanged();
		partial void Onbit_activaChanging(System.Nullable<bool> value);
		partial void Onbit_activaChanged();
		#endregion

		/// <summary>
		/// Both references start neither loaded nor assigned, so all three key setters accept
		/// values until an association is read or set.
		/// </summary>
		public Nivel_Configuracion_Comp()
		{
			this._Configuracion_Comp = default(EntityRef<Configuracion_Comp>);
			this._Empresa_Nivel_Org = default(EntityRef<Empresa_Nivel_Org>);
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
					// id_empresa is one half of the Empresa_Nivel_Org key, so it locks on that
					// reference, not on Configuracion_Comp; changing it with the reference in
					// place would leave key and reference out of step.
					if (this._Empresa_Nivel_Org.HasLoadedOrAssignedValue)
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
					// Locked by the same Empresa_Nivel_Org reference as id_empresa, because both
					// columns form that one foreign key.
					if (this._Empresa_Nivel_Org.HasLoadedOrAssignedValue)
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
					// Only this column belongs to the Configuracion_Comp association, so only that
					// reference locks it.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_activa", DbType="Bit")]
		public System.Nullable<bool> bit_activa
		{
			get
			{
				return this._bit_activa;
			}
			set
			{
				// Lifted nullable compare: null against null is no change, null against false is
				// one.
				if ((this._bit_activa != value))
				{
					this.Onbit_activaChanging(value);
					this.SendPropertyChanging();
					this._bit_activa = value;
					this.SendPropertyChanged("bit_activa");
					this.Onbit_activaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Configuracion_Comp_Nivel_Configuracion_Comp", Storage="_Configuracion_Comp", ThisKey="id_configuracion_comp", OtherKey="id_configuracion_comp", IsForeignKey=true)]
		public Configuracion_Comp Configuracion_Comp
		{
			get
			{
				return this._Configuracion_Comp.Entity;
			}
			set
			{
				Configuracion_Comp previousValue = this._Configuracion_Comp.Entity;
				// Also runs when the reference was never loaded or assigned, so assigning null to
				// a fresh row marks it assigned and zeroes id_configuracion_comp.
				if (((previousValue != value) 
							|| (this._Configuracion_Comp.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove so that a call back into this setter from the old
						// parent's collection finds no change and stops.
						this._Configuracion_Comp.Entity = null;
						previousValue.Nivel_Configuracion_Comp.Remove(this);
					}
					this._Configuracion_Comp.Entity = value;
					if ((value != null))
					{
						value.Nivel_Configuracion_Comp.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Nivel_Org_Nivel_Configuracion_Comp", Storage="_Empresa_Nivel_Org", ThisKey="id_empresa,id_nivel_organizacional", OtherKey="id_empresa,id_nivel_organizacional", IsForeignKey=true)]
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
						previousValue.Nivel_Configuracion_Comp.Remove(this);
					}
					this._Empresa_Nivel_Org.Entity = value;
					if ((value != null))
					{
						// Both key halves come from the new parent: one with id_empresa 3 and
						// id_nivel_organizacional 5 sets this row's keys to 3 and 5, written to
						// the fields directly, so those two properties raise no PropertyChanged of
						// their own; only Empresa_Nivel_Org is announced.
						value.Nivel_Configuracion_Comp.Add(this);
						this._id_empresa = value.id_empresa;
						this._id_nivel_organizacional = value.id_nivel_organizacional;
					}
					else
					{
						// With no parent both halves fall back to 0 together, never just one.
						this._id_empresa = default(int);
						this._id_nivel_organizacional = default(int);
					}
					this.SendPropertyChanged("Empresa_Nivel_Org");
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
