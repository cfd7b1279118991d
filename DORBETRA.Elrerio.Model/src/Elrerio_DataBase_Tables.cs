/*
 * LINQ to SQL entity classes for three tables in the ElrerioUser schema, each reporting edits
 * through INotifyPropertyChanging/INotifyPropertyChanged so a DataContext can track them. Every
 * setter compares with the stored value, raises PropertyChanging, writes the field, then raises
 * PropertyChanged. Foreign-key scalars refuse new values once their EntityRef holds a loaded or
 * assigned entity. Reference setters keep both ends in step by leaving the old parent's
 * collection, joining the new one and copying its key. Columnas_Usuario is the parent side: its
 * EntitySet callbacks set or clear the back-reference on child rows.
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

	/// <summary>
	/// Parent of Usuario_Columnas_Usuario rows, which are joined to it on id_columna_usuario.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Columnas_Usuario")]
	public class Columnas_Usuario : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name, so PropertyChanging tells listeners
		/// this object is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_columna_usuario;
		
		private string _nombre_columna;
		
		private string _codigo;
		
		private EntitySet<Usuario_Columnas_Usuario> _Usuario_Columnas_Usuario;

		public Columnas_Usuario()
		{
			// The attach and detach callbacks are wired here, before any child can be added, so
			// adding a row to the set points its Columnas_Usuario at this object and removing it
			// sets that reference to null.
			this._Usuario_Columnas_Usuario = new EntitySet<Usuario_Columnas_Usuario>(new Action<Usuario_Columnas_Usuario>(this.attach_Usuario_Columnas_Usuario), new Action<Usuario_Columnas_Usuario>(this.detach_Usuario_Columnas_Usuario));
		}

		/// <summary>
		/// Database-generated identity key; with AutoSync.OnInsert the value is read back after
		/// insert, so a new object keeps 0 (unless set) until it is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_columna_usuario", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_columna_usuario
		{
			get
			{
				return this._id_columna_usuario;
			}
			set
			{
				// Assigning the value already held raises no events, so the tracker does not see
				// an edit.
				if ((this._id_columna_usuario != value))
				{
					// Changing must fire before the field is written, while the old value can
					// still be recorded.
					this.SendPropertyChanging();
					this._id_columna_usuario = value;
					this.SendPropertyChanged("id_columna_usuario");
				}
			}
		}
		
		/// <summary>
		/// The column is non-null and at most 100 characters; the setter checks neither, so those
		/// limits come only from the column mapping and the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre_columna", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string nombre_columna
		{
			get
			{
				return this._nombre_columna;
			}
			set
			{
				if ((this._nombre_columna != value))
				{
					this.SendPropertyChanging();
					this._nombre_columna = value;
					this.SendPropertyChanged("nombre_columna");
				}
			}
		}
		
		/// <summary>
		/// At most 5 characters in the database; as with nombre_columna, the setter does no length
		/// or null check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codigo", DbType="VarChar(5) NOT NULL", CanBeNull=false)]
		public string codigo
		{
			get
			{
				return this._codigo;
			}
			set
			{
				if ((this._codigo != value))
				{
					this.SendPropertyChanging();
					this._codigo = value;
					this.SendPropertyChanged("codigo");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Columnas_Usuario_Usuario_Columnas_Usuario", Storage="_Usuario_Columnas_Usuario", ThisKey="id_columna_usuario", OtherKey="id_columna_usuario")]
		public EntitySet<Usuario_Columnas_Usuario> Usuario_Columnas_Usuario
		{
			get
			{
				return this._Usuario_Columnas_Usuario;
			}
			set
			{
				// Assign replaces the set's contents rather than the set instance, so the
				// constructor's attach/detach callbacks stay in force.
				this._Usuario_Columnas_Usuario.Assign(value);
			}
		}
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Sends the shared empty-name args, so handlers cannot tell which property is changing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike PropertyChanging, this names the property, creating fresh args on each call.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Raises Changing on the parent first, then sets the child's reference to this parent.
		/// </summary>
		private void attach_Usuario_Columnas_Usuario(Usuario_Columnas_Usuario entity)
		{
			this.SendPropertyChanging();
			entity.Columnas_Usuario = this;
		}
		
		/// <summary>
		/// Clears the child's reference when it leaves the set, raising Changing on the parent as
		/// attach does.
		/// </summary>
		private void detach_Usuario_Columnas_Usuario(Usuario_Columnas_Usuario entity)
		{
			this.SendPropertyChanging();
			entity.Columnas_Usuario = null;
		}
	}
	
	/// <summary>
	/// A comment row, optionally linked to one Usuario through the nullable id_usuario.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Comentarios")]
	public class Comentarios : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_comentario;
		
		private System.Nullable<int> _id_usuario;
		
		private System.Nullable<int> _id_Modulo;
		
		private System.Nullable<bool> _IsMail;
		
		private string _Comentario;
		
		private EntityRef<Usuario> _Usuario;

		public Comentarios()
		{
			// A default EntityRef holds nothing loaded or assigned, so id_usuario can be set
			// freely until Usuario is loaded or assigned.
			this._Usuario = default(EntityRef<Usuario>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_comentario", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_comentario
		{
			get
			{
				return this._id_comentario;
			}
			set
			{
				if ((this._id_comentario != value))
				{
					this.SendPropertyChanging();
					this._id_comentario = value;
					this.SendPropertyChanged("id_comentario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_usuario", DbType="Int")]
		public System.Nullable<int> id_usuario
		{
			get
			{
				return this._id_usuario;
			}
			set
			{
				if ((this._id_usuario != value))
				{
					// Once Usuario is loaded or assigned, the raw key may not drift from it. For
					// example, with Usuario loaded for key 5, setting id_usuario to 7 throws,
					// while setting 5 again is a no-op. Change the link through the Usuario
					// property instead.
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
		
		/// <summary>
		/// No association is mapped on this key, so there is no reference guard.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_Modulo", DbType="Int")]
		public System.Nullable<int> id_Modulo
		{
			get
			{
				return this._id_Modulo;
			}
			set
			{
				if ((this._id_Modulo != value))
				{
					this.SendPropertyChanging();
					this._id_Modulo = value;
					this.SendPropertyChanged("id_Modulo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsMail", DbType="Bit")]
		public System.Nullable<bool> IsMail
		{
			get
			{
				return this._IsMail;
			}
			set
			{
				if ((this._IsMail != value))
				{
					this.SendPropertyChanging();
					this._IsMail = value;
					this.SendPropertyChanged("IsMail");
				}
			}
		}
		
		/// <summary>
		/// Nullable Unicode text of up to 300 characters in the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comentario", DbType="NVarChar(300)")]
		public string Comentario
		{
			get
			{
				return this._Comentario;
			}
			set
			{
				if ((this._Comentario != value))
				{
					this.SendPropertyChanging();
					this._Comentario = value;
					this.SendPropertyChanged("Comentario");
				}
			}
		}

		/// <summary>
		/// Foreign-key side of Usuario_Comentarios, matched on id_usuario.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Comentarios", Storage="_Usuario", ThisKey="id_usuario", OtherKey="id_usuario", IsForeignKey=true)]
		public Usuario Usuario
		{
			get
			{
				return this._Usuario.Entity;
			}
			set
			{
				Usuario previousValue = this._Usuario.Entity;
				// The second test lets a first assignment through even when it equals the current
				// entity, such as null, so the reference becomes marked as assigned.
				if (((previousValue != value) 
							|| (this._Usuario.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The old link is cut on both sides before the new one is made, so this
						// row is never in two users' Comentarios sets at once.
						this._Usuario.Entity = null;
						previousValue.Comentarios.Remove(this);
					}
					this._Usuario.Entity = value;
					if ((value != null))
					{
						value.Comentarios.Add(this);
						// Writing the field directly skips the id_usuario setter, which would now
						// throw because the reference is assigned; no separate id_usuario event is
						// raised.
						this._id_usuario = value.id_usuario;
					}
					else
					{
						// Clearing the reference makes the key null as well.
						this._id_usuario = default(Nullable<int>);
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
	
	/// <summary>
	/// Link row whose primary key is the three ids together; each id is also a foreign key to
	/// Empresa, Configuracion_Comp or Prueba.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Configuracion_Comp_Pruebas_Necesarias")]
	public class Configuracion_Comp_Pruebas_Necesarias : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_empresa;
		
		private int _id_configuracion_comp;
		
		private int _id_prueba;
		
		private EntityRef<Configuracion_Comp> _Configuracion_Comp;
		
		private EntityRef<Empresa> _Empresa;
		
		private EntityRef<Prueba> _Prueba;

		public Configuracion_Comp_Pruebas_Necesarias()
		{
			// All three references start empty, so the key setters below work until a reference is
			// loaded or assigned.
			this._Configuracion_Comp = default(EntityRef<Configuracion_Comp>);
			this._Empresa = default(EntityRef<Empresa>);
			this._Prueba = default(EntityRef<Prueba>);
		}

		/// <summary>
		/// One part of the composite primary key; it is also the foreign key to Empresa.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_empresa", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					// As with Comentarios.id_usuario, the key is locked once Empresa is loaded or
					// assigned; edit it through the Empresa property.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_configuracion_comp", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_configuracion_comp
		{
			get
			{
				return this._id_configuracion_comp;
			}
			set
			{
				if ((this._id_configuracion_comp != value))
				{
					// Locked once Configuracion_Comp is loaded or assigned.
					if (this._Configuracion_Comp.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_configuracion_comp = value;
					this.SendPropertyChanged("id_configuracion_comp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_prueba", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					// Locked once Prueba is loaded or assigned.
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Configuracion_Comp_Configuracion_Comp_Pruebas_Necesarias", Storage="_Configuracion_Comp", ThisKey="id_configuracion_comp", OtherKey="id_configuracion_comp", IsForeignKey=true)]
		public Configuracion_Comp Configuracion_Comp
		{
			get
			{
				return this._Configuracion_Comp.Entity;
			}
			set
			{
				Configuracion_Comp previousValue = this._Configuracion_Comp.Entity;
				// Same two-sided relinking as Comentarios.Usuario, against the parent's
				// Configuracion_Comp_Pruebas_Necesarias set.
				if (((previousValue != value) 
							|| (this._Configuracion_Comp.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Configuracion_Comp.Entity = null;
						previousValue.Configuracion_Comp_Pruebas_Necesarias.Remove(this);
					}
					this._Configuracion_Comp.Entity = value;
					if ((value != null))
					{
						value.Configuracion_Comp_Pruebas_Necesarias.Add(this);
						this._id_configuracion_comp = value.id_configuracion_comp;
					}
					else
					{
						// The key is a non-nullable int, so clearing the reference resets it to 0
						// rather than null. For example, a row with id_configuracion_comp 12 gets
						// 0 when Configuracion_Comp is set to null.
						this._id_configuracion_comp = default(int);
					}
					this.SendPropertyChanged("Configuracion_Comp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Configuracion_Comp_Pruebas_Necesarias", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
		public Empresa Empresa
		{
			get
			{
				return this._Empresa.Entity;
			}
			set
			{
				Empresa previousValue = this._Empresa.Entity;
				// Each of the three parents has its own set named
				// Configuracion_Comp_Pruebas_Necesarias; this one belongs to Empresa.
				if (((previousValue != value) 
							|| (this._Empresa.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Empresa.Entity = null;
						previousValue.Configuracion_Comp_Pruebas_Necesarias.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.Configuracion_Comp_Pruebas_Necesarias.Add(this);
						this._id_empresa = value.id_empresa;
					}
					else
					{
						// Resets to 0, as for Configuracion_Comp.
						this._id_empresa = default(int);
					}
					this.SendPropertyChanged("Empresa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Prueba_Configuracion_Comp_Pruebas_Necesarias", Storage="_Prueba", ThisKey="id_prueba", OtherKey="id_prueba", IsForeignKey=true)]
		public Prueba Prueba
		{
			get
			{
				return this._Prueba.Entity;
			}
			set
			{
				Prueba previousValue = this._Prueba.Entity;
				// The same relinking again, against Prueba's collection.
				if (((previousValue != value) 
							|| (this._Prueba.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Prueba.Entity = null;
						previousValue.Configuracion_Comp_Pruebas_Necesarias.Remove(this);
					}
					this._Prueba.Entity = value;
					if ((value != null))
					{
						value.Configuracion_Comp_Pruebas_Necesarias.Add(this);
						this._id_prueba = value.id_prueba;
					}
					else
					{
						// Resets to 0, as for the other two keys.
						this._id_prueba = default(int);
					}
					this.SendPropertyChanged("Prueba");
				}
			}
		}
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The same notification pair as the other two classes, with the empty-name args for
		/// Changing.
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
#pragma warning restore 1591
