/*
 * Maps one row keyed by id_baremo that stores a one-character genero value for a Baremo. The link
 * is one-to-one: the Baremo side holds this row in a single Baremo_Genero property rather than a
 * collection. Assigning Baremo copies its id_baremo into the key and repoints both ends. Once the
 * reference is loaded or assigned, setting id_baremo directly to a new value throws.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="PyxoomUser.Baremo_Genero")]
	public class Baremo_Genero : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_baremo;
		
		private string _genero;
		
		private EntityRef<Baremo> _Baremo;
		
		public Baremo_Genero()
		{
			this._Baremo = default(EntityRef<Baremo>);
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
		
		/// <summary>
		/// The column is NVarChar(1) without NOT NULL, so genero may be null; the setter itself
		/// does not check the length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_genero", DbType="NVarChar(1)")]
		public string genero
		{
			get
			{
				return this._genero;
			}
			set
			{
				if ((this._genero != value))
				{
					this.SendPropertyChanging();
					this._genero = value;
					this.SendPropertyChanged("genero");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Baremo_Baremo_Genero", Storage="_Baremo", ThisKey="id_baremo", OtherKey="id_baremo", IsForeignKey=true)]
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
						// The old parent's back reference is cleared, not removed from a
						// collection, so the one-to-one link stops pointing at this row once it
						// moves.
						previousValue.Baremo_Genero = null;
					}
					this._Baremo.Entity = value;
					if ((value != null))
					{
						// The back reference is set after value is stored, so a call back into
						// this setter sees no change and stops. Example: a Baremo with id_baremo 3
						// gives this row key 3.
						value.Baremo_Genero = this;
						this._id_baremo = value.id_baremo;
					}
					else
					{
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
