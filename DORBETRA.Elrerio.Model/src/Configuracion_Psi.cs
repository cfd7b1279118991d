/*
 * Maps one row of the ElrerioUser.Configuracion_Psi table to a LINQ to SQL entity that reports its
 * own changes through INotifyPropertyChanging and INotifyPropertyChanged. Each column setter
 * returns early when the value is unchanged. Otherwise it calls the partial Changing hook, raises
 * PropertyChanging, writes the field, raises PropertyChanged with the property name and calls the
 * Changed hook, in that order. Three child collections are EntitySet instances that the
 * constructor wires to attach and detach callbacks. Adding a child to one of them points the
 * child's Configuracion_Psi reference at this object, and removing it sets that reference to null.
 */
namespace DORBETRA.Elrerio.Model
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.ComponentModel;

	[Table(Name="ElrerioUser.Configuracion_Psi")]
	public partial class Configuracion_Psi : INotifyPropertyChanging, 
		INotifyPropertyChanged
	{
		/// <summary>
		/// One shared args object with an empty property name serves every PropertyChanging event,
		/// so no allocation happens per change and the event names no single property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = 
            new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Primary key generated by the database identity; a new object holds 0 until it is
		/// inserted.
		/// </summary>
		private int _id_configuracion_psi;
		
		private string _nombre;
		
		private System.Nullable<bool> _bit_prorrateada;
		
		private System.Nullable<bool> _useCleaverOperario;
		
		private System.Nullable<System.DateTime> _fecha_creacion;
		
		/// <summary>
		/// Unlike fecha_creacion this is not nullable, so a new object holds DateTime.MinValue
		/// until a value is assigned.
		/// </summary>
		private System.DateTime _fecha_desactivacion;
		
		private System.Nullable<int> _id_persona_crea;
		
		private System.Nullable<int> _id_persona_desactiva;
		
		/// <summary>
		/// Children whose id_configuracion_psi equals this object's key, as declared on the
		/// Nivel_Configuracion_Psi property.
		/// </summary>
		private EntitySet<Nivel_Configuracion_Psi> _Nivel_Configuracion_Psi;
		
		private EntitySet<Prueba_Configuracion_Psi> _Prueba_Configuracion_Psi;
		
		private EntitySet<Puesto_Configuracion_Psi> _Puesto_Configuracion_Psi;

		#region Extensibility Method Definitions
		/// <summary>
		/// Partial hooks; one with no body in another part of the class does nothing when called,
		/// so the setters work unchanged either way.
		/// </summary>
		partial void OnCreated();
		partial void Onid_configuracion_psiChanging(int value);
		partial void Onid_configuracion_psiChanged();
		partial void OnnombreChanging(string value);
		partial void OnnombreChanged();
		partial void Onbit_prorrateadaChanging(System.Nullable<bool> value);
		partial void Onbit_prorrateadaChanged();
		partial void OnuseCleaverOperarioChanging(System.Nullable<bool> value);
		partial void OnuseCleaverOperarioChanged();
		partial void Onfecha_creacionChanging(System.Nullable<System.DateTime> value);
		partial void Onfecha_creacionChanged();
		partial void Onfecha_desactivacionChanging(System.DateTime value);
		partial void Onfecha_desactivacionChanged();
		partial void Onid_persona_creaChanging(System.Nullable<int> value);
		partial void Onid_persona_creaChanged();
		partial void Onid_persona_desactivaChanging(System.Nullable<int> value);
		partial void Onid_persona_desactivaChanged();
		#endregion
		
		/// <summary>
		/// The three sets are created before OnCreated runs, so that hook can already use the
		/// collections and their callbacks.
		/// </summary>
		public Configuracion_Psi()
		{
			this._Nivel_Configuracion_Psi = new EntitySet<Nivel_Configuracion_Psi>(new Action<Nivel_Configuracion_Psi>(this.attach_Nivel_Configuracion_Psi), new Action<Nivel_Configuracion_Psi>(this.detach_Nivel_Configuracion_Psi));
			this._Prueba_Configuracion_Psi = new EntitySet<Prueba_Configuracion_Psi>(new Action<Prueba_Configuracion_Psi>(this.attach_Prueba_Configuracion_Psi), new Action<Prueba_Configuracion_Psi>(this.detach_Prueba_Configuracion_Psi));
			this._Puesto_Configuracion_Psi = new EntitySet<Puesto_Configuracion_Psi>(new Action<Puesto_Configuracion_Psi>(this.attach_Puesto_Configuracion_Psi), new Action<Puesto_Configuracion_Psi>(this.detach_Puesto_Configuracion_Psi));
			OnCreated();
		}

		/// <summary>
		/// AutoSync.OnInsert copies the identity value back into this field after an insert, so the
		/// key is readable without a requery.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_configuracion_psi", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_configuracion_psi
		{
			get
			{
				return this._id_configuracion_psi;
			}
			set
			{
				// Reassigning the current value raises no events and calls no hooks.
				if ((this._id_configuracion_psi != value))
				{
					this.Onid_configuracion_psiChanging(value);
					this.SendPropertyChanging();
					this._id_configuracion_psi = value;
					this.SendPropertyChanged("id_configuracion_psi");
					this.Onid_configuracion_psiChanged();
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nombre", DbType = "VarChar(20)")]
        public string nombre
        {
            get
            {
                return this._nombre;
            }
            set
            {
                // String inequality compares content, so assigning an equal but distinct string is
                // treated as no change.
                if ((this._nombre != value))
                {
                    this.OnnombreChanging(value);
                    this.SendPropertyChanging();
                    this._nombre = value;
                    this.SendPropertyChanged("nombre");
                    this.OnnombreChanged();
                }
            }
        }

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_prorrateada", DbType="Bit")]
		public System.Nullable<bool> bit_prorrateada
		{
			get
			{
				return this._bit_prorrateada;
			}
			set
			{
				// Nullable comparison treats null and false as different, so going from null to
				// false still raises both events.
				if ((this._bit_prorrateada != value))
				{
					this.Onbit_prorrateadaChanging(value);
					this.SendPropertyChanging();
					this._bit_prorrateada = value;
					this.SendPropertyChanged("bit_prorrateada");
					this.Onbit_prorrateadaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_useCleaverOperario", DbType="Bit")]
		public System.Nullable<bool> useCleaverOperario
		{
			get
			{
				return this._useCleaverOperario;
			}
			set
			{
				if ((this._useCleaverOperario != value))
				{
					this.OnuseCleaverOperarioChanging(value);
					this.SendPropertyChanging();
					this._useCleaverOperario = value;
					this.SendPropertyChanged("useCleaverOperario");
					this.OnuseCleaverOperarioChanged();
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
					this.Onfecha_creacionChanging(value);
					this.SendPropertyChanging();
					this._fecha_creacion = value;
					this.SendPropertyChanged("fecha_creacion");
					this.Onfecha_creacionChanged();
				}
			}
		}
		
		/// <summary>
		/// Mapped as NOT NULL, so whatever this holds, including the MinValue default, is what gets
		/// written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_desactivacion", DbType="DateTime NOT NULL")]
		public System.DateTime fecha_desactivacion
		{
			get
			{
				return this._fecha_desactivacion;
			}
			set
			{
				if ((this._fecha_desactivacion != value))
				{
					this.Onfecha_desactivacionChanging(value);
					this.SendPropertyChanging();
					this._fecha_desactivacion = value;
					this.SendPropertyChanged("fecha_desactivacion");
					this.Onfecha_desactivacionChanged();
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
				if ((this._id_persona_crea != value))
				{
					this.Onid_persona_creaChanging(value);
					this.SendPropertyChanging();
					this._id_persona_crea = value;
					this.SendPropertyChanged("id_persona_crea");
					this.Onid_persona_creaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona_desactiva", DbType="Int")]
		public System.Nullable<int> id_persona_desactiva
		{
			get
			{
				return this._id_persona_desactiva;
			}
			set
			{
				if ((this._id_persona_desactiva != value))
				{
					this.Onid_persona_desactivaChanging(value);
					this.SendPropertyChanging();
					this._id_persona_desactiva = value;
					this.SendPropertyChanged("id_persona_desactiva");
					this.Onid_persona_desactivaChanged();
				}
			}
		}
		
		/// <summary>
		/// Rows of the child table are matched on id_configuracion_psi, the same column name on
		/// both sides.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Configuracion_Psi_Nivel_Configuracion_Psi", Storage="_Nivel_Configuracion_Psi", ThisKey="id_configuracion_psi", OtherKey="id_configuracion_psi")]
		public EntitySet<Nivel_Configuracion_Psi> Nivel_Configuracion_Psi
		{
			get
			{
				return this._Nivel_Configuracion_Psi;
			}
			set
			{
				// Assign replaces the set's contents rather than the set object, so the attach and
				// detach callbacks wired in the constructor stay in place.
				this._Nivel_Configuracion_Psi.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Configuracion_Psi_Prueba_Configuracion_Psi", Storage="_Prueba_Configuracion_Psi", ThisKey="id_configuracion_psi", OtherKey="id_configuracion_psi")]
		public EntitySet<Prueba_Configuracion_Psi> Prueba_Configuracion_Psi
		{
			get
			{
				return this._Prueba_Configuracion_Psi;
			}
			set
			{
				this._Prueba_Configuracion_Psi.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Configuracion_Psi_Puesto_Configuracion_Psi", Storage="_Puesto_Configuracion_Psi", ThisKey="id_configuracion_psi", OtherKey="id_configuracion_psi")]
		public EntitySet<Puesto_Configuracion_Psi> Puesto_Configuracion_Psi
		{
			get
			{
				return this._Puesto_Configuracion_Psi;
			}
			set
			{
				this._Puesto_Configuracion_Psi.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before the field is written, so a listener can still read the old values.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object is built on each call because it carries the changed property's name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Raises PropertyChanging on this parent first, then sets the child's back-reference so
		/// both sides of the link agree.
		/// </summary>
		private void attach_Nivel_Configuracion_Psi(Nivel_Configuracion_Psi entity)
		{
			this.SendPropertyChanging();
			entity.Configuracion_Psi = this;
		}
		
		/// <summary>
		/// Removing a child from the set clears its reference to this parent.
		/// </summary>
		private void detach_Nivel_Configuracion_Psi(Nivel_Configuracion_Psi entity)
		{
			this.SendPropertyChanging();
			entity.Configuracion_Psi = null;
		}
		
		/// <summary>
		/// Same pattern as the Nivel_Configuracion_Psi callbacks, for the Prueba_Configuracion_Psi
		/// set.
		/// </summary>
		private void attach_Prueba_Configuracion_Psi(Prueba_Configuracion_Psi entity)
		{
			this.SendPropertyChanging();
			entity.Configuracion_Psi = this;
		}
		
		private void detach_Prueba_Configuracion_Psi(Prueba_Configuracion_Psi entity)
		{
			this.SendPropertyChanging();
			entity.Configuracion_Psi = null;
		}
		
		/// <summary>
		/// Same pattern again, for the Puesto_Configuracion_Psi set.
		/// </summary>
		private void attach_Puesto_Configuracion_Psi(Puesto_Configuracion_Psi entity)
		{
			this.SendPropertyChanging();
			entity.Configuracion_Psi = this;
		}
		
		private void detach_Puesto_Configuracion_Psi(Puesto_Configuracion_Psi entity)
		{
			this.SendPropertyChanging();
			entity.Configuracion_Psi = null;
		}
	}
}
