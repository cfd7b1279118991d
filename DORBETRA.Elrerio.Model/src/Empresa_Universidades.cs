/*
 * Maps one row of the ElrerioUser.Empresa_Universidades link table, which ties a company to a
 * university and records when the link was registered. The id_empresa and id_universidad columns
 * together form the primary key, and each is also a foreign key with an EntityRef that holds the
 * related object. A key can be written directly only while its reference is untouched. Assigning
 * Universidades or Empresa moves this row out of the old parent's Empresa_Universidades collection
 * and into the new one, and copies the parent's key. All writes go through SendPropertyChanging
 * and SendPropertyChanged so observers see the state before and after.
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
	/// Both key columns are plain ints with no database generation, so a new link must carry both
	/// values, either set directly or copied from the assigned parents.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Empresa_Universidades")]
    public class Empresa_Universidades : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// Shared, static and empty-named: each changing notice reuses it rather than allocating,
        /// at the cost of not naming the member.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private int _id_empresa;
        
        private int _id_universidad;
        
        private System.DateTime _fecha_registro;
        
        private EntityRef<Universidades> _Universidades;
        
        private EntityRef<Empresa> _Empresa;

        public Empresa_Universidades()
        {
            // Both references start empty, so HasLoadedOrAssignedValue is false and the id setters
            // accept values until a parent is attached.
            this._Universidades = default(EntityRef<Universidades>);
            this._Empresa = default(EntityRef<Empresa>);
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
                    // Guard against the key and the loaded Empresa disagreeing: with Empresa set
                    // to a company whose id is 3, writing 4 throws
                    // ForeignKeyReferenceAlreadyHasValueException.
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

        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_universidad", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
                    // Same guard for the university key, tied to the Universidades reference.
                    if (this._Universidades.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._id_universidad = value;
                    this.SendPropertyChanged("id_universidad");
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
                // An equal timestamp is ignored, so rewriting the same value raises no events.
                if ((this._fecha_registro != value))
                {
                    this.SendPropertyChanging();
                    this._fecha_registro = value;
                    this.SendPropertyChanged("fecha_registro");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Universidades_Empresa_Universidades", Storage="_Universidades", ThisKey="id_universidad", OtherKey="id_universidad", IsForeignKey=true)]
        public Universidades Universidades
        {
            get
            {
                return this._Universidades.Entity;
            }
            set
            {
                Universidades previousValue = this._Universidades.Entity;
                // Reassigning the same loaded object does nothing; the second test lets a first
                // assignment, even of null, go through and mark the reference as assigned.
                if (((previousValue != value) 
                            || (this._Universidades.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing the reference before calling Remove means this row has already
                        // dropped the old university by the time that collection changes.
                        this._Universidades.Entity = null;
                        previousValue.Empresa_Universidades.Remove(this);
                    }
                    this._Universidades.Entity = value;
                    if ((value != null))
                    {
                        value.Empresa_Universidades.Add(this);
                        // Copies the key into the field directly; using the id_universidad
                        // property here would throw, because the reference now holds a value. For
                        // a university with id 12, id_universidad becomes 12.
                        this._id_universidad = value.id_universidad;
                    }
                    else
                    {
                        // Detaching from a university leaves the key at 0.
                        this._id_universidad = default(int);
                    }
                    this.SendPropertyChanged("Universidades");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Empresa_Universidades", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
        public Empresa Empresa
        {
            get
            {
                return this._Empresa.Entity;
            }
            set
            {
                Empresa previousValue = this._Empresa.Entity;
                // Mirrors the Universidades setter, with id_empresa and the company's
                // Empresa_Universidades collection.
                if (((previousValue != value) 
                            || (this._Empresa.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Empresa.Entity = null;
                        previousValue.Empresa_Universidades.Remove(this);
                    }
                    this._Empresa.Entity = value;
                    if ((value != null))
                    {
                        value.Empresa_Universidades.Add(this);
                        this._id_empresa = value.id_empresa;
                    }
                    else
                    {
                        this._id_empresa = default(int);
                    }
                    this.SendPropertyChanged("Empresa");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Subscribers are checked before raising the event, because invoking an event with no
        /// handlers would throw.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// The name passed is the property name as written in the setters, so a renamed property
        /// must also have its string updated.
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
