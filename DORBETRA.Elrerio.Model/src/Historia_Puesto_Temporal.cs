/*
 * A LINQ to SQL entity in which each instance stands for one row of table
 * ElrerioUser.Historia_Puesto_Temporal. Scalar properties hold the column values, and five
 * EntityRef fields link the row to an Empresa, Puesto_Temporal_Estatus, Puesto_Temporal, Usuario
 * and Puesto. Every setter that changes a value raises PropertyChanging before the write and
 * PropertyChanged after it, which lets the DataContext track edits. Association setters keep both
 * sides in step: they move the row between the parents' Historia_Puesto_Temporal collections and
 * copy the parent's key into the matching foreign key field. Once a reference is loaded or
 * assigned, its raw key can no longer be set directly.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Historia_Puesto_Temporal")]
	public class Historia_Puesto_Temporal : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name, reused for every PropertyChanging
		/// raise. Listeners therefore learn that the object is about to change, but not which
		/// property, and no argument object is allocated per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_historia_puesto_temporal;
		
		private int _id_puesto_temporal;
		
		private int _id_empresa_crea;
		
		private int _id_usuario_actualiza;
		
		private string _codigo;
		
		private string _nombre;
		
		private string _descripcion;
		
		private System.Nullable<int> _id_puesto;
		
		private System.Nullable<int> _id_elemento_ua;
		
		private int _id_nivel_organizacional;
		
		private string _perfilPSI;
		
		private string _perfilCOMP;
		
		private string _perfilQuest;
		
		private string _estatus;
		
		private System.DateTime _fecha;
		
		private EntityRef<Empresa> _Empresa;
		
		private EntityRef<Puesto_Temporal_Estatus> _Puesto_Temporal_Estatus;
		
		private EntityRef<Puesto_Temporal> _Puesto_Temporal;
		
		private EntityRef<Usuario> _Usuario;

		private EntityRef<Puesto> _Puesto;

		/// <summary>
		/// A default EntityRef holds no entity and reports HasLoadedOrAssignedValue as false. The
		/// foreign key setters depend on that flag, so on a fresh object they accept raw key values
		/// until a reference is assigned.
		/// </summary>
		public Historia_Puesto_Temporal()
		{
			this._Empresa = default(EntityRef<Empresa>);
			this._Puesto_Temporal_Estatus = default(EntityRef<Puesto_Temporal_Estatus>);
			this._Puesto_Temporal = default(EntityRef<Puesto_Temporal>);
			this._Usuario = default(EntityRef<Usuario>);
			this._Puesto = default(EntityRef<Puesto>);
		}
		
		/// <summary>
		/// Identity primary key assigned by the database. It reads 0 until the row is inserted, and
		/// AutoSync.OnInsert makes the context copy the generated value back after SubmitChanges.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_historia_puesto_temporal", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_historia_puesto_temporal
		{
			get
			{
				return this._id_historia_puesto_temporal;
			}
			set
			{
				// Assigning the current value raises no events, so the context does not see the
				// row as modified.
				if ((this._id_historia_puesto_temporal != value))
				{
					// The order matters: Changing fires before the field is written so a tracker
					// can capture the old state, and Changed fires after it with the property
					// name.
					this.SendPropertyChanging();
					this._id_historia_puesto_temporal = value;
					this.SendPropertyChanged("id_historia_puesto_temporal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_puesto_temporal", DbType="Int NOT NULL")]
		public int id_puesto_temporal
		{
			get
			{
				return this._id_puesto_temporal;
			}
			set
			{
				if ((this._id_puesto_temporal != value))
				{
					// When Puesto_Temporal has been loaded or assigned, this key is derived from
					// that reference, so a different raw value throws
					// ForeignKeyReferenceAlreadyHasValueException. For example, after
					// Puesto_Temporal is set to an object whose id is 7, setting 8 throws, while
					// setting 7 passes because the equality check runs first. To change the link,
					// assign the Puesto_Temporal property instead.
					if (this._Puesto_Temporal.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_puesto_temporal = value;
					this.SendPropertyChanged("id_puesto_temporal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_empresa_crea", DbType="Int NOT NULL")]
		public int id_empresa_crea
		{
			get
			{
				return this._id_empresa_crea;
			}
			set
			{
				if ((this._id_empresa_crea != value))
				{
					// Same guard as id_puesto_temporal, tied to the Empresa reference.
					if (this._Empresa.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_empresa_crea = value;
					this.SendPropertyChanged("id_empresa_crea");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_usuario_actualiza", DbType="Int NOT NULL")]
		public int id_usuario_actualiza
		{
			get
			{
				return this._id_usuario_actualiza;
			}
			set
			{
				if ((this._id_usuario_actualiza != value))
				{
					// Same guard, tied to the Usuario reference.
					if (this._Usuario.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_usuario_actualiza = value;
					this.SendPropertyChanged("id_usuario_actualiza");
				}
			}
		}
		
		/// <summary>
		/// NOT NULL and the 100-character limit are declared only in the mapping. The setter itself
		/// accepts null or longer strings.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codigo", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string codigo
		{
			get
			{
				return this._codigo;
			}
			set
			{
				// String inequality compares contents, so assigning an equal string held in a
				// different instance raises no events.
				if ((this._codigo != value))
				{
					this.SendPropertyChanging();
					this._codigo = value;
					this.SendPropertyChanged("codigo");
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descripcion", DbType="VarChar(300) NOT NULL", CanBeNull=false)]
		public string descripcion
		{
			get
			{
				return this._descripcion;
			}
			set
			{
				if ((this._descripcion != value))
				{
					this.SendPropertyChanging();
					this._descripcion = value;
					this.SendPropertyChanged("descripcion");
				}
			}
		}
		
		/// <summary>
		/// Nullable foreign key to Puesto, where null means the row has no Puesto.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_puesto", DbType="Int")]
		public System.Nullable<int> id_puesto
		{
			get
			{
				return this._id_puesto;
			}
			set
			{
				// Nullable comparison treats null and null as equal, so no event fires. Null
				// against 5 differs, and the change goes through.
				if ((this._id_puesto != value))
				{
					// Same reference guard as the other foreign keys, here for Puesto.
					if (this._Puesto.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_puesto = value;
					this.SendPropertyChanged("id_puesto");
				}
			}
		}
		
		/// <summary>
		/// Plain nullable column with no association in this class, so it has no reference guard.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_elemento_ua", DbType="Int")]
		public System.Nullable<int> id_elemento_ua
		{
			get
			{
				return this._id_elemento_ua;
			}
			set
			{
				if ((this._id_elemento_ua != value))
				{
					this.SendPropertyChanging();
					this._id_elemento_ua = value;
					this.SendPropertyChanged("id_elemento_ua");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_nivel_organizacional", DbType="Int NOT NULL")]
		public int id_nivel_organizacional
		{
			get
			{
				return this._id_nivel_organizacional;
			}
			set
			{
				if ((this._id_nivel_organizacional != value))
				{
					this.SendPropertyChanging();
					this._id_nivel_organizacional = value;
					this.SendPropertyChanged("id_nivel_organizacional");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_perfilPSI", DbType="VarChar(1000) NOT NULL", CanBeNull=false)]
		public string perfilPSI
		{
			get
			{
				return this._perfilPSI;
			}
			set
			{
				if ((this._perfilPSI != value))
				{
					this.SendPropertyChanging();
					this._perfilPSI = value;
					this.SendPropertyChanged("perfilPSI");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_perfilCOMP", DbType="VarChar(1000) NOT NULL", CanBeNull=false)]
		public string perfilCOMP
		{
			get
			{
				return this._perfilCOMP;
			}
			set
			{
				if ((this._perfilCOMP != value))
				{
					this.SendPropertyChanging();
					this._perfilCOMP = value;
					this.SendPropertyChanged("perfilCOMP");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_perfilQuest", DbType="VarChar(1000) NOT NULL", CanBeNull=false)]
		public string perfilQuest
		{
			get
			{
				return this._perfilQuest;
			}
			set
			{
				if ((this._perfilQuest != value))
				{
					this.SendPropertyChanging();
					this._perfilQuest = value;
					this.SendPropertyChanged("perfilQuest");
				}
			}
		}
		
		/// <summary>
		/// Three-character status code that doubles as the foreign key to Puesto_Temporal_Estatus.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_estatus", DbType="Char(3) NOT NULL", CanBeNull=false)]
		public string estatus
		{
			get
			{
				return this._estatus;
			}
			set
			{
				if ((this._estatus != value))
				{
					// Throws once the status reference is loaded or assigned, so the code and the
					// reference cannot diverge.
					if (this._Puesto_Temporal_Estatus.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._estatus = value;
					this.SendPropertyChanged("estatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha", DbType="DateTime NOT NULL")]
		public System.DateTime fecha
		{
			get
			{
				return this._fecha;
			}
			set
			{
				if ((this._fecha != value))
				{
					this.SendPropertyChanging();
					this._fecha = value;
					this.SendPropertyChanged("fecha");
				}
			}
		}
		
		/// <summary>
		/// IsForeignKey marks this row as the side that holds the key: id_empresa_crea here matches
		/// id_empresa on Empresa.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Historia_Puesto_Temporal", Storage="_Empresa", ThisKey="id_empresa_crea", OtherKey="id_empresa", IsForeignKey=true)]
		public Empresa Empresa
		{
			get
			{
				return this._Empresa.Entity;
			}
			set
			{
				Empresa previousValue = this._Empresa.Entity;
				// The body also runs when the reference was never loaded or assigned, even if the
				// value is unchanged. For example, assigning null first marks the reference as
				// assigned and resets the key.
				if (((previousValue != value) 
							|| (this._Empresa.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the row is removed from the old
						// Empresa's collection, so during that update the row no longer points at
						// the old parent.
						this._Empresa.Entity = null;
						previousValue.Historia_Puesto_Temporal.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						// The key is written straight to the backing field. Going through the
						// id_empresa_crea setter would throw, because the reference is now
						// assigned, and the key change raises no event of its own. With an Empresa
						// whose id_empresa is 12, _id_empresa_crea becomes 12.
						value.Historia_Puesto_Temporal.Add(this);
						this._id_empresa_crea = value.id_empresa;
					}
					else
					{
						// Clearing the reference sets the non-nullable key to 0.
						this._id_empresa_crea = default(int);
					}
					this.SendPropertyChanged("Empresa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Temporal_Estatus_Historia_Puesto_Temporal", Storage="_Puesto_Temporal_Estatus", ThisKey="estatus", OtherKey="estatus", IsForeignKey=true)]
		public Puesto_Temporal_Estatus Puesto_Temporal_Estatus
		{
			get
			{
				return this._Puesto_Temporal_Estatus.Entity;
			}
			set
			{
				Puesto_Temporal_Estatus previousValue = this._Puesto_Temporal_Estatus.Entity;
				if (((previousValue != value) 
							|| (this._Puesto_Temporal_Estatus.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Puesto_Temporal_Estatus.Entity = null;
						previousValue.Historia_Puesto_Temporal.Remove(this);
					}
					this._Puesto_Temporal_Estatus.Entity = value;
					if ((value != null))
					{
						value.Historia_Puesto_Temporal.Add(this);
						// The status code is copied from the assigned Puesto_Temporal_Estatus.
						// Clearing the reference below sets it to null.
						this._estatus = value.estatus;
					}
					else
					{
						this._estatus = default(string);
					}
					this.SendPropertyChanged("Puesto_Temporal_Estatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Temporal_Historia_Puesto_Temporal", Storage="_Puesto_Temporal", ThisKey="id_puesto_temporal", OtherKey="id_puesto_temporal", IsForeignKey=true)]
		public Puesto_Temporal Puesto_Temporal
		{
			get
			{
				return this._Puesto_Temporal.Entity;
			}
			set
			{
				Puesto_Temporal previousValue = this._Puesto_Temporal.Entity;
				if (((previousValue != value) 
							|| (this._Puesto_Temporal.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Puesto_Temporal.Entity = null;
						previousValue.Historia_Puesto_Temporal.Remove(this);
					}
					this._Puesto_Temporal.Entity = value;
					if ((value != null))
					{
						value.Historia_Puesto_Temporal.Add(this);
						// Copies the parent's id into the backing field, bypassing the guarded
						// id_puesto_temporal setter.
						this._id_puesto_temporal = value.id_puesto_temporal;
					}
					else
					{
						// Clearing the reference leaves id_puesto_temporal at 0.
						this._id_puesto_temporal = default(int);
					}
					this.SendPropertyChanged("Puesto_Temporal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Historia_Puesto_Temporal", Storage="_Usuario", ThisKey="id_usuario_actualiza", OtherKey="id_usuario", IsForeignKey=true)]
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
						previousValue.Historia_Puesto_Temporal.Remove(this);
					}
					this._Usuario.Entity = value;
					if ((value != null))
					{
						value.Historia_Puesto_Temporal.Add(this);
						// The Usuario's id_usuario becomes id_usuario_actualiza, the same way as
						// for the other references.
						this._id_usuario_actualiza = value.id_usuario;
					}
					else
					{
						this._id_usuario_actualiza = default(int);
					}
					this.SendPropertyChanged("Usuario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Historia_Puesto_Temporal", Storage="_Puesto", ThisKey="id_puesto", OtherKey="id_puesto", IsForeignKey=true)]
		public Puesto Puesto
		{
			get
			{
				return this._Puesto.Entity;
			}
			set
			{
				Puesto previousValue = this._Puesto.Entity;
				if (((previousValue != value) 
							|| (this._Puesto.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Puesto.Entity = null;
						previousValue.Historia_Puesto_Temporal.Remove(this);
					}
					this._Puesto.Entity = value;
					if ((value != null))
					{
						value.Historia_Puesto_Temporal.Add(this);
						// Unlike the int keys, this one is nullable, so clearing the reference
						// below sets it to null rather than 0.
						this._id_puesto = value.id_puesto;
					}
					else
					{
						this._id_puesto = default(Nullable<int>);
					}
					this.SendPropertyChanged("Puesto");
				}
			}
		}
		
		/// <summary>
		/// Raised through SendPropertyChanging with the shared empty-name arguments.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when there are no subscribers. Every property setter calls it before
		/// writing, including the association setters.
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
				// Allocates new arguments for each call, carrying the name. For association
				// changes this is the reference property's name, and the copied key field is not
				// announced separately.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
