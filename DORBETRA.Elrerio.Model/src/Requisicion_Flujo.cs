/*
 * Maps one row of the ElrerioUser.Requisicion_Flujo table to an object that LINQ to SQL can load,
 * track and save. The row holds a requisition, a sender, an optional recipient, a status, two
 * flags and a registration time. Each scalar setter ignores an equal value; otherwise it runs its
 * Changing hook, raises PropertyChanging, stores the field, raises PropertyChanged and runs its
 * Changed hook. Four EntityRef fields hold the related status, requisition and two Persona rows,
 * and their setters keep the foreign key fields and the other side's collections in step. Once a
 * reference has been loaded or assigned, its key column can no longer be set directly.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Requisicion_Flujo")]
	public partial class Requisicion_Flujo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance serves every PropertyChanging event of every object of this class,
		/// so listeners always get an empty property name and cannot tell which column is about to
		/// change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_requisicion_flujo;
		
		private int _id_requisicion;
		
		private int _id_persona_remitente;
		
		private System.Nullable<int> _id_persona_destinatario;
		
		private int _id_estatus;
		
		private bool _bit_autoriza;
		
		private bool _bit_leido;
		
		private System.DateTime _fecha_registro;
		
		/// <summary>
		/// Each reference pairs with one key field above: _Estatus_Requisicion with _id_estatus,
		/// _Requisicion with _id_requisicion, _Persona with _id_persona_remitente and _Persona1
		/// with _id_persona_destinatario.
		/// </summary>
		private EntityRef<Estatus_Requisicion> _Estatus_Requisicion;
		
		private EntityRef<Requisicion> _Requisicion;
		
		private EntityRef<Persona> _Persona;
		
		private EntityRef<Persona> _Persona1;
		
    #region Definiciones del método de extensibilidad
    /// <summary>
    /// Partial methods with no body here; if no other part of the class implements one, the
    /// compiler drops its calls, so the setters pay nothing for it.
    /// </summary>
    partial void OnCreated();
    partial void Onid_requisicion_flujoChanging(int value);
    partial void Onid_requisicion_flujoChanged();
    partial void Onid_requisicionChanging(int value);
    partial void Onid_requisicionChanged();
    partial void Onid_persona_remitenteChanging(int value);
    partial void Onid_persona_remitenteChanged();
    partial void Onid_persona_destinatarioChanging(System.Nullable<int> value);
    partial void Onid_persona_destinatarioChanged();
    partial void Onid_estatusChanging(int value);
    partial void Onid_estatusChanged();
    partial void Onbit_autorizaChanging(bool value);
    partial void Onbit_autorizaChanged();
    partial void Onbit_leidoChanging(bool value);
    partial void Onbit_leidoChanged();
    partial void Onfecha_registroChanging(System.DateTime value);
    partial void Onfecha_registroChanged();
    #endregion

		/// <summary>
		/// The references start unloaded and empty, and OnCreated runs last, so a hook sees every
		/// field in its initial state.
		/// </summary>
		public Requisicion_Flujo()
		{
			this._Estatus_Requisicion = default(EntityRef<Estatus_Requisicion>);
			this._Requisicion = default(EntityRef<Requisicion>);
			this._Persona = default(EntityRef<Persona>);
			this._Persona1 = default(EntityRef<Persona>);
			OnCreated();
		}
		
		/// <summary>
		/// Identity column filled by the database; AutoSync.OnInsert copies the generated value
		/// back into this property after an insert, so before that it stays 0 unless set by hand.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_requisicion_flujo", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_requisicion_flujo
		{
			get
			{
				return this._id_requisicion_flujo;
			}
			set
			{
				if ((this._id_requisicion_flujo != value))
				{
					this.Onid_requisicion_flujoChanging(value);
					this.SendPropertyChanging();
					this._id_requisicion_flujo = value;
					this.SendPropertyChanged("id_requisicion_flujo");
					this.Onid_requisicion_flujoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_requisicion", DbType="Int NOT NULL")]
		public int id_requisicion
		{
			get
			{
				return this._id_requisicion;
			}
			set
			{
				if ((this._id_requisicion != value))
				{
					// Once Requisicion has been loaded or assigned, even to null, the key belongs
					// to that reference and setting it here throws. For example, after Requisicion
					// is set to a row whose id_requisicion is 4, assigning 5 here throws; change
					// the Requisicion property instead.
					if (this._Requisicion.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_requisicionChanging(value);
					this.SendPropertyChanging();
					this._id_requisicion = value;
					this.SendPropertyChanged("id_requisicion");
					this.Onid_requisicionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona_remitente", DbType="Int NOT NULL")]
		public int id_persona_remitente
		{
			get
			{
				return this._id_persona_remitente;
			}
			set
			{
				if ((this._id_persona_remitente != value))
				{
					// The sender key is guarded by the Persona reference, not by Persona1.
					if (this._Persona.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_persona_remitenteChanging(value);
					this.SendPropertyChanging();
					this._id_persona_remitente = value;
					this.SendPropertyChanged("id_persona_remitente");
					this.Onid_persona_remitenteChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona_destinatario", DbType="Int")]
		public System.Nullable<int> id_persona_destinatario
		{
			get
			{
				return this._id_persona_destinatario;
			}
			set
			{
				// With nullable ints, null equals null and differs from any number, so clearing an
				// already null recipient raises no events.
				if ((this._id_persona_destinatario != value))
				{
					// The recipient key is guarded by Persona1, the second reference to the
					// Persona table.
					if (this._Persona1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_persona_destinatarioChanging(value);
					this.SendPropertyChanging();
					this._id_persona_destinatario = value;
					this.SendPropertyChanged("id_persona_destinatario");
					this.Onid_persona_destinatarioChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_estatus", DbType="Int NOT NULL")]
		public int id_estatus
		{
			get
			{
				return this._id_estatus;
			}
			set
			{
				if ((this._id_estatus != value))
				{
					if (this._Estatus_Requisicion.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_estatusChanging(value);
					this.SendPropertyChanging();
					this._id_estatus = value;
					this.SendPropertyChanged("id_estatus");
					this.Onid_estatusChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_autoriza", DbType="Bit NOT NULL")]
		public bool bit_autoriza
		{
			get
			{
				return this._bit_autoriza;
			}
			set
			{
				if ((this._bit_autoriza != value))
				{
					this.Onbit_autorizaChanging(value);
					this.SendPropertyChanging();
					this._bit_autoriza = value;
					this.SendPropertyChanged("bit_autoriza");
					this.Onbit_autorizaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_leido", DbType="Bit NOT NULL")]
		public bool bit_leido
		{
			get
			{
				return this._bit_leido;
			}
			set
			{
				if ((this._bit_leido != value))
				{
					this.Onbit_leidoChanging(value);
					this.SendPropertyChanging();
					this._bit_leido = value;
					this.SendPropertyChanged("bit_leido");
					this.Onbit_leidoChanged();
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
					this.Onfecha_registroChanging(value);
					this.SendPropertyChanging();
					this._fecha_registro = value;
					this.SendPropertyChanged("fecha_registro");
					this.Onfecha_registroChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Estatus_Requisicion_Requisicion_Flujo", Storage="_Estatus_Requisicion", ThisKey="id_estatus", OtherKey="id_estatus", IsForeignKey=true)]
		public Estatus_Requisicion Estatus_Requisicion
		{
			get
			{
				return this._Estatus_Requisicion.Entity;
			}
			set
			{
				Estatus_Requisicion previousValue = this._Estatus_Requisicion.Entity;
				// The body also runs when the new value equals the current one but nothing has
				// been loaded or assigned yet. Assigning null to a fresh object therefore still
				// marks the reference as assigned, which locks id_estatus.
				if (((previousValue != value) 
							|| (this._Estatus_Requisicion.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this row is removed from the old
						// status's collection. If that collection's removal handler sets this
						// property back to null, the re-entrant call sees no change and returns at
						// once.
						this._Estatus_Requisicion.Entity = null;
						previousValue.Requisicion_Flujo.Remove(this);
					}
					this._Estatus_Requisicion.Entity = value;
					if ((value != null))
					{
						// The reference already holds value when this row joins the new status's
						// collection, so a handler that assigns it back finds nothing to do.
						value.Requisicion_Flujo.Add(this);
						// Writing the field directly bypasses the id_estatus setter, so the guard
						// cannot throw and no id_estatus event is raised; listeners see only the
						// Estatus_Requisicion name.
						this._id_estatus = value.id_estatus;
					}
					else
					{
						// Detaching leaves id_estatus at 0 while the reference stays marked as
						// assigned, so the key still cannot be set directly.
						this._id_estatus = default(int);
					}
					this.SendPropertyChanged("Estatus_Requisicion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Requisicion_Requisicion_Flujo", Storage="_Requisicion", ThisKey="id_requisicion", OtherKey="id_requisicion", IsForeignKey=true)]
		public Requisicion Requisicion
		{
			get
			{
				return this._Requisicion.Entity;
			}
			set
			{
				Requisicion previousValue = this._Requisicion.Entity;
				if (((previousValue != value) 
							|| (this._Requisicion.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Requisicion.Entity = null;
						previousValue.Requisicion_Flujo.Remove(this);
					}
					this._Requisicion.Entity = value;
					if ((value != null))
					{
						value.Requisicion_Flujo.Add(this);
						// Example: assigning a Requisicion whose id_requisicion is 12 removes this
						// row from the previous requisition's Requisicion_Flujo, adds it to the
						// new one's, and sets id_requisicion to 12.
						this._id_requisicion = value.id_requisicion;
					}
					else
					{
						this._id_requisicion = default(int);
					}
					this.SendPropertyChanged("Requisicion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Requisicion_Flujo", Storage="_Persona", ThisKey="id_persona_remitente", OtherKey="id_persona", IsForeignKey=true)]
		public Persona Persona
		{
			get
			{
				return this._Persona.Entity;
			}
			set
			{
				Persona previousValue = this._Persona.Entity;
				if (((previousValue != value) 
							|| (this._Persona.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Persona.Entity = null;
						previousValue.Requisicion_Flujo.Remove(this);
					}
					this._Persona.Entity = value;
					if ((value != null))
					{
						value.Requisicion_Flujo.Add(this);
						this._id_persona_remitente = value.id_persona;
					}
					else
					{
						this._id_persona_remitente = default(int);
					}
					this.SendPropertyChanged("Persona");
				}
			}
		}
		
		/// <summary>
		/// The recipient association points at the same Persona table but uses
		/// Persona.Requisicion_Flujo1, so a person's sent and received rows stay in separate
		/// collections.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Requisicion_Flujo1", Storage="_Persona1", ThisKey="id_persona_destinatario", OtherKey="id_persona", IsForeignKey=true)]
		public Persona Persona1
		{
			get
			{
				return this._Persona1.Entity;
			}
			set
			{
				Persona previousValue = this._Persona1.Entity;
				if (((previousValue != value) 
							|| (this._Persona1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Persona1.Entity = null;
						previousValue.Requisicion_Flujo1.Remove(this);
					}
					this._Persona1.Entity = value;
					if ((value != null))
					{
						value.Requisicion_Flujo1.Add(this);
						this._id_persona_destinatario = value.id_persona;
					}
					else
					{
						// With no recipient the key becomes null rather than 0, matching the
						// nullable column.
						this._id_persona_destinatario = default(Nullable<int>);
					}
					this.SendPropertyChanged("Persona1");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Every setter calls this before assigning, so a change tracker listening here can record
		/// the original values before they are overwritten.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this one carries a name; association setters pass the
		/// association name, not the key column's name.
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
