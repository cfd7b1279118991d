/*
 * Carries one row of the ElrerioUser.PruebasPermitidas_View view, with several id columns, text
 * columns and nullable order, status, count and time columns. Each property only copies a
 * differing value into its backing field. Nothing raises change notifications and no column is
 * marked as a primary key, so LINQ to SQL uses these objects for reading rather than for tracked
 * updates.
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
	/// Maps the class to the view; each row returned by a DataContext query becomes one instance.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.PruebasPermitidas_View")]
	public class PruebasPermitidas_View
	{
		
		/// <summary>
		/// BigInt NOT NULL surfaces as a non-nullable long; a NULL coming from the view would fail
		/// when the row is filled in.
		/// </summary>
		private long _id_examen_persona;
		
		private int _id_persona;
		
		private int _id_prueba;
		
		private int _id_cuestionario;
		
		private string _nombre;
		
		private string _descripcion;
		
		/// <summary>
		/// Despite its entity-like name, this is a VarChar(100) string column and not an
		/// association; no related object is loaded through it.
		/// </summary>
		private string _Persona;
		
		/// <summary>
		/// Nullable ordering value; rows with null have no position, and callers must decide where
		/// those rows sort.
		/// </summary>
		private System.Nullable<int> _orden;
		
		private string _ruta;
		
		/// <summary>
		/// Bit columns that allow NULL become bool?, which has three states; check for null
		/// separately from false instead of reading .Value.
		/// </summary>
		private System.Nullable<bool> _completada;
		
		private System.Nullable<bool> _activa;
		
		private System.Nullable<int> _veces_contestado;
		
		/// <summary>
		/// Decimal(38,5) allows more digits than System.Decimal holds (about 28 to 29 significant
		/// digits), so a value outside that range would fail when the row is filled in; ordinary
		/// values with five decimal places round-trip exactly.
		/// </summary>
		private System.Nullable<decimal> _tiempo;
		
		/// <summary>
		/// A non-nullable int, like the four id columns at the top of the class.
		/// </summary>
		private int _id_persona_proceso;
		
		private string _abreviatura;

		public PruebasPermitidas_View()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_examen_persona", DbType="BigInt NOT NULL")]
		public long id_examen_persona
		{
			get
			{
				return this._id_examen_persona;
			}
			set
			{
				if ((this._id_examen_persona != value))
				{
					this._id_examen_persona = value;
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
					this._id_persona = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_prueba", DbType="Int NOT NULL")]
		public int id_prueba
		{
			get
			{
				return this._id_prueba;
			}
			set
			{
				if ((this._id_prueba != value))
				{
					this._id_prueba = value;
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
					this._nombre = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descripcion", DbType="VarChar(500)")]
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
					this._descripcion = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Persona", DbType="VarChar(100)")]
		public string Persona
		{
			get
			{
				return this._Persona;
			}
			set
			{
				if ((this._Persona != value))
				{
					this._Persona = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orden", DbType="Int")]
		public System.Nullable<int> orden
		{
			get
			{
				return this._orden;
			}
			set
			{
				if ((this._orden != value))
				{
					this._orden = value;
				}
			}
		}

		/// <summary>
		/// VarChar(8000) text; like every string column here, it may be null because none of them
		/// declares CanBeNull=false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ruta", DbType="VarChar(8000)")]
		public string ruta
		{
			get
			{
				return this._ruta;
			}
			set
			{
				if ((this._ruta != value))
				{
					this._ruta = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_completada", DbType="Bit")]
		public System.Nullable<bool> completada
		{
			get
			{
				return this._completada;
			}
			set
			{
				if ((this._completada != value))
				{
					this._completada = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_activa", DbType="Bit")]
		public System.Nullable<bool> activa
		{
			get
			{
				return this._activa;
			}
			set
			{
				if ((this._activa != value))
				{
					this._activa = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_veces_contestado", DbType="Int")]
		public System.Nullable<int> veces_contestado
		{
			get
			{
				return this._veces_contestado;
			}
			set
			{
				if ((this._veces_contestado != value))
				{
					this._veces_contestado = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tiempo", DbType="Decimal(38,5)")]
		public System.Nullable<decimal> tiempo
		{
			get
			{
				return this._tiempo;
			}
			set
			{
				if ((this._tiempo != value))
				{
					this._tiempo = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona_proceso", DbType="Int NOT NULL")]
		public int id_persona_proceso
		{
			get
			{
				return this._id_persona_proceso;
			}
			set
			{
				if ((this._id_persona_proceso != value))
				{
					this._id_persona_proceso = value;
				}
			}
		}

		/// <summary>
		/// A short VarChar(10) column; the setter does not enforce that length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_abreviatura", DbType="VarChar(10)")]
		public string abreviatura
		{
			get
			{
				return this._abreviatura;
			}
			set
			{
				if ((this._abreviatura != value))
				{
					this._abreviatura = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
