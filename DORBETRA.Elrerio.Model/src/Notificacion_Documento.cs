/*
 * Maps one row of ElrerioUser.Notificacion_Documento, holding a database-generated id, the owning
 * user's id and an integer status. Column setters skip unchanged values and otherwise wrap the
 * store between partial Changing and Changed hooks and the PropertyChanging and PropertyChanged
 * events. The single Usuario association keeps id_usuario and the user's Notificacion_Documento
 * collection consistent with the referenced user.
 */
namespace DORBETRA.Elrerio.Model {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Notificacion_Documento")]
	public partial class Notificacion_Documento : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-name args reused for every PropertyChanging event.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_notificacion;
		
		private int _id_usuario;
		
		private int _estatus;
		
		/// <summary>
		/// Starts unloaded and unassigned, which lets id_usuario be set directly until a user
		/// object is attached or loaded.
		/// </summary>
		private EntityRef<Usuario> _Usuario;

		public Notificacion_Documento()
		{
			this._Usuario = default(EntityRef<Usuario>);
			OnCreated();
		}
		
		/// <summary>
		/// Generated by the database and read back after insert through AutoSync.OnInsert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_notificacion", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_notificacion
		{
			get
			{
				return this._id_notificacion;
			}
			set
			{
				if ((this._id_notificacion != value))
				{
					this.Onid_notificacionChanging(value);
					this.SendPropertyChanging();
					this._id_notificacion = value;
					this.SendPropertyChanged("id_notificacion");
					this.Onid_notificacionChanged();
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
					// After the Usuario reference is loaded or assigned, changing the raw id
					// throws; assign Usuario instead.
					if (this._Usuario.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_usuarioChanging(value);
					this.SendPropertyChanging();
					this._id_usuario = value;
					this.SendPropertyChanged("id_usuario");
					this.Onid_usuarioChanged();
				}
			}
		}
		
		/// <summary>
		/// Any int is accepted; the setter does no range check on the status.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_estatus", DbType="Int NOT NULL")]
		public int estatus
		{
			get
			{
				return this._estatus;
			}
			set
			{
				if ((this._estatus != value))
				{
					this.OnestatusChanging(value);
					this.SendPropertyChanging();
					this._estatus = value;
					this.SendPropertyChanged("estatus");
					this.OnestatusChanged();
				}
			}
		}

		/// <summary>
		/// Assigning a user removes this notification from the previous user's collection, adds it
		/// to the new one's, and copies id_usuario. Assigning null resets the key to 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Notificacion_Documento", Storage="_Usuario", ThisKey="id_usuario", OtherKey="id_usuario", IsForeignKey=true)]
		public Usuario Usuario
		{
			get
			{
				return this._Usuario.Entity;
			}
			set
			{
				Usuario previousValue = this._Usuario.Entity;
				if (((previousValue != value) 
							|| (this._Usuario.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before Remove makes a re-entrant call from the
						// other side with null a no-op, because the guard then sees null over null
						// with the reference already assigned.
						this._Usuario.Entity = null;
						previousValue.Notificacion_Documento.Remove(this);
					}
					this._Usuario.Entity = value;
					if ((value != null))
					{
						value.Notificacion_Documento.Add(this);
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
		
		/// <summary>
		/// Raised before each change so that a tracker can read the old values first.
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
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void Onid_notificacionChanging(int value);
		partial void Onid_notificacionChanged();
		partial void Onid_usuarioChanging(int value);
		partial void Onid_usuarioChanged();
		partial void OnestatusChanging(int value);
		partial void OnestatusChanged();
		#endregion
	}
}
