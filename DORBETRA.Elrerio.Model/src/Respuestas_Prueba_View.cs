/*
 * Maps rows of the ElrerioUser.Respuestas_Prueba_View view onto plain objects for LINQ to SQL
 * queries. Each property is bound to one column through its Column attribute and private storage
 * field. Loading writes the fields directly, while the setters assign only on a changed value and
 * raise no notifications. No IsPrimaryKey column is declared, so these objects serve only as query
 * results.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Respuestas_Prueba_View")]
	public class Respuestas_Prueba_View
	{
		
		/// <summary>
		/// The two NOT NULL Int columns map to plain int. A null from the view for either one would
		/// make materialization throw.
		/// </summary>
		private int _id_respuestas_prueba;
		
		private int _id_preguntas_prueba;
		
		private System.Nullable<long> _id_texto;
		
		private System.Nullable<int> _posicionamiento;
		
		private System.Nullable<long> _id_texto_url_imagen;
		
		private string _respuesta_descripcion;
		
		private string _url_imagen;
		
		private System.Nullable<int> _id_idioma;

    /// <summary>
    /// LINQ to SQL creates instances through this parameterless constructor before writing the
    /// storage fields.
    /// </summary>
    public Respuestas_Prueba_View()
    {
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_respuestas_prueba", DbType="Int NOT NULL")]
		public int id_respuestas_prueba
		{
			get
			{
				return this._id_respuestas_prueba;
			}
			set
			{
				if ((this._id_respuestas_prueba != value))
				{
					this._id_respuestas_prueba = value;
				}
			}
		}
		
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
		
		/// <summary>
		/// posicionamiento is int? here, so a row without a position loads as null rather than 0.
		/// </summary>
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
		
		/// <summary>
		/// respuesta_descripcion and url_imagen are NVarChar, so they hold Unicode text capped at
		/// 4000 and 1024 characters by the column types. The setters do no length check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_respuesta_descripcion", DbType="NVarChar(4000)")]
		public string respuesta_descripcion
		{
			get
			{
				return this._respuesta_descripcion;
			}
			set
			{
				if ((this._respuesta_descripcion != value))
				{
					this._respuesta_descripcion = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_idioma", DbType="Int")]
		public System.Nullable<int> id_idioma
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
	}
}
