/*
 * Maps a row of ElrerioUser.Universidades: a university with an optional acronym, a required name,
 * generic and public flags, and the state it belongs to. The database generates id_universidad,
 * and the Estado association fills id_estado. Two EntitySets hold the rows that point back here:
 * company links in Empresa_Universidades and persons in Persona. Their attach and detach callbacks
 * set or clear each child's Universidades reference. The Estado setter moves this university
 * between states' Universidades collections, so the object graph stays consistent whichever side
 * is edited. Every setter skips unchanged values and brackets real changes with the changing and
 * changed events.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.ComponentModel;

namespace DORBETRA.Elrerio.Model
{
	/// <summary>
	/// Entities of this type are referenced by Empresa_Universidades rows and Persona rows through
	/// id_universidad, and they reference one Estado through id_estado.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Universidades")]
    public class Universidades : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private int _id_universidad;
        
        private int _id_estado;
        
        private string _siglas;
        
        private string _nombre_universidad;
        
        private bool _bit_generico;
        
        private bool _bit_publico;
        
        /// <summary>
        /// Links to companies. Each element's Universidades reference is kept pointing at this
        /// university by the attach and detach callbacks.
        /// </summary>
        private EntitySet<Empresa_Universidades> _Empresa_Universidades;
        
        /// <summary>
        /// Persons whose id_universidad equals this row's key. Adding one sets its Universidades
        /// reference to this object.
        /// </summary>
        private EntitySet<Persona> _Persona;
        
        /// <summary>
        /// Starts as a default struct with nothing loaded or assigned, so id_estado can be written
        /// directly until a state is set or loaded.
        /// </summary>
        private EntityRef<Estado> _Estado;

        public Universidades()
        {
            // Both sets get their callbacks at construction. Replacing the sets later would lose
            // them, which is why the property setters use Assign instead.
            this._Empresa_Universidades = new EntitySet<Empresa_Universidades>(new Action<Empresa_Universidades>(this.attach_Empresa_Universidades), new Action<Empresa_Universidades>(this.detach_Empresa_Universidades));
            this._Persona = new EntitySet<Persona>(new Action<Persona>(this.attach_Persona), new Action<Persona>(this.detach_Persona));
            this._Estado = default(EntityRef<Estado>);
        }

        
        /// <summary>
        /// An identity column: the database supplies the value on insert and AutoSync.OnInsert
        /// copies it back. A new object reads 0 until it is saved, and children copy whatever value
        /// is current when they are attached.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_universidad", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int id_universidad
        {
            get
            {
                return this._id_universidad;
            }
            set
            {
                if ((this._id_universidad != value))
                {
                    this.SendPropertyChanging();
                    this._id_universidad = value;
                    this.SendPropertyChanged("id_universidad");
                }
            }
        }

        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_estado", DbType="Int NOT NULL")]
        public int id_estado
        {
            get
            {
                return this._id_estado;
            }
            set
            {
                if ((this._id_estado != value))
                {
                    // After Estado is assigned or loaded, a direct write of a different state id
                    // throws. Change the state by assigning Estado instead.
                    if (this._Estado.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._id_estado = value;
                    this.SendPropertyChanged("id_estado");
                }
            }
        }

        
        /// <summary>
        /// The only optional column here: VarChar(10) without NOT NULL, so null acronyms are
        /// allowed.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_siglas", DbType="VarChar(10)")]
        public string siglas
        {
            get
            {
                return this._siglas;
            }
            set
            {
                // Ordinal content comparison of strings: going from null to an empty string counts
                // as a change and raises both events.
                if ((this._siglas != value))
                {
                    this.SendPropertyChanging();
                    this._siglas = value;
                    this.SendPropertyChanged("siglas");
                }
            }
        }

        
        /// <summary>
        /// Declared as VarChar(100) and non-null for the mapping; the setter itself only compares
        /// and stores.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre_universidad", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
        public string nombre_universidad
        {
            get
            {
                return this._nombre_universidad;
            }
            set
            {
                if ((this._nombre_universidad != value))
                {
                    this.SendPropertyChanging();
                    this._nombre_universidad = value;
                    this.SendPropertyChanged("nombre_universidad");
                }
            }
        }

        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_generico", DbType="Bit NOT NULL")]
        public bool bit_generico
        {
            get
            {
                return this._bit_generico;
            }
            set
            {
                if ((this._bit_generico != value))
                {
                    this.SendPropertyChanging();
                    this._bit_generico = value;
                    this.SendPropertyChanged("bit_generico");
                }
            }
        }

        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_publico", DbType="Bit NOT NULL")]
        public bool bit_publico
        {
            get
            {
                return this._bit_publico;
            }
            set
            {
                if ((this._bit_publico != value))
                {
                    this.SendPropertyChanging();
                    this._bit_publico = value;
                    this.SendPropertyChanged("bit_publico");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Universidades_Empresa_Universidades", Storage="_Empresa_Universidades", ThisKey="id_universidad", OtherKey="id_universidad")]
        public EntitySet<Empresa_Universidades> Empresa_Universidades
        {
            get
            {
                return this._Empresa_Universidades;
            }
            set
            {
                // Assign replaces the contents while keeping this set and its callbacks, so each
                // added link is attached and each dropped link is detached.
                this._Empresa_Universidades.Assign(value);
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Universidades_Persona", Storage="_Persona", ThisKey="id_universidad", OtherKey="id_universidad")]
        public EntitySet<Persona> Persona
        {
            get
            {
                return this._Persona;
            }
            set
            {
                // Uses Assign for the same reason as Empresa_Universidades: the set keeps its
                // attach_Persona and detach_Persona callbacks.
                this._Persona.Assign(value);
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Estado_Universidades", Storage="_Estado", ThisKey="id_estado", OtherKey="id_estado", IsForeignKey=true)]
        public Estado Estado
        {
            get
            {
                return this._Estado.Entity;
            }
            set
            {
                Estado previousValue = this._Estado.Entity;
                // Skips work only when the same object is already held and the reference has been
                // loaded or assigned. A first assignment of null still runs, so the reference
                // counts as assigned afterwards.
                if (((previousValue != value) 
                            || (this._Estado.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Estado.Entity = null;
                        // The reference is cleared first, then this university leaves the old
                        // state's Universidades collection.
                        previousValue.Universidades.Remove(this);
                    }
                    this._Estado.Entity = value;
                    if ((value != null))
                    {
                        value.Universidades.Add(this);
                        // For a state with id_estado 14, the key becomes 14. The field is written
                        // directly because the guarded property would throw now that Estado holds
                        // a value.
                        this._id_estado = value.id_estado;
                    }
                    else
                    {
                        // A null state leaves id_estado at 0.
                        this._id_estado = default(int);
                    }
                    this.SendPropertyChanged("Estado");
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

        /// <summary>
        /// Runs when a link is added to Empresa_Universidades. It announces the change and then
        /// sets the link's Universidades reference, which adds the link to this set and copies
        /// id_universidad.
        /// </summary>
        private void attach_Empresa_Universidades(Empresa_Universidades entity)
        {
            this.SendPropertyChanging();
            entity.Universidades = this;
        }

        /// <summary>
        /// Runs on removal: the link's reference is cleared, which resets its id_universidad to 0.
        /// </summary>
        private void detach_Empresa_Universidades(Empresa_Universidades entity)
        {
            this.SendPropertyChanging();
            entity.Universidades = null;
        }

        /// <summary>
        /// Same pattern for persons: an added Persona gets its Universidades reference set to this
        /// university.
        /// </summary>
        private void attach_Persona(Persona entity)
        {
            this.SendPropertyChanging();
            entity.Universidades = this;
        }

        /// <summary>
        /// A removed Persona has its Universidades reference cleared, so it no longer points at
        /// this university.
        /// </summary>
        private void detach_Persona(Persona entity)
        {
            this.SendPropertyChanging();
            entity.Universidades = null;
        }
    }
}
