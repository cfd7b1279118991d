/*
 * Represents one Baremo row for LINQ to SQL and keeps its associations consistent in memory on
 * both ends. The column setters skip equal values, raise PropertyChanging, store the field and
 * then raise PropertyChanged with the property name. The Baremo_Edad, Baremo_Genero and Prueba
 * setters unlink the old partner before linking the new one, and they write the partner's reverse
 * reference or collection so both objects agree. The Baremo_puntuacion set runs attach and detach
 * callbacks that point an added child at this Baremo and clear that reference when the child is
 * removed.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace DORBETRA.Elrerio.Model
{
	/// <summary>
	/// Maps to ElrerioUser.Baremo. Edits reach the data context only through the PropertyChanging
	/// and PropertyChanged events raised below.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Baremo")]
	public class Baremo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// raise, so no allocation happens per edit, but listeners cannot tell from this event
		/// which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_baremo;
		
		private string _nombre;
		
		/// <summary>
		/// Nullable foreign key that is kept in step with _Prueba; the Prueba setter writes this
		/// field directly.
		/// </summary>
		private System.Nullable<int> _id_prueba;
		
		/// <summary>
		/// An EntityRef left at its default reports HasLoadedOrAssignedValue as false until the
		/// context loads it or a setter assigns it, and the setters below test that flag.
		/// </summary>
		private EntityRef<Baremo_Edad> _Baremo_Edad;
		
		private EntityRef<Baremo_Genero> _Baremo_Genero;
		
		private EntitySet<Baremo_puntuacion> _Baremo_puntuacion;

		private EntityRef<Prueba> _Prueba;

		public Baremo()
		{this._Baremo_Edad = default(EntityRef<Baremo_Edad>);
			this._Baremo_Genero = default(EntityRef<Baremo_Genero>);
			this._Baremo_puntuacion = new EntitySet<Baremo_puntuacion>(new Action<Baremo_puntuacion>(this.attach_Baremo_puntuacion), new Action<Baremo_puntuacion>(this.detach_Baremo_puntuacion));
			this._Prueba = default(EntityRef<Prueba>);
		}
		
		/// <summary>
		/// The database assigns this identity value, and AutoSync.OnInsert reads it back into the
		/// object after insert; Baremo_Edad, Baremo_Genero and Baremo_puntuacion join on it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_baremo", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_baremo
		{
			get
			{
				return this._id_baremo;
			}
			set
			{
				// Returning early on an equal value means no events fire, so reassigning the same
				// value does not mark the row as changed.
				if ((this._id_baremo != value))
				{
					this.SendPropertyChanging();
					this._id_baremo = value;
					this.SendPropertyChanged("id_baremo");
				}
			}
		}
		
		/// <summary>
		/// The setter accepts null and any length; the NOT NULL and VarChar(100) limits are left to
		/// the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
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
					// Once Prueba has been loaded or assigned, changing the raw key throws
					// ForeignKeyReferenceAlreadyHasValueException; change the link through Prueba
					// instead, which rewrites _id_prueba itself.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Baremo_Baremo_Edad", Storage="_Baremo_Edad", ThisKey="id_baremo", OtherKey="id_baremo", IsUnique=true, IsForeignKey=false)]
		public Baremo_Edad Baremo_Edad
		{
			get
			{
				return this._Baremo_Edad.Entity;
			}
			set
			{
				Baremo_Edad previousValue = this._Baremo_Edad.Entity;
				// The second test lets a first assignment through even when the value equals the
				// current null entity, so an unloaded reference becomes assigned.
				if (((previousValue != value) 
							|| (this._Baremo_Edad.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing this side first ends the recursion: previousValue.Baremo = null
						// calls back into this setter, which then sees null on both sides and an
						// assigned reference, and does nothing.
						this._Baremo_Edad.Entity = null;
						previousValue.Baremo = null;
					}
					this._Baremo_Edad.Entity = value;
					if ((value != null))
					{
						// The child's setter calls back into this setter, where the entity already
						// matches, so the call chain stops there.
						value.Baremo = this;
					}
					this.SendPropertyChanged("Baremo_Edad");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Baremo_Baremo_Genero", Storage="_Baremo_Genero", ThisKey="id_baremo", OtherKey="id_baremo", IsUnique=true, IsForeignKey=false)]
		public Baremo_Genero Baremo_Genero
		{
			get
			{
				return this._Baremo_Genero.Entity;
			}
			set
			{
				Baremo_Genero previousValue = this._Baremo_Genero.Entity;
				if (((previousValue != value) 
							|| (this._Baremo_Genero.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Baremo_Genero.Entity = null;
						previousValue.Baremo = null;
					}
					this._Baremo_Genero.Entity = value;
					if ((value != null))
					{
						value.Baremo = this;
					}
					this.SendPropertyChanged("Baremo_Genero");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Baremo_Baremo_puntuacion", Storage="_Baremo_puntuacion", ThisKey="id_baremo", OtherKey="id_baremo")]
		public EntitySet<Baremo_puntuacion> Baremo_puntuacion
		{
			get
			{
				return this._Baremo_puntuacion;
			}
			set
			{
				// Assign replaces the contents rather than the EntitySet object, so the attach and
				// detach callbacks wired in the constructor stay in place.
				this._Baremo_puntuacion.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Prueba_Baremo", Storage="_Prueba", ThisKey="id_prueba", OtherKey="id_prueba", IsForeignKey=true)]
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
						// Unlike the one-to-one links, Prueba holds its Baremo entries in a
						// collection, so the old parent drops this entity and the new one adds it.
						previousValue.Baremo.Remove(this);
					}
					this._Prueba.Entity = value;
					if ((value != null))
					{
						value.Baremo.Add(this);
						// The key is written to the field and not through id_prueba, because that
						// setter would throw now that _Prueba holds a value.
						this._id_prueba = value.id_prueba;
					}
					else
					{
						// Clearing Prueba also sets the foreign key to null.
						this._id_prueba = default(Nullable<int>);
					}
					this.SendPropertyChanged("Prueba");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before any field changes, always with the shared empty-name arguments.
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
		
		/// <summary>
		/// Runs when an item is added to Baremo_puntuacion; it raises PropertyChanging on this
		/// parent and then sets the child's Baremo reference to this object.
		/// </summary>
		private void attach_Baremo_puntuacion(Baremo_puntuacion entity)
		{
			this.SendPropertyChanging();
			entity.Baremo = this;
		}
		
		/// <summary>
		/// Runs when an item is removed from Baremo_puntuacion; it raises PropertyChanging and then
		/// clears the child's Baremo reference.
		/// </summary>
		private void detach_Baremo_puntuacion(Baremo_puntuacion entity)
		{
			this.SendPropertyChanging();
			entity.Baremo = null;
		}
	}
}
