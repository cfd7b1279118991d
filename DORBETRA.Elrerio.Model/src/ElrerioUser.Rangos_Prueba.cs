/*
 * Maps one row of the ElrerioUser.Rangos_Prueba table for LINQ to SQL, keyed by the single column
 * id_rango_prueba. Each row carries an optional numeric band from rango_inf to rango_sup, a name,
 * a position and an optional link to a Texto row. Three child collections, matched on
 * id_rango_prueba, are held in EntitySets. Their attach and detach callbacks point each child's
 * Rangos_Prueba back at this object. The Texto reference keeps the parent's Rangos_Prueba
 * collection and id_texto in step, and every actual change raises PropertyChanging before the
 * write and PropertyChanged after.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Rangos_Prueba")]
	public class Rangos_Prueba : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object with an empty name serves every changing notification from every
		/// instance.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_rango_prueba;
		
		/// <summary>
		/// This NOT NULL column has no association on this side, so nothing here ties it to another
		/// object.
		/// </summary>
		private int _id_prueba;
		
		private System.Nullable<int> _rango_psi;
		
		/// <summary>
		/// Decimal(8,2) allows eight digits with two after the point, so the column holds
		/// -999999.99 to 999999.99. The setter does not check that range, and nothing here requires
		/// rango_inf to be at most rango_sup.
		/// </summary>
		private System.Nullable<decimal> _rango_inf;
		
		private System.Nullable<decimal> _rango_sup;
		
		private string _nombre;
		
		private System.Nullable<int> _posicionamiento;
		
		private System.Nullable<long> _id_texto;
		
		/// <summary>
		/// These hold the children whose id_rango_prueba matches this row; the constructor creates
		/// each set once, and the property setters below never replace them.
		/// </summary>
		private EntitySet<Conversion_Rangos_Detalle> _Conversion_Rangos_Detalle;
		
		private EntitySet<Rango_Equivalente_Comp> _Rango_Equivalente_Comp;
		
		private EntitySet<Rango_Cleaver_Equivalente_Comp> _Rango_Cleaver_Equivalente_Comp;
		
		private EntityRef<Texto> _Texto;

		public Rangos_Prueba()
		{
			// Each EntitySet is given this object's attach and detach methods, which run when an
			// entity is added to or removed from the set, so a child's back reference follows the
			// collection.
			this._Conversion_Rangos_Detalle = new EntitySet<Conversion_Rangos_Detalle>(new Action<Conversion_Rangos_Detalle>(this.attach_Conversion_Rangos_Detalle), new Action<Conversion_Rangos_Detalle>(this.detach_Conversion_Rangos_Detalle));
			this._Rango_Equivalente_Comp = new EntitySet<Rango_Equivalente_Comp>(new Action<Rango_Equivalente_Comp>(this.attach_Rango_Equivalente_Comp), new Action<Rango_Equivalente_Comp>(this.detach_Rango_Equivalente_Comp));
			this._Rango_Cleaver_Equivalente_Comp = new EntitySet<Rango_Cleaver_Equivalente_Comp>(new Action<Rango_Cleaver_Equivalente_Comp>(this.attach_Rango_Cleaver_Equivalente_Comp), new Action<Rango_Cleaver_Equivalente_Comp>(this.detach_Rango_Cleaver_Equivalente_Comp));
			// A default EntityRef has nothing loaded or assigned, so id_texto may be set directly
			// until Texto is first read or assigned.
			this._Texto = default(EntityRef<Texto>);
		}
		
		/// <summary>
		/// This is the sole primary key column, and the three child collections are matched on it;
		/// the setter does not touch the children's keys.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_rango_prueba", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_rango_prueba
		{
			get
			{
				return this._id_rango_prueba;
			}
			set
			{
				if ((this._id_rango_prueba != value))
				{
					this.SendPropertyChanging();
					this._id_rango_prueba = value;
					this.SendPropertyChanged("id_rango_prueba");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_prueba", DbType="Int NOT NULL")]
		public int id_prueba
		{
			get
			{
				return this._id_prueba;
			}
			set
			{
				if ((this._id_prueba != value))
				{
					this.SendPropertyChanging();
					this._id_prueba = value;
					this.SendPropertyChanged("id_prueba");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango_psi", DbType="Int")]
		public System.Nullable<int> rango_psi
		{
			get
			{
				return this._rango_psi;
			}
			set
			{
				// The comparison is lifted: assigning null over null, or 3 over 3, raises no
				// events.
				if ((this._rango_psi != value))
				{
					this.SendPropertyChanging();
					this._rango_psi = value;
					this.SendPropertyChanged("rango_psi");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango_inf", DbType="Decimal(8,2)")]
		public System.Nullable<decimal> rango_inf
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango_sup", DbType="Decimal(8,2)")]
		public System.Nullable<decimal> rango_sup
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_posicionamiento", DbType="Int")]
		public System.Nullable<int> posicionamiento
		{
			get
			{
				return this._posicionamiento;
			}
			set
			{
				if ((this._posicionamiento != value))
				{
					this.SendPropertyChanging();
					this._posicionamiento = value;
					this.SendPropertyChanged("posicionamiento");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto", DbType="BigInt")]
		public System.Nullable<long> id_texto
		{
			get
			{
				return this._id_texto;
			}
			set
			{
				if ((this._id_texto != value))
				{
					// Throws once Texto has been loaded or assigned, so the key cannot drift from
					// the referenced object; change it through Texto instead.
					if (this._Texto.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_texto = value;
					this.SendPropertyChanged("id_texto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Rangos_Prueba_Conversion_Rangos_Detalle", Storage="_Conversion_Rangos_Detalle", ThisKey="id_rango_prueba", OtherKey="id_rango_prueba")]
		public EntitySet<Conversion_Rangos_Detalle> Conversion_Rangos_Detalle
		{
			get
			{
				return this._Conversion_Rangos_Detalle;
			}
			set
			{
				// Assign loads the given entities into the existing set instead of replacing the
				// set object, so the callbacks given in the constructor stay in place.
				this._Conversion_Rangos_Detalle.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Rangos_Prueba_Rango_Equivalente_Comp", Storage="_Rango_Equivalente_Comp", ThisKey="id_rango_prueba", OtherKey="id_rango_prueba")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Rangos_Prueba_Rango_Cleaver_Equivalente_Comp", Storage="_Rango_Cleaver_Equivalente_Comp", ThisKey="id_rango_prueba", OtherKey="id_rango_prueba")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Texto_Rangos_Prueba", Storage="_Texto", ThisKey="id_texto", OtherKey="id_texto", IsForeignKey=true)]
		public Texto Texto
		{
			get
			{
				return this._Texto.Entity;
			}
			set
			{
				Texto previousValue = this._Texto.Entity;
				// The second test makes an assignment to a never-loaded reference run the body
				// even when the value matches, which marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._Texto.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's Remove and stored
						// before the new parent's Add. If the parent's collection handler assigns
						// this property back, as this class's own attach and detach methods do for
						// its children, the check above turns that nested call into a no-op.
						this._Texto.Entity = null;
						previousValue.Rangos_Prueba.Remove(this);
					}
					this._Texto.Entity = value;
					if ((value != null))
					{
						value.Rangos_Prueba.Add(this);
						this._id_texto = value.id_texto;
					}
					else
					{
						// Clearing the reference also clears id_texto to null.
						this._id_texto = default(Nullable<long>);
					}
					this.SendPropertyChanged("Texto");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Sends the shared empty-named args, so listeners learn that a change is coming without
		/// the property name.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, Rangos_Prueba.emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Reports the changed property by name after its field is written; the attach and detach
		/// methods below call only the changing side.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// The EntitySet calls this when a child is added. It raises this object's changing event,
		/// then points the child's Rangos_Prueba at this object, so adding to the collection and
		/// setting the child's property end in the same state.
		/// </summary>
		private void attach_Conversion_Rangos_Detalle(Conversion_Rangos_Detalle entity)
		{
			this.SendPropertyChanging();
			entity.Rangos_Prueba = this;
		}
		
		/// <summary>
		/// The EntitySet calls this on removal; setting the child's Rangos_Prueba to null detaches
		/// the child as well.
		/// </summary>
		private void detach_Conversion_Rangos_Detalle(Conversion_Rangos_Detalle entity)
		{
			this.SendPropertyChanging();
			entity.Rangos_Prueba = null;
		}
		
		/// <summary>
		/// The same pair of steps, for Rango_Equivalente_Comp children.
		/// </summary>
		private void attach_Rango_Equivalente_Comp(Rango_Equivalente_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Rangos_Prueba = this;
		}
		
		private void detach_Rango_Equivalente_Comp(Rango_Equivalente_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Rangos_Prueba = null;
		}
		
		/// <summary>
		/// The same pair of steps, for Rango_Cleaver_Equivalente_Comp children.
		/// </summary>
		private void attach_Rango_Cleaver_Equivalente_Comp(Rango_Cleaver_Equivalente_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Rangos_Prueba = this;
		}
		
		private void detach_Rango_Cleaver_Equivalente_Comp(Rango_Cleaver_Equivalente_Comp entity)
		{
			this.SendPropertyChanging();
			entity.Rangos_Prueba = null;
		}
	}
}
