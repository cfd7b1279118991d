/*
 * Maps one row of the ElrerioUser.Persona_Proceso table to an object that LINQ to SQL can load,
 * track and save. Each column property reads and writes the private field named as its Storage.
 * Its setter raises PropertyChanging before storing a new value and PropertyChanged after it, so
 * the change tracker can copy the row before it is edited. Child collections are EntitySet fields,
 * and the add and remove callbacks wired in the constructor set or clear each child's
 * Persona_Proceso back reference. The three one-to-one links are EntityRef fields whose setters
 * update both sides, and every association joins on id_persona_proceso.
 */
using System;
using System.Data.Linq;
using System.ComponentModel;
using System.Data.Linq.Mapping;
namespace DORBETRA.Elrerio.Model {
	/// <summary>
	/// Descripcion		:Clase que gestiona la entidad Persona_Proceso
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Persona_Proceso")]
	public class Persona_Proceso : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object with an empty property name is reused for every PropertyChanging
		/// raise, so no allocation happens per edit. Listeners therefore learn only that something
		/// on this row is about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key backing field. It stays 0 on a new object until the database assigns the
		/// identity value and LINQ to SQL copies it back after the insert.
		/// </summary>
		private int _id_persona_proceso;
		
		private int _id_persona;
		
		/// <summary>
		/// Columns declared without NOT NULL (Int and Bit) use System.Nullable fields, so a
		/// database NULL comes back as null rather than as 0 or false.
		/// </summary>
		private System.Nullable<int> _id_puesto;
		
		private int _id_vacante;
		
		private System.Nullable<int> _id_reclutador;
		
		private int _id_estatus_persona;
		
		private int _id_estatus_proceso;
		
		/// <summary>
		/// Must be assigned before the row is inserted. The unset default, DateTime.MinValue, lies
		/// below the earliest date the SQL Server DateTime column type accepts.
		/// </summary>
		private System.DateTime _fecha_registro;
		
		private int _envio_datos;
		
		private System.Nullable<bool> _bit_contado;

		private bool _bit_recordado;
		
		/// <summary>
		/// Reference-typed field for a VarChar(100) column that allows NULL. No length check is
		/// made here, so a string over 100 characters is only caught by the database when the row
		/// is saved.
		/// </summary>
		private string _Dictamen;
		
		private System.Nullable<bool> _bit_Evidencia;
		
		private System.Nullable<bool> _bit_EvidenciaReq;
		
		private System.Nullable<bool> _bit_Interno;
		
		/// <summary>
		/// Association storage: EntitySet fields hold one-to-many children and EntityRef fields
		/// hold the single one-to-one children. LINQ to SQL reaches them through the Storage names
		/// in the AssociationAttributes below.
		/// </summary>
		private EntitySet<Historia_Persona_Proceso> _Historia_Persona_Proceso;
		
		private EntitySet<Indicadores> _Indicadores;
		
		private EntityRef<Indicadores_Entrevista> _Indicadores_Entrevista;
		
		private EntityRef<Indicadores_Psicometria> _Indicadores_Psicometria;
		
		private EntitySet<Persona_Proceso_Entrevista> _Persona_Proceso_Entrevista;
		
		private EntitySet<Persona_Proceso_Examen> _Persona_Proceso_Examen;
		
		private EntitySet<Resultado_Competencia_Persona_Proceso> _Resultado_Competencia_Persona_Proceso;
		
		private EntitySet<Resumen_Profesional_Seccion_Caracteristica> _Resumen_Profesional_Seccion_Caracteristica;
		
		private EntitySet<Resultado_Curso_Desarrollo_Personal> _Resultado_Curso_Desarrollo_Personal;
		
		private EntitySet<Resultado_Curso_Tecnico_Proceso> _Resultado_Curso_Tecnico_Proceso;
		
		private EntitySet<Resultado_Curso_Persona_Proceso> _Resultado_Curso_Persona_Proceso;
		
		private EntitySet<Resultado_Lectura_Persona_Proceso> _Resultado_Lectura_Persona_Proceso;
		
		private EntitySet<Resultado_Recomendacion_Persona_Proceso> _Resultado_Recomendacion_Persona_Proceso;
		
		private EntitySet<Persona_Usuario> _Persona_Usuario;
		
		private EntitySet<Resultado_Examen_Persona_Proceso> _Resultado_Examen_Persona_Proceso;
		
		private EntityRef<Indicadores_Competencias> _Indicadores_Competencias;
		
		private EntitySet<PersonaProcesoPuestoEx> _PersonaProcesoPuestoEx;
		
		private EntitySet<Persona_Proceso_Bilingue> _Persona_Proceso_Bilingue;

		public Persona_Proceso()
		{
			// Each EntitySet gets an attach and a detach callback. EntitySet calls the first when
			// a child is added and the second when a child is removed, and that is how each
			// child's back reference keeps pointing at this row.
			this._Historia_Persona_Proceso = new EntitySet<Historia_Persona_Proceso>(new Action<Historia_Persona_Proceso>(this.attach_Historia_Persona_Proceso), new Action<Historia_Persona_Proceso>(this.detach_Historia_Persona_Proceso));
			this._Indicadores = new EntitySet<Indicadores>(new Action<Indicadores>(this.attach_Indicadores), new Action<Indicadores>(this.detach_Indicadores));
			// The one-to-one references start as default EntityRef values. These hold no entity
			// and report HasLoadedOrAssignedValue as false until something is assigned or loaded.
			this._Indicadores_Entrevista = default(EntityRef<Indicadores_Entrevista>);
			this._Indicadores_Psicometria = default(EntityRef<Indicadores_Psicometria>);
			this._Persona_Proceso_Entrevista = new EntitySet<Persona_Proceso_Entrevista>(new Action<Persona_Proceso_Entrevista>(this.attach_Persona_Proceso_Entrevista), new Action<Persona_Proceso_Entrevista>(this.detach_Persona_Proceso_Entrevista));
			this._Persona_Proceso_Examen = new EntitySet<Persona_Proceso_Examen>(new Action<Persona_Proceso_Examen>(this.attach_Persona_Proceso_Examen), new Action<Persona_Proceso_Examen>(this.detach_Persona_Proceso_Examen));
			this._Resultado_Competencia_Persona_Proceso = new EntitySet<Resultado_Competencia_Persona_Proceso>(new Action<Resultado_Competencia_Persona_Proceso>(this.attach_Resultado_Competencia_Persona_Proceso), new Action<Resultado_Competencia_Persona_Proceso>(this.detach_Resultado_Competencia_Persona_Proceso));
			this._Resumen_Profesional_Seccion_Caracteristica = new EntitySet<Resumen_Profesional_Seccion_Caracteristica>(new Action<Resumen_Profesional_Seccion_Caracteristica>(this.attach_Resumen_Profesional_Seccion_Caracteristica), new Action<Resumen_Profesional_Seccion_Caracteristica>(this.detach_Resumen_Profesional_Seccion_Caracteristica));
			this._Resultado_Curso_Desarrollo_Personal = new EntitySet<Resultado_Curso_Desarrollo_Personal>(new Action<Resultado_Curso_Desarrollo_Personal>(this.attach_Resultado_Curso_Desarrollo_Personal), new Action<Resultado_Curso_Desarrollo_Personal>(this.detach_Resultado_Curso_Desarrollo_Personal));
			this._Resultado_Curso_Tecnico_Proceso = new EntitySet<Resultado_Curso_Tecnico_Proceso>(new Action<Resultado_Curso_Tecnico_Proceso>(this.attach_Resultado_Curso_Tecnico_Proceso), new Action<Resultado_Curso_Tecnico_Proceso>(this.detach_Resultado_Curso_Tecnico_Proceso));
			this._Resultado_Curso_Persona_Proceso = new EntitySet<Resultado_Curso_Persona_Proceso>(new Action<Resultado_Curso_Persona_Proceso>(this.attach_Resultado_Curso_Persona_Proceso), new Action<Resultado_Curso_Persona_Proceso>(this.detach_Resultado_Curso_Persona_Proceso));
			this._Resultado_Lectura_Persona_Proceso = new EntitySet<Resultado_Lectura_Persona_Proceso>(new Action<Resultado_Lectura_Persona_Proceso>(this.attach_Resultado_Lectura_Persona_Proceso), new Action<Resultado_Lectura_Persona_Proceso>(this.detach_Resultado_Lectura_Persona_Proceso));
			this._Resultado_Recomendacion_Persona_Proceso = new EntitySet<Resultado_Recomendacion_Persona_Proceso>(new Action<Resultado_Recomendacion_Persona_Proceso>(this.attach_Resultado_Recomendacion_Persona_Proceso), new Action<Resultado_Recomendacion_Persona_Proceso>(this.detach_Resultado_Recomendacion_Persona_Proceso));
			this._Persona_Usuario = new EntitySet<Persona_Usuario>(new Action<Persona_Usuario>(this.attach_Persona_Usuario), new Action<Persona_Usuario>(this.detach_Persona_Usuario));
			this._Resultado_Examen_Persona_Proceso = new EntitySet<Resultado_Examen_Persona_Proceso>(new Action<Resultado_Examen_Persona_Proceso>(this.attach_Resultado_Examen_Persona_Proceso), new Action<Resultado_Examen_Persona_Proceso>(this.detach_Resultado_Examen_Persona_Proceso));
			this._Indicadores_Competencias = default(EntityRef<Indicadores_Competencias>);
			this._PersonaProcesoPuestoEx = new EntitySet<PersonaProcesoPuestoEx>(new Action<PersonaProcesoPuestoEx>(this.attach_PersonaProcesoPuestoEx), new Action<PersonaProcesoPuestoEx>(this.detach_PersonaProcesoPuestoEx));
			this._Persona_Proceso_Bilingue = new EntitySet<Persona_Proceso_Bilingue>(new Action<Persona_Proceso_Bilingue>(this.attach_Persona_Proceso_Bilingue), new Action<Persona_Proceso_Bilingue>(this.detach_Persona_Proceso_Bilingue));
		}
		
		/// <summary>
		/// Identity key: IsDbGenerated keeps LINQ to SQL from sending a value on insert, and
		/// AutoSync.OnInsert reads the generated value back into the Storage field afterwards.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona_proceso", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_persona_proceso
		{
			get
			{
				return this._id_persona_proceso;
			}
			set
			{
				// Setters act only when the value differs, so assigning the current value raises
				// no events and does not mark the row as changed. Example: setting
				// id_persona_proceso to 5 when it already holds 5 leaves the tracker untouched.
				if ((this._id_persona_proceso != value))
				{
					// PropertyChanging must fire before the field is written so that the change
					// tracker copies the original values. If these two lines were swapped, the new
					// value would be recorded as the original and the update would find nothing
					// changed.
					this.SendPropertyChanging();
					this._id_persona_proceso = value;
					this.SendPropertyChanged("id_persona_proceso");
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
					this.SendPropertyChanging();
					this._id_persona = value;
					this.SendPropertyChanged("id_persona");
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
				// Nullable<int> uses the lifted != operator. Null compared with null counts as
				// equal and raises nothing, while null to 7 or 7 to null counts as a change and is
				// saved.
				if ((this._id_puesto != value))
				{
					this.SendPropertyChanging();
					this._id_puesto = value;
					this.SendPropertyChanged("id_puesto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_vacante", DbType="Int NOT NULL")]
		public int id_vacante
		{
			get
			{
				return this._id_vacante;
			}
			set
			{
				if ((this._id_vacante != value))
				{
					this.SendPropertyChanging();
					this._id_vacante = value;
					this.SendPropertyChanged("id_vacante");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_reclutador", DbType="Int")]
		public System.Nullable<int> id_reclutador
		{
			get
			{
				return this._id_reclutador;
			}
			set
			{
				// Same lifted comparison as id_puesto. Clearing a set id_reclutador to null is a
				// real change and writes NULL to the column.
				if ((this._id_reclutador != value))
				{
					this.SendPropertyChanging();
					this._id_reclutador = value;
					this.SendPropertyChanged("id_reclutador");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_estatus_persona", DbType="Int NOT NULL")]
		public int id_estatus_persona
		{
			get
			{
				return this._id_estatus_persona;
			}
			set
			{
				// Plain int compare; both status columns are NOT NULL, so a new object carries 0
				// here unless a status is set before insert.
				if ((this._id_estatus_persona != value))
				{
					this.SendPropertyChanging();
					this._id_estatus_persona = value;
					this.SendPropertyChanged("id_estatus_persona");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_estatus_proceso", DbType="Int NOT NULL")]
		public int id_estatus_proceso
		{
			get
			{
				return this._id_estatus_proceso;
			}
			set
			{
				if ((this._id_estatus_proceso != value))
				{
					this.SendPropertyChanging();
					this._id_estatus_proceso = value;
					this.SendPropertyChanged("id_estatus_proceso");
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
				// DateTime != compares only the tick count. Assigning the same instant with a
				// different DateTimeKind is not treated as a change, raises no events and is not
				// saved.
				if ((this._fecha_registro != value))
				{
					this.SendPropertyChanging();
					this._fecha_registro = value;
					this.SendPropertyChanged("fecha_registro");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_envio_datos", DbType="Int NOT NULL")]
		public int envio_datos
		{
			get
			{
				return this._envio_datos;
			}
			set
			{
				// envio_datos is a NOT NULL int column, so a new object inserts 0 here unless a
				// value is assigned first.
				if ((this._envio_datos != value))
				{
					this.SendPropertyChanging();
					this._envio_datos = value;
					this.SendPropertyChanged("envio_datos");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_contado", DbType="Bit")]
		public System.Nullable<bool> bit_contado
		{
			get
			{
				return this._bit_contado;
			}
			set
			{
				if ((this._bit_contado != value))
				{
					this.SendPropertyChanging();
					this._bit_contado = value;
					this.SendPropertyChanged("bit_contado");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_recordado", DbType="Bit NOT NULL")]
		public bool bit_recordado
		{
			get
			{
				return this._bit_recordado;
			}
			set
			{
				// bit_recordado is NOT NULL and starts as false on a new object, unlike the
				// nullable bit columns around it, which start as null.
				if ((this._bit_recordado != value))
				{
					this.SendPropertyChanging();
					this._bit_recordado = value;
					this.SendPropertyChanged("bit_recordado");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Dictamen", DbType="VarChar(100)")]
		public string Dictamen
		{
			get
			{
				return this._Dictamen;
			}
			set
			{
				// String != compares content, not reference, so assigning an equal copy of the
				// text raises nothing. Null and an empty string count as different, so switching
				// between them is saved.
				if ((this._Dictamen != value))
				{
					this.SendPropertyChanging();
					this._Dictamen = value;
					this.SendPropertyChanged("Dictamen");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_Evidencia", DbType="Bit")]
		public System.Nullable<bool> bit_Evidencia
		{
			get
			{
				return this._bit_Evidencia;
			}
			set
			{
				// Nullable<bool> has three states, and each move between null, false and true
				// counts as a change. Example: null to false fires both events, while false to
				// false fires none.
				if ((this._bit_Evidencia != value))
				{
					this.SendPropertyChanging();
					this._bit_Evidencia = value;
					this.SendPropertyChanged("bit_Evidencia");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_EvidenciaReq", DbType="Bit")]
		public System.Nullable<bool> bit_EvidenciaReq
		{
			get
			{
				return this._bit_EvidenciaReq;
			}
			set
			{
				if ((this._bit_EvidenciaReq != value))
				{
					this.SendPropertyChanging();
					this._bit_EvidenciaReq = value;
					this.SendPropertyChanged("bit_EvidenciaReq");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_Interno", DbType="Bit")]
		public System.Nullable<bool> bit_Interno
		{
			get
			{
				return this._bit_Interno;
			}
			set
			{
				if ((this._bit_Interno != value))
				{
					this.SendPropertyChanging();
					this._bit_Interno = value;
					this.SendPropertyChanged("bit_Interno");
				}
			}
		}
		
		/// <summary>
		/// One-to-many link: the set holds the children whose id_persona_proceso equals this row's
		/// id_persona_proceso.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Proceso_Historia_Persona_Proceso", Storage="_Historia_Persona_Proceso", ThisKey="id_persona_proceso", OtherKey="id_persona_proceso")]
		public EntitySet<Historia_Persona_Proceso> Historia_Persona_Proceso
		{
			get
			{
				return this._Historia_Persona_Proceso;
			}
			set
			{
				// Assign replaces the contents of the existing set instead of storing the passed
				// collection. This means the field keeps the attach and detach callbacks wired in
				// the constructor.
				this._Historia_Persona_Proceso.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Proceso_Indicadores", Storage="_Indicadores", ThisKey="id_persona_proceso", OtherKey="id_persona_proceso")]
		public EntitySet<Indicadores> Indicadores
		{
			get
			{
				return this._Indicadores;
			}
			set
			{
				this._Indicadores.Assign(value);
			}
		}
		
		/// <summary>
		/// With IsUnique and IsForeignKey=false, the key lives on the Indicadores_Entrevista row,
		/// which points back here through its own id_persona_proceso. This side only holds an
		/// object reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Proceso_Indicadores_Entrevista", Storage="_Indicadores_Entrevista", ThisKey="id_persona_proceso", OtherKey="id_persona_proceso", IsUnique=true, IsForeignKey=false)]
		public Indicadores_Entrevista Indicadores_Entrevista
		{
			get
			{
				return this._Indicadores_Entrevista.Entity;
			}
			set
			{
				// Reading Entity on a deferred reference loads the current child first, so the old
				// child is known and can be unlinked before it is replaced.
				Indicadores_Entrevista previousValue = this._Indicadores_Entrevista.Entity;
				// The body also runs when the reference was never loaded or assigned, even if old
				// and new are both null. Example: on a fresh object, assigning null fires both
				// events and leaves HasLoadedOrAssignedValue true.
				if (((previousValue != value) 
							|| (this._Indicadores_Entrevista.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// This side is cleared before the old child's back reference is reset, so
						// this row no longer points at that child while the child is being
						// unlinked.
						this._Indicadores_Entrevista.Entity = null;
						previousValue.Persona_Proceso = null;
					}
					// After the new child is stored, its back reference is set to this row.
					// Setting this property alone therefore updates both sides.
					this._Indicadores_Entrevista.Entity = value;
					if ((value != null))
					{
						value.Persona_Proceso = this;
					}
					// PropertyChanged reports the association name here, whereas PropertyChanging,
					// raised earlier, carried the shared empty-name args.
					this.SendPropertyChanged("Indicadores_Entrevista");
				}
			}
		}
		
		/// <summary>
		/// A one-to-one link built like Indicadores_Entrevista: the key is held by the
		/// Indicadores_Psicometria row.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Proceso_Indicadores_Psicometria", Storage="_Indicadores_Psicometria", ThisKey="id_persona_proceso", OtherKey="id_persona_proceso", IsUnique=true, IsForeignKey=false)]
		public Indicadores_Psicometria Indicadores_Psicometria
		{
			get
			{
				return this._Indicadores_Psicometria.Entity;
			}
			set
			{
				// The same order applies as for Indicadores_Entrevista: load the old child, clear
				// this side, unlink the old child, then link the new one.
				Indicadores_Psicometria previousValue = this._Indicadores_Psicometria.Entity;
				if (((previousValue != value) 
							|| (this._Indicadores_Psicometria.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Indicadores_Psicometria.Entity = null;
						previousValue.Persona_Proceso = null;
					}
					this._Indicadores_Psicometria.Entity = value;
					if ((value != null))
					{
						value.Persona_Proceso = this;
					}
					this.SendPropertyChanged("Indicadores_Psicometria");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Proceso_Persona_Proceso_Entrevista", Storage="_Persona_Proceso_Entrevista", ThisKey="id_persona_proceso", OtherKey="id_persona_proceso")]
		public EntitySet<Persona_Proceso_Entrevista> Persona_Proceso_Entrevista
		{
			get
			{
				return this._Persona_Proceso_Entrevista;
			}
			set
			{
				this._Persona_Proceso_Entrevista.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Proceso_Persona_Proceso_Examen", Storage="_Persona_Proceso_Examen", ThisKey="id_persona_proceso", OtherKey="id_persona_proceso")]
		public EntitySet<Persona_Proceso_Examen> Persona_Proceso_Examen
		{
			get
			{
				return this._Persona_Proceso_Examen;
			}
			set
			{
				this._Persona_Proceso_Examen.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Proceso_Resultado_Competencia_Persona_Proceso", Storage="_Resultado_Competencia_Persona_Proceso", ThisKey="id_persona_proceso", OtherKey="id_persona_proceso")]
		public EntitySet<Resultado_Competencia_Persona_Proceso> Resultado_Competencia_Persona_Proceso
		{
			get
			{
				return this._Resultado_Competencia_Persona_Proceso;
			}
			set
			{
				this._Resultado_Competencia_Persona_Proceso.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Proceso_Resumen_Profesional_Seccion_Caracteristica", Storage="_Resumen_Profesional_Seccion_Caracteristica", ThisKey="id_persona_proceso", OtherKey="id_persona_proceso")]
		public EntitySet<Resumen_Profesional_Seccion_Caracteristica> Resumen_Profesional_Seccion_Caracteristica
		{
			get
			{
				return this._Resumen_Profesional_Seccion_Caracteristica;
			}
			set
			{
				this._Resumen_Profesional_Seccion_Caracteristica.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Proceso_Resultado_Curso_Desarrollo_Personal", Storage="_Resultado_Curso_Desarrollo_Personal", ThisKey="id_persona_proceso", OtherKey="id_persona_proceso")]
		public EntitySet<Resultado_Curso_Desarrollo_Personal> Resultado_Curso_Desarrollo_Personal
		{
			get
			{
				return this._Resultado_Curso_Desarrollo_Personal;
			}
			set
			{
				this._Resultado_Curso_Desarrollo_Personal.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Proceso_Resultado_Curso_Tecnico_Proceso", Storage="_Resultado_Curso_Tecnico_Proceso", ThisKey="id_persona_proceso", OtherKey="id_persona_proceso")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Proceso_Resultado_Curso_Persona_Proceso", Storage="_Resultado_Curso_Persona_Proceso", ThisKey="id_persona_proceso", OtherKey="id_persona_proceso")]
		public EntitySet<Resultado_Curso_Persona_Proceso> Resultado_Curso_Persona_Proceso
		{
			get
			{
				return this._Resultado_Curso_Persona_Proceso;
			}
			set
			{
				this._Resultado_Curso_Persona_Proceso.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Proceso_Resultado_Lectura_Persona_Proceso", Storage="_Resultado_Lectura_Persona_Proceso", ThisKey="id_persona_proceso", OtherKey="id_persona_proceso")]
		public EntitySet<Resultado_Lectura_Persona_Proceso> Resultado_Lectura_Persona_Proceso
		{
			get
			{
				return this._Resultado_Lectura_Persona_Proceso;
			}
			set
			{
				this._Resultado_Lectura_Persona_Proceso.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Proceso_Resultado_Recomendacion_Persona_Proceso", Storage="_Resultado_Recomendacion_Persona_Proceso", ThisKey="id_persona_proceso", OtherKey="id_persona_proceso")]
		public EntitySet<Resultado_Recomendacion_Persona_Proceso> Resultado_Recomendacion_Persona_Proceso
		{
			get
			{
				return this._Resultado_Recomendacion_Persona_Proceso;
			}
			set
			{
				this._Resultado_Recomendacion_Persona_Proceso.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Proceso_Persona_Usuario", Storage="_Persona_Usuario", ThisKey="id_persona_proceso", OtherKey="id_persona_proceso")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Proceso_Resultado_Examen_Persona_Proceso", Storage="_Resultado_Examen_Persona_Proceso", ThisKey="id_persona_proceso", OtherKey="id_persona_proceso")]
		public EntitySet<Resultado_Examen_Persona_Proceso> Resultado_Examen_Persona_Proceso
		{
			get
			{
				return this._Resultado_Examen_Persona_Proceso;
			}
			set
			{
				this._Resultado_Examen_Persona_Proceso.Assign(value);
			}
		}
		
		/// <summary>
		/// A third one-to-one link, this time to Indicadores_Competencias, with the key held on the
		/// child row.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Proceso_Indicadores_Competencias", Storage="_Indicadores_Competencias", ThisKey="id_persona_proceso", OtherKey="id_persona_proceso", IsUnique=true, IsForeignKey=false)]
		public Indicadores_Competencias Indicadores_Competencias
		{
			get
			{
				return this._Indicadores_Competencias.Entity;
			}
			set
			{
				// Assigning the same object that is already linked and loaded does nothing.
				// Assigning a different one first detaches the previous child through its
				// Persona_Proceso setter.
				Indicadores_Competencias previousValue = this._Indicadores_Competencias.Entity;
				if (((previousValue != value) 
							|| (this._Indicadores_Competencias.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Indicadores_Competencias.Entity = null;
						previousValue.Persona_Proceso = null;
					}
					this._Indicadores_Competencias.Entity = value;
					if ((value != null))
					{
						value.Persona_Proceso = this;
					}
					this.SendPropertyChanged("Indicadores_Competencias");
				}
			}
		}
		
		/// <summary>
		/// A one-to-many link like the others. Replacing it through the setter clears and refills
		/// the existing set, so children not in the new collection are detached.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Proceso_PersonaProcesoPuestoEx", Storage="_PersonaProcesoPuestoEx", ThisKey="id_persona_proceso", OtherKey="id_persona_proceso")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Proceso_Persona_Proceso_Bilingue", Storage="_Persona_Proceso_Bilingue", ThisKey="id_persona_proceso", OtherKey="id_persona_proceso")]
		public EntitySet<Persona_Proceso_Bilingue> Persona_Proceso_Bilingue
		{
			get
			{
				return this._Persona_Proceso_Bilingue;
			}
			set
			{
				this._Persona_Proceso_Bilingue.Assign(value);
			}
		}
		
		/// <summary>
		/// Raised from every column setter, every one-to-one setter and every attach and detach
		/// callback, always with the shared empty-name args.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Carries the specific property or association name, and is raised only after the new
		/// value has been stored.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Protected and virtual so that a subclass can add work around change notification.
		/// Nothing is raised while no handler is attached.
		/// </summary>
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
				// A new args object is built on each call because it carries the property name,
				// unlike the shared object used for PropertyChanging.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// EntitySet calls this when a child is added. Because it raises PropertyChanging on this
		/// row, adding a child also puts this parent under change tracking, even though none of its
		/// columns change.
		/// </summary>
		private void attach_Historia_Persona_Proceso(Historia_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Persona_Proceso = this;
		}
		
		/// <summary>
		/// Called by EntitySet when a child is removed. Only the child's reference to this row is
		/// cleared; the child object itself is not deleted here.
		/// </summary>
		private void detach_Historia_Persona_Proceso(Historia_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Persona_Proceso = null;
		}
		
		/// <summary>
		/// The same add path applies to Indicadores: adding to the set points the new item's
		/// Persona_Proceso at this row.
		/// </summary>
		private void attach_Indicadores(Indicadores entity)
		{
			this.SendPropertyChanging();
			entity.Persona_Proceso = this;
		}
		
		private void detach_Indicadores(Indicadores entity)
		{
			this.SendPropertyChanging();
			entity.Persona_Proceso = null;
		}
		
		private void attach_Persona_Proceso_Entrevista(Persona_Proceso_Entrevista entity)
		{
			this.SendPropertyChanging();
			entity.Persona_Proceso = this;
		}
		
		private void detach_Persona_Proceso_Entrevista(Persona_Proceso_Entrevista entity)
		{
			this.SendPropertyChanging();
			entity.Persona_Proceso = null;
		}
		
		private void attach_Persona_Proceso_Examen(Persona_Proceso_Examen entity)
		{
			this.SendPropertyChanging();
			entity.Persona_Proceso = this;
		}
		
		private void detach_Persona_Proceso_Examen(Persona_Proceso_Examen entity)
		{
			this.SendPropertyChanging();
			entity.Persona_Proceso = null;
		}
		
		/// <summary>
		/// Competency results follow the same rule: membership in the set and the child's back
		/// reference change together.
		/// </summary>
		private void attach_Resultado_Competencia_Persona_Proceso(Resultado_Competencia_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Persona_Proceso = this;
		}
		
		private void detach_Resultado_Competencia_Persona_Proceso(Resultado_Competencia_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Persona_Proceso = null;
		}
		
		private void attach_Resumen_Profesional_Seccion_Caracteristica(Resumen_Profesional_Seccion_Caracteristica entity)
		{
			this.SendPropertyChanging();
			entity.Persona_Proceso = this;
		}
		
		private void detach_Resumen_Profesional_Seccion_Caracteristica(Resumen_Profesional_Seccion_Caracteristica entity)
		{
			this.SendPropertyChanging();
			entity.Persona_Proceso = null;
		}
		
		private void attach_Resultado_Curso_Desarrollo_Personal(Resultado_Curso_Desarrollo_Personal entity)
		{
			this.SendPropertyChanging();
			entity.Persona_Proceso = this;
		}
		
		private void detach_Resultado_Curso_Desarrollo_Personal(Resultado_Curso_Desarrollo_Personal entity)
		{
			this.SendPropertyChanging();
			entity.Persona_Proceso = null;
		}
		
		/// <summary>
		/// Adding a technical course result through the set is enough; the child does not also need
		/// its back reference set by hand.
		/// </summary>
		private void attach_Resultado_Curso_Tecnico_Proceso(Resultado_Curso_Tecnico_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Persona_Proceso = this;
		}
		
		private void detach_Resultado_Curso_Tecnico_Proceso(Resultado_Curso_Tecnico_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Persona_Proceso = null;
		}
		
		private void attach_Resultado_Curso_Persona_Proceso(Resultado_Curso_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Persona_Proceso = this;
		}
		
		private void detach_Resultado_Curso_Persona_Proceso(Resultado_Curso_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Persona_Proceso = null;
		}
		
		private void attach_Resultado_Lectura_Persona_Proceso(Resultado_Lectura_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Persona_Proceso = this;
		}
		
		private void detach_Resultado_Lectura_Persona_Proceso(Resultado_Lectura_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Persona_Proceso = null;
		}
		
		private void attach_Resultado_Recomendacion_Persona_Proceso(Resultado_Recomendacion_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Persona_Proceso = this;
		}
		
		private void detach_Resultado_Recomendacion_Persona_Proceso(Resultado_Recomendacion_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Persona_Proceso = null;
		}
		
		/// <summary>
		/// Persona_Usuario children are linked the same way, and adding one raises PropertyChanging
		/// on this row before the link is made.
		/// </summary>
		private void attach_Persona_Usuario(Persona_Usuario entity)
		{
			this.SendPropertyChanging();
			entity.Persona_Proceso = this;
		}
		
		private void detach_Persona_Usuario(Persona_Usuario entity)
		{
			this.SendPropertyChanging();
			entity.Persona_Proceso = null;
		}
		
		private void attach_Resultado_Examen_Persona_Proceso(Resultado_Examen_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Persona_Proceso = this;
		}
		
		private void detach_Resultado_Examen_Persona_Proceso(Resultado_Examen_Persona_Proceso entity)
		{
			this.SendPropertyChanging();
			entity.Persona_Proceso = null;
		}
		
		/// <summary>
		/// PersonaProcesoPuestoEx children are wired like the others and are attached through the
		/// set's add path.
		/// </summary>
		private void attach_PersonaProcesoPuestoEx(PersonaProcesoPuestoEx entity)
		{
			this.SendPropertyChanging();
			entity.Persona_Proceso = this;
		}
		
		private void detach_PersonaProcesoPuestoEx(PersonaProcesoPuestoEx entity)
		{
			this.SendPropertyChanging();
			entity.Persona_Proceso = null;
		}
		
		/// <summary>
		/// The last attach callback, for Persona_Proceso_Bilingue: it notifies first, then links
		/// the child to this row.
		/// </summary>
		private void attach_Persona_Proceso_Bilingue(Persona_Proceso_Bilingue entity)
		{
			this.SendPropertyChanging();
			entity.Persona_Proceso = this;
		}
		
		/// <summary>
		/// The matching removal clears the bilingual child's back reference after notifying the
		/// tracker.
		/// </summary>
		private void detach_Persona_Proceso_Bilingue(Persona_Proceso_Bilingue entity)
		{
			this.SendPropertyChanging();
			entity.Persona_Proceso = null;
		}
	}
}
#pragma warning restore 1591
