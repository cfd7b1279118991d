/*
 * Holds one row of the ElrerioUser.Preguntas_Prueba_View view as a LINQ to SQL result object.
 * Every property passes straight through to its backing field: a setter only stores a value that
 * differs, and the class raises no change notifications. No column is marked as a primary key, so
 * the DataContext treats these objects as read-only query results and not as tracked entities for
 * inserts, updates or deletes.
 */
#pragma warning disable 1591

namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// Maps the class to a database object named as a view; a query through the DataContext yields
	/// one instance per row.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Preguntas_Prueba_View")]
	public class Preguntas_Prueba_View
	{

		private int _id_preguntas_prueba;

		private int _id_cuestionario;

		/// <summary>
		/// BigInt columns map to long?, unlike the int ids beside them; null means the row has no
		/// value here.
		/// </summary>
		private System.Nullable<long> _id_texto;

		private System.Nullable<int> _id_tipo_pregunta;

		private System.Nullable<int> _posicionamiento;

		private System.Nullable<bool> _isDemo;

		private System.Nullable<long> _id_texto_url_imagen;

		private System.Nullable<int> _id_seccion_cuestionario;

		private string _pregunta_descripcion;

		private string _url_imagen;

		private int _id_idioma;

		/// <summary>
		/// Declared as Int rather than Bit, so callers get an int? instead of a bool? and must
		/// compare it as a number; null stays distinct from 0.
		/// </summary>
		private System.Nullable<int> _IsBinary;

		/// <summary>
		/// Nullable count; null is distinct from 0, and nothing in this class supplies a default.
		/// </summary>
		private System.Nullable<int> _respuestas_requeridas;

		/// <summary>
		/// Raw image bytes wrapped in the LINQ to SQL Binary type; the field is null when the
		/// column is NULL.
		/// </summary>
		private System.Data.Linq.Binary _imagen;

		public Preguntas_Prueba_View()
		{
		}

		/// <summary>
		/// A NOT NULL column mapped to a non-nullable int; none of the columns in this class
		/// carries IsPrimaryKey.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_preguntas_prueba", DbType="Int NOT NULL")]
		public int id_preguntas_prueba
		{
			get
			{
				return this._id_preguntas_prueba;
			}
			set
			{
				if ((this._id_preguntas_prueba != value))
				{
					this._id_preguntas_prueba = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_cuestionario", DbType="Int NOT NULL")]
		public int id_cuestionario
		{
			get
			{
				return this._id_cuestionario;
			}
			set
			{
				if ((this._id_cuestionario != value))
				{
					this._id_cuestionario = value;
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
					this._id_texto = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_tipo_pregunta", DbType="Int")]
		public System.Nullable<int> id_tipo_pregunta
		{
			get
			{
				return this._id_tipo_pregunta;
			}
			set
			{
				if ((this._id_tipo_pregunta != value))
				{
					this._id_tipo_pregunta = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_posicionamiento", DbType="Int")]
		public System.Nullable<int> posicionamiento
		{
			get
			{
				return this._posicionamiento;
			}
			set
			{
				if ((this._posicionamiento != value))
				{
					this._posicionamiento = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isDemo", DbType="Bit")]
		public System.Nullable<bool> isDemo
		{
			get
			{
				return this._isDemo;
			}
			set
			{
				if ((this._isDemo != value))
				{
					this._isDemo = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto_url_imagen", DbType="BigInt")]
		public System.Nullable<long> id_texto_url_imagen
		{
			get
			{
				return this._id_texto_url_imagen;
			}
			set
			{
				if ((this._id_texto_url_imagen != value))
				{
					this._id_texto_url_imagen = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_seccion_cuestionario", DbType="Int")]
		public System.Nullable<int> id_seccion_cuestionario
		{
			get
			{
				return this._id_seccion_cuestionario;
			}
			set
			{
				if ((this._id_seccion_cuestionario != value))
				{
					this._id_seccion_cuestionario = value;
				}
			}
		}

		/// <summary>
		/// VarChar(8000) is non-Unicode, while url_imagen below is NVarChar(1024), so text stored
		/// through this column can lose characters outside the database code page.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pregunta_descripcion", DbType="VarChar(8000)")]
		public string pregunta_descripcion
		{
			get
			{
				return this._pregunta_descripcion;
			}
			set
			{
				if ((this._pregunta_descripcion != value))
				{
					this._pregunta_descripcion = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_url_imagen", DbType="NVarChar(1024)")]
		public string url_imagen
		{
			get
			{
				return this._url_imagen;
			}
			set
			{
				if ((this._url_imagen != value))
				{
					this._url_imagen = value;
				}
			}
		}

		/// <summary>
		/// A NOT NULL int like the two ids above it; a NULL coming from the view would fail when
		/// the row is filled into this non-nullable property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_idioma", DbType="Int NOT NULL")]
		public int id_idioma
		{
			get
			{
				return this._id_idioma;
			}
			set
			{
				if ((this._id_idioma != value))
				{
					this._id_idioma = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsBinary", DbType="Int")]
		public System.Nullable<int> IsBinary
		{
			get
			{
				return this._IsBinary;
			}
			set
			{
				if ((this._IsBinary != value))
				{
					this._IsBinary = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_respuestas_requeridas", DbType="Int")]
		public System.Nullable<int> respuestas_requeridas
		{
			get
			{
				return this._respuestas_requeridas;
			}
			set
			{
				if ((this._respuestas_requeridas != value))
				{
					this._respuestas_requeridas = value;
				}
			}
		}

		/// <summary>
		/// UpdateCheck.Never keeps this possibly large column out of the optimistic-concurrency
		/// comparisons in any generated update SQL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_imagen", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary imagen
		{
			get
			{
				return this._imagen;
			}
			set
			{
				if ((this._imagen != value))
				{
					this._imagen = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
