/*
 * Maps one row of the ElrerioUser.Empresa_Carreras link table for LINQ to SQL; each row pairs a
 * company key with a career key and a registration time. The two int keys together form the
 * primary key, and each is also a foreign key backed by an EntityRef that holds the related
 * object. Every setter raises PropertyChanging before it writes and PropertyChanged after. The
 * association setters keep both sides linked by moving this row between the parents'
 * Empresa_Carreras collections and copying the parent's key.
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
	/// No column here is database generated, so both key values come from this object when a row is
	/// inserted.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Empresa_Carreras")]
    public class Empresa_Carreras : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// One shared instance with an empty property name serves every changing notice, so
        /// handlers learn that the entity is about to change but not which member.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private int _id_empresa;
        
        private int _id_carrera;
        
        private System.DateTime _fecha_registro;
        
        private EntityRef<Empresa> _Empresa;
        
        private EntityRef<Carreras> _Carreras;

        public Empresa_Carreras()
        {
            // A default EntityRef has no loaded or assigned value, which lets the raw key setters
            // run until a related object is set or loaded.
            this._Empresa = default(EntityRef<Empresa>);
            this._Carreras = default(EntityRef<Carreras>);
        }

        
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
                    // Once an Empresa is loaded or assigned, the key can change only through the
                    // Empresa property: after Empresa is set to a company whose id_empresa is 7,
                    // writing 9 here throws, while writing 7 again is skipped by the equality
                    // check.
                    if (this._Empresa.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    // The changing event fires before the field is written, so a listener can
                    // still read the old value.
                    this.SendPropertyChanging();
                    this._id_empresa = value;
                    this.SendPropertyChanged("id_empresa");
                }
            }
        }

        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_carrera", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int id_carrera
        {
            get
            {
                return this._id_carrera;
            }
            set
            {
                if ((this._id_carrera != value))
                {
                    if (this._Carreras.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._id_carrera = value;
                    this.SendPropertyChanged("id_carrera");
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

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Empresa_Carreras", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
        public Empresa Empresa
        {
            get
            {
                return this._Empresa.Entity;
            }
            set
            {
                Empresa previousValue = this._Empresa.Entity;
                // Runs when the object differs, or when the reference has never been loaded or
                // assigned, so assigning null to an untouched reference still marks it as
                // assigned.
                if (((previousValue != value) 
                            || (this._Empresa.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared first, so during Remove this row no longer
                        // points at the old parent.
                        this._Empresa.Entity = null;
                        previousValue.Empresa_Carreras.Remove(this);
                    }
                    this._Empresa.Entity = value;
                    if ((value != null))
                    {
                        value.Empresa_Carreras.Add(this);
                        // The key is written straight to the field, which bypasses the guarded
                        // id_empresa setter that would now throw.
                        this._id_empresa = value.id_empresa;
                    }
                    else
                    {
                        // Setting null resets the key to 0, the int default.
                        this._id_empresa = default(int);
                    }
                    this.SendPropertyChanged("Empresa");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Carreras_Empresa_Carreras", Storage="_Carreras", ThisKey="id_carrera", OtherKey="id_carrera", IsForeignKey=true)]
        public Carreras Carreras
        {
            get
            {
                return this._Carreras.Entity;
            }
            set
            {
                Carreras previousValue = this._Carreras.Entity;
                // Same flow as Empresa, applied to id_carrera and the career's Empresa_Carreras
                // collection.
                if (((previousValue != value) 
                            || (this._Carreras.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Carreras.Entity = null;
                        previousValue.Empresa_Carreras.Remove(this);
                    }
                    this._Carreras.Entity = value;
                    if ((value != null))
                    {
                        value.Empresa_Carreras.Add(this);
                        this._id_carrera = value.id_carrera;
                    }
                    else
                    {
                        this._id_carrera = default(int);
                    }
                    this.SendPropertyChanged("Carreras");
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
        /// A new PropertyChangedEventArgs naming the member is built on each call, but only when a
        /// handler is attached.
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
