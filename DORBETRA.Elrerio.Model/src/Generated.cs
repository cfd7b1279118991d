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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Vacante")]
	public partial class Vacante : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared, immutable event-args instance is reused for every PropertyChanging raise,
		/// because SendPropertyChanging never reports which property is changing and so needs no
		/// per-call allocation.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1801:ReviewUnusedParameters", MessageId="emptyChangingEventArgs")]
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key assigned by the database as an identity value; see the AutoSync setting on
		/// id_vacante.
		/// </summary>
		private int _id_vacante;
		
		private System.Nullable<int> _id_puesto;
		
		/// <summary>
		/// Raw key for the Estatus_Vacante reference; the association setter writes this field
		/// directly to keep the two in step.
		/// </summary>
		private int _id_estatus;
		
		/// <summary>
		/// Raw key behind the Persona reference (matched against Persona.id_persona).
		/// </summary>
		private System.Nullable<int> _id_responsable;
		
		/// <summary>
		/// Raw key behind the Persona1 reference, a second, independent link to the Persona table.
		/// </summary>
		private System.Nullable<int> _id_jefe_vacante;
		
		private System.DateTime _fecha_activacion;
		
		private System.Nullable<System.DateTime> _fecha_meta;
		
		private string _observacion;
		
		private bool _fast_tracking;
		
		private System.Nullable<int> _id_requisicion;
		
		private bool _bit_evento;
		
		private bool _bit_publico;
		
		private int _id_empresa;
		
		private bool _bit_default;
		
		private bool _Eliminado;
		
		private int _IdPadre;

		/// <summary>
		/// Child collections, each joined on id_vacante; the constructor gives every one
		/// attach/detach callbacks so adding or removing a child updates that child's
		/// back-reference.
		/// </summary>
		private EntitySet<Entrevistador> _Entrevistador;
		
		private EntitySet<Historia_Entrevistador> _Historia_Entrevistador;
		
		private EntitySet<Historia_Reclutador> _Historia_Reclutador;
		
		private EntitySet<Historia_Vacante> _Historia_Vacante;
		
		private EntitySet<Persona_Puesto> _Persona_Puesto;
		
		private EntitySet<Reclutador> _Reclutador;
		
		private EntitySet<Vacante_Perfil_Cleaver_Historico> _Vacante_Perfil_Cleaver_Historico;
		
		private EntitySet<Persona_Usuario> _Persona_Usuario;
		
		/// <summary>
		/// Parent references start as default structs, which count as neither loaded nor assigned
		/// until a query loads them or a setter assigns them; the foreign-key setters test exactly
		/// that state.
		/// </summary>
		private EntityRef<Estatus_Vacante> _Estatus_Vacante;
		
		private EntityRef<Requisicion> _Requisicion;
		
		private EntityRef<Persona> _Persona;
		
		private EntityRef<Persona> _Persona1;
		
		#region Extensibility Method Definitions
		/// <summary>
		/// Extension hooks: a partial method with no body anywhere in the class is dropped together
		/// with its calls, so these cost nothing unless another part of the partial class
		/// implements them.
		/// </summary>
		partial void OnCreated();
		partial void Onid_vacanteChanging(int value);
		partial void Onid_vacanteChanged();
		partial void Onid_puestoChanging(System.Nullable<int> value);
		partial void Onid_puestoChanged();
		partial void Onid_estatusChanging(int value);
		partial void Onid_estatusChanged();
		partial void Onid_responsableChanging(System.Nullable<int> value);
		partial void Onid_responsableChanged();
		partial void Onid_jefe_vacanteChanging(System.Nullable<int> value);
		partial void Onid_jefe_vacanteChanged();
		partial void Onfecha_activacionChanging(System.DateTime value);
		partial void Onfecha_activacionChanged();
		partial void Onfecha_metaChanging(System.Nullable<System.DateTime> value);
		partial void Onfecha_metaChanged();
		partial void OnobservacionChanging(string value);
		partial void OnobservacionChanged();
		partial void Onfast_trackingChanging(bool value);
		partial void Onfast_trackingChanged();
		partial void Onid_requisicionChanging(System.Nullable<int> value);
		partial void Onid_requisicionChanged();
		partial void Onbit_eventoChanging(bool value);
		partial void Onbit_eventoChanged();
		partial void Onbit_publicoChanging(bool value);
		partial void Onbit_publicoChanged();
		partial void Onid_empresaChanging(int value);
		partial void Onid_empresaChanged();
		partial void Onbit_defaultChanging(bool value);
		partial void Onbit_defaultChanged();
		partial void OnEliminadoChanging(bool value);
		partial void OnEliminadoChanged();
		partial void OnIdPadreChanging(int value);
		partial void OnIdPadreChanged();
		#endregion
		
		/// <summary>
		/// Creates each EntitySet with its attach/detach pair, resets the four references, and only
		/// then calls OnCreated, so an OnCreated implementation already sees initialised
		/// collections.
		/// </summary>
		public Vacante()
		{
			this._Entrevistador = new EntitySet<Entrevistador>(new Action<Entrevistador>(this.attach_Entrevistador), new Action<Entrevistador>(this.detach_Entrevistador));
			this._Historia_Entrevistador = new EntitySet<Historia_Entrevistador>(new Action<Historia_Entrevistador>(this.attach_Historia_Entrevistador), new Action<Historia_Entrevistador>(this.detach_Historia_Entrevistador));
			this._Historia_Reclutador = new EntitySet<Historia_Reclutador>(new Action<Historia_Reclutador>(this.attach_Historia_Reclutador), new Action<Historia_Reclutador>(this.detach_Historia_Reclutador));
			this._Historia_Vacante = new EntitySet<Historia_Vacante>(new Action<Historia_Vacante>(this.attach_Historia_Vacante), new Action<Historia_Vacante>(this.detach_Historia_Vacante));
			this._Persona_Puesto = new EntitySet<Persona_Puesto>(new Action<Persona_Puesto>(this.attach_Persona_Puesto), new Action<Persona_Puesto>(this.detach_Persona_Puesto));
			this._Reclutador = new EntitySet<Reclutador>(new Action<Reclutador>(this.attach_Reclutador), new Action<Reclutador>(this.detach_Reclutador));
			this._Vacante_Perfil_Cleaver_Historico = new EntitySet<Vacante_Perfil_Cleaver_Historico>(new Action<Vacante_Perfil_Cleaver_Historico>(this.attach_Vacante_Perfil_Cleaver_Historico), new Action<Vacante_Perfil_Cleaver_Historico>(this.detach_Vacante_Perfil_Cleaver_Historico));
			this._Persona_Usuario = new EntitySet<Persona_Usuario>(new Action<Persona_Usuario>(this.attach_Persona_Usuario), new Action<Persona_Usuario>(this.detach_Persona_Usuario));
			this._Estatus_Vacante = default(EntityRef<Estatus_Vacante>);
			this._Requisicion = default(EntityRef<Requisicion>);
			this._Persona = default(EntityRef<Persona>);
			this._Persona1 = default(EntityRef<Persona>);
			OnCreated();
		}
		
		/// <summary>
		/// AutoSync.OnInsert makes LINQ to SQL read the database-generated identity back into this
		/// property after an insert, so it holds 0 on a new object until SubmitChanges succeeds.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_vacante", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_vacante
		{
			get
			{
				return this._id_vacante;
			}
			set
			{
				// The guard skips notifications when the value is unchanged; PropertyChanging must
				// fire before the field is written so the change tracker can capture the original
				// values first.
				if ((this._id_vacante != value))
				{
					this.Onid_vacanteChanging(value);
					this.SendPropertyChanging();
					this._id_vacante = value;
					this.SendPropertyChanged("id_vacante");
					this.Onid_vacanteChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_puesto", DbType="Int")]
		public System.Nullable<int> id_puesto
		{
			get
			{
				return this._id_puesto;
			}
			set
			{
				if ((this._id_puesto != value))
				{
					this.Onid_puestoChanging(value);
					this.SendPropertyChanging();
					this._id_puesto = value;
					this.SendPropertyChanged("id_puesto");
					this.Onid_puestoChanged();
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
					// Once Estatus_Vacante has been loaded or assigned, changing only the raw key
					// would leave it disagreeing with the referenced object, so the setter throws
					// ForeignKeyReferenceAlreadyHasValueException; change the Estatus_Vacante
					// property instead.
					if (this._Estatus_Vacante.HasLoadedOrAssignedValue)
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_responsable", DbType="Int")]
		public System.Nullable<int> id_responsable
		{
			get
			{
				return this._id_responsable;
			}
			set
			{
				if ((this._id_responsable != value))
				{
					// Same guard as id_estatus, tied to the Persona reference: assign Persona
					// instead once it is loaded or set.
					if (this._Persona.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_responsableChanging(value);
					this.SendPropertyChanging();
					this._id_responsable = value;
					this.SendPropertyChanged("id_responsable");
					this.Onid_responsableChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_jefe_vacante", DbType="Int")]
		public System.Nullable<int> id_jefe_vacante
		{
			get
			{
				return this._id_jefe_vacante;
			}
			set
			{
				if ((this._id_jefe_vacante != value))
				{
					// Same guard, tied to Persona1; after Persona1 is loaded or set, changing this
					// key throws.
					if (this._Persona1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_jefe_vacanteChanging(value);
					this.SendPropertyChanging();
					this._id_jefe_vacante = value;
					this.SendPropertyChanged("id_jefe_vacante");
					this.Onid_jefe_vacanteChanged();
				}
			}
		}
		
		/// <summary>
		/// A NOT NULL column, so it is a plain DateTime; an untouched new object holds
		/// DateTime.MinValue here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_activacion", DbType="DateTime NOT NULL")]
		public System.DateTime fecha_activacion
		{
			get
			{
				return this._fecha_activacion;
			}
			set
			{
				if ((this._fecha_activacion != value))
				{
					this.Onfecha_activacionChanging(value);
					this.SendPropertyChanging();
					this._fecha_activacion = value;
					this.SendPropertyChanged("fecha_activacion");
					this.Onfecha_activacionChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable, so null stands for a missing value; the != guard treats null-to-null as no
		/// change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_meta", DbType="DateTime")]
		public System.Nullable<System.DateTime> fecha_meta
		{
			get
			{
				return this._fecha_meta;
			}
			set
			{
				if ((this._fecha_meta != value))
				{
					this.Onfecha_metaChanging(value);
					this.SendPropertyChanging();
					this._fecha_meta = value;
					this.SendPropertyChanged("fecha_meta");
					this.Onfecha_metaChanged();
				}
			}
		}
		
		/// <summary>
		/// The setter does not check the VarChar(200) length; the value is stored as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_observacion", DbType="VarChar(200)")]
		public string observacion
		{
			get
			{
				return this._observacion;
			}
			set
			{
				// String != compares contents, so assigning an equal but distinct string raises no
				// events.
				if ((this._observacion != value))
				{
					this.OnobservacionChanging(value);
					this.SendPropertyChanging();
					this._observacion = value;
					this.SendPropertyChanged("observacion");
					this.OnobservacionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fast_tracking", DbType="Bit NOT NULL")]
		public bool fast_tracking
		{
			get
			{
				return this._fast_tracking;
			}
			set
			{
				if ((this._fast_tracking != value))
				{
					this.Onfast_trackingChanging(value);
					this.SendPropertyChanging();
					this._fast_tracking = value;
					this.SendPropertyChanged("fast_tracking");
					this.Onfast_trackingChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_requisicion", DbType="Int")]
		public System.Nullable<int> id_requisicion
		{
			get
			{
				return this._id_requisicion;
			}
			set
			{
				if ((this._id_requisicion != value))
				{
					// Same guard, tied to the Requisicion reference.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_evento", DbType="Bit NOT NULL")]
		public bool bit_evento
		{
			get
			{
				return this._bit_evento;
			}
			set
			{
				if ((this._bit_evento != value))
				{
					this.Onbit_eventoChanging(value);
					this.SendPropertyChanging();
					this._bit_evento = value;
					this.SendPropertyChanged("bit_evento");
					this.Onbit_eventoChanged();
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
					this.Onbit_publicoChanging(value);
					this.SendPropertyChanging();
					this._bit_publico = value;
					this.SendPropertyChanged("bit_publico");
					this.Onbit_publicoChanged();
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
				// id_empresa has no association in this class, so nothing stops a direct change.
				if ((this._id_empresa != value))
				{
					this.Onid_empresaChanging(value);
					this.SendPropertyChanging();
					this._id_empresa = value;
					this.SendPropertyChanged("id_empresa");
					this.Onid_empresaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_default", DbType="Bit NOT NULL")]
		public bool bit_default
		{
			get
			{
				return this._bit_default;
			}
			set
			{
				if ((this._bit_default != value))
				{
					this.Onbit_defaultChanging(value);
					this.SendPropertyChanging();
					this._bit_default = value;
					this.SendPropertyChanged("bit_default");
					this.Onbit_defaultChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Eliminado", DbType="Bit")]
		public bool Eliminado
		{
			get
			{
				return this._Eliminado;
			}
			set
			{
				if ((this._Eliminado != value))
				{
					this.OnEliminadoChanging(value);
					this.SendPropertyChanging();
					this._Eliminado = value;
					this.SendPropertyChanged("Eliminado");
					this.OnEliminadoChanged();
				}
			}
		}
		
		/// <summary>
		/// No DbType is given, so the column type is inferred from the int property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdPadre")]
		public int IdPadre
		{
			get
			{
				return this._IdPadre;
			}
			set
			{
				if ((this._IdPadre != value))
				{
					this.OnIdPadreChanging(value);
					this.SendPropertyChanging();
					this._IdPadre = value;
					this.SendPropertyChanged("IdPadre");
					this.OnIdPadreChanged();
				}
			}
		}
		
		/// <summary>
		/// Assign replaces the collection's contents with the given sequence, and each added or
		/// removed child passes through attach_Entrevistador or detach_Entrevistador.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Vacante_Entrevistador", Storage="_Entrevistador", ThisKey="id_vacante", OtherKey="id_vacante")]
		public EntitySet<Entrevistador> Entrevistador
		{
			get
			{
				return this._Entrevistador;
			}
			set
			{
				this._Entrevistador.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Vacante_Historia_Entrevistador", Storage="_Historia_Entrevistador", ThisKey="id_vacante", OtherKey="id_vacante")]
		public EntitySet<Historia_Entrevistador> Historia_Entrevistador
		{
			get
			{
				return this._Historia_Entrevistador;
			}
			set
			{
				this._Historia_Entrevistador.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Vacante_Historia_Reclutador", Storage="_Historia_Reclutador", ThisKey="id_vacante", OtherKey="id_vacante")]
		public EntitySet<Historia_Reclutador> Historia_Reclutador
		{
			get
			{
				return this._Historia_Reclutador;
			}
			set
			{
				this._Historia_Reclutador.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Vacante_Historia_Vacante", Storage="_Historia_Vacante", ThisKey="id_vacante", OtherKey="id_vacante")]
		public EntitySet<Historia_Vacante> Historia_Vacante
		{
			get
			{
				return this._Historia_Vacante;
			}
			set
			{
				this._Historia_Vacante.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Vacante_Persona_Puesto", Storage="_Persona_Puesto", ThisKey="id_vacante", OtherKey="id_vacante")]
		public EntitySet<Persona_Puesto> Persona_Puesto
		{
			get
			{
				return this._Persona_Puesto;
			}
			set
			{
				this._Persona_Puesto.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Vacante_Reclutador", Storage="_Reclutador", ThisKey="id_vacante", OtherKey="id_vacante")]
		public EntitySet<Reclutador> Reclutador
		{
			get
			{
				return this._Reclutador;
			}
			set
			{
				this._Reclutador.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Vacante_Vacante_Perfil_Cleaver_Historico", Storage="_Vacante_Perfil_Cleaver_Historico", ThisKey="id_vacante", OtherKey="id_vacante")]
		public EntitySet<Vacante_Perfil_Cleaver_Historico> Vacante_Perfil_Cleaver_Historico
		{
			get
			{
				return this._Vacante_Perfil_Cleaver_Historico;
			}
			set
			{
				this._Vacante_Perfil_Cleaver_Historico.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Vacante_Persona_Usuario", Storage="_Persona_Usuario", ThisKey="id_vacante", OtherKey="id_vacante")]
		public EntitySet<Persona_Usuario> Persona_Usuario
		{
			get
			{
				return this._Persona_Usuario;
			}
			set
			{
				this._Persona_Usuario.Assign(value);
			}
		}
		
		/// <summary>
		/// Runs when the new object differs from the current one or when nothing has been loaded or
		/// assigned yet; the second case means even assigning null to a fresh reference marks it
		/// assigned and zeroes id_estatus.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Estatus_Vacante_Vacante", Storage="_Estatus_Vacante", ThisKey="id_estatus", OtherKey="id_estatus", IsForeignKey=true)]
		public Estatus_Vacante Estatus_Vacante
		{
			get
			{
				return this._Estatus_Vacante.Entity;
			}
			set
			{
				Estatus_Vacante previousValue = this._Estatus_Vacante.Entity;
				if (((previousValue != value) 
							|| (this._Estatus_Vacante.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The reference is cleared before removing this object from the old parent's
					// collection, so any call back into this setter during Remove finds null on
					// both sides and does nothing.
					if ((previousValue != null))
					{
						this._Estatus_Vacante.Entity = null;
						previousValue.Vacante.Remove(this);
					}
					this._Estatus_Vacante.Entity = value;
					if ((value != null))
					{
						// Example: moving from a status with id_estatus 3 to one with id_estatus 5
						// removes this object from the first status's Vacante set, adds it to the
						// second's, and leaves _id_estatus at 5.
						value.Vacante.Add(this);
						// Writes the field, not the id_estatus property, because the reference has
						// just been assigned and the property's guard would throw.
						this._id_estatus = value.id_estatus;
					}
					else
					{
						// Removing the status leaves the NOT NULL key at 0.
						this._id_estatus = default(int);
					}
					this.SendPropertyChanged("Estatus_Vacante");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Requisicion_Vacante", Storage="_Requisicion", ThisKey="id_requisicion", OtherKey="id_requisicion", IsForeignKey=true)]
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
						previousValue.Vacante.Remove(this);
					}
					this._Requisicion.Entity = value;
					if ((value != null))
					{
						value.Vacante.Add(this);
						// The key is copied from the parent only at assignment time; a parent
						// whose id_requisicion is still null copies null.
						this._id_requisicion = value.id_requisicion;
					}
					else
					{
						// Clearing the reference makes id_requisicion null.
						this._id_requisicion = default(Nullable<int>);
					}
					this.SendPropertyChanged("Requisicion");
				}
			}
		}
		
		/// <summary>
		/// Joins id_responsable on this side to id_persona on Persona and registers this object in
		/// that person's Vacante collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Vacante", Storage="_Persona", ThisKey="id_responsable", OtherKey="id_persona", IsForeignKey=true)]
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
						previousValue.Vacante.Remove(this);
					}
					this._Persona.Entity = value;
					if ((value != null))
					{
						value.Vacante.Add(this);
						this._id_responsable = value.id_persona;
					}
					else
					{
						this._id_responsable = default(Nullable<int>);
					}
					this.SendPropertyChanged("Persona");
				}
			}
		}
		
		/// <summary>
		/// A second link to Persona, through id_jefe_vacante, that uses the person's Vacante1
		/// collection so it does not mix with the Persona link's Vacante collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Vacante1", Storage="_Persona1", ThisKey="id_jefe_vacante", OtherKey="id_persona", IsForeignKey=true)]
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
						previousValue.Vacante1.Remove(this);
					}
					this._Persona1.Entity = value;
					if ((value != null))
					{
						value.Vacante1.Add(this);
						this._id_jefe_vacante = value.id_persona;
					}
					else
					{
						this._id_jefe_vacante = default(Nullable<int>);
					}
					this.SendPropertyChanged("Persona1");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised with no property name before any field or link changes; the null check skips the
		/// call when no handler is subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike SendPropertyChanging, this builds new event args each time so listeners learn
		/// which property changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called by the Entrevistador set when a child is added: it announces a change on this
		/// object, then sets the child's Vacante to this one, which keeps the child's side of the
		/// link consistent.
		/// </summary>
		private void attach_Entrevistador(Entrevistador entity)
		{
			this.SendPropertyChanging();
			entity.Vacante = this;
		}
		
		/// <summary>
		/// Called when a child leaves the set; clearing the child's Vacante undoes the link from
		/// the child's side.
		/// </summary>
		private void detach_Entrevistador(Entrevistador entity)
		{
			this.SendPropertyChanging();
			entity.Vacante = null;
		}
		
		/// <summary>
		/// The remaining attach/detach pairs repeat this pattern for their own child types.
		/// </summary>
		private void attach_Historia_Entrevistador(Historia_Entrevistador entity)
		{
			this.SendPropertyChanging();
			entity.Vacante = this;
		}
		
		private void detach_Historia_Entrevistador(Historia_Entrevistador entity)
		{
			this.SendPropertyChanging();
			entity.Vacante = null;
		}
		
		private void attach_Historia_Reclutador(Historia_Reclutador entity)
		{
			this.SendPropertyChanging();
			entity.Vacante = this;
		}
		
		private void detach_Historia_Reclutador(Historia_Reclutador entity)
		{
			this.SendPropertyChanging();
			entity.Vacante = null;
		}
		
		private void attach_Historia_Vacante(Historia_Vacante entity)
		{
			this.SendPropertyChanging();
			entity.Vacante = this;
		}
		
		private void detach_Historia_Vacante(Historia_Vacante entity)
		{
			this.SendPropertyChanging();
			entity.Vacante = null;
		}
		
		private void attach_Persona_Puesto(Persona_Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Vacante = this;
		}
		
		private void detach_Persona_Puesto(Persona_Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Vacante = null;
		}
		
		private void attach_Reclutador(Reclutador entity)
		{
			this.SendPropertyChanging();
			entity.Vacante = this;
		}
		
		private void detach_Reclutador(Reclutador entity)
		{
			this.SendPropertyChanging();
			entity.Vacante = null;
		}
		
		private void attach_Vacante_Perfil_Cleaver_Historico(Vacante_Perfil_Cleaver_Historico entity)
		{
			this.SendPropertyChanging();
			entity.Vacante = this;
		}
		
		private void detach_Vacante_Perfil_Cleaver_Historico(Vacante_Perfil_Cleaver_Historico entity)
		{
			this.SendPropertyChanging();
			entity.Vacante = null;
		}
		
		/// <summary>
		/// Keeps Persona_Usuario children linked to this object in the same way as the other sets.
		/// </summary>
		private void attach_Persona_Usuario(Persona_Usuario entity)
		{
			this.SendPropertyChanging();
			entity.Vacante = this;
		}
		
		private void detach_Persona_Usuario(Persona_Usuario entity)
		{
			this.SendPropertyChanging();
			entity.Vacante = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Usuario_AreasInteres")]
	public partial class Usuario_AreasInteres : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Same shared, nameless event-args instance as in Vacante, reused for every
		/// PropertyChanging raise.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1801:ReviewUnusedParameters", MessageId="emptyChangingEventArgs")]
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key that the database does not generate, so a caller must set it before
		/// inserting; two new objects with the same value would collide on the key.
		/// </summary>
		private int _id_usuario;
		
		/// <summary>
		/// A VarChar(50) text value, held and compared as a plain string; this class does not parse
		/// or check its contents.
		/// </summary>
		private string _areas_interesids;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void Onid_usuarioChanging(int value);
		partial void Onid_usuarioChanged();
		partial void Onareas_interesidsChanging(string value);
		partial void Onareas_interesidsChanged();
		#endregion
		
		/// <summary>
		/// This table has no associations, so the constructor only calls the OnCreated hook.
		/// </summary>
		public Usuario_AreasInteres()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_usuario", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_usuario
		{
			get
			{
				return this._id_usuario;
			}
			set
			{
				// Same compare-notify-write-notify order as the Vacante setters; changing a key
				// that is already tracked still goes through this path unchecked.
				if ((this._id_usuario != value))
				{
					this.Onid_usuarioChanging(value);
					this.SendPropertyChanging();
					this._id_usuario = value;
					this.SendPropertyChanged("id_usuario");
					this.Onid_usuarioChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_areas_interesids", DbType="VarChar(50)")]
		public string areas_interesids
		{
			get
			{
				return this._areas_interesids;
			}
			set
			{
				// An unchanged string, compared by contents, raises no events.
				if ((this._areas_interesids != value))
				{
					this.Onareas_interesidsChanging(value);
					this.SendPropertyChanging();
					this._areas_interesids = value;
					this.SendPropertyChanged("areas_interesids");
					this.Onareas_interesidsChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before each field write so the change tracker can record the original values of
		/// this row.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Reports the changed property by name to subscribers such as data-binding clients.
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
#pragma warning restore 1591
