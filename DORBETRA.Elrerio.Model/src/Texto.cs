/*
 * Maps one row of the ElrerioUser.Texto table for LINQ to SQL. The row has a bigint key and an
 * optional identifier string, plus 25 child collections, one for each foreign key in other tables
 * that points at id_texto. Scalar setters raise PropertyChanging before the field changes and
 * PropertyChanged after it, so a change tracker can record the old value first. Each child
 * collection is an EntitySet built with an attach handler and a detach handler. These point the
 * child's matching back-reference property at this row when the child is added, and clear it when
 * the child is removed. Where several collections hold the same child type, each handler writes a
 * different back-reference (Texto, Texto1 or Texto2), chosen to match the foreign-key column named
 * in the association.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System;
namespace DORBETRA.Elrerio.Model
{
	/// <summary>
	/// One row of ElrerioUser.Texto. Many tables refer to it, some through more than one column,
	/// so one child type can appear in several sets here, each bound to a different foreign key.
	/// </summary>
	[Table(Name="ElrerioUser.Texto")]
	public class Texto : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared by every PropertyChanging notification from this class, so raising it allocates
		/// nothing. Its empty property name means the event never says which property is about to
		/// change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		/// <summary>
		/// Backing field for the primary key. It is written only through the id_texto setter, so
		/// notifications fire.
		/// </summary>
		private long _id_texto;
		/// <summary>
		/// Backing field for the nullable VarChar(255) identifier column. It stays null until it is
		/// assigned or loaded.
		/// </summary>
		private string _identificador;
		/// <summary>
		/// Backing stores for the child collections. Each is created once in the constructor and
		/// never replaced; the public setters only refill them through Assign.
		/// </summary>
		private EntitySet<Interpretaciones_Raven> _Interpretaciones_Raven;
		private EntitySet<Preguntas_prueba> _Preguntas_prueba;
		private EntitySet<Rangos_Interpretaciones_MMPI> _Rangos_Interpretaciones_MMPI;
		private EntitySet<Rangos_percentil> _Rangos_percentil;
		private EntitySet<Texto_idioma> _Texto_idioma;
		private EntitySet<Puesto> _Puesto;
		private EntitySet<Rangos_Prueba> _Rangos_Prueba;
		private EntitySet<Descriptor_Competencia> _Descriptor_Competencia;
		private EntitySet<Interpretacion_Competencias> _Interpretacion_Competencias;
		/// <summary>
		/// Second set of Interpretacion_Competencias, keyed on id_texto_evaluado, while the set
		/// above is keyed on id_texto_empresa.
		/// </summary>
		private EntitySet<Interpretacion_Competencias> _Interpretacion_Competencias1;
		private EntitySet<Var_Competencias> _Var_Competencias;
		/// <summary>
		/// Second set of Var_Competencias, keyed on id_texto, while _Var_Competencias is keyed on
		/// id_texto_desc.
		/// </summary>
		private EntitySet<Var_Competencias> _Var_Competencias1;
		private EntitySet<Recomendacion_Desarrollo> _Recomendacion_Desarrollo;
		/// <summary>
		/// Keyed on id_texto_eval, while _Recomendacion_Desarrollo is keyed on id_texto_emp.
		/// </summary>
		private EntitySet<Recomendacion_Desarrollo> _Recomendacion_Desarrollo1;
		private EntitySet<Interpretaciones_WON> _Interpretaciones_WON;
		private EntitySet<Prueba> _Prueba;
		/// <summary>
		/// The three Prueba sets differ only by foreign key: id_texto_desc, id_texto_nombre and
		/// id_texto_nomestudio in that order.
		/// </summary>
		private EntitySet<Prueba> _Prueba1;
		private EntitySet<Prueba> _Prueba2;
		private EntitySet<Color_Detalle> _Color_Detalle;
		/// <summary>
		/// The three Color_Detalle sets are keyed on id_texto, id_texto_descripcion and
		/// id_texto_nombre_color in that order.
		/// </summary>
		private EntitySet<Color_Detalle> _Color_Detalle1;
		private EntitySet<Color_Detalle> _Color_Detalle2;
		private EntitySet<Carreras> _Carreras;
		private EntitySet<Escolaridad> _Escolaridad;
		private EntitySet<Nivel_Desarrollo> _Nivel_Desarrollo;
		private EntitySet<Empresa_Parametros_Empresa> _Empresa_Parametros_Empresa;
		/// <summary>
		/// Builds every child set with its own add and remove callbacks. The sets exist before any
		/// property is read, so the getters below never return null.
		/// </summary>
		public Texto()
		{
			// Every line in this block follows one pattern: the first delegate runs when an entity
			// is added to the set, and the second runs when one is removed. Swapping in another
			// set's handlers would update the wrong back-reference on the child.
			this._Interpretaciones_Raven = new EntitySet<Interpretaciones_Raven>(new Action<Interpretaciones_Raven>(this.attach_Interpretaciones_Raven), new Action<Interpretaciones_Raven>(this.detach_Interpretaciones_Raven));
			this._Preguntas_prueba = new EntitySet<Preguntas_prueba>(new Action<Preguntas_prueba>(this.attach_Preguntas_prueba), new Action<Preguntas_prueba>(this.detach_Preguntas_prueba));
			this._Rangos_Interpretaciones_MMPI = new EntitySet<Rangos_Interpretaciones_MMPI>(new Action<Rangos_Interpretaciones_MMPI>(this.attach_Rangos_Interpretaciones_MMPI), new Action<Rangos_Interpretaciones_MMPI>(this.detach_Rangos_Interpretaciones_MMPI));
			this._Rangos_percentil = new EntitySet<Rangos_percentil>(new Action<Rangos_percentil>(this.attach_Rangos_percentil), new Action<Rangos_percentil>(this.detach_Rangos_percentil));
			this._Texto_idioma = new EntitySet<Texto_idioma>(new Action<Texto_idioma>(this.attach_Texto_idioma), new Action<Texto_idioma>(this.detach_Texto_idioma));
			this._Puesto = new EntitySet<Puesto>(new Action<Puesto>(this.attach_Puesto), new Action<Puesto>(this.detach_Puesto));
			this._Rangos_Prueba = new EntitySet<Rangos_Prueba>(new Action<Rangos_Prueba>(this.attach_Rangos_Prueba), new Action<Rangos_Prueba>(this.detach_Rangos_Prueba));
			this._Descriptor_Competencia = new EntitySet<Descriptor_Competencia>(new Action<Descriptor_Competencia>(this.attach_Descriptor_Competencia), new Action<Descriptor_Competencia>(this.detach_Descriptor_Competencia));
			this._Interpretacion_Competencias = new EntitySet<Interpretacion_Competencias>(new Action<Interpretacion_Competencias>(this.attach_Interpretacion_Competencias), new Action<Interpretacion_Competencias>(this.detach_Interpretacion_Competencias));
			this._Interpretacion_Competencias1 = new EntitySet<Interpretacion_Competencias>(new Action<Interpretacion_Competencias>(this.attach_Interpretacion_Competencias1), new Action<Interpretacion_Competencias>(this.detach_Interpretacion_Competencias1));
			this._Var_Competencias = new EntitySet<Var_Competencias>(new Action<Var_Competencias>(this.attach_Var_Competencias), new Action<Var_Competencias>(this.detach_Var_Competencias));
			this._Var_Competencias1 = new EntitySet<Var_Competencias>(new Action<Var_Competencias>(this.attach_Var_Competencias1), new Action<Var_Competencias>(this.detach_Var_Competencias1));
			this._Recomendacion_Desarrollo = new EntitySet<Recomendacion_Desarrollo>(new Action<Recomendacion_Desarrollo>(this.attach_Recomendacion_Desarrollo), new Action<Recomendacion_Desarrollo>(this.detach_Recomendacion_Desarrollo));
			this._Recomendacion_Desarrollo1 = new EntitySet<Recomendacion_Desarrollo>(new Action<Recomendacion_Desarrollo>(this.attach_Recomendacion_Desarrollo1), new Action<Recomendacion_Desarrollo>(this.detach_Recomendacion_Desarrollo1));
			this._Interpretaciones_WON = new EntitySet<Interpretaciones_WON>(new Action<Interpretaciones_WON>(this.attach_Interpretaciones_WON), new Action<Interpretaciones_WON>(this.detach_Interpretaciones_WON));
			this._Prueba = new EntitySet<Prueba>(new Action<Prueba>(this.attach_Prueba), new Action<Prueba>(this.detach_Prueba));
			this._Prueba1 = new EntitySet<Prueba>(new Action<Prueba>(this.attach_Prueba1), new Action<Prueba>(this.detach_Prueba1));
			this._Prueba2 = new EntitySet<Prueba>(new Action<Prueba>(this.attach_Prueba2), new Action<Prueba>(this.detach_Prueba2));
			this._Color_Detalle = new EntitySet<Color_Detalle>(new Action<Color_Detalle>(this.attach_Color_Detalle), new Action<Color_Detalle>(this.detach_Color_Detalle));
			this._Color_Detalle1 = new EntitySet<Color_Detalle>(new Action<Color_Detalle>(this.attach_Color_Detalle1), new Action<Color_Detalle>(this.detach_Color_Detalle1));
			this._Color_Detalle2 = new EntitySet<Color_Detalle>(new Action<Color_Detalle>(this.attach_Color_Detalle2), new Action<Color_Detalle>(this.detach_Color_Detalle2));
			this._Carreras = new EntitySet<Carreras>(new Action<Carreras>(this.attach_Carreras), new Action<Carreras>(this.detach_Carreras));
			this._Escolaridad = new EntitySet<Escolaridad>(new Action<Escolaridad>(this.attach_Escolaridad), new Action<Escolaridad>(this.detach_Escolaridad));
			this._Nivel_Desarrollo = new EntitySet<Nivel_Desarrollo>(new Action<Nivel_Desarrollo>(this.attach_Nivel_Desarrollo), new Action<Nivel_Desarrollo>(this.detach_Nivel_Desarrollo));
			this._Empresa_Parametros_Empresa = new EntitySet<Empresa_Parametros_Empresa>(new Action<Empresa_Parametros_Empresa>(this.attach_Empresa_Parametros_Empresa), new Action<Empresa_Parametros_Empresa>(this.detach_Empresa_Parametros_Empresa));
		}
		/// <summary>
		/// Primary key, stored as a non-null bigint. Every association below uses it as ThisKey, so
		/// changing it alters which child rows match this one.
		/// </summary>
		[Column(Storage="_id_texto", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
		public long id_texto
		{
			get
			{
				return this._id_texto;
			}
			set
			{
				// Assigning the current value is a no-op. For example, setting 5 when the key is
				// already 5 raises no events, while setting 6 raises PropertyChanging, stores 6,
				// then raises PropertyChanged with "id_texto".
				if ((this._id_texto != value))
				{
					// Raised before the field is overwritten, so a listener can still read the old
					// value.
					this.SendPropertyChanging();
					this._id_texto = value;
					this.SendPropertyChanged("id_texto");
				}
			}
		}
		/// <summary>
		/// The column allows NULL, and null is a valid value here. The != comparison below compares
		/// string contents, so assigning an equal but distinct string raises no events.
		/// </summary>
		[Column(Storage="_identificador", DbType="VarChar(255)")]
		public string identificador
		{
			get
			{
				return this._identificador;
			}
			set
			{
				if ((this._identificador != value))
				{
					this.SendPropertyChanging();
					this._identificador = value;
					this.SendPropertyChanged("identificador");
				}
			}
		}
		/// <summary>
		/// ThisKey is this row's id_texto and OtherKey names the child's column that holds it. The
		/// same layout applies to every association in this class.
		/// </summary>
		[Association(Name="Texto_Interpretaciones_Raven", Storage="_Interpretaciones_Raven", ThisKey="id_texto", OtherKey="id_texto")]
		public EntitySet<Interpretaciones_Raven> Interpretaciones_Raven
		{
			get
			{
				return this._Interpretaciones_Raven;
			}
			set
			{
				// Assign replaces the whole contents of the set with the given sequence, instead
				// of swapping the EntitySet instance. Entities leaving the set pass through the
				// detach handler, and entities entering it pass through the attach handler.
				this._Interpretaciones_Raven.Assign(value);
			}
		}
		[Association(Name="Texto_Preguntas_prueba", Storage="_Preguntas_prueba", ThisKey="id_texto", OtherKey="id_texto")]
		public EntitySet<Preguntas_prueba> Preguntas_prueba
		{
			get
			{
				return this._Preguntas_prueba;
			}
			set
			{
				this._Preguntas_prueba.Assign(value);
			}
		}
		[Association(Name="Texto_Rangos_Interpretaciones_MMPI", Storage="_Rangos_Interpretaciones_MMPI", ThisKey="id_texto", OtherKey="id_texto")]
		public EntitySet<Rangos_Interpretaciones_MMPI> Rangos_Interpretaciones_MMPI
		{
			get
			{
				return this._Rangos_Interpretaciones_MMPI;
			}
			set
			{
				this._Rangos_Interpretaciones_MMPI.Assign(value);
			}
		}
		[Association(Name="Texto_Rangos_percentil", Storage="_Rangos_percentil", ThisKey="id_texto", OtherKey="id_texto")]
		public EntitySet<Rangos_percentil> Rangos_percentil
		{
			get
			{
				return this._Rangos_percentil;
			}
			set
			{
				this._Rangos_percentil.Assign(value);
			}
		}
		/// <summary>
		/// The foreign key is the child's id_texto, but the attach and detach handlers for this set
		/// write the child's Texto1 property, not Texto.
		/// </summary>
		[Association(Name="Texto_Texto_idioma", Storage="_Texto_idioma", ThisKey="id_texto", OtherKey="id_texto")]
		public EntitySet<Texto_idioma> Texto_idioma
		{
			get
			{
				return this._Texto_idioma;
			}
			set
			{
				this._Texto_idioma.Assign(value);
			}
		}
		[Association(Name="Texto_Puesto", Storage="_Puesto", ThisKey="id_texto", OtherKey="id_texto")]
		public EntitySet<Puesto> Puesto
		{
			get
			{
				return this._Puesto;
			}
			set
			{
				this._Puesto.Assign(value);
			}
		}
		[Association(Name="Texto_Rangos_Prueba", Storage="_Rangos_Prueba", ThisKey="id_texto", OtherKey="id_texto")]
		public EntitySet<Rangos_Prueba> Rangos_Prueba
		{
			get
			{
				return this._Rangos_Prueba;
			}
			set
			{
				this._Rangos_Prueba.Assign(value);
			}
		}
		[Association(Name="Texto_Descriptor_Competencia", Storage="_Descriptor_Competencia", ThisKey="id_texto", OtherKey="id_texto")]
		public EntitySet<Descriptor_Competencia> Descriptor_Competencia
		{
			get
			{
				return this._Descriptor_Competencia;
			}
			set
			{
				this._Descriptor_Competencia.Assign(value);
			}
		}
		/// <summary>
		/// Matches children whose id_texto_empresa equals this key. The handlers write the child's
		/// Texto property.
		/// </summary>
		[Association(Name="Texto_Interpretacion_Competencias", Storage="_Interpretacion_Competencias", ThisKey="id_texto", OtherKey="id_texto_empresa")]
		public EntitySet<Interpretacion_Competencias> Interpretacion_Competencias
		{
			get
			{
				return this._Interpretacion_Competencias;
			}
			set
			{
				this._Interpretacion_Competencias.Assign(value);
			}
		}
		/// <summary>
		/// Matches children by id_texto_evaluado. The handlers write the child's Texto1, so a child
		/// can belong to this set and the previous one through different columns.
		/// </summary>
		[Association(Name="Texto_Interpretacion_Competencias1", Storage="_Interpretacion_Competencias1", ThisKey="id_texto", OtherKey="id_texto_evaluado")]
		public EntitySet<Interpretacion_Competencias> Interpretacion_Competencias1
		{
			get
			{
				return this._Interpretacion_Competencias1;
			}
			set
			{
				this._Interpretacion_Competencias1.Assign(value);
			}
		}
		/// <summary>
		/// Matches by id_texto_desc and writes the child's Texto. Var_Competencias1 uses the
		/// child's id_texto and Texto1 instead.
		/// </summary>
		[Association(Name="Texto_Var_Competencias", Storage="_Var_Competencias", ThisKey="id_texto", OtherKey="id_texto_desc")]
		public EntitySet<Var_Competencias> Var_Competencias
		{
			get
			{
				return this._Var_Competencias;
			}
			set
			{
				this._Var_Competencias.Assign(value);
			}
		}
		[Association(Name="Texto_Var_Competencias1", Storage="_Var_Competencias1", ThisKey="id_texto", OtherKey="id_texto")]
		public EntitySet<Var_Competencias> Var_Competencias1
		{
			get
			{
				return this._Var_Competencias1;
			}
			set
			{
				this._Var_Competencias1.Assign(value);
			}
		}
		/// <summary>
		/// Matches by id_texto_emp and writes the child's Texto, while Recomendacion_Desarrollo1
		/// matches id_texto_eval and writes Texto1.
		/// </summary>
		[Association(Name="Texto_Recomendacion_Desarrollo", Storage="_Recomendacion_Desarrollo", ThisKey="id_texto", OtherKey="id_texto_emp")]
		public EntitySet<Recomendacion_Desarrollo> Recomendacion_Desarrollo
		{
			get
			{
				return this._Recomendacion_Desarrollo;
			}
			set
			{
				this._Recomendacion_Desarrollo.Assign(value);
			}
		}
		[Association(Name="Texto_Recomendacion_Desarrollo1", Storage="_Recomendacion_Desarrollo1", ThisKey="id_texto", OtherKey="id_texto_eval")]
		public EntitySet<Recomendacion_Desarrollo> Recomendacion_Desarrollo1
		{
			get
			{
				return this._Recomendacion_Desarrollo1;
			}
			set
			{
				this._Recomendacion_Desarrollo1.Assign(value);
			}
		}
		[Association(Name="Texto_Interpretaciones_WON", Storage="_Interpretaciones_WON", ThisKey="id_texto", OtherKey="id_texto")]
		public EntitySet<Interpretaciones_WON> Interpretaciones_WON
		{
			get
			{
				return this._Interpretaciones_WON;
			}
			set
			{
				this._Interpretaciones_WON.Assign(value);
			}
		}
		/// <summary>
		/// Matches by id_texto_desc, and the handlers write the child's Texto.
		/// </summary>
		[Association(Name="Texto_Prueba", Storage="_Prueba", ThisKey="id_texto", OtherKey="id_texto_desc")]
		public EntitySet<Prueba> Prueba
		{
			get
			{
				return this._Prueba;
			}
			set
			{
				this._Prueba.Assign(value);
			}
		}
		/// <summary>
		/// Matches by id_texto_nombre, and the handlers write the child's Texto1.
		/// </summary>
		[Association(Name="Texto_Prueba1", Storage="_Prueba1", ThisKey="id_texto", OtherKey="id_texto_nombre")]
		public EntitySet<Prueba> Prueba1
		{
			get
			{
				return this._Prueba1;
			}
			set
			{
				this._Prueba1.Assign(value);
			}
		}
		/// <summary>
		/// Matches by id_texto_nomestudio, and the handlers write the child's Texto2.
		/// </summary>
		[Association(Name="Texto_Prueba2", Storage="_Prueba2", ThisKey="id_texto", OtherKey="id_texto_nomestudio")]
		public EntitySet<Prueba> Prueba2
		{
			get
			{
				return this._Prueba2;
			}
			set
			{
				this._Prueba2.Assign(value);
			}
		}
		/// <summary>
		/// Matches by the child's id_texto, and the handlers write the child's Texto.
		/// </summary>
		[Association(Name="Texto_Color_Detalle", Storage="_Color_Detalle", ThisKey="id_texto", OtherKey="id_texto")]
		public EntitySet<Color_Detalle> Color_Detalle
		{
			get
			{
				return this._Color_Detalle;
			}
			set
			{
				this._Color_Detalle.Assign(value);
			}
		}
		/// <summary>
		/// Matches by id_texto_descripcion, and the handlers write the child's Texto1.
		/// </summary>
		[Association(Name="Texto_Color_Detalle1", Storage="_Color_Detalle1", ThisKey="id_texto", OtherKey="id_texto_descripcion")]
		public EntitySet<Color_Detalle> Color_Detalle1
		{
			get
			{
				return this._Color_Detalle1;
			}
			set
			{
				this._Color_Detalle1.Assign(value);
			}
		}
		/// <summary>
		/// Matches by id_texto_nombre_color, and the handlers write the child's Texto2.
		/// </summary>
		[Association(Name="Texto_Color_Detalle2", Storage="_Color_Detalle2", ThisKey="id_texto", OtherKey="id_texto_nombre_color")]
		public EntitySet<Color_Detalle> Color_Detalle2
		{
			get
			{
				return this._Color_Detalle2;
			}
			set
			{
				this._Color_Detalle2.Assign(value);
			}
		}
		[Association(Name="Texto_Carreras", Storage="_Carreras", ThisKey="id_texto", OtherKey="id_texto")]
		public EntitySet<Carreras> Carreras
		{
			get
			{
				return this._Carreras;
			}
			set
			{
				this._Carreras.Assign(value);
			}
		}
		/// <summary>
		/// Unlike most sets here, the child column is id_texto_esc, though the handlers still write
		/// the child's Texto.
		/// </summary>
		[Association(Name="Texto_Escolaridad", Storage="_Escolaridad", ThisKey="id_texto", OtherKey="id_texto_esc")]
		public EntitySet<Escolaridad> Escolaridad
		{
			get
			{
				return this._Escolaridad;
			}
			set
			{
				this._Escolaridad.Assign(value);
			}
		}
		[Association(Name="Texto_Nivel_Desarrollo", Storage="_Nivel_Desarrollo", ThisKey="id_texto", OtherKey="id_texto")]
		public EntitySet<Nivel_Desarrollo> Nivel_Desarrollo
		{
			get
			{
				return this._Nivel_Desarrollo;
			}
			set
			{
				this._Nivel_Desarrollo.Assign(value);
			}
		}
		[Association(Name="Texto_Empresa_Parametros_Empresa", Storage="_Empresa_Parametros_Empresa", ThisKey="id_texto", OtherKey="id_texto")]
		public EntitySet<Empresa_Parametros_Empresa> Empresa_Parametros_Empresa
		{
			get
			{
				return this._Empresa_Parametros_Empresa;
			}
			set
			{
				this._Empresa_Parametros_Empresa.Assign(value);
			}
		}
		/// <summary>
		/// Raised by the scalar setters and by every attach and detach handler, always with an
		/// empty property name.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		/// <summary>
		/// Raised only by the scalar setters, after the new value is stored. Adding or removing
		/// children raises only PropertyChanging.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Virtual, so a subclass can add work. The scalar setters and the attach and detach
		/// handlers all go through this method.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers nothing is raised, so a Texto used outside any tracker just
			// updates its fields.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		/// <summary>
		/// Receives the literal property name from each setter. Renaming a property without
		/// updating that string makes listeners see a name that no longer exists.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object is created on each call, because the name changes with each
				// call, unlike the shared changing args.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		/// <summary>
		/// Runs when an entity is added to Interpretaciones_Raven. It announces a pending change on
		/// this row first, then points the child's Texto at this row. Every attach handler below
		/// follows the same two steps.
		/// </summary>
		private void attach_Interpretaciones_Raven(Interpretaciones_Raven entity)
		{
			this.SendPropertyChanging();
			entity.Texto = this;
		}
		/// <summary>
		/// Runs on removal. It clears the child's Texto to null instead of pointing it at another
		/// row, so a removed child is left with no Texto reference.
		/// </summary>
		private void detach_Interpretaciones_Raven(Interpretaciones_Raven entity)
		{
			this.SendPropertyChanging();
			entity.Texto = null;
		}
		private void attach_Preguntas_prueba(Preguntas_prueba entity)
		{
			this.SendPropertyChanging();
			entity.Texto = this;
		}
		private void detach_Preguntas_prueba(Preguntas_prueba entity)
		{
			this.SendPropertyChanging();
			entity.Texto = null;
		}
		private void attach_Rangos_Interpretaciones_MMPI(Rangos_Interpretaciones_MMPI entity)
		{
			this.SendPropertyChanging();
			entity.Texto = this;
		}
		private void detach_Rangos_Interpretaciones_MMPI(Rangos_Interpretaciones_MMPI entity)
		{
			this.SendPropertyChanging();
			entity.Texto = null;
		}
		private void attach_Rangos_percentil(Rangos_percentil entity)
		{
			this.SendPropertyChanging();
			entity.Texto = this;
		}
		private void detach_Rangos_percentil(Rangos_percentil entity)
		{
			this.SendPropertyChanging();
			entity.Texto = null;
		}
		/// <summary>
		/// Texto_idioma's back-reference from this set is Texto1, so these handlers write Texto1
		/// even though the association key is id_texto.
		/// </summary>
		private void attach_Texto_idioma(Texto_idioma entity)
		{
			this.SendPropertyChanging();
			entity.Texto1 = this;
		}
		private void detach_Texto_idioma(Texto_idioma entity)
		{
			this.SendPropertyChanging();
			entity.Texto1 = null;
		}
		private void attach_Puesto(Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Texto = this;
		}
		private void detach_Puesto(Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Texto = null;
		}
		private void attach_Rangos_Prueba(Rangos_Prueba entity)
		{
			this.SendPropertyChanging();
			entity.Texto = this;
		}
		private void detach_Rangos_Prueba(Rangos_Prueba entity)
		{
			this.SendPropertyChanging();
			entity.Texto = null;
		}
		private void attach_Descriptor_Competencia(Descriptor_Competencia entity)
		{
			this.SendPropertyChanging();
			entity.Texto = this;
		}
		private void detach_Descriptor_Competencia(Descriptor_Competencia entity)
		{
			this.SendPropertyChanging();
			entity.Texto = null;
		}
		private void attach_Interpretacion_Competencias(Interpretacion_Competencias entity)
		{
			this.SendPropertyChanging();
			entity.Texto = this;
		}
		private void detach_Interpretacion_Competencias(Interpretacion_Competencias entity)
		{
			this.SendPropertyChanging();
			entity.Texto = null;
		}
		/// <summary>
		/// Pairs with the set keyed on id_texto_evaluado. It writes Texto1 so that the child's
		/// Texto reference, used for id_texto_empresa, is left alone.
		/// </summary>
		private void attach_Interpretacion_Competencias1(Interpretacion_Competencias entity)
		{
			this.SendPropertyChanging();
			entity.Texto1 = this;
		}
		private void detach_Interpretacion_Competencias1(Interpretacion_Competencias entity)
		{
			this.SendPropertyChanging();
			entity.Texto1 = null;
		}
		private void attach_Var_Competencias(Var_Competencias entity)
		{
			this.SendPropertyChanging();
			entity.Texto = this;
		}
		private void detach_Var_Competencias(Var_Competencias entity)
		{
			this.SendPropertyChanging();
			entity.Texto = null;
		}
		/// <summary>
		/// Pairs with the Var_Competencias1 set keyed on id_texto. It writes Texto1 and leaves
		/// Texto, used for id_texto_desc, alone.
		/// </summary>
		private void attach_Var_Competencias1(Var_Competencias entity)
		{
			this.SendPropertyChanging();
			entity.Texto1 = this;
		}
		private void detach_Var_Competencias1(Var_Competencias entity)
		{
			this.SendPropertyChanging();
			entity.Texto1 = null;
		}
		private void attach_Recomendacion_Desarrollo(Recomendacion_Desarrollo entity)
		{
			this.SendPropertyChanging();
			entity.Texto = this;
		}
		private void detach_Recomendacion_Desarrollo(Recomendacion_Desarrollo entity)
		{
			this.SendPropertyChanging();
			entity.Texto = null;
		}
		/// <summary>
		/// Pairs with the set keyed on id_texto_eval. It writes Texto1 and leaves the id_texto_emp
		/// reference, Texto, unchanged.
		/// </summary>
		private void attach_Recomendacion_Desarrollo1(Recomendacion_Desarrollo entity)
		{
			this.SendPropertyChanging();
			entity.Texto1 = this;
		}
		private void detach_Recomendacion_Desarrollo1(Recomendacion_Desarrollo entity)
		{
			this.SendPropertyChanging();
			entity.Texto1 = null;
		}
		private void attach_Interpretaciones_WON(Interpretaciones_WON entity)
		{
			this.SendPropertyChanging();
			entity.Texto = this;
		}
		private void detach_Interpretaciones_WON(Interpretaciones_WON entity)
		{
			this.SendPropertyChanging();
			entity.Texto = null;
		}
		private void attach_Prueba(Prueba entity)
		{
			this.SendPropertyChanging();
			entity.Texto = this;
		}
		private void detach_Prueba(Prueba entity)
		{
			this.SendPropertyChanging();
			entity.Texto = null;
		}
		/// <summary>
		/// Pairs with Prueba1, keyed on id_texto_nombre. Only Texto1 changes, so the child's other
		/// two references are left alone.
		/// </summary>
		private void attach_Prueba1(Prueba entity)
		{
			this.SendPropertyChanging();
			entity.Texto1 = this;
		}
		private void detach_Prueba1(Prueba entity)
		{
			this.SendPropertyChanging();
			entity.Texto1 = null;
		}
		/// <summary>
		/// Pairs with Prueba2, keyed on id_texto_nomestudio, and writes Texto2.
		/// </summary>
		private void attach_Prueba2(Prueba entity)
		{
			this.SendPropertyChanging();
			entity.Texto2 = this;
		}
		private void detach_Prueba2(Prueba entity)
		{
			this.SendPropertyChanging();
			entity.Texto2 = null;
		}
		private void attach_Color_Detalle(Color_Detalle entity)
		{
			this.SendPropertyChanging();
			entity.Texto = this;
		}
		private void detach_Color_Detalle(Color_Detalle entity)
		{
			this.SendPropertyChanging();
			entity.Texto = null;
		}
		/// <summary>
		/// Pairs with Color_Detalle1, keyed on id_texto_descripcion, and writes Texto1.
		/// </summary>
		private void attach_Color_Detalle1(Color_Detalle entity)
		{
			this.SendPropertyChanging();
			entity.Texto1 = this;
		}
		private void detach_Color_Detalle1(Color_Detalle entity)
		{
			this.SendPropertyChanging();
			entity.Texto1 = null;
		}
		/// <summary>
		/// Pairs with Color_Detalle2, keyed on id_texto_nombre_color, and writes Texto2.
		/// </summary>
		private void attach_Color_Detalle2(Color_Detalle entity)
		{
			this.SendPropertyChanging();
			entity.Texto2 = this;
		}
		private void detach_Color_Detalle2(Color_Detalle entity)
		{
			this.SendPropertyChanging();
			entity.Texto2 = null;
		}
		private void attach_Carreras(Carreras entity)
		{
			this.SendPropertyChanging();
			entity.Texto = this;
		}
		private void detach_Carreras(Carreras entity)
		{
			this.SendPropertyChanging();
			entity.Texto = null;
		}
		private void attach_Escolaridad(Escolaridad entity)
		{
			this.SendPropertyChanging();
			entity.Texto = this;
		}
		private void detach_Escolaridad(Escolaridad entity)
		{
			this.SendPropertyChanging();
			entity.Texto = null;
		}
		private void attach_Nivel_Desarrollo(Nivel_Desarrollo entity)
		{
			this.SendPropertyChanging();
			entity.Texto = this;
		}
		private void detach_Nivel_Desarrollo(Nivel_Desarrollo entity)
		{
			this.SendPropertyChanging();
			entity.Texto = null;
		}
		/// <summary>
		/// The last pair follows the same pattern for Empresa_Parametros_Empresa. It sets the
		/// child's Texto to this row on add and to null on removal, with a PropertyChanging notice
		/// raised first each time.
		/// </summary>
		private void attach_Empresa_Parametros_Empresa(Empresa_Parametros_Empresa entity)
		{
			this.SendPropertyChanging();
			entity.Texto = this;
		}
		private void detach_Empresa_Parametros_Empresa(Empresa_Parametros_Empresa entity)
		{
			this.SendPropertyChanging();
			entity.Texto = null;
		}
	}
}
#pragma warning restore 1591
