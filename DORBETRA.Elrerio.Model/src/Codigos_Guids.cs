/*
 * Maps one row of the ElrerioUser.Codigos_Guids table to an object that LINQ to SQL can read,
 * track and write back, and links it to its owning Usuario through id_usuario. Each setter ignores
 * a write of an equal value; otherwise it raises PropertyChanging before storing and
 * PropertyChanged after, so a listening change tracker sees the old state first. The id_usuario
 * column and the Usuario reference are kept in step: once the reference is loaded or assigned, the
 * key can change only through the Usuario setter.
 */
#pragma warning disable 1591

namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Codigos_Guids")]
	public class Codigos_Guids : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared args instance with an empty property name serves every PropertyChanging
		/// event. Raising the event allocates nothing, but listeners cannot tell which property is
		/// about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_guid;
		
		private int _id_usuario;
		
		private string _codigo_guid;
		
		private System.DateTime _fecha_registro;
		
		private bool _bit_activo;
		
		private EntityRef<Usuario> _Usuario;

		public Codigos_Guids()
		{
			this._Usuario = default(EntityRef<Usuario>);
		}
		
		/// <summary>
		/// The database fills this identity column on insert, and AutoSync.OnInsert copies the new
		/// value back into the field after the insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_guid", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_guid
		{
			get
			{
				return this._id_guid;
			}
			set
			{
				if ((this._id_guid != value))
				{
					this.SendPropertyChanging();
					this._id_guid = value;
					this.SendPropertyChanged("id_guid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_usuario", DbType="Int NOT NULL")]
		public int id_usuario
		{
			get
			{
				return this._id_usuario;
			}
			set
			{
				if ((this._id_usuario != value))
				{
					// Changing the key while a Usuario is loaded or assigned throws, because key
					// and reference would disagree; assign Usuario instead.
					if (this._Usuario.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_usuario = value;
					this.SendPropertyChanged("id_usuario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codigo_guid", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string codigo_guid
		{
			get
			{
				return this._codigo_guid;
			}
			set
			{
				if ((this._codigo_guid != value))
				{
					this.SendPropertyChanging();
					this._codigo_guid = value;
					this.SendPropertyChanged("codigo_guid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_registro", DbType="DateTime NOT NULL")]
		public System.DateTime fecha_registro
		{
			get
			{
				return this._fecha_registro;
			}
			set
			{
				if ((this._fecha_registro != value))
				{
					this.SendPropertyChanging();
					this._fecha_registro = value;
					this.SendPropertyChanged("fecha_registro");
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Codigos_Guids", Storage="_Usuario", ThisKey="id_usuario", OtherKey="id_usuario", IsForeignKey=true)]
		public Usuario Usuario
		{
			get
			{
				return this._Usuario.Entity;
			}
			set
			{
				Usuario previousValue = this._Usuario.Entity;
				// Reassigning the same Usuario does nothing once the reference is loaded or
				// assigned. This also ends the loop if the owner's collection sets this reference
				// back during Add.
				if (((previousValue != value) 
							|| (this._Usuario.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove so that a callback from the old
						// owner's collection that sets it to null finds nothing left to change.
						this._Usuario.Entity = null;
						previousValue.Codigos_Guids.Remove(this);
					}
					this._Usuario.Entity = value;
					if ((value != null))
					{
						value.Codigos_Guids.Add(this);
						// Writes the field directly, bypassing the guard in id_usuario. Assigning
						// a Usuario whose id_usuario is 7 stores 7 and raises only the Usuario
						// event; assigning null stores 0.
						this._id_usuario = value.id_usuario;
					}
					else
					{
						this._id_usuario = default(int);
					}
					this.SendPropertyChanged("Usuario");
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
#pragma warning restore 1591
