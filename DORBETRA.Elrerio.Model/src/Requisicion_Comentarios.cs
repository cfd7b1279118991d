/*
 * A LINQ to SQL entity for one comment row that links a requisition and a person. Each setter
 * raises PropertyChanging before it writes and PropertyChanged after, and only when the value
 * actually differs. The two association properties keep several things in step: the entity
 * reference, the related object's Requisicion_Comentarios collection, and the integer foreign key.
 * Once a related entity is loaded or assigned, its raw key can no longer be set directly.
 */
namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Requisicion_Comentarios")]
	public class Requisicion_Comentarios : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance is reused for every property. Because its name is empty,
		/// PropertyChanging listeners cannot tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_requisicion_comentario;
		
		private int _id_requisicion;
		
		private int _id_persona;
		
		private string _comentario;
		
		private System.DateTime _fecha_registro;
		
		private EntityRef<Requisicion> _Requisicion;
		
		private EntityRef<Persona> _Persona;

		public Requisicion_Comentarios()
		{
			this._Requisicion = default(EntityRef<Requisicion>);
			this._Persona = default(EntityRef<Persona>);
		}

		/// <summary>
		/// The database identity generates the key. AutoSync.OnInsert reads it back after insert,
		/// so before that it holds the int default of 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_requisicion_comentario", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_requisicion_comentario
		{
			get
			{
				return this._id_requisicion_comentario;
			}
			set
			{
				if ((this._id_requisicion_comentario != value))
				{
					this.SendPropertyChanging();
					this._id_requisicion_comentario = value;
					this.SendPropertyChanged("id_requisicion_comentario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_requisicion", DbType="Int NOT NULL")]
		public int id_requisicion
		{
			get
			{
				return this._id_requisicion;
			}
			set
			{
				if ((this._id_requisicion != value))
				{
					// After the Requisicion reference is loaded or assigned, a direct key change
					// would disagree with it, so this throws. Change the link through the
					// Requisicion property instead.
					if (this._Requisicion.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_requisicion = value;
					this.SendPropertyChanged("id_requisicion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona", DbType="Int NOT NULL")]
		public int id_persona
		{
			get
			{
				return this._id_persona;
			}
			set
			{
				if ((this._id_persona != value))
				{
					if (this._Persona.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_persona = value;
					this.SendPropertyChanged("id_persona");
				}
			}
		}
		
		/// <summary>
		/// Comment text is left out of the optimistic concurrency checks that run on update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comentario", DbType="Text NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string comentario
		{
			get
			{
				return this._comentario;
			}
			set
			{
				if ((this._comentario != value))
				{
					this.SendPropertyChanging();
					this._comentario = value;
					this.SendPropertyChanged("comentario");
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Requisicion_Requisicion_Comentarios", Storage="_Requisicion", ThisKey="id_requisicion", OtherKey="id_requisicion", IsForeignKey=true)]
		public Requisicion Requisicion
		{
			get
			{
				return this._Requisicion.Entity;
			}
			set
			{
				Requisicion previousValue = this._Requisicion.Entity;
				// The second condition lets the first assignment proceed even when it equals the
				// current Entity, such as null on a new object. That assignment then marks the
				// reference as assigned.
				if (((previousValue != value) 
							|| (this._Requisicion.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Requisicion.Entity = null;
						previousValue.Requisicion_Comentarios.Remove(this);
					}
					this._Requisicion.Entity = value;
					if ((value != null))
					{
						value.Requisicion_Comentarios.Add(this);
						// The key is written to the field, not the property, because the property
						// would now throw. For example, assigning a Requisicion whose
						// id_requisicion is 7 sets the key to 7 and raises only the "Requisicion"
						// change.
						this._id_requisicion = value.id_requisicion;
					}
					else
					{
						// Clearing the parent resets the key to 0.
						this._id_requisicion = default(int);
					}
					this.SendPropertyChanged("Requisicion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Requisicion_Comentarios", Storage="_Persona", ThisKey="id_persona", OtherKey="id_persona", IsForeignKey=true)]
		public Persona Persona
		{
			get
			{
				return this._Persona.Entity;
			}
			set
			{
				Persona previousValue = this._Persona.Entity;
				// Same pattern as the Requisicion setter: detach from the old Persona's
				// collection, attach to the new one, and copy id_persona.
				if (((previousValue != value) 
							|| (this._Persona.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Persona.Entity = null;
						previousValue.Requisicion_Comentarios.Remove(this);
					}
					this._Persona.Entity = value;
					if ((value != null))
					{
						value.Requisicion_Comentarios.Add(this);
						this._id_persona = value.id_persona;
					}
					else
					{
						this._id_persona = default(int);
					}
					this.SendPropertyChanged("Persona");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before a field is written, with the shared nameless args, and only if a handler
		/// is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called after the field is written, naming the property that changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
