/*
 * Maps four tables of the ElrerioUser schema to LINQ to SQL entity classes that report their own
 * edits. Each class keeps column values in private fields. Every setter that receives a different
 * value raises PropertyChanging before the write and PropertyChanged with the property name after
 * it, so a listener such as a DataContext can track edits. Each foreign key appears twice: as an
 * int column property and as an EntityRef-backed object property. The object setter keeps both in
 * step and updates the parent's child collection, while the int setter throws once the reference
 * has been loaded or assigned. Three classes also own an EntitySet of children, whose add and
 * remove callbacks set each child's back-reference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

namespace DORBETRA.Elrerio.Model
{
	/// <summary>
	/// Row of ElrerioUser.Rango_Competencia: a decimal lower and upper bound with a short
	/// descriptor. It belongs to one Empresa through id_empresa and is matched by
	/// Interpretacion_Competencias rows through id_rango_competencia.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Rango_Competencia")]
    public class Rango_Competencia : INotifyPropertyChanging, INotifyPropertyChanged
	{
        /// <summary>
        /// Shared by every instance and every setter of this class, so PropertyChanging always
        /// carries an empty property name. Listeners learn that something is about to change, but
        /// not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _id_rango_competencia;
        private int _id_empresa;
		private decimal _rango_inf;
		private decimal _rango_sup;
        private string _descriptor;
		
		/// <summary>
		/// Child rows whose id_rango_competencia equals this row's key; the constructor builds the
		/// set with callbacks so adding or removing a child also updates that child's reference
		/// back here.
		/// </summary>
		private EntitySet<Interpretacion_Competencias> _Interpretacion_Competencias;
		
		/// <summary>
		/// Holds the parent Empresa; while HasLoadedOrAssignedValue is false, id_empresa can still
		/// be changed through its own setter.
		/// </summary>
		private EntityRef<Empresa> _Empresa;

        #region Constructor

        public Rango_Competencia()
		{
            // EntitySet calls attach_Interpretacion_Competencias on each Add and
            // detach_Interpretacion_Competencias on each Remove, so membership and the children's
            // back-references change together when children go through this set.
            this._Interpretacion_Competencias = new EntitySet<Interpretacion_Competencias>(new Action<Interpretacion_Competencias>(this.attach_Interpretacion_Competencias), new Action<Interpretacion_Competencias>(this.detach_Interpretacion_Competencias));
            this._Empresa = default(EntityRef<Empresa>);
			
		}

        #endregion Constructor
        #region Properties

        /// <summary>
        /// Identity primary key: the database assigns it on insert, and AutoSync.OnInsert copies it
        /// back into the field after submission, so a new object holds 0 unless set before then.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_rango_competencia", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_rango_competencia
		{
			get
			{
				return this._id_rango_competencia;
			}
			set
			{
				// Assigning the current value does nothing and raises no events, so the change
				// tracker sees no edit.
				if ((this._id_rango_competencia != value))
				{
                    this.SendPropertyChanging();
                    this._id_rango_competencia = value;
                    this.SendPropertyChanged("id_rango_competencia");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id_empresa", DbType = "Int NOT NULL")]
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
                    // Once the Empresa reference has been loaded or assigned, a different raw key
                    // would contradict it, so the setter throws. The Empresa setter changes the
                    // key instead, by writing the field directly.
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
		
		/// <summary>
		/// Decimal(9,2) allows nine digits, two of them after the point, so magnitudes up to
		/// 9999999.99. The setters of rango_inf and rango_sup don't compare the two values, so this
		/// code does not keep rango_inf at or below rango_sup.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango_inf", DbType="Decimal(9,2) NOT NULL")]
		public decimal rango_inf
		{
			get
			{
				return this._rango_inf;
			}
			set
			{
				if ((this._rango_inf != value))
				{
                    this.SendPropertyChanging();
                    this._rango_inf = value;
                    this.SendPropertyChanged("rango_inf");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango_sup", DbType="Decimal(9,2) NOT NULL")]
        public decimal rango_sup
		{
			get
			{
                return this._rango_sup;
			}
			set
			{
                if ((this._rango_sup != value))
				{
                    this.SendPropertyChanging();
                    this._rango_sup = value;
                    this.SendPropertyChanged("rango_sup");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false marks the column as required for the mapping, but the setter itself
		/// accepts null or any length. String != compares contents, so reassigning an equal string
		/// raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descriptor", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string descriptor
		{
			get
			{
				return this._descriptor;
			}
			set
			{
				if ((this._descriptor != value))
				{
                    this.SendPropertyChanging();
                    this._descriptor = value;
                    this.SendPropertyChanged("descriptor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Rango_Competencia_Interpretacion_Competencias", Storage="_Interpretacion_Competencias", ThisKey="id_rango_competencia", OtherKey="id_rango_competencia")]
		public EntitySet<Interpretacion_Competencias> Interpretacion_Competencias
		{
			get
			{
				return this._Interpretacion_Competencias;
			}
			set
			{
				// Assign replaces the contents of the existing set instead of swapping the
				// EntitySet instance, so the callbacks bound in the constructor still run for the
				// incoming and outgoing children.
				this._Interpretacion_Competencias.Assign(value);
			}
		}

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Rango_Competencia", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
		public Empresa Empresa
		{
			get
			{
				return this._Empresa.Entity;
			}
			set
			{
				// The branch also runs when previousValue equals value but nothing has been loaded
				// or assigned yet. A first assignment of null therefore still marks the reference
				// as assigned and resets id_empresa.
				Empresa previousValue = this._Empresa.Entity;
				if (((previousValue != value) 
							|| (this._Empresa.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove. If removal on the parent's side
						// sets this property back to null, the nested call finds null already
						// assigned and skips the branch.
						this._Empresa.Entity = null;
						previousValue.Rango_Competencia.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						// Adds this row to the new parent's collection. The key is then copied
						// straight into the field, bypassing the id_empresa setter and its
						// exception. Example: assigning an Empresa whose id_empresa is 7 puts this
						// row in its Rango_Competencia set and makes id_empresa 7.
						value.Rango_Competencia.Add(this);
						this._id_empresa = value.id_empresa;
					}
					else
					{
						// Clearing the parent resets the key to 0, the int default, instead of
						// keeping the old parent's id.
						this._id_empresa = default(int);
					}
					this.SendPropertyChanged("Empresa");
				}
			}
        }

        #endregion Properties
        #region Events

        public event PropertyChangingEventHandler PropertyChanging;
 
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Events
       
        #region Methods

        /// <summary>
        /// Raised before a field is written so a listener can record the original state. The null
        /// check skips the call when there are no subscribers.
        /// </summary>
        protected virtual void SendPropertyChanging() 
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Raised after the write, naming the property; a new args object is built on each call.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// EntitySet runs this when a child is added: it raises this row's PropertyChanging, then
        /// points the child's Rango_Competencia at this row.
        /// </summary>
        private void attach_Interpretacion_Competencias(Interpretacion_Competencias entity)
		{
			this.SendPropertyChanging();
			entity.Rango_Competencia = this;
		}
		
		/// <summary>
		/// Runs when a child leaves the set; the child's Rango_Competencia becomes null so it no
		/// longer refers here.
		/// </summary>
		private void detach_Interpretacion_Competencias(Interpretacion_Competencias entity)
		{
			this.SendPropertyChanging();
			entity.Rango_Competencia = null;
		}

        #endregion Methods

    }

    /// <summary>
    /// Follows the same pattern as Rango_Competencia, but stores a single decimal perfil instead of
    /// a lower and upper bound. Its children are matched on id_rango_perfil_competencia, and the
    /// parent Empresa lists it in a separate Rango_Perfil_Competencia collection.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "ElrerioUser.Rango_Perfil_Competencia")]
    public class Rango_Perfil_Competencia : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _id_rango_perfil_competencia;
        private int _id_empresa;
        private decimal _perfil;
        private string _descriptor;

        private EntitySet<Interpretacion_Competencias> _Interpretacion_Competencias;

        private EntityRef<Empresa> _Empresa;

        #region Constructor

        public Rango_Perfil_Competencia()
        {
            this._Interpretacion_Competencias = new EntitySet<Interpretacion_Competencias>(new Action<Interpretacion_Competencias>(this.attach_Interpretacion_Competencias), new Action<Interpretacion_Competencias>(this.detach_Interpretacion_Competencias));
            this._Empresa = default(EntityRef<Empresa>);

        }

        #endregion Constructor
        #region Properties

        /// <summary>
        /// Identity key filled in by the database on insert and copied back through
        /// AutoSync.OnInsert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id_rango_perfil_competencia", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int id_rango_perfil_competencia
        {
            get
            {
                return this._id_rango_perfil_competencia;
            }
            set
            {
                if ((this._id_rango_perfil_competencia != value))
                {
                    this.SendPropertyChanging();
                    this._id_rango_perfil_competencia = value;
                    this.SendPropertyChanged("id_rango_perfil_competencia");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id_empresa", DbType = "Int NOT NULL")]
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
                    // Throws once the Empresa reference is loaded or assigned; from then on the
                    // key changes only through the Empresa property.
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

        /// <summary>
        /// Decimal(9,2), the same width as the bounds in Rango_Competencia: magnitudes up to
        /// 9999999.99.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_perfil", DbType = "Decimal(9,2) NOT NULL")]
        public decimal perfil
        {
            get
            {
                return this._perfil;
            }
            set
            {
                if ((this._perfil != value))
                {
                    this.SendPropertyChanging();
                    this._perfil = value;
                    this.SendPropertyChanged("perfil");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_descriptor", DbType = "VarChar(20) NOT NULL", CanBeNull = false)]
        public string descriptor
        {
            get
            {
                return this._descriptor;
            }
            set
            {
                if ((this._descriptor != value))
                {
                    this.SendPropertyChanging();
                    this._descriptor = value;
                    this.SendPropertyChanged("descriptor");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Rango_Perfil_Competencia_Interpretacion_Competencias", Storage = "_Interpretacion_Competencias", ThisKey = "id_rango_perfil_competencia", OtherKey = "id_rango_perfil_competencia")]
        public EntitySet<Interpretacion_Competencias> Interpretacion_Competencias
        {
            get
            {
                return this._Interpretacion_Competencias;
            }
            set
            {
                // Replaces the set's contents in place, so the attach and detach callbacks fire
                // for the affected children.
                this._Interpretacion_Competencias.Assign(value);
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Empresa_Rango_Perfil_Competencia", Storage = "_Empresa", ThisKey = "id_empresa", OtherKey = "id_empresa", IsForeignKey = true)]
        public Empresa Empresa
        {
            get
            {
                return this._Empresa.Entity;
            }
            set
            {
                Empresa previousValue = this._Empresa.Entity;
                // Runs on a real change, or on the first assignment even when the value is null.
                if (((previousValue != value)
                            || (this._Empresa.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Empresa.Entity = null;
                        // Removes this row from the old parent's Rango_Perfil_Competencia
                        // collection, not from Rango_Competencia. The two range classes share an
                        // Empresa but sit in separate collections there.
                        previousValue.Rango_Perfil_Competencia.Remove(this);
                    }
                    this._Empresa.Entity = value;
                    if ((value != null))
                    {
                        value.Rango_Perfil_Competencia.Add(this);
                        // Copies the parent's key into the field directly, so the id_empresa
                        // setter's exception does not apply here.
                        this._id_empresa = value.id_empresa;
                    }
                    else
                    {
                        // No parent means the key falls back to 0.
                        this._id_empresa = default(int);
                    }
                    this.SendPropertyChanged("Empresa");
                }
            }
        }

        #endregion Properties
        #region Events

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Events

        #region Methods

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
        /// Sets the child's Rango_Perfil_Competencia, not its Rango_Competencia. An
        /// Interpretacion_Competencias row therefore holds one reference of each kind, filled in by
        /// the two different parent sets.
        /// </summary>
        private void attach_Interpretacion_Competencias(Interpretacion_Competencias entity)
        {
            this.SendPropertyChanging();
            entity.Rango_Perfil_Competencia = this;
        }

        /// <summary>
        /// Clears only the perfil-range reference of the child; its Rango_Competencia link is left
        /// as it was.
        /// </summary>
        private void detach_Interpretacion_Competencias(Interpretacion_Competencias entity)
        {
            this.SendPropertyChanging();
            entity.Rango_Perfil_Competencia = null;
        }

        #endregion Methods
    }

    /// <summary>
    /// Row of ElrerioUser.Nivel_Desarrollo_Puntuacion, holding rango_perfil and a gap_inf and
    /// gap_sup pair, tied to one Nivel_Desarrollo. It owns no child collection, so it has no attach
    /// or detach callbacks.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "ElrerioUser.Nivel_Desarrollo_Puntuacion")]
    public class Nivel_Desarrollo_Puntuacion : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _id_puntuacion;

        private int _id_nivel_desarrollo;
        private decimal _rango_perfil;
        private decimal _gap_inf;
        private decimal _gap_sup;
       
        private EntityRef<Nivel_Desarrollo> _Nivel_Desarrollo;

        #region Constructor

        public Nivel_Desarrollo_Puntuacion()
        {
            // Starts with no parent loaded or assigned, so id_nivel_desarrollo may be set directly
            // until Nivel_Desarrollo is assigned.
            this._Nivel_Desarrollo = default(EntityRef<Nivel_Desarrollo>);

        }

        #endregion Constructor
        #region Properties

        /// <summary>
        /// Identity primary key filled in by the database on insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id_puntuacion", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int id_puntuacion
        {
            get
            {
                return this._id_puntuacion;
            }
            set
            {
                if ((this._id_puntuacion != value))
                {
                    this.SendPropertyChanging();
                    this._id_puntuacion = value;
                    this.SendPropertyChanged("id_puntuacion");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id_nivel_desarrollo", DbType = "Int NOT NULL")]
        public int id_nivel_desarrollo
        {
            get
            {
                return this._id_nivel_desarrollo;
            }
            set
            {
                if ((this._id_nivel_desarrollo != value))
                {
                    // Once a Nivel_Desarrollo is loaded or assigned, only the Nivel_Desarrollo
                    // property may change this key.
                    if (this._Nivel_Desarrollo.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._id_nivel_desarrollo = value;
                    this.SendPropertyChanged("id_nivel_desarrollo");
                }
            }
        }

        /// <summary>
        /// Decimal(18,2) allows sixteen digits before the point and two after, wider than the
        /// Decimal(9,2) columns of the range classes.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_rango_perfil", DbType = "Decimal(18,2) NOT NULL")]
        public decimal rango_perfil
        {
            get
            {
                return this._rango_perfil;
            }
            set
            {
                if ((this._rango_perfil != value))
                {
                    this.SendPropertyChanging();
                    this._rango_perfil = value;
                    this.SendPropertyChanged("rango_perfil");
                }
            }
        }


        /// <summary>
        /// The gap bounds are set independently, and no ordering between gap_inf and gap_sup is
        /// checked here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_gap_inf", DbType = "Decimal(18,2) NOT NULL")]
        public decimal gap_inf
        {
            get
            {
                return this._gap_inf;
            }
            set
            {
                if ((this._gap_inf != value))
                {
                    this.SendPropertyChanging();
                    this._gap_inf = value;
                    this.SendPropertyChanged("gap_inf");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_gap_sup", DbType = "Decimal(18,2) NOT NULL")]
        public decimal gap_sup
        {
            get
            {
                return this._gap_sup;
            }
            set
            {
                if ((this._gap_sup != value))
                {
                    this.SendPropertyChanging();
                    this._gap_sup = value;
                    this.SendPropertyChanged("gap_sup");
                }
            }
        } 
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Nivel_Desarrollo_Nivel_Desarrollo_Puntuacion", Storage = "_Nivel_Desarrollo", ThisKey = "id_nivel_desarrollo", OtherKey = "id_nivel_desarrollo", IsForeignKey = true)]
        public Nivel_Desarrollo Nivel_Desarrollo
        {
            get
            {
                return this._Nivel_Desarrollo.Entity;
            }
            set
            {
                // Reads the current parent so it can be unlinked before the new one is stored.
                Nivel_Desarrollo previousValue = this._Nivel_Desarrollo.Entity;
                if (((previousValue != value)
                            || (this._Nivel_Desarrollo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Nivel_Desarrollo.Entity = null;
                        // The reference is cleared first, then this row leaves the old parent's
                        // Nivel_Desarrollo_Puntuacion collection; a callback from that side that
                        // resets this property finds null already assigned.
                        previousValue.Nivel_Desarrollo_Puntuacion.Remove(this);
                    }
                    this._Nivel_Desarrollo.Entity = value;
                    if ((value != null))
                    {
                        value.Nivel_Desarrollo_Puntuacion.Add(this);
                        // Joins the new parent's collection and takes its key, written to the
                        // field without going through the guarded setter.
                        this._id_nivel_desarrollo = value.id_nivel_desarrollo;
                    }
                    else
                    {
                        // With no parent, the key becomes 0.
                        this._id_nivel_desarrollo = default(int);
                    }
                    this.SendPropertyChanged("Nivel_Desarrollo");
                }
            }
        }

        #endregion Properties
        #region Events

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Events

        #region Methods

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

        #endregion Methods
    }

    /// <summary>
    /// Row of ElrerioUser.Secciones, naming a section of a Paginas_Web page and, optionally, an
    /// associated control. Secciones_Rol rows are matched to it through id_seccion.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Secciones")]
    public class Secciones : INotifyPropertyChanging, INotifyPropertyChanged
	{
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _id_seccion;
		
		private int _id_pagina;
        private string _nombre_seccion;

        private string _nombre_control_asociado;
		
		private EntitySet<Secciones_Rol> _Secciones_Rol;
		
		private EntityRef<Paginas_Web> _Paginas_Web;
		
		#region Constructor
		public Secciones()
		{
			// The callbacks make each Secciones_Rol added to or removed from this set point its
			// Secciones reference here or to null.
			this._Secciones_Rol = new EntitySet<Secciones_Rol>(new Action<Secciones_Rol>(this.attach_Secciones_Rol), new Action<Secciones_Rol>(this.detach_Secciones_Rol));
			this._Paginas_Web = default(EntityRef<Paginas_Web>);
		}
        #endregion Constructor
        #region Properties

        /// <summary>
        /// Identity primary key filled in by the database and copied back after insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_seccion", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
                    this.SendPropertyChanging();
                    this._id_seccion = value;
                    this.SendPropertyChanged("id_seccion");
				}
			}
        }
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id_pagina", DbType="Int NOT NULL")]
        public int id_pagina
		{
			get
			{
                return this._id_pagina;
			}
			set
			{
                if ((this._id_pagina != value))
				{
                    // Throws once Paginas_Web has been loaded or assigned; set Paginas_Web instead
                    // to move the section to another page.
                    if (this._Paginas_Web.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
                    this.SendPropertyChanging();
                    this._id_pagina = value;
                    this.SendPropertyChanged("id_pagina");
				}
			}
        }
		
		/// <summary>
		/// Required column of up to 50 characters; the setter itself checks neither null nor
		/// length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre_seccion", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string nombre_seccion
		{
			get
			{
				return this._nombre_seccion;
			}
			set
			{
				if ((this._nombre_seccion != value))
				{
                    this.SendPropertyChanging();
                    this._nombre_seccion = value;
                    this.SendPropertyChanged("nombre_seccion");
				}
			}
		}
		
		/// <summary>
		/// Has neither NOT NULL nor CanBeNull=false, so the column is nullable and null is an
		/// accepted value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre_control_asociado", DbType="VarChar(50)")]
		public string nombre_control_asociado
		{
			get
			{
				return this._nombre_control_asociado;
			}
			set
			{
				if ((this._nombre_control_asociado != value))
				{
                    this.SendPropertyChanging();
                    this._nombre_control_asociado = value;
                    this.SendPropertyChanged("nombre_control_asociado");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Secciones_Secciones_Rol", Storage="_Secciones_Rol", ThisKey="id_seccion", OtherKey="id_seccion")]
		public EntitySet<Secciones_Rol> Secciones_Rol
		{
			get
			{
				return this._Secciones_Rol;
			}
			set
			{
				// Assign keeps the same EntitySet instance, so its callbacks handle the added and
				// removed Secciones_Rol rows.
				this._Secciones_Rol.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Paginas_Web_Secciones", Storage="_Paginas_Web", ThisKey="id_pagina", OtherKey="id_pagina", IsForeignKey=true)]
		public Paginas_Web Paginas_Web
		{
			get
			{
				return this._Paginas_Web.Entity;
			}
			set
			{
                Paginas_Web previousValue = this._Paginas_Web.Entity;
				// Runs on a real change, or on the first assignment of any value, including null.
				if (((previousValue != value) 
							|| (this._Paginas_Web.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
                        this._Paginas_Web.Entity = null;
						// The old page's Secciones collection drops this row after the reference
						// has been cleared, so a callback from that side that resets this property
						// returns without repeating the work.
						previousValue.Secciones.Remove(this);
					}
                    this._Paginas_Web.Entity = value;
					if ((value != null))
					{
						value.Secciones.Add(this);
						// Copies the page key straight into the field, bypassing the guarded
						// id_pagina setter.
						this._id_pagina = value.id_pagina;
					}
					else
					{
						// Removing the page resets id_pagina to 0.
						this._id_pagina = default(int);
					}
					this.SendPropertyChanged("Paginas_Web");
                }
			}
        }
        #endregion Properties
		#region Events

        public event PropertyChangingEventHandler PropertyChanging;
 
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Events
      
        #region Methods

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
        /// Runs when a role row is added: raises this row's PropertyChanging, then sets the child's
        /// Secciones reference to this row.
        /// </summary>
        private void attach_Secciones_Rol(Secciones_Rol entity)
		{
			this.SendPropertyChanging();
			entity.Secciones = this;
		}
		
		/// <summary>
		/// Runs when a role row is removed: the child's Secciones reference is set to null.
		/// </summary>
		private void detach_Secciones_Rol(Secciones_Rol entity)
		{
			this.SendPropertyChanging();
			entity.Secciones = null;
        }

        #endregion Methods
    }
}
