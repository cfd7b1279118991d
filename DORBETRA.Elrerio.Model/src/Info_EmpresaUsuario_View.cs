/*
 * Maps each row of the ElrerioUser.Info_EmpresaUsuario_View database view to an object that LINQ
 * to SQL can return from queries. The Table attribute binds the class to the view. Each Column
 * attribute binds one property to a column and names the private field that LINQ to SQL writes
 * directly when it loads a row, so the setters do not run during loading. No column is marked
 * IsPrimaryKey, so a DataContext can query these objects but cannot insert, update or delete them
 * through this class.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Info_EmpresaUsuario_View")]
	public class Info_EmpresaUsuario_View
	{
		
		/// <summary>
		/// These fields are the Storage targets named in the Column attributes below, and the
		/// mapping finds them by name. Renaming a field without updating its attribute breaks the
		/// mapping.
		/// </summary>
		private int _id_empresa;
		
		private string _nombre;
		
		private System.Nullable<int> _id_ciudad;
		
		private string _descripcion;
		
		private string _direccion;
		
		private System.Data.Linq.Binary _URL_Logo;
		
		private int _id_usuario;
		
		/// <summary>
		/// The four TimeSpan? fields hold SQL Time values. Null means the view returned no value
		/// for that column.
		/// </summary>
		private System.Nullable<System.TimeSpan> _horario_entrada;
		
		private System.Nullable<System.TimeSpan> _horario_salida;
		
		private System.Nullable<System.TimeSpan> _horario_i_salida;
		
		private System.Nullable<System.TimeSpan> _horario_i_entrada;
		
		private System.Nullable<int> _dia_ini_sem;
		
		private System.Nullable<int> _dia_fin_sem;

    /// <summary>
    /// LINQ to SQL creates each object through this public parameterless constructor and then
    /// writes the column values into the storage fields.
    /// </summary>
    public Info_EmpresaUsuario_View()
    {
    }
		
		/// <summary>
		/// id_empresa and id_usuario are plain int because their columns are NOT NULL. If the view
		/// ever yields null for either one, materialization throws instead of giving 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_empresa", DbType="Int NOT NULL")]
		public int id_empresa
		{
			get
			{
				return this._id_empresa;
			}
			set
			{
				// The setter writes only when the value differs, and nothing else happens because
				// the class raises no change notifications.
				if ((this._id_empresa != value))
				{
					this._id_empresa = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_ciudad", DbType="Int")]
		public System.Nullable<int> id_ciudad
		{
			get
			{
				return this._id_ciudad;
			}
			set
			{
				if ((this._id_ciudad != value))
				{
					this._id_ciudad = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descripcion", DbType="VarChar(400)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_direccion", DbType="VarChar(400)")]
		public string direccion
		{
			get
			{
				return this._direccion;
			}
			set
			{
				if ((this._direccion != value))
				{
					this._direccion = value;
				}
			}
		}
		
		/// <summary>
		/// URL_Logo holds raw bytes from a VarBinary(MAX) column. UpdateCheck.Never keeps this
		/// column out of optimistic-concurrency comparisons.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_URL_Logo", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary URL_Logo
		{
			get
			{
				return this._URL_Logo;
			}
			set
			{
				// Binary overloads != to compare contents, so assigning an equal byte sequence
				// held in a different object leaves the field untouched.
				if ((this._URL_Logo != value))
				{
					this._URL_Logo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_usuario", DbType="Int NOT NULL")]
		public int id_usuario
		{
			get
			{
				return this._id_usuario;
			}
			set
			{
				if ((this._id_usuario != value))
				{
					this._id_usuario = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_horario_entrada", DbType="Time")]
		public System.Nullable<System.TimeSpan> horario_entrada
		{
			get
			{
				return this._horario_entrada;
			}
			set
			{
				if ((this._horario_entrada != value))
				{
					this._horario_entrada = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_horario_salida", DbType="Time")]
		public System.Nullable<System.TimeSpan> horario_salida
		{
			get
			{
				return this._horario_salida;
			}
			set
			{
				if ((this._horario_salida != value))
				{
					this._horario_salida = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_horario_i_salida", DbType="Time")]
		public System.Nullable<System.TimeSpan> horario_i_salida
		{
			get
			{
				return this._horario_i_salida;
			}
			set
			{
				if ((this._horario_i_salida != value))
				{
					this._horario_i_salida = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_horario_i_entrada", DbType="Time")]
		public System.Nullable<System.TimeSpan> horario_i_entrada
		{
			get
			{
				return this._horario_i_entrada;
			}
			set
			{
				if ((this._horario_i_entrada != value))
				{
					this._horario_i_entrada = value;
				}
			}
		}
		
		/// <summary>
		/// dia_ini_sem and dia_fin_sem pass through as stored. Nothing here checks their range or
		/// that one comes before the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dia_ini_sem", DbType="Int")]
		public System.Nullable<int> dia_ini_sem
		{
			get
			{
				return this._dia_ini_sem;
			}
			set
			{
				if ((this._dia_ini_sem != value))
				{
					this._dia_ini_sem = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dia_fin_sem", DbType="Int")]
		public System.Nullable<int> dia_fin_sem
		{
			get
			{
				return this._dia_fin_sem;
			}
			set
			{
				if ((this._dia_fin_sem != value))
				{
					this._dia_fin_sem = value;
				}
			}
		}
	}
}
