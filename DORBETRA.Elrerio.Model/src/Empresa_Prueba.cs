/*
 * Maps a join row keyed by the pair id_empresa and id_prueba, tying one Empresa to one Prueba.
 * Each side is reachable both as a raw key and as an association property. The association setters
 * are the path that keeps both in agreement: they copy the entity's key into the field, and they
 * move this row between the Empresa_Prueba collections of the old and new entities. The raw key
 * setters refuse to change once the matching entity is loaded or assigned. Changes raise
 * PropertyChanging, then PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DORBETRA.Elrerio.Model
{
	[Table(Name="PyxoomUser.Empresa_Prueba")]
	public class Empresa_Prueba : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_empresa;
		
		private int _id_prueba;
		
		private EntityRef<Empresa> _Empresa;
		
		private EntityRef<Prueba> _Prueba;
			
		public Empresa_Prueba()
		{
			this._Empresa = default(EntityRef<Empresa>);
			this._Prueba = default(EntityRef<Prueba>);
		}
		
		[Column(Storage="_id_empresa", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_empresa
		{
			get
			{
				return this._id_empresa;
			}
			set
			{
				// Equal values return early with no events. A different value throws
				// ForeignKeyReferenceAlreadyHasValueException if _Empresa is already loaded or
				// assigned.
				if ((this._id_empresa != value))
				{
					if (this._Empresa.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_empresa = value;
					this.SendPropertyChanged("id_empresa");
				}
			}
		}
		
		[Column(Storage="_id_prueba", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
		
		[Association(Name="Empresa_Empresa_Prueba", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
		public Empresa Empresa
		{
			get
			{
				return this._Empresa.Entity;
			}
			set
			{
				Empresa previousValue = this._Empresa.Entity;
				// Reassigning the same loaded entity is skipped. An unloaded reference still takes
				// the full path, so its first assignment is recorded.
				if (((previousValue != value) 
							|| (this._Empresa.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is nulled first, so code reached through the old entity's
						// Remove already sees this row detached from it.
						this._Empresa.Entity = null;
						previousValue.Empresa_Prueba.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.Empresa_Prueba.Add(this);
						// Key follows the entity: attaching an Empresa with id_empresa 12 sets 12
						// here without an id_empresa change event.
						this._id_empresa = value.id_empresa;
					}
					else
					{
						this._id_empresa = default(int);
					}
					this.SendPropertyChanged("Empresa");
				}
			}
		}
		
		[Association(Name="Prueba_Empresa_Prueba", Storage="_Prueba", ThisKey="id_prueba", OtherKey="id_prueba", IsForeignKey=true)]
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
						previousValue.Empresa_Prueba.Remove(this);
					}
					this._Prueba.Entity = value;
					if ((value != null))
					{
						value.Empresa_Prueba.Add(this);
						this._id_prueba = value.id_prueba;
					}
					else
					{
						// Detaching a Prueba leaves id_prueba at 0 instead of keeping the old key.
						this._id_prueba = default(int);
					}
					this.SendPropertyChanged("Prueba");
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
