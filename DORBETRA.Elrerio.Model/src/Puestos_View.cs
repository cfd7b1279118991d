/*
 * Maps rows of the ElrerioUser.Puestos_View view for LINQ to SQL: a job position with its company,
 * code, name, description, creator and last updater, generic and review flags, superior position,
 * organizational level, element, status, profile and a consultancy flag. No column is marked as a
 * primary key, so a DataContext can read these objects but cannot track them for insert, update or
 * delete. The setters only store the value and raise no change events, which leaves these objects
 * as plain containers for query results.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;


namespace DORBETRA.Elrerio.Model
{
	/// <summary>
	/// Nothing here links to the entity classes: the view carries names such as
	/// nombre_puesto_superior and nombre_nivel_organizacional as flat text next to their ids, so
	/// reading them needs no join or loaded reference.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Puestos_View")]
	public class Puestos_View
	{
		
		/// <summary>
		/// Columns declared NOT NULL map to non-nullable int and bool; a NULL returned in one of
		/// them cannot be materialized into these fields.
		/// </summary>
		private int _id_empresa;
		
		private int _id_puesto;
		
		/// <summary>
		/// Nullable fields stand for columns that may be NULL in the view; a position without an
		/// organizational level reads back with id_nivel_organizacional null rather than 0.
		/// </summary>
		private System.Nullable<int> _id_nivel_organizacional;
		
		private string _codigo;
		
		private string _nombre_puesto;
		
		private string _descripcion;
		
		private System.Nullable<int> _id_persona_crea;
		
		private string _nombre_persona_crea;
		
		private System.Nullable<System.DateTime> _fecha_creacion;
		
		private System.Nullable<int> _id_persona_actualiza;
		
		private string _nombre_persona_actualiza;
		
		private System.Nullable<System.DateTime> _fecha_actualizacion;
		
		private System.Nullable<bool> _puesto_generico;
		
		private string _estatus_revision;
		
		private System.Nullable<int> _id_puesto_superior;
		
		private string _nombre_puesto_superior;
		
		private string _nombre_nivel_organizacional;
		
		private System.Nullable<bool> _nivel_organizacional_generico;
		
		private System.Nullable<int> _id_elemento;
		
		private string _nombre_elemento_ua;
		
		private int _id_estatus_puesto;
		
		private int _id_perfil;
		
		private bool _bit_consultoria;
	
		/// <summary>
		/// Empty: unlike the table entities, there are no EntityRef or EntitySet fields to
		/// initialize, and every field starts at its type's default until the query fills it.
		/// </summary>
		public Puestos_View()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id_empresa", DbType = "Int NOT NULL")]
		public int id_empresa
		{
			get
			{
				return this._id_empresa;
			}
			set
			{
				// The inequality guard only skips a redundant write; with no notification to
				// suppress, removing it would not change behavior.
				if ((this._id_empresa != value))
				{
					this._id_empresa = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id_puesto", DbType = "Int NOT NULL")]
		public int id_puesto
		{
			get
			{
				return this._id_puesto;
			}
			set
			{
				if ((this._id_puesto != value))
				{
					this._id_puesto = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id_nivel_organizacional", DbType = "Int")]
		public System.Nullable<int> id_nivel_organizacional
		{
			get
			{
				return this._id_nivel_organizacional;
			}
			set
			{
				// Lifted != on Nullable<int>: null against null counts as equal and skips the
				// write, while null against 5 counts as different.
				if ((this._id_nivel_organizacional != value))
				{
					this._id_nivel_organizacional = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_codigo", DbType = "VarChar(100)")]
		public string codigo
		{
			get
			{
				return this._codigo;
			}
			set
			{
				// String != compares contents, not references, so an equal string from another
				// source is not stored.
				if ((this._codigo != value))
				{
					this._codigo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nombre_puesto", DbType = "VarChar(100)")]
		public string nombre_puesto
		{
			get
			{
				return this._nombre_puesto;
			}
			set
			{
				if ((this._nombre_puesto != value))
				{
					this._nombre_puesto = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_descripcion", DbType = "VarChar(300)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id_persona_crea", DbType = "Int")]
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
					this._id_persona_crea = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nombre_persona_crea", DbType = "VarChar(200)")]
		public string nombre_persona_crea
		{
			get
			{
				return this._nombre_persona_crea;
			}
			set
			{
				if ((this._nombre_persona_crea != value))
				{
					this._nombre_persona_crea = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_fecha_creacion", DbType = "DateTime")]
		public System.Nullable<System.DateTime> fecha_creacion
		{
			get
			{
				return this._fecha_creacion;
			}
			set
			{
				// Creation and update dates are nullable DateTime, so a row whose column is NULL
				// reports null rather than DateTime.MinValue.
				if ((this._fecha_creacion != value))
				{
					this._fecha_creacion = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id_persona_actualiza", DbType = "Int")]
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
					this._id_persona_actualiza = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nombre_persona_actualiza", DbType = "VarChar(200)")]
		public string nombre_persona_actualiza
		{
			get
			{
				return this._nombre_persona_actualiza;
			}
			set
			{
				if ((this._nombre_persona_actualiza != value))
				{
					this._nombre_persona_actualiza = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_fecha_actualizacion", DbType = "DateTime")]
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
					this._fecha_actualizacion = value;
				}
			}
		}
		
		/// <summary>
		/// A three-state flag: null is distinct from false here, so a caller testing it must use ==
		/// true or GetValueOrDefault rather than treat it as a plain bool.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_puesto_generico", DbType = "Bit")]
		public System.Nullable<bool> puesto_generico
		{
			get
			{
				return this._puesto_generico;
			}
			set
			{
				if ((this._puesto_generico != value))
				{
					this._puesto_generico = value;
				}
			}
		}
		
		/// <summary>
		/// Free text up to 20 characters, not an enumeration; no check in this class restricts its
		/// values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_estatus_revision", DbType = "VarChar(20)")]
		public string estatus_revision
		{
			get
			{
				return this._estatus_revision;
			}
			set
			{
				if ((this._estatus_revision != value))
				{
					this._estatus_revision = value;
				}
			}
		}
		
		/// <summary>
		/// The superior position is given both by id and by name; nothing here keeps the two
		/// consistent if one is set by hand.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id_puesto_superior", DbType = "Int")]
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
					this._id_puesto_superior = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nombre_puesto_superior", DbType = "VarChar(100)")]
		public string nombre_puesto_superior
		{
			get
			{
				return this._nombre_puesto_superior;
			}
			set
			{
				if ((this._nombre_puesto_superior != value))
				{
					this._nombre_puesto_superior = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nombre_nivel_organizacional", DbType = "VarChar(50)")]
		public string nombre_nivel_organizacional
		{
			get
			{
				return this._nombre_nivel_organizacional;
			}
			set
			{
				if ((this._nombre_nivel_organizacional != value))
				{
					this._nombre_nivel_organizacional = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nivel_organizacional_generico", DbType = "Bit")]
		public System.Nullable<bool> nivel_organizacional_generico
		{
			get
			{
				return this._nivel_organizacional_generico;
			}
			set
			{
				if ((this._nivel_organizacional_generico != value))
				{
					this._nivel_organizacional_generico = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id_elemento", DbType = "Int")]
		public System.Nullable<int> id_elemento
		{
			get
			{
				return this._id_elemento;
			}
			set
			{
				if ((this._id_elemento != value))
				{
					this._id_elemento = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nombre_elemento_ua", DbType = "VarChar(50)")]
		public string nombre_elemento_ua
		{
			get
			{
				return this._nombre_elemento_ua;
			}
			set
			{
				if ((this._nombre_elemento_ua != value))
				{
					this._nombre_elemento_ua = value;
				}
			}
		}
		
		/// <summary>
		/// NOT NULL, so unlike id_nivel_organizacional this always has a value, 0 when the object
		/// is built by hand and never assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id_estatus_puesto", DbType = "Int NOT NULL")]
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
					this._id_estatus_puesto = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id_perfil", DbType = "Int NOT NULL")]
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
					this._id_perfil = value;
				}
			}
		}
		
		/// <summary>
		/// The only bool that is not nullable; an unassigned object reports false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_bit_consultoria", DbType = "Bit NOT NULL")]
		public bool bit_consultoria
		{
			get
			{
				return this._bit_consultoria;
			}
			set
			{
				if ((this._bit_consultoria != value))
				{
					this._bit_consultoria = value;
				}
			}
		}
	}
}
