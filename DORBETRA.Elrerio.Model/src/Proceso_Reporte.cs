/*
 * Maps a row of ElrerioUser.Proceso_Reporte. The row holds a database-generated id_proceso,
 * foreign keys to Usuario and Proceso_Reporte_Estatus, a bit flag, three required text columns and
 * a start and end time. Column setters follow the same sequence used for change tracking: compare,
 * raise PropertyChanging, store, raise PropertyChanged. The two reference properties move this row
 * between the parents' Proceso_Reporte collections and copy the parent's key into id_usuario or
 * id_estatus. The raw key setters refuse changes once a reference is present. id_proceso is filled
 * from the database on insert rather than by callers.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.ComponentModel;

namespace DORBETRA.Elrerio.Model
{
	[Table(Name="ElrerioUser.Proceso_Reporte")]
	public class Proceso_Reporte : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// The shared empty-name args keep PropertyChanging allocation-free, but listeners cannot
		/// tell from them which column is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_proceso;
		
		private int _id_usuario;
		
		private int _id_estatus;
		
		private bool _bit_empresa;
		
		private string _nombre_archivo;
		
		private string _avance;
		
		private System.DateTime _fecha_ini;
		
		private System.DateTime _fecha_fin;
		
		private string _error;
		
		/// <summary>
		/// Both references start empty, and their HasLoadedOrAssignedValue flags decide whether
		/// id_estatus and id_usuario can still be set directly.
		/// </summary>
		private EntityRef<Proceso_Reporte_Estatus> _Proceso_Reporte_Estatus;
		
		private EntityRef<Usuario> _Usuario;

		public Proceso_Reporte()
		{
			this._Proceso_Reporte_Estatus = default(EntityRef<Proceso_Reporte_Estatus>);
			this._Usuario = default(EntityRef<Usuario>);
		}
		
		/// <summary>
		/// IDENTITY with IsDbGenerated means the database assigns the key on insert, and
		/// AutoSync.OnInsert copies it back into this property after SubmitChanges; a value set
		/// beforehand is not sent with the insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_proceso", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_proceso
		{
			get
			{
				return this._id_proceso;
			}
			set
			{
				// Unlike the foreign-key setters, this one has no reference guard, because no
				// association in this class uses id_proceso as its key.
				if ((this._id_proceso != value))
				{
					this.SendPropertyChanging();
					this._id_proceso = value;
					this.SendPropertyChanged("id_proceso");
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
					// Throws once a Usuario is loaded or assigned, so the key cannot drift from
					// the referenced user; assign Usuario to change it.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_estatus", DbType="Int NOT NULL")]
		public int id_estatus
		{
			get
			{
				return this._id_estatus;
			}
			set
			{
				if ((this._id_estatus != value))
				{
					// Same guard for the status reference: id_estatus is only settable while no
					// Proceso_Reporte_Estatus has been loaded or assigned.
					if (this._Proceso_Reporte_Estatus.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_estatus = value;
					this.SendPropertyChanged("id_estatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_empresa", DbType="Bit NOT NULL")]
		public bool bit_empresa
		{
			get
			{
				return this._bit_empresa;
			}
			set
			{
				if ((this._bit_empresa != value))
				{
					this.SendPropertyChanging();
					this._bit_empresa = value;
					this.SendPropertyChanged("bit_empresa");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false with a NOT NULL column means nombre_archivo, avance and error must each
		/// hold a string before insert, even though the setter itself accepts null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre_archivo", DbType="VarChar(80) NOT NULL", CanBeNull=false)]
		public string nombre_archivo
		{
			get
			{
				return this._nombre_archivo;
			}
			set
			{
				if ((this._nombre_archivo != value))
				{
					this.SendPropertyChanging();
					this._nombre_archivo = value;
					this.SendPropertyChanged("nombre_archivo");
				}
			}
		}
		
		/// <summary>
		/// avance is stored as VarChar(50) text, not as a number, so any progress format is
		/// whatever callers write into it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_avance", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string avance
		{
			get
			{
				return this._avance;
			}
			set
			{
				if ((this._avance != value))
				{
					this.SendPropertyChanging();
					this._avance = value;
					this.SendPropertyChanged("avance");
				}
			}
		}
		
		/// <summary>
		/// DateTime is a value type, so an unset fecha_ini or fecha_fin holds DateTime.MinValue,
		/// which lies below the range of the SQL DateTime type; both need real values before
		/// insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_ini", DbType="DateTime NOT NULL")]
		public System.DateTime fecha_ini
		{
			get
			{
				return this._fecha_ini;
			}
			set
			{
				if ((this._fecha_ini != value))
				{
					this.SendPropertyChanging();
					this._fecha_ini = value;
					this.SendPropertyChanged("fecha_ini");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_fin", DbType="DateTime NOT NULL")]
		public System.DateTime fecha_fin
		{
			get
			{
				return this._fecha_fin;
			}
			set
			{
				if ((this._fecha_fin != value))
				{
					this.SendPropertyChanging();
					this._fecha_fin = value;
					this.SendPropertyChanged("fecha_fin");
				}
			}
		}
		
		/// <summary>
		/// VarChar(1000) bounds the error text, and the setter does not check its length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_error", DbType="VarChar(1000) NOT NULL", CanBeNull=false)]
		public string error
		{
			get
			{
				return this._error;
			}
			set
			{
				if ((this._error != value))
				{
					this.SendPropertyChanging();
					this._error = value;
					this.SendPropertyChanged("error");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Proceso_Reporte_Estatus_Proceso_Reporte", Storage="_Proceso_Reporte_Estatus", ThisKey="id_estatus", OtherKey="id_estatus", IsForeignKey=true)]
		public Proceso_Reporte_Estatus Proceso_Reporte_Estatus
		{
			get
			{
				return this._Proceso_Reporte_Estatus.Entity;
			}
			set
			{
				Proceso_Reporte_Estatus previousValue = this._Proceso_Reporte_Estatus.Entity;
				// The second test lets a first assignment through even when it equals the current
				// null entity, so assigning null still marks the reference assigned.
				if (((previousValue != value) 
							|| (this._Proceso_Reporte_Estatus.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The status reference is cleared before the old status drops this row,
						// then the new status gains it and its id_estatus is copied; moving from
						// status 1 to status 2 leaves this row only in status 2's collection, with
						// id_estatus 2.
						this._Proceso_Reporte_Estatus.Entity = null;
						previousValue.Proceso_Reporte.Remove(this);
					}
					this._Proceso_Reporte_Estatus.Entity = value;
					if ((value != null))
					{
						value.Proceso_Reporte.Add(this);
						this._id_estatus = value.id_estatus;
					}
					else
					{
						// Setting the status to null resets id_estatus to 0.
						this._id_estatus = default(int);
					}
					this.SendPropertyChanged("Proceso_Reporte_Estatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Proceso_Reporte", Storage="_Usuario", ThisKey="id_usuario", OtherKey="id_usuario", IsForeignKey=true)]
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
						this._Usuario.Entity = null;
						// The same detach-then-attach order applies to Usuario, whose own
						// Proceso_Reporte collection loses this row before the new user's
						// collection gains it.
						previousValue.Proceso_Reporte.Remove(this);
					}
					this._Usuario.Entity = value;
					if ((value != null))
					{
						value.Proceso_Reporte.Add(this);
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
		
		/// <summary>
		/// Creates a new PropertyChangedEventArgs on each call, because it carries the name of the
		/// changed property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
