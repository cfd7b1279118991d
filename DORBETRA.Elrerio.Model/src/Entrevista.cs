/*
 * Maps one row of ElrerioUser.Entrevista for LINQ to SQL: a database-generated id, a required
 * Persona, two dates and three bit flags. The row links to one Persona through a foreign key. It
 * also links to at most one Observaciones_Entrevista and one Resultado_Final_Entrevista, which
 * hold the key pointing back at this id, and to two child collections. The constructor wires each
 * collection to attach and detach callbacks that set or clear the child's Entrevista back
 * reference, while the single-reference setters update the other side themselves. Every write is
 * bracketed by SendPropertyChanging and SendPropertyChanged, so a subscribed change tracker sees
 * it.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Entrevista")]
	public class Entrevista : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every raise of PropertyChanging. Its empty name tells listeners only that this
		/// object is changing, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_entrevista;
		
		private int _id_persona;
		
		private System.DateTime _fecha_creacion;
		
		private System.DateTime _fecha_programada;
		
		private bool _bit_invalido;
		
		private bool _bit_activo;
		
		private bool _bit_dashboard;
		
		/// <summary>
		/// Children whose id_entrevista points here. The set is built in the constructor with
		/// callbacks, so the property setter refills it through Assign instead of replacing it.
		/// </summary>
		private EntitySet<Entrevista_VarCompetencias> _Entrevista_VarCompetencias;
		
		/// <summary>
		/// One-to-one dependent row; this side holds no key of its own for it.
		/// </summary>
		private EntityRef<Observaciones_Entrevista> _Observaciones_Entrevista;
		
		private EntitySet<Persona_Proceso_Entrevista> _Persona_Proceso_Entrevista;
		
		private EntityRef<Resultado_Final_Entrevista> _Resultado_Final_Entrevista;
		
		/// <summary>
		/// Parent reference behind the id_persona foreign key. Its loaded-or-assigned state decides
		/// whether id_persona may still be set directly.
		/// </summary>
		private EntityRef<Persona> _Persona;

    #region Constructores
		
		/// <summary>
		/// Creates both collections with their callbacks before any child can be added. The three
		/// references start unassigned, so id_persona can be set directly until a Persona is
		/// assigned or loaded.
		/// </summary>
		public Entrevista()
		{
			this._Entrevista_VarCompetencias = new EntitySet<Entrevista_VarCompetencias>(new Action<Entrevista_VarCompetencias>(this.attach_Entrevista_VarCompetencias), new Action<Entrevista_VarCompetencias>(this.detach_Entrevista_VarCompetencias));
			this._Observaciones_Entrevista = default(EntityRef<Observaciones_Entrevista>);
			this._Persona_Proceso_Entrevista = new EntitySet<Persona_Proceso_Entrevista>(new Action<Persona_Proceso_Entrevista>(this.attach_Persona_Proceso_Entrevista), new Action<Persona_Proceso_Entrevista>(this.detach_Persona_Proceso_Entrevista));
			this._Resultado_Final_Entrevista = default(EntityRef<Resultado_Final_Entrevista>);
			this._Persona = default(EntityRef<Persona>);
		}

		/// <summary>
		/// Called by the Entrevista_VarCompetencias set when a child is added. It reports a pending
		/// change on this object, then points the child back here so that both sides agree.
		/// </summary>
		private void attach_Entrevista_VarCompetencias(Entrevista_VarCompetencias entity)
		{
			this.SendPropertyChanging();
			entity.Entrevista = this;
		}
		
		/// <summary>
		/// Called when a child is removed from that set. It clears the child's reference so the
		/// child no longer names this Entrevista.
		/// </summary>
		private void detach_Entrevista_VarCompetencias(Entrevista_VarCompetencias entity)
		{
			this.SendPropertyChanging();
			entity.Entrevista = null;
		}
		
		/// <summary>
		/// Same pair of callbacks as for Entrevista_VarCompetencias, here for the
		/// Persona_Proceso_Entrevista set.
		/// </summary>
		private void attach_Persona_Proceso_Entrevista(Persona_Proceso_Entrevista entity)
		{
			this.SendPropertyChanging();
			entity.Entrevista = this;
		}
		
		private void detach_Persona_Proceso_Entrevista(Persona_Proceso_Entrevista entity)
		{
			this.SendPropertyChanging();
			entity.Entrevista = null;
		}

    #endregion

    #region Entidades

        /// <summary>
        /// Identity column: the database assigns the value on insert, and AutoSync.OnInsert copies
        /// it back into this field afterwards. A new object keeps its default of 0 until then
        /// unless it is set by hand.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_entrevista", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int id_entrevista
        {
            get
            {
                return this._id_entrevista;
            }
            set
            {
                if ((this._id_entrevista != value))
                {
                    this.SendPropertyChanging();
                    this._id_entrevista = value;
                    this.SendPropertyChanged("id_entrevista");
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
                    // Once a Persona is loaded or assigned, the key must follow it, so a direct
                    // change throws. Set Persona instead, which rewrites this field.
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_creacion", DbType="DateTime NOT NULL")]
        public System.DateTime fecha_creacion
        {
            get
            {
                return this._fecha_creacion;
            }
            set
            {
                // DateTime comparison uses ticks only, so a value that differs only in Kind is not
                // treated as a change and raises no events.
                if ((this._fecha_creacion != value))
                {
                    this.SendPropertyChanging();
                    this._fecha_creacion = value;
                    this.SendPropertyChanged("fecha_creacion");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_programada", DbType="DateTime NOT NULL")]
        public System.DateTime fecha_programada
        {
            get
            {
                return this._fecha_programada;
            }
            set
            {
                if ((this._fecha_programada != value))
                {
                    this.SendPropertyChanging();
                    this._fecha_programada = value;
                    this.SendPropertyChanged("fecha_programada");
                }
            }
        }

        /// <summary>
        /// The three bit flags are non-nullable, so a new object starts with all of them false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_invalido", DbType="Bit NOT NULL")]
        public bool bit_invalido
        {
            get
            {
                return this._bit_invalido;
            }
            set
            {
                if ((this._bit_invalido != value))
                {
                    this.SendPropertyChanging();
                    this._bit_invalido = value;
                    this.SendPropertyChanged("bit_invalido");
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_dashboard", DbType="Bit NOT NULL")]
        public bool bit_dashboard
        {
            get
            {
                return this._bit_dashboard;
            }
            set
            {
                if ((this._bit_dashboard != value))
                {
                    this.SendPropertyChanging();
                    this._bit_dashboard = value;
                    this.SendPropertyChanged("bit_dashboard");
                }
            }
        }

    #region REFERENCIAS A ENTIDADES

        #region Entity: Observaciones_Entrevista
        /// <summary>
        /// One-to-one from the dependent side. IsForeignKey is false and the key lives on
        /// Observaciones_Entrevista, so this setter copies no key value.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Entrevista_Observaciones_Entrevista", Storage="_Observaciones_Entrevista", ThisKey="id_entrevista", OtherKey = "Id_entrevista", IsForeignKey=false, IsUnique=true)]
        public Observaciones_Entrevista Observaciones_Entrevista
        {
            get
            {
                return this._Observaciones_Entrevista.Entity;
            }
            set
            {
                Observaciones_Entrevista previousValue = this._Observaciones_Entrevista.Entity;
                // Also runs for a never-assigned reference, so assigning null to a fresh object
                // still marks the reference as assigned.
                if (((previousValue != value) 
                            || (this._Observaciones_Entrevista.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before the old row is told to drop its Entrevista, so this side
                        // already reads null while that setter runs.
                        this._Observaciones_Entrevista.Entity = null;
                        previousValue.Entrevista = null;
                    }
                    this._Observaciones_Entrevista.Entity = value;
                    if ((value != null))
                    {
                        // Only the back reference is set here; this setter writes no key on either
                        // row.
                        value.Entrevista = this;
                    }
                    this.SendPropertyChanged("Observaciones_Entrevista");
                }
            }
        }
        #endregion

        #region Entity: Resultado_Final_Entrevista
        /// <summary>
        /// Same pattern as Observaciones_Entrevista: the other row owns the key, so this setter
        /// only swaps the object and its back reference.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Entrevista_Resultado_Final_Entrevista", Storage="_Resultado_Final_Entrevista", ThisKey="id_entrevista", OtherKey = "id_entrevista", IsForeignKey=false, IsUnique=true)]
        public Resultado_Final_Entrevista Resultado_Final_Entrevista
        {
            get
            {
                return this._Resultado_Final_Entrevista.Entity;
            }
            set
            {
                Resultado_Final_Entrevista previousValue = this._Resultado_Final_Entrevista.Entity;
                if (((previousValue != value) 
                            || (this._Resultado_Final_Entrevista.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Resultado_Final_Entrevista.Entity = null;
                        previousValue.Entrevista = null;
                    }
                    this._Resultado_Final_Entrevista.Entity = value;
                    if ((value != null))
                    {
                        value.Entrevista = this;
                    }
                    this.SendPropertyChanged("Resultado_Final_Entrevista");
                }
            }
        }
        #endregion

        #region Entity: Persona
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Entrevista", Storage="_Persona", ThisKey="id_persona", OtherKey = "id_persona", IsForeignKey=true)]
        public Persona Persona
        {
            get
            {
                return this._Persona.Entity;
            }
            set
            {
                Persona previousValue = this._Persona.Entity;
                // Runs on a real change or on a never-assigned reference. It moves this object
                // from the old Persona's Entrevista collection to the new one's.
                if (((previousValue != value) 
                            || (this._Persona.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before Remove, so this object already reports no Persona while
                        // the old collection is updated.
                        this._Persona.Entity = null;
                        previousValue.Entrevista.Remove(this);
                    }
                    this._Persona.Entity = value;
                    if ((value != null))
                    {
                        value.Entrevista.Add(this);
                        // Copies the key straight into the field, skipping the guarded id_persona
                        // setter. For example, a Persona with id_persona 40 sets this field to 40,
                        // and only a Persona change event is raised.
                        this._id_persona = value.id_persona;
                    }
                    else
                    {
                        // Without a Persona, the key becomes 0.
                        this._id_persona = default(int);
                    }
                    this.SendPropertyChanged("Persona");
                }
            }
        }
        #endregion

        #region COLECCIONES DE ENTIDADES

        #region Collection: Entrevista_VarCompetencias
        /// <summary>
        /// One-to-many: children match where their id_entrevista equals this object's
        /// id_entrevista.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Entrevista_Entrevista_VarCompetencias", Storage="_Entrevista_VarCompetencias", OtherKey="id_entrevista", ThisKey="id_entrevista")]
        public EntitySet<Entrevista_VarCompetencias> Entrevista_VarCompetencias
        {
            get
            {
                return this._Entrevista_VarCompetencias;
            }
            set
            {
                // Assign refills the existing set instead of replacing the field, which keeps the
                // attach and detach callbacks wired in the constructor.
                this._Entrevista_VarCompetencias.Assign(value);
            }
        }
        #endregion

        #region Collection: Persona_Proceso_Entrevista
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Entrevista_Persona_Proceso_Entrevista", Storage="_Persona_Proceso_Entrevista", OtherKey="id_entrevista", ThisKey="id_entrevista")]
        public EntitySet<Persona_Proceso_Entrevista> Persona_Proceso_Entrevista
        {
            get
            {
                return this._Persona_Proceso_Entrevista;
            }
            set
            {
                // As with Entrevista_VarCompetencias, the set created in the constructor is kept
                // and only its contents change.
                this._Persona_Proceso_Entrevista.Assign(value);
            }
        }
        #endregion


    #endregion

    #endregion

    #endregion
		
    #region Events Handlers
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Sends the shared empty-named arguments, so listeners learn only that this object is
		/// about to change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after the write, with the property's name. It is skipped when nobody subscribes,
		/// so no event object is built.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
    #endregion
}
}
#pragma warning restore 1591
