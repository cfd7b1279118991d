/*
 * Maps rows of the ElrerioUser.Interpretaciones_MMPI table to LINQ to SQL objects, using the same
 * setter sequence as the other entities: skip equal values, Changing hook, PropertyChanging,
 * store, PropertyChanged, Changed hook. The row holds two parallel groups, each made of a variable
 * key with lower and upper rango bounds and a text id, plus a general text id and id_baremo. Both
 * foreign keys point to Var_Psicometricas, in separate associations. Var_Psicometricas uses
 * id_var_psicometrica1 and the other object's Interpretaciones_MMPI collection. Var_Psicometricas1
 * uses id_var_psicometrica2 and Interpretaciones_MMPI1. Each association setter keeps its key
 * field and its collection in step, and each key setter refuses changes once its own reference is
 * loaded or assigned.
 */
namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Interpretaciones_MMPI")]
	public partial class Interpretaciones_MMPI : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared args instance with an empty property name serves every PropertyChanging
		/// raise, so listeners cannot tell which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_interpretacion;
		
		/// <summary>
		/// Key of the first group; it pairs with _Var_Psicometricas, not with _Var_Psicometricas1.
		/// </summary>
		private System.Nullable<int> _id_var_psicometrica1;
		
		private System.Nullable<int> _rango_inferior1;
		
		private System.Nullable<int> _rango_superior1;
		
		/// <summary>
		/// Key of the second group; it pairs with _Var_Psicometricas1.
		/// </summary>
		private System.Nullable<int> _id_var_psicometrica2;
		
		private System.Nullable<int> _rango_inferior2;
		
		private System.Nullable<int> _rango_superior2;
		
		private System.Nullable<long> _id_texto_Interpretacion;
		
		private System.Nullable<long> _id_texto_Rango1;
		
		private System.Nullable<long> _id_texto_Rango2;
		
		private System.Nullable<int> _id_baremo;
		
		/// <summary>
		/// The two references point to the same entity type, and only the key and the collection
		/// each one uses tell them apart.
		/// </summary>
		private EntityRef<Var_Psicometricas> _Var_Psicometricas;
		
		private EntityRef<Var_Psicometricas> _Var_Psicometricas1;

        #region Extensibility Method Definitions
		partial void OnCreated();
		partial void Onid_interpretacionChanging(int value);
		partial void Onid_interpretacionChanged();
		partial void Onid_var_psicometrica1Changing(System.Nullable<int> value);
		partial void Onid_var_psicometrica1Changed();
		partial void Onrango_inferior1Changing(System.Nullable<int> value);
		partial void Onrango_inferior1Changed();
		partial void Onrango_superior1Changing(System.Nullable<int> value);
		partial void Onrango_superior1Changed();
		partial void Onid_var_psicometrica2Changing(System.Nullable<int> value);
		partial void Onid_var_psicometrica2Changed();
		partial void Onrango_inferior2Changing(System.Nullable<int> value);
		partial void Onrango_inferior2Changed();
		partial void Onrango_superior2Changing(System.Nullable<int> value);
		partial void Onrango_superior2Changed();
		partial void Onid_texto_InterpretacionChanging(System.Nullable<long> value);
		partial void Onid_texto_InterpretacionChanged();
		partial void Onid_texto_Rango1Changing(System.Nullable<long> value);
		partial void Onid_texto_Rango1Changed();
		partial void Onid_texto_Rango2Changing(System.Nullable<long> value);
		partial void Onid_texto_Rango2Changed();
		partial void Onid_baremoChanging(System.Nullable<int> value);
		partial void Onid_baremoChanged();
		#endregion
		
		/// <summary>
		/// Both references start unloaded, and OnCreated runs after them so a partial
		/// implementation sees initialized fields.
		/// </summary>
		public Interpretaciones_MMPI()
		{
			this._Var_Psicometricas = default(EntityRef<Var_Psicometricas>);
			this._Var_Psicometricas1 = default(EntityRef<Var_Psicometricas>);
			OnCreated();
		}
		/// <summary>
		/// The database assigns this identity value. AutoSync.OnInsert reads it back after insert,
		/// so a new object holds 0 until changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_interpretacion", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_interpretacion
		{
			get
			{
				return this._id_interpretacion;
			}
			set
			{
				// An unchanged value raises no hooks or events.
				if ((this._id_interpretacion != value))
				{
					this.Onid_interpretacionChanging(value);
					this.SendPropertyChanging();
					this._id_interpretacion = value;
					this.SendPropertyChanged("id_interpretacion");
					this.Onid_interpretacionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_psicometrica1", DbType="Int")]
		public System.Nullable<int> id_var_psicometrica1
		{
			get
			{
				return this._id_var_psicometrica1;
			}
			set
			{
				if ((this._id_var_psicometrica1 != value))
				{
					// The guard tests the first reference, because id_var_psicometrica1 is that
					// association's ThisKey; a loaded or assigned reference makes any change to a
					// different value throw.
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
		
		/// <summary>
		/// The setter stores any value, including null, and does not compare it with
		/// rango_superior1.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango_inferior1", DbType="Int")]
		public System.Nullable<int> rango_inferior1
		{
			get
			{
				return this._rango_inferior1;
			}
			set
			{
				if ((this._rango_inferior1 != value))
				{
					this.Onrango_inferior1Changing(value);
					this.SendPropertyChanging();
					this._rango_inferior1 = value;
					this.SendPropertyChanged("rango_inferior1");
					this.Onrango_inferior1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango_superior1", DbType="Int")]
		public System.Nullable<int> rango_superior1
		{
			get
			{
				return this._rango_superior1;
			}
			set
			{
				if ((this._rango_superior1 != value))
				{
					this.Onrango_superior1Changing(value);
					this.SendPropertyChanging();
					this._rango_superior1 = value;
					this.SendPropertyChanged("rango_superior1");
					this.Onrango_superior1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_psicometrica2", DbType="Int")]
		public System.Nullable<int> id_var_psicometrica2
		{
			get
			{
				return this._id_var_psicometrica2;
			}
			set
			{
				if ((this._id_var_psicometrica2 != value))
				{
					// This guard tests _Var_Psicometricas1, the reference tied to
					// id_var_psicometrica2 by the second association.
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
		
		/// <summary>
		/// As with the first group, the bound is stored as given and is not checked against
		/// rango_superior2.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango_inferior2", DbType="Int")]
		public System.Nullable<int> rango_inferior2
		{
			get
			{
				return this._rango_inferior2;
			}
			set
			{
				if ((this._rango_inferior2 != value))
				{
					this.Onrango_inferior2Changing(value);
					this.SendPropertyChanging();
					this._rango_inferior2 = value;
					this.SendPropertyChanged("rango_inferior2");
					this.Onrango_inferior2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango_superior2", DbType="Int")]
		public System.Nullable<int> rango_superior2
		{
			get
			{
				return this._rango_superior2;
			}
			set
			{
				if ((this._rango_superior2 != value))
				{
					this.Onrango_superior2Changing(value);
					this.SendPropertyChanging();
					this._rango_superior2 = value;
					this.SendPropertyChanged("rango_superior2");
					this.Onrango_superior2Changed();
				}
			}
		}
		
		/// <summary>
		/// Nullable bigint columns map null to database NULL; the three text ids are independent
		/// and need not all be set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto_Interpretacion", DbType="BigInt")]
		public System.Nullable<long> id_texto_Interpretacion
		{
			get
			{
				return this._id_texto_Interpretacion;
			}
			set
			{
				if ((this._id_texto_Interpretacion != value))
				{
					this.Onid_texto_InterpretacionChanging(value);
					this.SendPropertyChanging();
					this._id_texto_Interpretacion = value;
					this.SendPropertyChanged("id_texto_Interpretacion");
					this.Onid_texto_InterpretacionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto_Rango1", DbType="BigInt")]
		public System.Nullable<long> id_texto_Rango1
		{
			get
			{
				return this._id_texto_Rango1;
			}
			set
			{
				if ((this._id_texto_Rango1 != value))
				{
					this.Onid_texto_Rango1Changing(value);
					this.SendPropertyChanging();
					this._id_texto_Rango1 = value;
					this.SendPropertyChanged("id_texto_Rango1");
					this.Onid_texto_Rango1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto_Rango2", DbType="BigInt")]
		public System.Nullable<long> id_texto_Rango2
		{
			get
			{
				return this._id_texto_Rango2;
			}
			set
			{
				if ((this._id_texto_Rango2 != value))
				{
					this.Onid_texto_Rango2Changing(value);
					this.SendPropertyChanging();
					this._id_texto_Rango2 = value;
					this.SendPropertyChanged("id_texto_Rango2");
					this.Onid_texto_Rango2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_baremo", DbType="Int")]
		public System.Nullable<int> id_baremo
		{
			get
			{
				return this._id_baremo;
			}
			set
			{
				if ((this._id_baremo != value))
				{
					this.Onid_baremoChanging(value);
					this.SendPropertyChanging();
					this._id_baremo = value;
					this.SendPropertyChanged("id_baremo");
					this.Onid_baremoChanged();
				}
			}
		}
		
		/// <summary>
		/// ThisKey id_var_psicometrica1 is matched against the other entity's id_var_psicometrica;
		/// the association name ends without a digit, which tells it apart from the second one.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Interpretaciones_MMPI", Storage="_Var_Psicometricas", ThisKey="id_var_psicometrica1", OtherKey="id_var_psicometrica", IsForeignKey=true)]
		public Var_Psicometricas Var_Psicometricas
		{
			get
			{
				return this._Var_Psicometricas.Entity;
			}
			set
			{
                Var_Psicometricas previousValue = this._Var_Psicometricas.Entity;
                // This also runs when the reference was never loaded, even for null, so the first
                // assignment always marks it assigned.
                if (((previousValue != value) 
                            || (this._Var_Psicometricas.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The old object is detached first and its Interpretaciones_MMPI
                        // collection updated; then the new object is set and added, so both sides
                        // agree.
                        this._Var_Psicometricas.Entity = null;
                        previousValue.Interpretaciones_MMPI.Remove(this);
                    }
                    this._Var_Psicometricas.Entity = value;
                    if ((value != null))
                    {
                        value.Interpretaciones_MMPI.Add(this);
                        // The key is copied straight into the field, so id_var_psicometrica1's own
                        // hooks and events do not fire; for example, assigning an object with
                        // id_var_psicometrica 12 stores 12 and announces only "Var_Psicometricas".
                        this._id_var_psicometrica1 = value.id_var_psicometrica;
                    }
                    else
                    {
                        // Clearing the reference also sets the key to null.
                        this._id_var_psicometrica1 = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Var_Psicometricas");
                }
			}
		}
		
		/// <summary>
		/// The second association uses id_var_psicometrica2, and its name carries the trailing 1
		/// that also marks the property and its collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Interpretaciones_MMPI1", Storage="_Var_Psicometricas1", ThisKey="id_var_psicometrica2", OtherKey="id_var_psicometrica", IsForeignKey=true)]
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
                        // This setter uses Interpretaciones_MMPI1; using Interpretaciones_MMPI
                        // here would put the row in the first association's list.
                        previousValue.Interpretaciones_MMPI1.Remove(this);
                    }
                    this._Var_Psicometricas1.Entity = value;
                    if ((value != null))
                    {
                        value.Interpretaciones_MMPI1.Add(this);
                        // The object's id_var_psicometrica goes into the second key field,
                        // bypassing id_var_psicometrica2's setter and events.
                        this._id_var_psicometrica2 = value.id_var_psicometrica;
                    }
                    else
                    {
                        // A null reference leaves the second key null.
                        this._id_var_psicometrica2 = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Var_Psicometricas1");
                }
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Raised before each write, including writes made inside the association setters.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object is created per call so the property name goes with it.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
