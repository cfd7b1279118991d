/*
 * Maps one row of a table keyed by the pair id_baremo_equivalente and id_baremo, and links it to a
 * Baremo_Equivalente through the first column only. Assigning Baremo_Equivalente copies that
 * parent's key into the row and moves the row between parents' Baremo_Equivamente_Baremo
 * collections. id_baremo has no association here and is set only by hand. Setters skip unchanged
 * values; otherwise they raise PropertyChanging before the write and PropertyChanged after it.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="PyxoomUser.Baremo_Equivamente_Baremo")]
	public class Baremo_Equivamente_Baremo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_baremo_equivalente;
		
		private int _id_baremo;
		
		private EntityRef<Baremo_Equivalente> _Baremo_Equivalente;

        public Baremo_Equivamente_Baremo()
        {
            this._Baremo_Equivalente = default(EntityRef<Baremo_Equivalente>);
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
					// Once the Baremo_Equivalente reference is loaded or assigned, it owns this
					// column and a differing number is refused.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_baremo", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_baremo
		{
			get
			{
				return this._id_baremo;
			}
			set
			{
				// No association backs id_baremo, so unlike the other key it can be changed here
				// even after the row is loaded.
				if ((this._id_baremo != value))
				{
					this.SendPropertyChanging();
					this._id_baremo = value;
					this.SendPropertyChanged("id_baremo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Baremo_Equivalente_Baremo_Equivamente_Baremo", Storage="_Baremo_Equivalente", ThisKey="id_baremo_equivalente", OtherKey="id_baremo_equivalente", IsForeignKey=true)]
		public Baremo_Equivalente Baremo_Equivalente
		{
			get
			{
				return this._Baremo_Equivalente.Entity;
			}
			set
			{
				Baremo_Equivalente previousValue = this._Baremo_Equivalente.Entity;
				// Runs on a real change or on the first assignment. The old parent is detached
				// before the new one is attached, and the key follows the new parent, becoming 0
				// when the new parent is null.
				if (((previousValue != value) 
							|| (this._Baremo_Equivalente.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Baremo_Equivalente.Entity = null;
						previousValue.Baremo_Equivamente_Baremo.Remove(this);
					}
					this._Baremo_Equivalente.Entity = value;
					if ((value != null))
					{
						value.Baremo_Equivamente_Baremo.Add(this);
						this._id_baremo_equivalente = value.id_baremo_equivalente;
					}
					else
					{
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
