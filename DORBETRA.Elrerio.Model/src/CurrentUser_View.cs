/*
 * Maps each row of the ElrerioUser.CurrentUser_View database view onto a CurrentUser_View object
 * for LINQ to SQL queries. A DataContext builds the object through the empty constructor. Every
 * ColumnAttribute names a Storage field, so the DataContext writes column values straight into
 * those private fields and does not call the setters. The public properties then return the
 * fields. Their setters change only the in-memory value and raise no change notification.
 */
namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.CurrentUser_View")]
	public partial class CurrentUser_View
	{
		/// <summary>
		/// Profile of the signed-in user, read from ElrerioUser.CurrentUser_View. It is read-only
		/// to LINQ to SQL because no member is a primary key. Nothing in this mapping limits the
		/// view to a single row.
		/// </summary>
		private int _id_usuario;
		/// <summary>
		/// _nombre, _Snombre, _Apaterno and _Amaterno map to VarChar(100) columns without NOT NULL,
		/// so any of them may be null after a query, and code that joins them into one string must
		/// allow for that.
		/// </summary>
		private string _nombre;
		private string _Snombre;
		private string _Apaterno;
		private string _Amaterno;
		/// <summary>
		/// _login is the only string field in this class mapped with CanBeNull=false, which matches
		/// its NOT NULL column.
		/// </summary>
		private string _login;
		/// <summary>
		/// The non-nullable fields _bit_activo, _id_usuario and _id_persona keep their defaults
		/// (false, 0, 0) until a row is loaded, because the constructor assigns nothing.
		/// </summary>
		private bool _bit_activo;
		private string _PaginaDefault;
		private int _id_persona;
		/// <summary>
		/// Columns declared without NOT NULL map to Nullable types here, so a NULL in the view
		/// arrives as a null value rather than as DateTime.MinValue or 0.
		/// </summary>
		private System.Nullable<System.DateTime> _fecha_nacimiento;
		private string _sexo;
		private System.Nullable<int> _id_escolaridad;
		private string _institucion_educativa;
		private string _ultima_empresa;
		private string _ultimo_puesto;
		private System.Nullable<int> _id_pais;
		private System.Nullable<int> _id_region;
		private System.Nullable<int> _id_ciudad_actual;
		private System.Nullable<int> _id_estado;
		/// <summary>
		/// _fecha_modificacion is mapped to an Int column and typed int?, so it holds an integer or
		/// null, not a DateTime.
		/// </summary>
		private System.Nullable<int> _fecha_modificacion;
		/// <summary>
		/// LINQ to SQL needs a public parameterless constructor to create one object per row; this
		/// one leaves every field at its default.
		/// </summary>
		public CurrentUser_View()
		{
		}
		/// <summary>
		/// Storage makes LINQ to SQL fill _id_usuario directly when it loads a row, so the setter
		/// below runs only when application code assigns the property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_usuario", DbType="Int NOT NULL")]
		public int id_usuario
		{
			get
			{
				return this._id_usuario;
			}
			set
			{
				// Assigning the same int twice, such as 7 and then 7, leaves the field untouched;
				// the setter has no other effect either way.
				if ((this._id_usuario != value))
				{
				    this._id_usuario = value;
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
				// String != compares contents, so a different instance holding the same text, such
				// as "abc" built at run time, skips the write, while null against any non-null
				// string counts as different.
				if ((this._nombre != value))
				{
				    this._nombre = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Snombre", DbType="VarChar(100)")]
		public string Snombre
		{
			get
			{
				return this._Snombre;
			}
			set
			{
				if ((this._Snombre != value))
				{
				    this._Snombre = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Apaterno", DbType="VarChar(100)")]
		public string Apaterno
		{
			get
			{
				return this._Apaterno;
			}
			set
			{
				if ((this._Apaterno != value))
				{
				    this._Apaterno = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amaterno", DbType="VarChar(100)")]
		public string Amaterno
		{
			get
			{
				return this._Amaterno;
			}
			set
			{
				if ((this._Amaterno != value))
				{
				    this._Amaterno = value;
				}
			}
		}
		/// <summary>
		/// CanBeNull=false tells LINQ to SQL that the column never returns NULL; the setter itself
		/// does no checking and still accepts null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_login", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string login
		{
			get
			{
				return this._login;
			}
			set
			{
				if ((this._login != value))
				{
				    this._login = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_activo", DbType="Bit NOT NULL")]
		public bool bit_activo
		{
			get
			{
				return this._bit_activo;
			}
			set
			{
				if ((this._bit_activo != value))
				{
				    this._bit_activo = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaginaDefault", DbType="VarChar(100)")]
		public string PaginaDefault
		{
			get
			{
				return this._PaginaDefault;
			}
			set
			{
				if ((this._PaginaDefault != value))
				{
				    this._PaginaDefault = value;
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_nacimiento", DbType="DateTime")]
		public System.Nullable<System.DateTime> fecha_nacimiento
		{
			get
			{
				return this._fecha_nacimiento;
			}
			set
			{
				// The lifted != on DateTime? treats null and null as equal and null against a date
				// as different, so both clearing and setting a date get past the check.
				if ((_fecha_nacimiento != value))
				{
				    this._fecha_nacimiento = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sexo", DbType="VarChar(5)")]
		public string sexo
		{
			get
			{
				return this._sexo;
			}
			set
			{
				// The setter does not enforce the VarChar(5) length, so a longer string is kept in
				// memory exactly as given.
				if ((this._sexo != value))
				{
				    this._sexo = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_escolaridad", DbType="Int")]
		public System.Nullable<int> id_escolaridad
		{
			get
			{
				return this._id_escolaridad;
			}
			set
			{
				if ((_id_escolaridad != value))
				{
				    this._id_escolaridad = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_institucion_educativa", DbType="VarChar(150)")]
		public string institucion_educativa
		{
			get
			{
				return this._institucion_educativa;
			}
			set
			{
				if ((this._institucion_educativa != value))
				{
				    this._institucion_educativa = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ultima_empresa", DbType="VarChar(150)")]
		public string ultima_empresa
		{
			get
			{
				return this._ultima_empresa;
			}
			set
			{
				if ((this._ultima_empresa != value))
				{
				    this._ultima_empresa = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ultimo_puesto", DbType="VarChar(150)")]
		public string ultimo_puesto
		{
			get
			{
				return this._ultimo_puesto;
			}
			set
			{
				if ((this._ultimo_puesto != value))
				{
				    this._ultimo_puesto = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_pais", DbType="Int")]
		public System.Nullable<int> id_pais
		{
			get
			{
				return this._id_pais;
			}
			set
			{
				if ((_id_pais != value))
				{
				    this._id_pais = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_region", DbType="Int")]
		public System.Nullable<int> id_region
		{
			get
			{
				return this._id_region;
			}
			set
			{
				if ((_id_region != value))
				{
				    this._id_region = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_ciudad_actual", DbType="Int")]
		public System.Nullable<int> id_ciudad_actual
		{
			get
			{
				return this._id_ciudad_actual;
			}
			set
			{
				if ((_id_ciudad_actual != value))
				{
				    this._id_ciudad_actual = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_estado", DbType="Int")]
		public System.Nullable<int> id_estado
		{
			get
			{
				return this._id_estado;
			}
			set
			{
				if ((_id_estado != value))
				{
				    this._id_estado = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_modificacion", DbType="Int")]
		public System.Nullable<int> fecha_modificacion
		{
			get
			{
				return this._fecha_modificacion;
			}
			set
			{
				// As with the other int? setters, null and a number compare unequal, so going from
				// 5 to null stores null.
				if ((_fecha_modificacion != value))
				{
				    this._fecha_modificacion = value;
				}
			}
		}
	}
}
