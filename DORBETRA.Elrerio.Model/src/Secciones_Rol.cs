/*
 * Maps rows of ElrerioUser.Secciones_Rol for LINQ to SQL, with each row pairing a section id with
 * a role id plus an active flag. The two ids together form the primary key. Only id_seccion is
 * also a foreign key, backed by an EntityRef to Secciones that the Secciones setter keeps
 * consistent with the key and with the parent's Secciones_Rol collection. Every setter that
 * changes a value raises PropertyChanging before and PropertyChanged after the write.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlTypes;
using System.Linq.Expressions;

namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Secciones_Rol")]
	public class Secciones_Rol : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_seccion;
		
		private int _id_rol;
		
		private bool _bit_activo;
		
		private EntityRef<Secciones> _Secciones;

		public Secciones_Rol()
		{
			this._Secciones = default(EntityRef<Secciones>);
		}
		
		/// <summary>
		/// This is half of the composite key and also the foreign key to Secciones. It can be set
		/// directly only while the Secciones reference is neither loaded nor assigned; after that,
		/// a change throws.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_seccion", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_seccion
		{
			get
			{
				return this._id_seccion;
			}
			set
			{
				if ((this._id_seccion != value))
				{
					if (this._Secciones.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_seccion = value;
					this.SendPropertyChanged("id_seccion");
				}
			}
		}
		
		/// <summary>
		/// This is the other half of the composite key. It has no association here, so it can
		/// always be set directly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_rol", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_rol
		{
			get
			{
				return this._id_rol;
			}
			set
			{
				if ((this._id_rol != value))
				{
					this.SendPropertyChanging();
					this._id_rol = value;
					this.SendPropertyChanged("id_rol");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_activo", DbType="Bit NOT NULL")]
		public bool bit_activo
		{
			get
			{
				return this._bit_activo;
			}
			set
			{
				if ((this._bit_activo != value))
				{
					this.SendPropertyChanging();
					this._bit_activo = value;
					this.SendPropertyChanged("bit_activo");
				}
			}
		}
		
		/// <summary>
		/// Assigning a Secciones moves this row from the old parent's Secciones_Rol collection to
		/// the new one and copies its id_seccion into the key. Assigning null resets the key to 0.
		/// Either assignment marks the reference as assigned, which locks the id_seccion setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Secciones_Secciones_Rol", Storage="_Secciones", ThisKey="id_seccion", OtherKey="id_seccion", IsForeignKey=true)]
		public Secciones Secciones
		{
			get
			{
				return this._Secciones.Entity;
			}
			set
			{
				Secciones previousValue = this._Secciones.Entity;
				if (((previousValue != value) 
							|| (this._Secciones.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove, so a callback from the parent's
						// collection finds no previous value and stops.
						this._Secciones.Entity = null;
						previousValue.Secciones_Rol.Remove(this);
					}
					this._Secciones.Entity = value;
					if ((value != null))
					{
						value.Secciones_Rol.Add(this);
						this._id_seccion = value.id_seccion;
					}
					else
					{
						this._id_seccion = default(int);
					}
					this.SendPropertyChanged("Secciones");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The static empty-name args are shared by all instances of this class. Subscribers cannot
		/// tell which property is about to change.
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
