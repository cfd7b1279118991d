/*
 * Maps one ElrerioUser.Grupo_Puestos row: an identity key, a company key, an optional name,
 * nullable creator and modifier ids with their times, and a nullable active flag. It is the parent
 * side of three one-to-many associations, Historia_Puesto, Puesto and Puesto1, each matched on
 * id_grupo_puesto. Each child collection is an EntitySet built in the constructor with attach and
 * detach callbacks, so adding or removing a child sets or clears that child's back-reference to
 * this group. Scalar setters skip equal values and otherwise raise PropertyChanging before the
 * write and PropertyChanged after it.
 */
namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Grupo_Puestos")]
	public class Grupo_Puestos : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One empty-name args object shared by every PropertyChanging raise in all instances.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_grupo_puesto;
		
		private int _id_empresa;
		
		private string _nombre;
		
		private System.Nullable<int> _id_persona_crea;
		
		private System.Nullable<System.DateTime> _fecha_creacion;
		
		private System.Nullable<int> _id_persona_modifica;
		
		private System.Nullable<System.DateTime> _fecha_modificacion;
		
		private System.Nullable<bool> _bit_activo;
		
		/// <summary>
		/// Child collections. Puesto and Puesto1 use the same key pair but separate storage, and
		/// their callbacks write different back-references on Puesto: Grupo_Puestos and
		/// Grupo_Puestos1.
		/// </summary>
		private EntitySet<Historia_Puesto> _Historia_Puesto;
		
		private EntitySet<Puesto> _Puesto;
		
		private EntitySet<Puesto> _Puesto1;

		public Grupo_Puestos()
		{
			// The sets must exist before any association is read. Each is bound to this instance's
			// callbacks, which EntitySet invokes when an entity is added or removed.
			this._Historia_Puesto = new EntitySet<Historia_Puesto>(new Action<Historia_Puesto>(this.attach_Historia_Puesto), new Action<Historia_Puesto>(this.detach_Historia_Puesto));
			this._Puesto = new EntitySet<Puesto>(new Action<Puesto>(this.attach_Puesto), new Action<Puesto>(this.detach_Puesto));
			this._Puesto1 = new EntitySet<Puesto>(new Action<Puesto>(this.attach_Puesto1), new Action<Puesto>(this.detach_Puesto1));
		}
		
		/// <summary>
		/// Database-generated identity, filled in after insert by AutoSync.OnInsert; it is 0 until
		/// then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_grupo_puesto", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_grupo_puesto
		{
			get
			{
				return this._id_grupo_puesto;
			}
			set
			{
				if ((this._id_grupo_puesto != value))
				{
					this.SendPropertyChanging();
					this._id_grupo_puesto = value;
					this.SendPropertyChanged("id_grupo_puesto");
				}
			}
		}
		
		/// <summary>
		/// No association in this class uses this key, so its setter has no reference check and can
		/// be written at any time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_empresa", DbType="Int NOT NULL")]
		public int id_empresa
		{
			get
			{
				return this._id_empresa;
			}
			set
			{
				if ((this._id_empresa != value))
				{
					this.SendPropertyChanging();
					this._id_empresa = value;
					this.SendPropertyChanged("id_empresa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona_crea", DbType="Int")]
		public System.Nullable<int> id_persona_crea
		{
			get
			{
				return this._id_persona_crea;
			}
			set
			{
				// The comparison is lifted: null to null counts as equal and raises no events.
				if ((this._id_persona_crea != value))
				{
					this.SendPropertyChanging();
					this._id_persona_crea = value;
					this.SendPropertyChanged("id_persona_crea");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_creacion", DbType="DateTime")]
		public System.Nullable<System.DateTime> fecha_creacion
		{
			get
			{
				return this._fecha_creacion;
			}
			set
			{
				if ((this._fecha_creacion != value))
				{
					this.SendPropertyChanging();
					this._fecha_creacion = value;
					this.SendPropertyChanged("fecha_creacion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona_modifica", DbType="Int")]
		public System.Nullable<int> id_persona_modifica
		{
			get
			{
				return this._id_persona_modifica;
			}
			set
			{
				if ((this._id_persona_modifica != value))
				{
					this.SendPropertyChanging();
					this._id_persona_modifica = value;
					this.SendPropertyChanged("id_persona_modifica");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_modificacion", DbType="DateTime")]
		public System.Nullable<System.DateTime> fecha_modificacion
		{
			get
			{
				return this._fecha_modificacion;
			}
			set
			{
				if ((this._fecha_modificacion != value))
				{
					this.SendPropertyChanging();
					this._fecha_modificacion = value;
					this.SendPropertyChanged("fecha_modificacion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_activo", DbType="Bit")]
		public System.Nullable<bool> bit_activo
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Grupo_Puestos_Historia_Puesto", Storage="_Historia_Puesto", ThisKey="id_grupo_puesto", OtherKey="id_grupo_puesto")]
		public EntitySet<Historia_Puesto> Historia_Puesto
		{
			get
			{
				return this._Historia_Puesto;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than the set object, so
				// the attach and detach callbacks stay wired to the new contents.
				this._Historia_Puesto.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Grupo_Puestos_Puesto", Storage="_Puesto", ThisKey="id_grupo_puesto", OtherKey="id_grupo_puesto")]
		public EntitySet<Puesto> Puesto
		{
			get
			{
				return this._Puesto;
			}
			set
			{
				this._Puesto.Assign(value);
			}
		}
		
		/// <summary>
		/// A second association over the same id_grupo_puesto columns as Puesto; its callbacks
		/// target Grupo_Puestos1 on the child instead of Grupo_Puestos.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Grupo_Puestos_Puesto1", Storage="_Puesto1", ThisKey="id_grupo_puesto", OtherKey="id_grupo_puesto")]
		public EntitySet<Puesto> Puesto1
		{
			get
			{
				return this._Puesto1;
			}
			set
			{
				this._Puesto1.Assign(value);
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
		
		/// <summary>
		/// Called by the Historia_Puesto set when a child is added: raises this group's
		/// PropertyChanging, then links the child to this group through the child's own association
		/// property.
		/// </summary>
		private void attach_Historia_Puesto(Historia_Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Grupo_Puestos = this;
		}
		
		/// <summary>
		/// On removal the child's reference is set to null; the child itself is not deleted here.
		/// </summary>
		private void detach_Historia_Puesto(Historia_Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Grupo_Puestos = null;
		}
		
		/// <summary>
		/// Same pattern for children added to the Puesto set.
		/// </summary>
		private void attach_Puesto(Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Grupo_Puestos = this;
		}
		
		private void detach_Puesto(Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Grupo_Puestos = null;
		}
		
		/// <summary>
		/// Writes Grupo_Puestos1, not Grupo_Puestos, so a child added to this set is linked through
		/// the second association.
		/// </summary>
		private void attach_Puesto1(Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Grupo_Puestos1 = this;
		}
		
		private void detach_Puesto1(Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Grupo_Puestos1 = null;
		}
	}
}
