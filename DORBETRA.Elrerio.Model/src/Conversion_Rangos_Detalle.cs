/*
 * Maps the ElrerioUser.Conversion_Rangos_Detalle table to a child entity that refers to one
 * Conversion_Rangos and one Rangos_Prueba, each through a nullable foreign-key column and an
 * EntityRef. Plain columns use the same compare, notify, write, notify setter pattern. A foreign
 * key can be set directly only while its reference is neither loaded nor assigned. After that, the
 * relationship must change through the reference property, whose setter removes this object from
 * the old parent's Conversion_Rangos_Detalle collection, adds it to the new one, and copies the
 * new parent's key into the foreign-key field.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Conversion_Rangos_Detalle")]
	public partial class Conversion_Rangos_Detalle : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_conversion_rangos_detalle;
		
		private System.Nullable<int> _id_conversion_rangos;
		
		private System.Nullable<int> _id_rango_prueba;
		
		private System.Nullable<int> _rango_inf;
		
		private System.Nullable<int> _rango_sup;
		
		private System.Nullable<int> _rango_comp;
		
		private System.Nullable<int> _id_var_psicometrica_sobre;
		
		private System.Nullable<int> _id_var_psicometrica_entre;
		
		/// <summary>
		/// Holds the parent object. The Conversion_Rangos setter keeps this reference and the raw
		/// _id_conversion_rangos field in agreement.
		/// </summary>
		private EntityRef<Conversion_Rangos> _Conversion_Rangos;
		
		private EntityRef<Rangos_Prueba> _Rangos_Prueba;
		
		#region Extensibility Method Definitions
		partial void OnLoaded();
		partial void OnValidate(global::System.Data.Linq.ChangeAction action);
		partial void OnCreated();
		partial void Onid_conversion_rangos_detalleChanging(int value);
		partial void Onid_conversion_rangos_detalleChanged();
		partial void Onid_conversion_rangosChanging(System.Nullable<int> value);
		partial void Onid_conversion_rangosChanged();
		partial void Onid_rango_pruebaChanging(System.Nullable<int> value);
		partial void Onid_rango_pruebaChanged();
		partial void Onrango_infChanging(System.Nullable<int> value);
		partial void Onrango_infChanged();
		partial void Onrango_supChanging(System.Nullable<int> value);
		partial void Onrango_supChanged();
		partial void Onrango_compChanging(System.Nullable<int> value);
		partial void Onrango_compChanged();
		partial void Onid_var_psicometrica_sobreChanging(System.Nullable<int> value);
		partial void Onid_var_psicometrica_sobreChanged();
		partial void Onid_var_psicometrica_entreChanging(System.Nullable<int> value);
		partial void Onid_var_psicometrica_entreChanged();
		#endregion
		
		public Conversion_Rangos_Detalle()
		{
			// A default EntityRef holds no entity and reports HasLoadedOrAssignedValue as false.
			// Both foreign-key setters therefore stay usable on a new object until a reference is
			// assigned.
			this._Conversion_Rangos = default(EntityRef<Conversion_Rangos>);
			this._Rangos_Prueba = default(EntityRef<Rangos_Prueba>);
			OnCreated();
		}
		
		/// <summary>
		/// This is a database-generated identity, copied back after an insert through
		/// AutoSync.OnInsert. New objects read 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_conversion_rangos_detalle", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_conversion_rangos_detalle
		{
			get
			{
				return this._id_conversion_rangos_detalle;
			}
			set
			{
				if ((this._id_conversion_rangos_detalle != value))
				{
					this.Onid_conversion_rangos_detalleChanging(value);
					this.SendPropertyChanging();
					this._id_conversion_rangos_detalle = value;
					this.SendPropertyChanged("id_conversion_rangos_detalle");
					this.Onid_conversion_rangos_detalleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_conversion_rangos", DbType="Int")]
		public System.Nullable<int> id_conversion_rangos
		{
			get
			{
				return this._id_conversion_rangos;
			}
			set
			{
				if ((this._id_conversion_rangos != value))
				{
					// Once the parent reference has been loaded or assigned, changing the key here
					// would leave it naming a different row than the reference, so the setter
					// throws ForeignKeyReferenceAlreadyHasValueException; set Conversion_Rangos
					// instead. A call with the current value returns earlier and never throws.
					if (this._Conversion_Rangos.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_conversion_rangosChanging(value);
					this.SendPropertyChanging();
					this._id_conversion_rangos = value;
					this.SendPropertyChanged("id_conversion_rangos");
					this.Onid_conversion_rangosChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_rango_prueba", DbType="Int")]
		public System.Nullable<int> id_rango_prueba
		{
			get
			{
				return this._id_rango_prueba;
			}
			set
			{
				if ((this._id_rango_prueba != value))
				{
					// The same guard applies to the Rangos_Prueba reference. Once that reference
					// has been loaded or assigned, only the Rangos_Prueba property may change this
					// key.
					if (this._Rangos_Prueba.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_rango_pruebaChanging(value);
					this.SendPropertyChanging();
					this._id_rango_prueba = value;
					this.SendPropertyChanged("id_rango_prueba");
					this.Onid_rango_pruebaChanged();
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
					this.Onrango_infChanging(value);
					this.SendPropertyChanging();
					this._rango_inf = value;
					this.SendPropertyChanged("rango_inf");
					this.Onrango_infChanged();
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
					this.Onrango_supChanging(value);
					this.SendPropertyChanging();
					this._rango_sup = value;
					this.SendPropertyChanged("rango_sup");
					this.Onrango_supChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango_comp", DbType="Int")]
		public System.Nullable<int> rango_comp
		{
			get
			{
				return this._rango_comp;
			}
			set
			{
				if ((this._rango_comp != value))
				{
					this.Onrango_compChanging(value);
					this.SendPropertyChanging();
					this._rango_comp = value;
					this.SendPropertyChanged("rango_comp");
					this.Onrango_compChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_psicometrica_sobre", DbType="Int")]
		public System.Nullable<int> id_var_psicometrica_sobre
		{
			get
			{
				return this._id_var_psicometrica_sobre;
			}
			set
			{
				if ((this._id_var_psicometrica_sobre != value))
				{
					this.Onid_var_psicometrica_sobreChanging(value);
					this.SendPropertyChanging();
					this._id_var_psicometrica_sobre = value;
					this.SendPropertyChanged("id_var_psicometrica_sobre");
					this.Onid_var_psicometrica_sobreChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_psicometrica_entre", DbType="Int")]
		public System.Nullable<int> id_var_psicometrica_entre
		{
			get
			{
				return this._id_var_psicometrica_entre;
			}
			set
			{
				if ((this._id_var_psicometrica_entre != value))
				{
					this.Onid_var_psicometrica_entreChanging(value);
					this.SendPropertyChanging();
					this._id_var_psicometrica_entre = value;
					this.SendPropertyChanged("id_var_psicometrica_entre");
					this.Onid_var_psicometrica_entreChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Conversion_Rangos_Conversion_Rangos_Detalle", Storage="_Conversion_Rangos", ThisKey="id_conversion_rangos", OtherKey="id_conversion_rangos", IsForeignKey=true)]
		public Conversion_Rangos Conversion_Rangos
		{
			get
			{
				return this._Conversion_Rangos.Entity;
			}
			set
			{
				Conversion_Rangos previousValue = this._Conversion_Rangos.Entity;
				// The body runs when the parent differs or when the reference was never loaded or
				// assigned. The second case lets assigning null to a fresh object still mark the
				// reference as assigned and clear the key.
				if (((previousValue != value) 
							|| (this._Conversion_Rangos.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before Remove because Remove fires the old parent's
						// detach callback, which sets this property to null again. That nested
						// call finds null already stored with the reference assigned, so it does
						// nothing.
						this._Conversion_Rangos.Entity = null;
						previousValue.Conversion_Rangos_Detalle.Remove(this);
					}
					// The new parent is stored before Add for the same reason. Add fires attach,
					// which assigns this same parent back here, and that nested call sees an
					// equal, assigned value and returns.
					this._Conversion_Rangos.Entity = value;
					if ((value != null))
					{
						value.Conversion_Rangos_Detalle.Add(this);
						// The key comes from the parent object: a parent with id_conversion_rangos
						// 7 leaves 7 here, and assigning null resets the key to null. The field is
						// written directly, which bypasses the guarded id setter and raises no
						// separate id_conversion_rangos change event.
						this._id_conversion_rangos = value.id_conversion_rangos;
					}
					else
					{
						this._id_conversion_rangos = default(Nullable<int>);
					}
					this.SendPropertyChanged("Conversion_Rangos");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Rangos_Prueba_Conversion_Rangos_Detalle", Storage="_Rangos_Prueba", ThisKey="id_rango_prueba", OtherKey="id_rango_prueba", IsForeignKey=true)]
		public Rangos_Prueba Rangos_Prueba
		{
			get
			{
				return this._Rangos_Prueba.Entity;
			}
			set
			{
				Rangos_Prueba previousValue = this._Rangos_Prueba.Entity;
				// The reference logic is the same as for Conversion_Rangos, applied to
				// Rangos_Prueba. It reads the parent's Conversion_Rangos_Detalle collection and
				// its id_rango_prueba key.
				if (((previousValue != value) 
							|| (this._Rangos_Prueba.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Rangos_Prueba.Entity = null;
						previousValue.Conversion_Rangos_Detalle.Remove(this);
					}
					this._Rangos_Prueba.Entity = value;
					if ((value != null))
					{
						value.Conversion_Rangos_Detalle.Add(this);
						// Copies the parent's id_rango_prueba into the foreign key without an
						// event for id_rango_prueba; only Rangos_Prueba is reported as changed.
						this._id_rango_prueba = value.id_rango_prueba;
					}
					else
					{
						this._id_rango_prueba = default(Nullable<int>);
					}
					this.SendPropertyChanged("Rangos_Prueba");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before every tracked change, including relationship changes, using the shared
		/// empty-name arguments.
		/// </summary>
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
