/*
 * Represents the optional one-to-one Baremo_Equivalente_Beta row, keyed by the
 * id_baremo_equivalente of its Baremo_Equivalente, with one nullable flag, useBeta1. The setters
 * skip equal values and wrap each store in PropertyChanging and PropertyChanged events. The
 * Baremo_Equivalente setter keeps the key and the parent's back-reference in step, so once a
 * parent is attached the key changes only through that association.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Baremo_Equivalente_Beta")]
	public class Baremo_Equivalente_Beta : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Serves as both primary key and foreign key; the database does not generate it, so the
		/// association sets it.
		/// </summary>
		private int _id_baremo_equivalente;
		
		private System.Nullable<bool> _useBeta1;
		
		private EntityRef<Baremo_Equivalente> _Baremo_Equivalente;

		public Baremo_Equivalente_Beta()
		{this._Baremo_Equivalente = default(EntityRef<Baremo_Equivalente>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_baremo_equivalente", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_baremo_equivalente
		{
			get
			{
				return this._id_baremo_equivalente;
			}
			set
			{
				if ((this._id_baremo_equivalente != value))
				{
					// When the parent reference is loaded or assigned, a direct key change throws
					// ForeignKeyReferenceAlreadyHasValueException.
					if (this._Baremo_Equivalente.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_baremo_equivalente = value;
					this.SendPropertyChanged("id_baremo_equivalente");
				}
			}
		}
		
		/// <summary>
		/// A nullable bit column, so the flag has three states: true, false and null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_useBeta1", DbType="Bit")]
		public System.Nullable<bool> useBeta1
		{
			get
			{
				return this._useBeta1;
			}
			set
			{
				if ((this._useBeta1 != value))
				{
					this.SendPropertyChanging();
					this._useBeta1 = value;
					this.SendPropertyChanged("useBeta1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Baremo_Equivalente_Baremo_Equivalente_Beta", Storage="_Baremo_Equivalente", ThisKey="id_baremo_equivalente", OtherKey="id_baremo_equivalente", IsForeignKey=true)]
		public Baremo_Equivalente Baremo_Equivalente
		{
			get
			{
				return this._Baremo_Equivalente.Entity;
			}
			set
			{
				Baremo_Equivalente previousValue = this._Baremo_Equivalente.Entity;
				if (((previousValue != value) 
							|| (this._Baremo_Equivalente.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing this side first means the old parent's call back into this
						// setter sees no change, which ends the recursion.
						this._Baremo_Equivalente.Entity = null;
						previousValue.Baremo_Equivalente_Beta = null;
					}
					this._Baremo_Equivalente.Entity = value;
					if ((value != null))
					{
						value.Baremo_Equivalente_Beta = this;
						// For example, linking to a parent with id_baremo_equivalente 12 sets this
						// key to 12 without going through the guarded id setter.
						this._id_baremo_equivalente = value.id_baremo_equivalente;
					}
					else
					{
						// Unlinking resets the key to 0.
						this._id_baremo_equivalente = default(int);
					}
					this.SendPropertyChanged("Baremo_Equivalente");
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
