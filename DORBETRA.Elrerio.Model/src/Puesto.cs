/*
 * Maps one row of a position table for LINQ to SQL, with column values in private fields and
 * related rows in EntityRef and EntitySet fields. The DataContext fills instances, and setters
 * raise PropertyChanging before each write so the context can record the old state. Each key
 * setter that has a matching reference refuses a direct change once that reference is loaded or
 * assigned. Keys are then moved through the reference setters. These unlink the row from the old
 * parent's collection, link it into the new one and copy the parent's key into the key field.
 * Child collections run attach and detach callbacks that point each child back at this row. The
 * Puesto1 and Puesto2 pair uses id_puesto_superior to link positions into a hierarchy within the
 * same table. Warning 1591, missing XML comments on public members, is switched off for the whole
 * file.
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

	/// <summary>
	/// This is a mapped row of ElrerioUser.Puesto. Each key column pairs with one or two EntityRef
	/// associations, and each child table pairs with an EntitySet. The property setters keep both
	/// sides of every link in step and report every change for tracking.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Puesto")]
	public class Puesto : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging
		/// raise. Listeners learn that the object is about to change but not which member, and no
		/// new args object is allocated per write.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key backing field. It holds 0 on a new instance until the database assigns the
		/// identity value, which AutoSync.OnInsert copies back after the insert.
		/// </summary>
		private int _id_puesto;
		
		/// <summary>
		/// Non-nullable key, so clearing the Perfil reference sets it to 0 rather than null.
		/// </summary>
		private int _id_perfil;
		
		/// <summary>
		/// Nullable key; null means no linked row. Both Nivel_Organizacional and
		/// Nivel_Organizacional1 read and write this one field.
		/// </summary>
		private System.Nullable<int> _id_nivel_organizacional;
		
		/// <summary>
		/// Shared by the Grupo_Puestos and Grupo_Puestos1 references; whichever of the two setters
		/// runs last decides its value.
		/// </summary>
		private System.Nullable<int> _id_grupo_puesto;
		
		private System.Nullable<int> _id_elemento_ua;
		
		/// <summary>
		/// Non-nullable key shared by Puesto_Estatus and Puesto_Estatus1; clearing either reference
		/// sets it to 0.
		/// </summary>
		private int _id_estatus_puesto;
		
		/// <summary>
		/// Key of another row in this same table. Puesto1 resolves it, and the other row's Puesto2
		/// lists this row among its children.
		/// </summary>
		private System.Nullable<int> _id_puesto_superior;
		
		/// <summary>
		/// Shared by the Persona and Persona1 references, which both join on this column.
		/// </summary>
		private System.Nullable<int> _id_persona_crea;
		
		/// <summary>
		/// Written only through the Persona2 reference or the id_persona_actualiza setter.
		/// </summary>
		private System.Nullable<int> _id_persona_actualiza;
		
		/// <summary>
		/// The VarChar widths in the column attributes describe the database column. The setters
		/// below store any string, including null, without looking at its length.
		/// </summary>
		private string _codigo;
		
		private string _nombre;
		
		private string _descripcion;
		
		private System.Nullable<System.DateTime> _fecha_creacion;
		
		private System.Nullable<System.DateTime> _fecha_actualizacion;
		
		private System.Nullable<bool> _bit_generico;
		
		/// <summary>
		/// An int mapped to Int NOT NULL rather than a bool, so any integer value can be stored; a
		/// new instance starts at 0.
		/// </summary>
		private int _bit_publico;
		
		/// <summary>
		/// A long, matching the BigInt key that the Texto reference copies in.
		/// </summary>
		private System.Nullable<long> _id_texto;
		
		/// <summary>
		/// Each EntitySet holds rows of another table whose key column equals this row's id_puesto.
		/// All are created once in the constructor with attach and detach callbacks, and the fields
		/// are never replaced afterwards.
		/// </summary>
		private EntitySet<Historia_Vacante> _Historia_Vacante;
		
		private EntitySet<Persona_Puesto> _Persona_Puesto;
		
		private EntitySet<Puesto_Configuracion_Psi> _Puesto_Configuracion_Psi;
		
		private EntitySet<Requisicion> _Requisicion;
		
		private EntitySet<Resultado_Curso_Tecnico_Proceso> _Resultado_Curso_Tecnico_Proceso;
		
		private EntitySet<Curso_Tecnico> _Curso_Tecnico;
		
		private EntitySet<Historia_Puesto> _Historia_Puesto;
		
		/// <summary>
		/// Same child type as _Historia_Puesto, but joined on the child's id_puesto_superior
		/// instead of its id_puesto.
		/// </summary>
		private EntitySet<Historia_Puesto> _Historia_Puesto1;
		
		private EntitySet<Puesto_Empresa> _Puesto_Empresa;
		
		private EntitySet<Puesto_Temporal> _Puesto_Temporal;
		
		private EntitySet<Historia_Puesto_Temporal> _Historia_Puesto_Temporal;
		
		private EntitySet<PersonaProcesoPuestoEx> _PersonaProcesoPuestoEx;
		
		private EntitySet<Puesto_Segmento> _Puesto_Segmento;
		
		/// <summary>
		/// Rows of this same table whose id_puesto_superior equals this row's id_puesto, making
		/// this row their parent.
		/// </summary>
		private EntitySet<Puesto> _Puesto2;
		
		/// <summary>
		/// A default EntityRef holds no entity and reports HasLoadedOrAssignedValue as false until
		/// the context loads it or a setter assigns it. The key setters rely on that flag.
		/// </summary>
		private EntityRef<Grupo_Puestos> _Grupo_Puestos;
		
		private EntityRef<Puesto_Estatus> _Puesto_Estatus;
		
		private EntityRef<Texto> _Texto;
		
		private EntityRef<Elemento_Unidad_Administrativa> _Elemento_Unidad_Administrativa;
		
		/// <summary>
		/// Second reference over the same id_grupo_puesto column as _Grupo_Puestos, linked through
		/// the parent's Puesto1 collection instead of Puesto.
		/// </summary>
		private EntityRef<Grupo_Puestos> _Grupo_Puestos1;
		
		private EntityRef<Perfil> _Perfil;
		
		/// <summary>
		/// The parent position resolved from id_puesto_superior.
		/// </summary>
		private EntityRef<Puesto> _Puesto1;
		
		private EntityRef<Puesto_Estatus> _Puesto_Estatus1;
		
		private EntityRef<Nivel_Organizacional> _Nivel_Organizacional;
		
		private EntityRef<Nivel_Organizacional> _Nivel_Organizacional1;
		
		private EntityRef<Persona> _Persona;
		
		private EntityRef<Persona> _Persona1;
		
		private EntityRef<Persona> _Persona2;

		/// <summary>
		/// Each EntitySet is built with this row's attach and detach callbacks. Adding a child to a
		/// collection therefore sets the child's back reference, and removing it clears that
		/// reference. A plain collection would leave the child's key unchanged.
		/// </summary>
		public Puesto()
		{
			this._Historia_Vacante = new EntitySet<Historia_Vacante>(new Action<Historia_Vacante>(this.attach_Historia_Vacante), new Action<Historia_Vacante>(this.detach_Historia_Vacante));
			this._Persona_Puesto = new EntitySet<Persona_Puesto>(new Action<Persona_Puesto>(this.attach_Persona_Puesto), new Action<Persona_Puesto>(this.detach_Persona_Puesto));
			this._Puesto_Configuracion_Psi = new EntitySet<Puesto_Configuracion_Psi>(new Action<Puesto_Configuracion_Psi>(this.attach_Puesto_Configuracion_Psi), new Action<Puesto_Configuracion_Psi>(this.detach_Puesto_Configuracion_Psi));
			this._Requisicion = new EntitySet<Requisicion>(new Action<Requisicion>(this.attach_Requisicion), new Action<Requisicion>(this.detach_Requisicion));
			this._Resultado_Curso_Tecnico_Proceso = new EntitySet<Resultado_Curso_Tecnico_Proceso>(new Action<Resultado_Curso_Tecnico_Proceso>(this.attach_Resultado_Curso_Tecnico_Proceso), new Action<Resultado_Curso_Tecnico_Proceso>(this.detach_Resultado_Curso_Tecnico_Proceso));
			this._Curso_Tecnico = new EntitySet<Curso_Tecnico>(new Action<Curso_Tecnico>(this.attach_Curso_Tecnico), new Action<Curso_Tecnico>(this.detach_Curso_Tecnico));
			this._Historia_Puesto = new EntitySet<Historia_Puesto>(new Action<Historia_Puesto>(this.attach_Historia_Puesto), new Action<Historia_Puesto>(this.detach_Historia_Puesto));
			this._Historia_Puesto1 = new EntitySet<Historia_Puesto>(new Action<Historia_Puesto>(this.attach_Historia_Puesto1), new Action<Historia_Puesto>(this.detach_Historia_Puesto1));
			this._Puesto_Empresa = new EntitySet<Puesto_Empresa>(new Action<Puesto_Empresa>(this.attach_Puesto_Empresa), new Action<Puesto_Empresa>(this.detach_Puesto_Empresa));
			this._Puesto_Temporal = new EntitySet<Puesto_Temporal>(new Action<Puesto_Temporal>(this.attach_Puesto_Temporal), new Action<Puesto_Temporal>(this.detach_Puesto_Temporal));
			this._Historia_Puesto_Temporal = new EntitySet<Historia_Puesto_Temporal>(new Action<Historia_Puesto_Temporal>(this.attach_Historia_Puesto_Temporal), new Action<Historia_Puesto_Temporal>(this.detach_Historia_Puesto_Temporal));
			this._PersonaProcesoPuestoEx = new EntitySet<PersonaProcesoPuestoEx>(new Action<PersonaProcesoPuestoEx>(this.attach_PersonaProcesoPuestoEx), new Action<PersonaProcesoPuestoEx>(this.detach_PersonaProcesoPuestoEx));
			this._Puesto_Segmento = new EntitySet<Puesto_Segmento>(new Action<Puesto_Segmento>(this.attach_Puesto_Segmento), new Action<Puesto_Segmento>(this.detach_Puesto_Segmento));
			this._Puesto2 = new EntitySet<Puesto>(new Action<Puesto>(this.attach_Puesto2), new Action<Puesto>(this.detach_Puesto2));
			// Every reference starts empty and unloaded, so each key setter accepts direct changes
			// until its reference is loaded or assigned.
			this._Grupo_Puestos = default(EntityRef<Grupo_Puestos>);
			this._Puesto_Estatus = default(EntityRef<Puesto_Estatus>);
			this._Texto = default(EntityRef<Texto>);
			this._Elemento_Unidad_Administrativa = default(EntityRef<Elemento_Unidad_Administrativa>);
			this._Grupo_Puestos1 = default(EntityRef<Grupo_Puestos>);
			this._Perfil = default(EntityRef<Perfil>);
			this._Puesto1 = default(EntityRef<Puesto>);
			this._Puesto_Estatus1 = default(EntityRef<Puesto_Estatus>);
			this._Nivel_Organizacional = default(EntityRef<Nivel_Organizacional>);
			this._Nivel_Organizacional1 = default(EntityRef<Nivel_Organizacional>);
			this._Persona = default(EntityRef<Persona>);
			this._Persona1 = default(EntityRef<Persona>);
			this._Persona2 = default(EntityRef<Persona>);
		}
		
		/// <summary>
		/// IsDbGenerated with IDENTITY means the database supplies this value on insert. Unlike the
		/// other key setters, this one has no reference guard.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_puesto", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_puesto
		{
			get
			{
				return this._id_puesto;
			}
			set
			{
				// Equal values skip both notifications, so reassigning the current key records no
				// change.
				if ((this._id_puesto != value))
				{
					this.SendPropertyChanging();
					this._id_puesto = value;
					this.SendPropertyChanged("id_puesto");
				}
			}
		}
		
		/// <summary>
		/// id_perfil is both a column and the ThisKey of the Perfil reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_perfil", DbType="Int NOT NULL")]
		public int id_perfil
		{
			get
			{
				return this._id_perfil;
			}
			set
			{
				if ((this._id_perfil != value))
				{
					// Once Perfil is loaded or assigned, the raw key cannot be changed, and
					// ForeignKeyReferenceAlreadyHasValueException is thrown instead. For example,
					// after reading Perfil, setting id_perfil to 5 throws. Setting Perfil to a
					// profile whose id_perfil is 5 writes 5 through the reference setter instead.
					if (this._Perfil.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// Raised before the field changes so the tracker can still see the old value.
					this.SendPropertyChanging();
					this._id_perfil = value;
					this.SendPropertyChanged("id_perfil");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_nivel_organizacional", DbType="Int")]
		public System.Nullable<int> id_nivel_organizacional
		{
			get
			{
				return this._id_nivel_organizacional;
			}
			set
			{
				// Comparison on int? treats null and a number as different and two nulls as equal.
				// Null to 3 notifies; null to null does nothing.
				if ((this._id_nivel_organizacional != value))
				{
					// Either of the two references on this column blocks a direct change, because
					// both would otherwise disagree with the key.
					if ((this._Nivel_Organizacional.HasLoadedOrAssignedValue || this._Nivel_Organizacional1.HasLoadedOrAssignedValue))
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_nivel_organizacional = value;
					this.SendPropertyChanged("id_nivel_organizacional");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_grupo_puesto", DbType="Int")]
		public System.Nullable<int> id_grupo_puesto
		{
			get
			{
				return this._id_grupo_puesto;
			}
			set
			{
				if ((this._id_grupo_puesto != value))
				{
					// The guard checks both group references, since Grupo_Puestos and
					// Grupo_Puestos1 share this column.
					if ((this._Grupo_Puestos.HasLoadedOrAssignedValue || this._Grupo_Puestos1.HasLoadedOrAssignedValue))
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_grupo_puesto = value;
					this.SendPropertyChanged("id_grupo_puesto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_elemento_ua", DbType="Int")]
		public System.Nullable<int> id_elemento_ua
		{
			get
			{
				return this._id_elemento_ua;
			}
			set
			{
				if ((this._id_elemento_ua != value))
				{
					// Only one reference uses id_elemento_ua, so only it is checked.
					if (this._Elemento_Unidad_Administrativa.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_elemento_ua = value;
					this.SendPropertyChanged("id_elemento_ua");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_estatus_puesto", DbType="Int NOT NULL")]
		public int id_estatus_puesto
		{
			get
			{
				return this._id_estatus_puesto;
			}
			set
			{
				if ((this._id_estatus_puesto != value))
				{
					// Both status references share this column, so either one being loaded or
					// assigned blocks the change.
					if ((this._Puesto_Estatus.HasLoadedOrAssignedValue || this._Puesto_Estatus1.HasLoadedOrAssignedValue))
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_estatus_puesto = value;
					this.SendPropertyChanged("id_estatus_puesto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_puesto_superior", DbType="Int")]
		public System.Nullable<int> id_puesto_superior
		{
			get
			{
				return this._id_puesto_superior;
			}
			set
			{
				if ((this._id_puesto_superior != value))
				{
					// Blocked once the parent position reference is loaded or assigned; move a row
					// to another parent through Puesto1 instead.
					if (this._Puesto1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_puesto_superior = value;
					this.SendPropertyChanged("id_puesto_superior");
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
					// Persona and Persona1 both join on id_persona_crea, so either one blocks a
					// direct change.
					if ((this._Persona.HasLoadedOrAssignedValue || this._Persona1.HasLoadedOrAssignedValue))
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_persona_crea = value;
					this.SendPropertyChanged("id_persona_crea");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona_actualiza", DbType="Int")]
		public System.Nullable<int> id_persona_actualiza
		{
			get
			{
				return this._id_persona_actualiza;
			}
			set
			{
				if ((this._id_persona_actualiza != value))
				{
					// Only Persona2 joins on id_persona_actualiza.
					if (this._Persona2.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_persona_actualiza = value;
					this.SendPropertyChanged("id_persona_actualiza");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codigo", DbType="VarChar(100)")]
		public string codigo
		{
			get
			{
				return this._codigo;
			}
			set
			{
				// The string inequality operator compares contents, so assigning an equal string
				// held in a different instance raises no notifications.
				if ((this._codigo != value))
				{
					this.SendPropertyChanging();
					this._codigo = value;
					this.SendPropertyChanged("codigo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre", DbType="VarChar(100)")]
		public string nombre
		{
			get
			{
				return this._nombre;
			}
			set
			{
				if ((this._nombre != value))
				{
					this.SendPropertyChanging();
					this._nombre = value;
					this.SendPropertyChanged("nombre");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descripcion", DbType="VarChar(300)")]
		public string descripcion
		{
			get
			{
				return this._descripcion;
			}
			set
			{
				if ((this._descripcion != value))
				{
					this.SendPropertyChanging();
					this._descripcion = value;
					this.SendPropertyChanged("descripcion");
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
				// Nullable DateTime values compare by value, so an identical timestamp is not
				// recorded as a change.
				if ((this._fecha_creacion != value))
				{
					this.SendPropertyChanging();
					this._fecha_creacion = value;
					this.SendPropertyChanged("fecha_creacion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_actualizacion", DbType="DateTime")]
		public System.Nullable<System.DateTime> fecha_actualizacion
		{
			get
			{
				return this._fecha_actualizacion;
			}
			set
			{
				if ((this._fecha_actualizacion != value))
				{
					this.SendPropertyChanging();
					this._fecha_actualizacion = value;
					this.SendPropertyChanged("fecha_actualizacion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_generico", DbType="Bit")]
		public System.Nullable<bool> bit_generico
		{
			get
			{
				return this._bit_generico;
			}
			set
			{
				// On bool?, null and false count as different, so going from null to false
				// notifies while false to false does not.
				if ((this._bit_generico != value))
				{
					this.SendPropertyChanging();
					this._bit_generico = value;
					this.SendPropertyChanged("bit_generico");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_publico", DbType="Int NOT NULL")]
		public int bit_publico
		{
			get
			{
				return this._bit_publico;
			}
			set
			{
				// No range is enforced; any integer, not just 0 or 1, is stored and reported.
				if ((this._bit_publico != value))
				{
					this.SendPropertyChanging();
					this._bit_publico = value;
					this.SendPropertyChanged("bit_publico");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto", DbType="BigInt")]
		public System.Nullable<long> id_texto
		{
			get
			{
				return this._id_texto;
			}
			set
			{
				if ((this._id_texto != value))
				{
					// Guarded by the Texto reference, which writes this key itself.
					if (this._Texto.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_texto = value;
					this.SendPropertyChanged("id_texto");
				}
			}
		}
		
		/// <summary>
		/// The getter returns the same live collection each time. The setter hands the new items to
		/// Assign on the existing set rather than replacing the field, so the attach and detach
		/// callbacks wired in the constructor stay in place.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Historia_Vacante", Storage="_Historia_Vacante", ThisKey="id_puesto", OtherKey="id_puesto")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Persona_Puesto", Storage="_Persona_Puesto", ThisKey="id_puesto", OtherKey="id_puesto")]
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
		
		/// <summary>
		/// The child's key member here is spelled id_Puesto, unlike the id_puesto used by the other
		/// child sets.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Puesto_Configuracion_Psi", Storage="_Puesto_Configuracion_Psi", ThisKey="id_puesto", OtherKey="id_Puesto")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Requisicion", Storage="_Requisicion", ThisKey="id_puesto", OtherKey="id_puesto")]
		public EntitySet<Requisicion> Requisicion
		{
			get
			{
				return this._Requisicion;
			}
			set
			{
				this._Requisicion.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Resultado_Curso_Tecnico_Proceso", Storage="_Resultado_Curso_Tecnico_Proceso", ThisKey="id_puesto", OtherKey="id_puesto")]
		public EntitySet<Resultado_Curso_Tecnico_Proceso> Resultado_Curso_Tecnico_Proceso
		{
			get
			{
				return this._Resultado_Curso_Tecnico_Proceso;
			}
			set
			{
				this._Resultado_Curso_Tecnico_Proceso.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Curso_Tecnico", Storage="_Curso_Tecnico", ThisKey="id_puesto", OtherKey="id_puesto")]
		public EntitySet<Curso_Tecnico> Curso_Tecnico
		{
			get
			{
				return this._Curso_Tecnico;
			}
			set
			{
				this._Curso_Tecnico.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Historia_Puesto", Storage="_Historia_Puesto", ThisKey="id_puesto", OtherKey="id_puesto")]
		public EntitySet<Historia_Puesto> Historia_Puesto
		{
			get
			{
				return this._Historia_Puesto;
			}
			set
			{
				this._Historia_Puesto.Assign(value);
			}
		}
		
		/// <summary>
		/// Lists history rows whose id_puesto_superior points at this row, as opposed to
		/// Historia_Puesto, which matches on id_puesto.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Historia_Puesto1", Storage="_Historia_Puesto1", ThisKey="id_puesto", OtherKey="id_puesto_superior")]
		public EntitySet<Historia_Puesto> Historia_Puesto1
		{
			get
			{
				return this._Historia_Puesto1;
			}
			set
			{
				this._Historia_Puesto1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Puesto_Empresa", Storage="_Puesto_Empresa", ThisKey="id_puesto", OtherKey="id_puesto")]
		public EntitySet<Puesto_Empresa> Puesto_Empresa
		{
			get
			{
				return this._Puesto_Empresa;
			}
			set
			{
				this._Puesto_Empresa.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Puesto_Temporal", Storage="_Puesto_Temporal", ThisKey="id_puesto", OtherKey="id_puesto")]
		public EntitySet<Puesto_Temporal> Puesto_Temporal
		{
			get
			{
				return this._Puesto_Temporal;
			}
			set
			{
				this._Puesto_Temporal.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Historia_Puesto_Temporal", Storage="_Historia_Puesto_Temporal", ThisKey="id_puesto", OtherKey="id_puesto")]
		public EntitySet<Historia_Puesto_Temporal> Historia_Puesto_Temporal
		{
			get
			{
				return this._Historia_Puesto_Temporal;
			}
			set
			{
				this._Historia_Puesto_Temporal.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_PersonaProcesoPuestoEx", Storage="_PersonaProcesoPuestoEx", ThisKey="id_puesto", OtherKey="id_puesto")]
		public EntitySet<PersonaProcesoPuestoEx> PersonaProcesoPuestoEx
		{
			get
			{
				return this._PersonaProcesoPuestoEx;
			}
			set
			{
				this._PersonaProcesoPuestoEx.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Puesto_Segmento", Storage="_Puesto_Segmento", ThisKey="id_puesto", OtherKey="id_puesto")]
		public EntitySet<Puesto_Segmento> Puesto_Segmento
		{
			get
			{
				return this._Puesto_Segmento;
			}
			set
			{
				this._Puesto_Segmento.Assign(value);
			}
		}
		
		/// <summary>
		/// The inverse of Puesto1: every row whose Puesto1 is this row belongs here.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Puesto", Storage="_Puesto2", ThisKey="id_puesto", OtherKey="id_puesto_superior")]
		public EntitySet<Puesto> Puesto2
		{
			get
			{
				return this._Puesto2;
			}
			set
			{
				this._Puesto2.Assign(value);
			}
		}
		
		/// <summary>
		/// The reference setter keeps both sides and the key in step: it unlinks from the old
		/// group, links to the new one and copies the key. The Grupo_Puestos1 setter writes the
		/// same column.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Grupo_Puestos_Puesto", Storage="_Grupo_Puestos", ThisKey="id_grupo_puesto", OtherKey="id_grupo_puesto", IsForeignKey=true)]
		public Grupo_Puestos Grupo_Puestos
		{
			get
			{
				return this._Grupo_Puestos.Entity;
			}
			set
			{
				Grupo_Puestos previousValue = this._Grupo_Puestos.Entity;
				// The block also runs when the value is unchanged but the reference was never
				// loaded or assigned. For example, with an unloaded reference and _id_grupo_puesto
				// 7, assigning null still runs and leaves the key null.
				if (((previousValue != value) 
							|| (this._Grupo_Puestos.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The reference is cleared before removing from the old parent's collection.
					// If that removal leads back into this setter with null, the check above finds
					// nothing left to change.
					if ((previousValue != null))
					{
						this._Grupo_Puestos.Entity = null;
						previousValue.Puesto.Remove(this);
					}
					// The reference is set before adding to the new parent's collection, so a call
					// back into this setter with the same value stops at the check above.
					this._Grupo_Puestos.Entity = value;
					if ((value != null))
					{
						value.Puesto.Add(this);
						// The key field is written directly, because the id_grupo_puesto setter
						// would now throw with the reference assigned. A group with
						// id_grupo_puesto 12 leaves 12 here.
						this._id_grupo_puesto = value.id_grupo_puesto;
					}
					else
					{
						// A null group clears the nullable key to null.
						this._id_grupo_puesto = default(Nullable<int>);
					}
					// The notification names the reference, not the key column, though the key
					// field also changed.
					this.SendPropertyChanged("Grupo_Puestos");
				}
			}
		}
		
		/// <summary>
		/// Same pattern as Grupo_Puestos, linked through the status row's Puesto collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Estatus_Puesto", Storage="_Puesto_Estatus", ThisKey="id_estatus_puesto", OtherKey="id_estatus_puesto", IsForeignKey=true)]
		public Puesto_Estatus Puesto_Estatus
		{
			get
			{
				return this._Puesto_Estatus.Entity;
			}
			set
			{
				Puesto_Estatus previousValue = this._Puesto_Estatus.Entity;
				if (((previousValue != value) 
							|| (this._Puesto_Estatus.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Puesto_Estatus.Entity = null;
						previousValue.Puesto.Remove(this);
					}
					this._Puesto_Estatus.Entity = value;
					if ((value != null))
					{
						value.Puesto.Add(this);
						this._id_estatus_puesto = value.id_estatus_puesto;
					}
					else
					{
						// The key column is NOT NULL, so clearing the status stores 0 rather than
						// null.
						this._id_estatus_puesto = default(int);
					}
					this.SendPropertyChanged("Puesto_Estatus");
				}
			}
		}
		
		/// <summary>
		/// Copies the linked Texto's long id_texto into the BigInt key, or null when cleared.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Texto_Puesto", Storage="_Texto", ThisKey="id_texto", OtherKey="id_texto", IsForeignKey=true)]
		public Texto Texto
		{
			get
			{
				return this._Texto.Entity;
			}
			set
			{
				Texto previousValue = this._Texto.Entity;
				if (((previousValue != value) 
							|| (this._Texto.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Texto.Entity = null;
						previousValue.Puesto.Remove(this);
					}
					this._Texto.Entity = value;
					if ((value != null))
					{
						value.Puesto.Add(this);
						this._id_texto = value.id_texto;
					}
					else
					{
						this._id_texto = default(Nullable<long>);
					}
					this.SendPropertyChanged("Texto");
				}
			}
		}
		
		/// <summary>
		/// Only this reference writes _id_elemento_ua, so the key always follows the last element
		/// assigned here.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Elemento_Unidad_Administrativa_Puesto", Storage="_Elemento_Unidad_Administrativa", ThisKey="id_elemento_ua", OtherKey="id_elemento_ua", IsForeignKey=true)]
		public Elemento_Unidad_Administrativa Elemento_Unidad_Administrativa
		{
			get
			{
				return this._Elemento_Unidad_Administrativa.Entity;
			}
			set
			{
				Elemento_Unidad_Administrativa previousValue = this._Elemento_Unidad_Administrativa.Entity;
				if (((previousValue != value) 
							|| (this._Elemento_Unidad_Administrativa.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Elemento_Unidad_Administrativa.Entity = null;
						previousValue.Puesto.Remove(this);
					}
					this._Elemento_Unidad_Administrativa.Entity = value;
					if ((value != null))
					{
						value.Puesto.Add(this);
						this._id_elemento_ua = value.id_elemento_ua;
					}
					else
					{
						this._id_elemento_ua = default(Nullable<int>);
					}
					this.SendPropertyChanged("Elemento_Unidad_Administrativa");
				}
			}
		}
		
		/// <summary>
		/// Writes the same _id_grupo_puesto as Grupo_Puestos but joins the group's Puesto1
		/// collection. If both references are assigned different groups, the key holds the id of
		/// whichever was set last.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Grupo_Puestos_Puesto1", Storage="_Grupo_Puestos1", ThisKey="id_grupo_puesto", OtherKey="id_grupo_puesto", IsForeignKey=true)]
		public Grupo_Puestos Grupo_Puestos1
		{
			get
			{
				return this._Grupo_Puestos1.Entity;
			}
			set
			{
				Grupo_Puestos previousValue = this._Grupo_Puestos1.Entity;
				if (((previousValue != value) 
							|| (this._Grupo_Puestos1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Grupo_Puestos1.Entity = null;
						previousValue.Puesto1.Remove(this);
					}
					this._Grupo_Puestos1.Entity = value;
					if ((value != null))
					{
						value.Puesto1.Add(this);
						this._id_grupo_puesto = value.id_grupo_puesto;
					}
					else
					{
						this._id_grupo_puesto = default(Nullable<int>);
					}
					this.SendPropertyChanged("Grupo_Puestos1");
				}
			}
		}
		
		/// <summary>
		/// Clearing the profile stores 0 in the non-nullable key. Assigning one copies that
		/// profile's id_perfil.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Perfil_Puesto", Storage="_Perfil", ThisKey="id_perfil", OtherKey="id_perfil", IsForeignKey=true)]
		public Perfil Perfil
		{
			get
			{
				return this._Perfil.Entity;
			}
			set
			{
				Perfil previousValue = this._Perfil.Entity;
				if (((previousValue != value) 
							|| (this._Perfil.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Perfil.Entity = null;
						previousValue.Puesto.Remove(this);
					}
					this._Perfil.Entity = value;
					if ((value != null))
					{
						value.Puesto.Add(this);
						this._id_perfil = value.id_perfil;
					}
					else
					{
						this._id_perfil = default(int);
					}
					this.SendPropertyChanged("Perfil");
				}
			}
		}
		
		/// <summary>
		/// Sets the parent position. The key copies the parent's id_puesto at the moment of
		/// assignment, so an unsaved parent still holding 0 gives 0 here until the key is synced
		/// again.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Puesto", Storage="_Puesto1", ThisKey="id_puesto_superior", OtherKey="id_puesto", IsForeignKey=true)]
		public Puesto Puesto1
		{
			get
			{
				return this._Puesto1.Entity;
			}
			set
			{
				Puesto previousValue = this._Puesto1.Entity;
				if (((previousValue != value) 
							|| (this._Puesto1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Puesto1.Entity = null;
						// This row is removed from the old parent's child list before joining the
						// new one.
						previousValue.Puesto2.Remove(this);
					}
					this._Puesto1.Entity = value;
					if ((value != null))
					{
						value.Puesto2.Add(this);
						this._id_puesto_superior = value.id_puesto;
					}
					else
					{
						this._id_puesto_superior = default(Nullable<int>);
					}
					this.SendPropertyChanged("Puesto1");
				}
			}
		}
		
		/// <summary>
		/// The status twin of Puesto_Estatus: it shares id_estatus_puesto and joins the status
		/// row's Puesto1 collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Estatus_Puesto1", Storage="_Puesto_Estatus1", ThisKey="id_estatus_puesto", OtherKey="id_estatus_puesto", IsForeignKey=true)]
		public Puesto_Estatus Puesto_Estatus1
		{
			get
			{
				return this._Puesto_Estatus1.Entity;
			}
			set
			{
				Puesto_Estatus previousValue = this._Puesto_Estatus1.Entity;
				if (((previousValue != value) 
							|| (this._Puesto_Estatus1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Puesto_Estatus1.Entity = null;
						previousValue.Puesto1.Remove(this);
					}
					this._Puesto_Estatus1.Entity = value;
					if ((value != null))
					{
						value.Puesto1.Add(this);
						this._id_estatus_puesto = value.id_estatus_puesto;
					}
					else
					{
						this._id_estatus_puesto = default(int);
					}
					this.SendPropertyChanged("Puesto_Estatus1");
				}
			}
		}
		
		/// <summary>
		/// Copies the level's id_nivel_organizacional into the shared nullable key and joins the
		/// level's Puesto collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Organizacional_Puesto", Storage="_Nivel_Organizacional", ThisKey="id_nivel_organizacional", OtherKey="id_nivel_organizacional", IsForeignKey=true)]
		public Nivel_Organizacional Nivel_Organizacional
		{
			get
			{
				return this._Nivel_Organizacional.Entity;
			}
			set
			{
				Nivel_Organizacional previousValue = this._Nivel_Organizacional.Entity;
				if (((previousValue != value) 
							|| (this._Nivel_Organizacional.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Nivel_Organizacional.Entity = null;
						previousValue.Puesto.Remove(this);
					}
					this._Nivel_Organizacional.Entity = value;
					if ((value != null))
					{
						value.Puesto.Add(this);
						this._id_nivel_organizacional = value.id_nivel_organizacional;
					}
					else
					{
						this._id_nivel_organizacional = default(Nullable<int>);
					}
					this.SendPropertyChanged("Nivel_Organizacional");
				}
			}
		}
		
		/// <summary>
		/// Writes the same key as Nivel_Organizacional but joins the level's Puesto1 collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Organizacional_Puesto1", Storage="_Nivel_Organizacional1", ThisKey="id_nivel_organizacional", OtherKey="id_nivel_organizacional", IsForeignKey=true)]
		public Nivel_Organizacional Nivel_Organizacional1
		{
			get
			{
				return this._Nivel_Organizacional1.Entity;
			}
			set
			{
				Nivel_Organizacional previousValue = this._Nivel_Organizacional1.Entity;
				if (((previousValue != value) 
							|| (this._Nivel_Organizacional1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Nivel_Organizacional1.Entity = null;
						previousValue.Puesto1.Remove(this);
					}
					this._Nivel_Organizacional1.Entity = value;
					if ((value != null))
					{
						value.Puesto1.Add(this);
						this._id_nivel_organizacional = value.id_nivel_organizacional;
					}
					else
					{
						this._id_nivel_organizacional = default(Nullable<int>);
					}
					this.SendPropertyChanged("Nivel_Organizacional1");
				}
			}
		}
		
		/// <summary>
		/// Joins this row's id_persona_crea to the person's id_persona and links through the
		/// person's Puesto collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Puesto", Storage="_Persona", ThisKey="id_persona_crea", OtherKey="id_persona", IsForeignKey=true)]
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
						previousValue.Puesto.Remove(this);
					}
					this._Persona.Entity = value;
					if ((value != null))
					{
						value.Puesto.Add(this);
						this._id_persona_crea = value.id_persona;
					}
					else
					{
						this._id_persona_crea = default(Nullable<int>);
					}
					this.SendPropertyChanged("Persona");
				}
			}
		}
		
		/// <summary>
		/// Shares id_persona_crea with Persona but links through the person's Puesto1 collection.
		/// The last of the two setters called decides the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Puesto1", Storage="_Persona1", ThisKey="id_persona_crea", OtherKey="id_persona", IsForeignKey=true)]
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
						previousValue.Puesto1.Remove(this);
					}
					this._Persona1.Entity = value;
					if ((value != null))
					{
						value.Puesto1.Add(this);
						this._id_persona_crea = value.id_persona;
					}
					else
					{
						this._id_persona_crea = default(Nullable<int>);
					}
					this.SendPropertyChanged("Persona1");
				}
			}
		}
		
		/// <summary>
		/// The only reference on id_persona_actualiza; it links through the person's Puesto2
		/// collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Puesto2", Storage="_Persona2", ThisKey="id_persona_actualiza", OtherKey="id_persona", IsForeignKey=true)]
		public Persona Persona2
		{
			get
			{
				return this._Persona2.Entity;
			}
			set
			{
				Persona previousValue = this._Persona2.Entity;
				if (((previousValue != value) 
							|| (this._Persona2.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Persona2.Entity = null;
						previousValue.Puesto2.Remove(this);
					}
					this._Persona2.Entity = value;
					if ((value != null))
					{
						value.Puesto2.Add(this);
						this._id_persona_actualiza = value.id_persona;
					}
					else
					{
						this._id_persona_actualiza = default(Nullable<int>);
					}
					this.SendPropertyChanged("Persona2");
				}
			}
		}
		
		/// <summary>
		/// LINQ to SQL change tracking subscribes here. SendPropertyChanging raises it before each
		/// write.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when no handler is attached. It is virtual, so a subclass can change how
		/// changes are announced.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object carries the member name, unlike the shared empty one used for
		/// PropertyChanging.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a child is added to Historia_Vacante. It announces a change on this row, then
		/// points the child's Puesto reference here so the child's key follows.
		/// </summary>
		private void attach_Historia_Vacante(Historia_Vacante entity)
		{
			this.SendPropertyChanging();
			entity.Puesto = this;
		}
		
		/// <summary>
		/// Runs when a child is removed; clearing the child's Puesto reference unlinks it from this
		/// row.
		/// </summary>
		private void detach_Historia_Vacante(Historia_Vacante entity)
		{
			this.SendPropertyChanging();
			entity.Puesto = null;
		}
		
		/// <summary>
		/// Each attach callback below follows one pattern: announce a change on this row, then set
		/// the child's back reference to this row.
		/// </summary>
		private void attach_Persona_Puesto(Persona_Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Puesto = this;
		}
		
		/// <summary>
		/// Each detach callback sets the child's back reference to null after announcing a change
		/// on this row.
		/// </summary>
		private void detach_Persona_Puesto(Persona_Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Puesto = null;
		}
		
		private void attach_Puesto_Configuracion_Psi(Puesto_Configuracion_Psi entity)
		{
			this.SendPropertyChanging();
			entity.Puesto = this;
		}
		
		private void detach_Puesto_Configuracion_Psi(Puesto_Configuracion_Psi entity)
		{
			this.SendPropertyChanging();
			entity.Puesto = null;
		}
		
		private void attach_Requisicion(Requisicion entity)
		{
			this.SendPropertyChanging();
			entity.Puesto = this;
		}
		
		private void detach_Requisicion(Requisicion entity)
		{
			this.SendPropertyChanging();
			entity.Puesto = null;
		}
		
		private void attach_Resultado_Curso_Tecnico_Proceso(Resultado_Curso_Tecnico_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Puesto = this;
		}
		
		private void detach_Resultado_Curso_Tecnico_Proceso(Resultado_Curso_Tecnico_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Puesto = null;
		}
		
		private void attach_Curso_Tecnico(Curso_Tecnico entity)
		{
			this.SendPropertyChanging();
			entity.Puesto = this;
		}
		
		private void detach_Curso_Tecnico(Curso_Tecnico entity)
		{
			this.SendPropertyChanging();
			entity.Puesto = null;
		}
		
		private void attach_Historia_Puesto(Historia_Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Puesto = this;
		}
		
		private void detach_Historia_Puesto(Historia_Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Puesto = null;
		}
		
		/// <summary>
		/// Sets Puesto1 on the history child rather than Puesto, matching the id_puesto_superior
		/// join of Historia_Puesto1.
		/// </summary>
		private void attach_Historia_Puesto1(Historia_Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Puesto1 = this;
		}
		
		/// <summary>
		/// Clears only the child's Puesto1, leaving its Puesto link to a position untouched.
		/// </summary>
		private void detach_Historia_Puesto1(Historia_Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Puesto1 = null;
		}
		
		private void attach_Puesto_Empresa(Puesto_Empresa entity)
		{
			this.SendPropertyChanging();
			entity.Puesto = this;
		}
		
		private void detach_Puesto_Empresa(Puesto_Empresa entity)
		{
			this.SendPropertyChanging();
			entity.Puesto = null;
		}
		
		private void attach_Puesto_Temporal(Puesto_Temporal entity)
		{
			this.SendPropertyChanging();
			entity.Puesto = this;
		}
		
		private void detach_Puesto_Temporal(Puesto_Temporal entity)
		{
			this.SendPropertyChanging();
			entity.Puesto = null;
		}
		
		private void attach_Historia_Puesto_Temporal(Historia_Puesto_Temporal entity)
		{
			this.SendPropertyChanging();
			entity.Puesto = this;
		}
		
		private void detach_Historia_Puesto_Temporal(Historia_Puesto_Temporal entity)
		{
			this.SendPropertyChanging();
			entity.Puesto = null;
		}
		
		/// <summary>
		/// Links the child through its Puesto reference, as the other single-position child sets
		/// do.
		/// </summary>
		private void attach_PersonaProcesoPuestoEx(PersonaProcesoPuestoEx entity)
		{
			this.SendPropertyChanging();
			entity.Puesto = this;
		}
		
		private void detach_PersonaProcesoPuestoEx(PersonaProcesoPuestoEx entity)
		{
			this.SendPropertyChanging();
			entity.Puesto = null;
		}
		
		private void attach_Puesto_Segmento(Puesto_Segmento entity)
		{
			this.SendPropertyChanging();
			entity.Puesto = this;
		}
		
		private void detach_Puesto_Segmento(Puesto_Segmento entity)
		{
			this.SendPropertyChanging();
			entity.Puesto = null;
		}
		
		/// <summary>
		/// Calls the Puesto1 setter of this same class on the child. That setter removes the child
		/// from its old parent's Puesto2, adds it here and copies this id_puesto into its
		/// id_puesto_superior. A child under parent 4 attached to row 9 ends with
		/// id_puesto_superior 9.
		/// </summary>
		private void attach_Puesto2(Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Puesto1 = this;
		}
		
		/// <summary>
		/// Setting the child's Puesto1 to null runs the setter's null branch, so the child's
		/// id_puesto_superior becomes null.
		/// </summary>
		private void detach_Puesto2(Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Puesto1 = null;
		}
	}
}
#pragma warning restore 1591
