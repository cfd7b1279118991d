/*
 * Maps a row of ElrerioUser.Estructura_Negocio, a named business structure that belongs to one
 * company, may name a parent structure by id, and carries a default flag and a modification time.
 * The row links to companies in two ways. Empresa is the owning company, reached through
 * id_empresa and listed in that company's Estructura_Negocio collection. Empresa1 is the set of
 * companies whose id_estructura_negocio equals this row's key. The set's attach and detach
 * callbacks point each added or removed company back at this structure, so either side can be
 * edited.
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
	/// Tabs and spaces are mixed in this class, but the members follow the same notify-before and
	/// notify-after pattern as the other entities.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Estructura_Negocio")]
	public class Estructura_Negocio : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_estructura_negocio;
		
		private int _id_empresa;
		
		private System.Nullable<int> _id_persona_modifica;
		
		private string _nombre_estructura;
		
		/// <summary>
		/// The parent structure is held only as a raw, nullable number with no mapped association,
		/// so null is a valid value and nothing checks that the id exists.
		/// </summary>
		private System.Nullable<int> _id_estructura_negocio_padre;
		
		private System.DateTime _fecha_modificacion;
		
		private bool _bit_Default;
		
		/// <summary>
		/// Built in the constructor with callbacks, so adding or removing a company here updates
		/// that company's Estructura_Negocio1 reference.
		/// </summary>
		private EntitySet<Empresa> _Empresa1;
		
		private EntityRef<Empresa> _Empresa;

		public Estructura_Negocio()
		{
			// Passes the attach and detach methods as the set's callbacks; without them, companies
			// added to Empresa1 would not point back at this structure.
			this._Empresa1 = new EntitySet<Empresa>(new Action<Empresa>(this.attach_Empresa1), new Action<Empresa>(this.detach_Empresa1));
            this._Empresa = default(EntityRef<Empresa>);
		}

		
		/// <summary>
		/// The database assigns this identity value, and AutoSync.OnInsert reads it back into the
		/// field after an insert, so a new, unsaved object holds 0 here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_estructura_negocio", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_estructura_negocio
		{
			get
			{
				return this._id_estructura_negocio;
			}
			set
			{
				// This key has no foreign-key guard because no EntityRef in this class is keyed on
				// it.
				if ((this._id_estructura_negocio != value))
				{
                    this.SendPropertyChanging();
					this._id_estructura_negocio = value;
					this.SendPropertyChanged("id_estructura_negocio");
				}
			}
		}

		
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
                    // Once Empresa is loaded or assigned, id_empresa can change only by assigning
                    // a different Empresa, and a direct write throws.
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

		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona_modifica", DbType="Int")]
		public System.Nullable<int> id_persona_modifica
		{
			get
			{
				return this._id_persona_modifica;
			}
			set
			{
				// Lifted != treats two nulls as equal, so null to null raises nothing, while null
				// to 5 raises both events.
				if ((this._id_persona_modifica != value))
				{
                    this.SendPropertyChanging();
					this._id_persona_modifica = value;
					this.SendPropertyChanged("id_persona_modifica");
				}
			}
		}

		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre_estructura", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string nombre_estructura
		{
			get
			{
				return this._nombre_estructura;
			}
			set
			{
				// String != compares contents, so assigning an equal but separate string raises no
				// events.
				if ((this._nombre_estructura != value))
				{
                    this.SendPropertyChanging();
					this._nombre_estructura = value;
					this.SendPropertyChanged("nombre_estructura");
				}
			}
		}

		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_estructura_negocio_padre", DbType="Int")]
		public System.Nullable<int> id_estructura_negocio_padre
		{
			get
			{
				return this._id_estructura_negocio_padre;
			}
			set
			{
				if ((this._id_estructura_negocio_padre != value))
				{
                    this.SendPropertyChanging();
					this._id_estructura_negocio_padre = value;
					this.SendPropertyChanged("id_estructura_negocio_padre");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_modificacion", DbType="DateTime NOT NULL")]
		public System.DateTime fecha_modificacion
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_Default", DbType="Bit NOT NULL")]
		public bool bit_Default
		{
			get
			{
				return this._bit_Default;
			}
			set
			{
				if ((this._bit_Default != value))
				{
                    this.SendPropertyChanging();
					this._bit_Default = value;
					this.SendPropertyChanged("bit_Default");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Estructura_Negocio_Empresa", Storage="_Empresa1", ThisKey="id_estructura_negocio", OtherKey="id_estructura_negocio")]
		public EntitySet<Empresa> Empresa1
		{
			get
			{
				return this._Empresa1;
			}
			set
			{
				// Assign keeps the existing EntitySet and changes its contents, so the attach and
				// detach callbacks run for each company added or removed.
				this._Empresa1.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Estructura_Negocio", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
        public Empresa Empresa
        {
            get
            {
                return this._Empresa.Entity;
            }
            set
            {
                Empresa previousValue = this._Empresa.Entity;
                // Proceeds on a different object, or on a first assignment to a never-loaded
                // reference, including an assignment of null.
                if (((previousValue != value) 
                            || (this._Empresa.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Empresa.Entity = null;
                        // The reference is cleared before this row leaves the old company's
                        // Estructura_Negocio collection.
                        previousValue.Estructura_Negocio.Remove(this);
                    }
                    this._Empresa.Entity = value;
                    if ((value != null))
                    {
                        value.Estructura_Negocio.Add(this);
                        // For a company with id_empresa 5, the key becomes 5. It is written to the
                        // field so that the guarded setter is not triggered.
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
		/// The change is announced before the company is relinked, so observers see this structure
		/// as it was.
		/// </summary>
		private void attach_Empresa1(Empresa entity)
		{
			this.SendPropertyChanging();
			// Sets the company's back-reference to this structure, which keeps both ends of the
			// Estructura_Negocio_Empresa association consistent.
			entity.Estructura_Negocio1 = this;
		}
		
		private void detach_Empresa1(Empresa entity)
		{
			this.SendPropertyChanging();
			// Clearing the back-reference unlinks the company from this structure.
			entity.Estructura_Negocio1 = null;
		}
	}
}
