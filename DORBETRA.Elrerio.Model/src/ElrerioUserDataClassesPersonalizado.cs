/*
 * Maps three tables of the ElrerioUser schema to LINQ to SQL entity classes: Persona_Usuario,
 * Columna_Usuario_Documentos and the link table usuario_columna_usuario_documentos. Every column
 * setter raises PropertyChanging before it writes and PropertyChanged after, so a DataContext
 * tracking these objects can record changes. Each integer foreign key is paired with an EntityRef
 * association. Setting the association writes the key and moves this object between the old and
 * new parent's collections. Setting the key directly throws once that association has been loaded
 * or assigned. Child EntitySets use attach/detach callbacks that point each added or removed
 * child's back-reference at this parent or at null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Persona_Usuario")]
	public partial class Persona_Usuario : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging
		/// raise, so handlers cannot tell from it which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_persona_Usuario;
		
		private int _id_persona_proceso;
		
		private int _id_usuario;

		/// <summary>
		/// Key behind the Usuario association, not Usuario1. Usuario1 is keyed on _id_usuario
		/// instead.
		/// </summary>
		private int _id_usuario_comparte;

		private int _id_vacante;

		private System.DateTime _fecha_registro;
		
		private System.Nullable<System.DateTime> _fecha_Modifica;
		
		/// <summary>
		/// Child documents whose id_persona_Usuario equals this row's key; filled or lazily loaded
		/// through the callbacks set up in the constructor.
		/// </summary>
		private EntitySet<Persona_Usuario_documentos> _Persona_Usuario_documentos;
		
		/// <summary>
		/// Reference for the Usuario property, matched through id_usuario_comparte.
		/// </summary>
		private EntityRef<Usuario> _Usuario;

		/// <summary>
		/// Reference for the Usuario1 property, matched through id_usuario.
		/// </summary>
		private EntityRef<Usuario> _Usuario1;
		
		private EntityRef<Vacante> _Vacante;

		private EntityRef<Persona_Proceso> _Persona_Proceso;
		
		#region Constructores de extensiibilidad

		/// <summary>
		/// The default EntityRef values start unloaded and unassigned, so HasLoadedOrAssignedValue
		/// is false and the foreign-key setters can be used until an association is set or loaded.
		/// </summary>
		public Persona_Usuario()
		{
			this._Persona_Usuario_documentos = new EntitySet<Persona_Usuario_documentos>(new Action<Persona_Usuario_documentos>(this.attach_Persona_Usuario_documentos), new Action<Persona_Usuario_documentos>(this.detach_Persona_Usuario_documentos));
			this._Usuario = default(EntityRef<Usuario>);
			this._Usuario1 = default(EntityRef<Usuario>);
			this._Vacante = default(EntityRef<Vacante>);
			this._Persona_Proceso = default(EntityRef<Persona_Proceso>);
		}
		#endregion
		/// <summary>
		/// The database generates this identity on insert, and AutoSync.OnInsert copies it back
		/// into the object after the insert runs.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona_Usuario", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_persona_Usuario
		{
			get
			{
				return this._id_persona_Usuario;
			}
			set
			{
				// Writes of an equal value return early, so no change events fire and the change
				// tracker sees nothing.
				if ((this._id_persona_Usuario != value))
				{
					this.SendPropertyChanging();
					this._id_persona_Usuario = value;
					this.SendPropertyChanged("id_persona_Usuario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona_proceso", DbType="Int NOT NULL")]
		public int id_persona_proceso
		{
			get
			{
				return this._id_persona_proceso;
			}
			set
			{
				if ((this._id_persona_proceso != value))
				{
					// Once Persona_Proceso is loaded or assigned, changing the key alone would
					// leave it pointing at a different row than the reference, so the setter
					// throws; change the association instead.
					if (this._Persona_Proceso.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_persona_proceso = value;
					this.SendPropertyChanged("id_persona_proceso");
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
					// Guarded by Usuario1, not Usuario, because Usuario1 is the association keyed
					// on id_usuario.
					if (this._Usuario1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_usuario = value;
					this.SendPropertyChanged("id_usuario");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_usuario_comparte", DbType="Int NOT NULL")]
		public int id_usuario_comparte
		{
			get
			{
				return this._id_usuario_comparte;
			}
			set
			{
				if ((this._id_usuario_comparte != value))
				{
					// Guarded by the Usuario reference, whose association uses id_usuario_comparte
					// as its key.
					if (this._Usuario.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_usuario_comparte = value;
					this.SendPropertyChanged("id_usuario_comparte");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_vacante", DbType="Int NOT NULL")]
		public int id_vacante
		{
			get
			{
				return this._id_vacante;
			}
			set
			{
				if ((this._id_vacante != value))
				{
					// Same rule for the Vacante reference: after it is loaded or assigned, only
					// the Vacante property may change this key.
					if (this._Vacante.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_vacante = value;
					this.SendPropertyChanged("id_vacante");
				}
			}
		}
		
		/// <summary>
		/// NOT NULL and not nullable in C#. If it is left at default(DateTime), the value is below
		/// the range the SQL DateTime type accepts, so the insert fails.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_Modifica", DbType="DateTime")]
		public System.Nullable<System.DateTime> fecha_Modifica
		{
			get
			{
				return this._fecha_Modifica;
			}
			set
			{
				// Lifted comparison: null against a value counts as different, and null against
				// null counts as equal, so events fire only on a real change.
				if ((this._fecha_Modifica != value))
				{
					this.SendPropertyChanging();
					this._fecha_Modifica = value;
					this.SendPropertyChanged("fecha_Modifica");
				}
			}
		}
		
		/// <summary>
		/// No IsForeignKey flag here, so this row is the parent side. Children reference it through
		/// their own id_persona_Usuario.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Usuario_Persona_Usuario_documentos", Storage="_Persona_Usuario_documentos", ThisKey="id_persona_Usuario", OtherKey="id_persona_Usuario")]
		public EntitySet<Persona_Usuario_documentos> Persona_Usuario_documentos
		{
			get
			{
				return this._Persona_Usuario_documentos;
			}
			set
			{
				// Assign replaces the contents. Removed and added items pass through detach_ and
				// attach_Persona_Usuario_documentos, which rewrite each child's back-reference.
				this._Persona_Usuario_documentos.Assign(value);
			}
		}
		
		/// <summary>
		/// Ties id_usuario_comparte to Usuario.id_usuario; the reverse collection on Usuario is
		/// Persona_Usuario.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Persona_Usuario", Storage="_Usuario", ThisKey="id_usuario_comparte", OtherKey="id_usuario", IsForeignKey=true)]
		public Usuario Usuario
		{
			get
			{
				return this._Usuario.Entity;
			}
			set
			{
				Usuario previousValue = this._Usuario.Entity;
				// Also proceeds when the reference was never loaded or assigned, so a first
				// assignment, even of null, still marks it assigned and runs the key update.
				if (((previousValue != value) 
							|| (this._Usuario.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removal from the old parent's
						// collection. If that removal calls back into this setter with null, the
						// check above then finds null already in place with the assigned flag set,
						// and it returns without recursing.
						this._Usuario.Entity = null;
						previousValue.Persona_Usuario.Remove(this);
					}
					this._Usuario.Entity = value;
					if ((value != null))
					{
						value.Persona_Usuario.Add(this);
						// Writes the backing field, not the property, because the
						// id_usuario_comparte setter would throw now that the reference is
						// assigned. Example: assigning a Usuario whose id_usuario is 7 sets
						// id_usuario_comparte to 7.
						this._id_usuario_comparte = value.id_usuario;
					}
					else
					{
						// Clearing the association sets the key to 0. The column is NOT NULL, so 0
						// is what gets written unless a new reference is set first.
						this._id_usuario_comparte = default(int);
					}
					this.SendPropertyChanged("Usuario");
				}
			}
		}
		
		/// <summary>
		/// Second association to Usuario, through id_usuario, with reverse collection
		/// Persona_Usuario1. Usuario and Usuario1 can point at different users.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Persona_Usuario1", Storage="_Usuario1", ThisKey="id_usuario", OtherKey="id_usuario", IsForeignKey=true)]
		public Usuario Usuario1
		{
			get
			{
				return this._Usuario1.Entity;
			}
			set
			{
				Usuario previousValue = this._Usuario1.Entity;
				if (((previousValue != value) 
							|| (this._Usuario1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Usuario1.Entity = null;
						previousValue.Persona_Usuario1.Remove(this);
					}
					this._Usuario1.Entity = value;
					if ((value != null))
					{
						value.Persona_Usuario1.Add(this);
						this._id_usuario = value.id_usuario;
					}
					else
					{
						this._id_usuario = default(int);
					}
					this.SendPropertyChanged("Usuario1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Vacante_Persona_Usuario", Storage="_Vacante", ThisKey="id_vacante", OtherKey="id_vacante", IsForeignKey=true)]
		public Vacante Vacante
		{
			get
			{
				return this._Vacante.Entity;
			}
			set
			{
				// Same sequence as Usuario: detach from the old Vacante's collection, attach to
				// the new one, then copy id_vacante, or 0 for null.
				Vacante previousValue = this._Vacante.Entity;
				if (((previousValue != value) 
							|| (this._Vacante.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Vacante.Entity = null;
						previousValue.Persona_Usuario.Remove(this);
					}
					this._Vacante.Entity = value;
					if ((value != null))
					{
						value.Persona_Usuario.Add(this);
						this._id_vacante = value.id_vacante;
					}
					else
					{
						this._id_vacante = default(int);
					}
					this.SendPropertyChanged("Vacante");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Proceso_Persona_Usuario", Storage="_Persona_Proceso", ThisKey="id_persona_proceso", OtherKey="id_persona_proceso", IsForeignKey=true)]
		public Persona_Proceso Persona_Proceso
		{
			get
			{
				return this._Persona_Proceso.Entity;
			}
			set
			{
				// Same sequence for the process row: detach from the old parent, attach to the new
				// one, and copy id_persona_proceso, or 0 for null.
				Persona_Proceso previousValue = this._Persona_Proceso.Entity;
				if (((previousValue != value) 
							|| (this._Persona_Proceso.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Persona_Proceso.Entity = null;
						previousValue.Persona_Usuario.Remove(this);
					}
					this._Persona_Proceso.Entity = value;
					if ((value != null))
					{
						value.Persona_Usuario.Add(this);
						this._id_persona_proceso = value.id_persona_proceso;
					}
					else
					{
						this._id_persona_proceso = default(int);
					}
					this.SendPropertyChanged("Persona_Proceso");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can extend notification. It does nothing when no handler is
		/// subscribed.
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
				// Allocates fresh arguments per call because each carries the name of the property
				// that changed.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a document is added to Persona_Usuario_documentos. It raises this parent's
		/// changing event, then points the child's Persona_Usuario at this row.
		/// </summary>
		private void attach_Persona_Usuario_documentos(Persona_Usuario_documentos entity)
		{
			this.SendPropertyChanging();
			entity.Persona_Usuario = this;
		}
		
		/// <summary>
		/// Runs when a document leaves the set. It sets the child's back-reference to null, so that
		/// child no longer points at this row.
		/// </summary>
		private void detach_Persona_Usuario_documentos(Persona_Usuario_documentos entity)
		{
			this.SendPropertyChanging();
			entity.Persona_Usuario = null;
		}
	}

	/// <summary>
	/// Lookup table of named column entries, each with a code and a module, and the parent of
	/// usuario_columna_usuario_documentos rows through their columna_usuario key.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Columna_Usuario_Documentos")]
	public class Columna_Usuario_Documentos : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_columna_usuario_documento;
		
		private string _nombre_columna;
		
		private string _codigo;
		
		private string _modulo;
		
		private EntitySet<usuario_columna_usuario_documentos> _usuario_columna_usuario_documentos;
		
		#region Constructores de extensiibilidad
		
		public Columna_Usuario_Documentos()
		{
			this._usuario_columna_usuario_documentos = new EntitySet<usuario_columna_usuario_documentos>(new Action<usuario_columna_usuario_documentos>(this.attach_usuario_columna_usuario_documentos), new Action<usuario_columna_usuario_documentos>(this.detach_usuario_columna_usuario_documentos));
		}
		#endregion
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_columna_usuario_documento", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_columna_usuario_documento
		{
			get
			{
				return this._id_columna_usuario_documento;
			}
			set
			{
				if ((this._id_columna_usuario_documento != value))
				{
					this.SendPropertyChanging();
					this._id_columna_usuario_documento = value;
					this.SendPropertyChanged("id_columna_usuario_documento");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false maps to a NOT NULL VarChar(100), so an entry needs a non-null name of at
		/// most 100 characters to be stored.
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
		/// Char(5) is fixed length. A shorter string comes back from SQL padded with trailing
		/// spaces, so equality with the value written can fail after a round trip.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codigo", DbType="Char(5) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_modulo", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string modulo
		{
			get
			{
				return this._modulo;
			}
			set
			{
				if ((this._modulo != value))
				{
					this.SendPropertyChanging();
					this._modulo = value;
					this.SendPropertyChanged("modulo");
				}
			}
		}
		
		/// <summary>
		/// Parent side: children match when their columna_usuario equals this row's
		/// id_columna_usuario_documento.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Columna_Usuario_Documentos_usuario_columna_usuario_documentos", Storage="_usuario_columna_usuario_documentos", ThisKey="id_columna_usuario_documento", OtherKey="columna_usuario")]
		public EntitySet<usuario_columna_usuario_documentos> usuario_columna_usuario_documentos
		{
			get
			{
				return this._usuario_columna_usuario_documentos;
			}
			set
			{
				// Assign removes old items and adds new ones through the attach/detach callbacks
				// below, which rewrite each child's Columna_Usuario_Documentos reference.
				this._usuario_columna_usuario_documentos.Assign(value);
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
		/// Called as a child joins the set; it raises this row's changing event, then points the
		/// child back at this entry.
		/// </summary>
		private void attach_usuario_columna_usuario_documentos(usuario_columna_usuario_documentos entity)
		{
			this.SendPropertyChanging();
			entity.Columna_Usuario_Documentos = this;
		}
		
		/// <summary>
		/// Called as a child leaves the set; it clears the child's reference to this entry.
		/// </summary>
		private void detach_usuario_columna_usuario_documentos(usuario_columna_usuario_documentos entity)
		{
			this.SendPropertyChanging();
			entity.Columna_Usuario_Documentos = null;
		}
	}

	/// <summary>
	/// Link rows pairing one Usuario, through id_usuario, with one Columna_Usuario_Documentos
	/// entry, through columna_usuario.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.usuario_columna_usuario_documentos")]
	public class usuario_columna_usuario_documentos : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_usuario_columna_documentos;
		
		private int _id_usuario;
		
		/// <summary>
		/// Holds the id_columna_usuario_documento of the linked column entry.
		/// </summary>
		private int _columna_usuario;
		
		private EntityRef<Usuario> _Usuario;
		
		private EntityRef<Columna_Usuario_Documentos> _Columna_Usuario_Documentos;
		
		#region Constructores de extensiibilidad

		public usuario_columna_usuario_documentos()
		{
			this._Usuario = default(EntityRef<Usuario>);
			this._Columna_Usuario_Documentos = default(EntityRef<Columna_Usuario_Documentos>);
		}
		#endregion
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_usuario_columna_documentos", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_usuario_columna_documentos
		{
			get
			{
				return this._id_usuario_columna_documentos;
			}
			set
			{
				if ((this._id_usuario_columna_documentos != value))
				{
					this.SendPropertyChanging();
					this._id_usuario_columna_documentos = value;
					this.SendPropertyChanged("id_usuario_columna_documentos");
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
					// After the Usuario reference is loaded or assigned, the key can only change
					// through that property; a direct write throws.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_columna_usuario", DbType="Int NOT NULL")]
		public int columna_usuario
		{
			get
			{
				return this._columna_usuario;
			}
			set
			{
				if ((this._columna_usuario != value))
				{
					// Same guard for the column entry: once Columna_Usuario_Documentos is loaded
					// or assigned, a direct key write throws.
					if (this._Columna_Usuario_Documentos.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._columna_usuario = value;
					this.SendPropertyChanged("columna_usuario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_usuario_columna_usuario_documentos", Storage="_Usuario", ThisKey="id_usuario", OtherKey="id_usuario", IsForeignKey=true)]
		public Usuario Usuario
		{
			get
			{
				return this._Usuario.Entity;
			}
			set
			{
				// Detaches from the old user's usuario_columna_usuario_documentos collection
				// before attaching to the new one, then copies that user's id into _id_usuario, or
				// 0 when null.
				Usuario previousValue = this._Usuario.Entity;
				if (((previousValue != value) 
							|| (this._Usuario.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Usuario.Entity = null;
						previousValue.usuario_columna_usuario_documentos.Remove(this);
					}
					this._Usuario.Entity = value;
					if ((value != null))
					{
						value.usuario_columna_usuario_documentos.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Columna_Usuario_Documentos_usuario_columna_usuario_documentos", Storage="_Columna_Usuario_Documentos", ThisKey="columna_usuario", OtherKey="id_columna_usuario_documento", IsForeignKey=true)]
		public Columna_Usuario_Documentos Columna_Usuario_Documentos
		{
			get
			{
				return this._Columna_Usuario_Documentos.Entity;
			}
			set
			{
				Columna_Usuario_Documentos previousValue = this._Columna_Usuario_Documentos.Entity;
				if (((previousValue != value) 
							|| (this._Columna_Usuario_Documentos.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Columna_Usuario_Documentos.Entity = null;
						previousValue.usuario_columna_usuario_documentos.Remove(this);
					}
					this._Columna_Usuario_Documentos.Entity = value;
					if ((value != null))
					{
						value.usuario_columna_usuario_documentos.Add(this);
						// The key name differs from the parent's: columna_usuario receives
						// id_columna_usuario_documento. Example: an entry with id 3 sets
						// columna_usuario to 3.
						this._columna_usuario = value.id_columna_usuario_documento;
					}
					else
					{
						// Clearing the entry leaves the NOT NULL key at 0 until another entry is
						// assigned.
						this._columna_usuario = default(int);
					}
					this.SendPropertyChanged("Columna_Usuario_Documentos");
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
		/// Raised after every changed write, with the property name, so bound views can refresh
		/// only that property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	#pragma warning restore 1591
}
