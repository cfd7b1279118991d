/*
 * Holds the one-to-one Baremo_Edad row, whose primary key is also the id_baremo of its Baremo,
 * plus two nullable integers, edad_rango_inf and edad_rango_sup. The column setters skip equal
 * values and wrap each store in PropertyChanging and PropertyChanged events. The Baremo setter
 * keeps the key and the parent's Baremo_Edad reference in step, so the link is set through the
 * association rather than through id_baremo once a parent is attached.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Baremo_Edad")]
	public class Baremo_Edad : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The database does not generate this value; the Baremo setter copies it from the parent.
		/// For example, a parent with id_baremo 7 gives this row the key 7.
		/// </summary>
		private int _id_baremo;
		
		private System.Nullable<int> _edad_rango_inf;
		
		private System.Nullable<int> _edad_rango_sup;
		
		private EntityRef<Baremo> _Baremo;

		public Baremo_Edad()
		{this._Baremo = default(EntityRef<Baremo>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_baremo", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_baremo
		{
			get
			{
				return this._id_baremo;
			}
			set
			{
				if ((this._id_baremo != value))
				{
					// Once the Baremo reference is loaded or assigned, the key can change only
					// through Baremo, and a direct change throws.
					if (this._Baremo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_baremo = value;
					this.SendPropertyChanged("id_baremo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_edad_rango_inf", DbType="Int")]
		public System.Nullable<int> edad_rango_inf
		{
			get
			{
				return this._edad_rango_inf;
			}
			set
			{
				// The two range setters do not compare their values with each other, so any pair
				// is stored, including nulls.
				if ((this._edad_rango_inf != value))
				{
					this.SendPropertyChanging();
					this._edad_rango_inf = value;
					this.SendPropertyChanged("edad_rango_inf");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_edad_rango_sup", DbType="Int")]
		public System.Nullable<int> edad_rango_sup
		{
			get
			{
				return this._edad_rango_sup;
			}
			set
			{
				if ((this._edad_rango_sup != value))
				{
					this.SendPropertyChanging();
					this._edad_rango_sup = value;
					this.SendPropertyChanged("edad_rango_sup");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Baremo_Baremo_Edad", Storage="_Baremo", ThisKey="id_baremo", OtherKey="id_baremo", IsForeignKey=true)]
		public Baremo Baremo
		{
			get
			{
				return this._Baremo.Entity;
			}
			set
			{
				Baremo previousValue = this._Baremo.Entity;
				if (((previousValue != value) 
							|| (this._Baremo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Baremo.Entity = null;
						// Clearing this side first makes the parent's call back into this setter a
						// no-op, which stops the mutual recursion.
						previousValue.Baremo_Edad = null;
					}
					this._Baremo.Entity = value;
					if ((value != null))
					{
						value.Baremo_Edad = this;
						// Copies the parent's key after linking, so id_baremo matches
						// Baremo.id_baremo as it stands at the time of assignment.
						this._id_baremo = value.id_baremo;
					}
					else
					{
						// Detaching resets the key to 0, the default for int.
						this._id_baremo = default(int);
					}
					this.SendPropertyChanged("Baremo");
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
