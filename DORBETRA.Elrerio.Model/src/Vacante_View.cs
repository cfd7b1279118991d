/*
 * Maps each row of the ElrerioUser.Vacante_View view onto a Vacante_View object for LINQ to SQL
 * queries. Each row carries ids and names of related records, a NOT NULL activation date and an
 * optional target date, candidate and plaza counts, day counts, two Float percentages, and status
 * fields with three bit flags. Values are written into the private fields through each
 * ColumnAttribute's Storage name, and the public properties return them. The setters replace the
 * in-memory value only when it differs and notify no one.
 */
namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Vacante_View")]
	public partial class Vacante_View
	{
		/// <summary>
		/// Read-only row of the ElrerioUser.Vacante_View view, mapped by LINQ to SQL. No member is
		/// marked IsPrimaryKey, so the DataContext will not insert, update or delete this type. Its
		/// identity cache also does not merge rows, so two rows with the same id_vacante become two
		/// separate objects.
		/// </summary>
		private int _id_empresa;
		/// <summary>
		/// Of the id fields, only _id_empresa, _id_vacante and _id_estatus are non-nullable ints;
		/// every other id is int? and can be null after a query.
		/// </summary>
		private int _id_vacante;
		private System.Nullable<int> _id_requisicion;
		private System.Nullable<int> _id_puesto;
		/// <summary>
		/// Each nullable id here sits beside a name string from its own column; the class does not
		/// check that a null id comes with a null name, or the reverse.
		/// </summary>
		private string _nombre_puesto;
		private string _descripcion_vacante;
		private System.Nullable<int> _id_responsable;
		private string _nombre_responsable_general;
		private System.Nullable<int> _id_jefe_vacante;
		private string _nombre_jefe_vacante;
		/// <summary>
		/// _fecha_activacion is non-nullable, while _fecha_meta is DateTime? because its column
		/// allows NULL; in ReclutadorView, fecha_meta is instead a NOT NULL DateTime.
		/// </summary>
		private System.DateTime _fecha_activacion;
		private System.Nullable<System.DateTime> _fecha_meta;
		private System.Nullable<int> _id_nivel_organizacional;
		private string _nombre_nivel_organizacional;
		private System.Nullable<int> _id_elemento;
		private string _nombre_elemento_ua;
		/// <summary>
		/// The four candidate counts, the three plaza fields and the day counts are separate int?
		/// columns; total_candidatos and total_plazas are read as the view returns them, not summed
		/// here.
		/// </summary>
		private System.Nullable<int> _candidatos_en_diagnostico;
		private System.Nullable<int> _candidatos_contratados;
		private System.Nullable<int> _candidatos_descartados;
		private System.Nullable<int> _candidatos_en_bolsa;
		private System.Nullable<int> _total_candidatos;
		private System.Nullable<int> _plazas_activas;
		private System.Nullable<int> _plazas_cubiertas;
		private System.Nullable<int> _total_plazas;
		private System.Nullable<int> _dias_transcurridos;
		private System.Nullable<int> _dias_vencidos;
		private System.Nullable<int> _total_dias;
		private System.Nullable<double> _porcentaje_avance;
		private System.Nullable<double> _porcentaje_excedente;
		/// <summary>
		/// _fast_tracking, _bit_evento and _bit_publico come from NOT NULL Bit columns mapped to
		/// bool, so they read false until a row is loaded.
		/// </summary>
		private bool _fast_tracking;
		private int _id_estatus;
		/// <summary>
		/// _codigo is a nullable VarChar(3), while _estatus is NOT NULL; both arrive from the view
		/// together with _id_estatus, and this class does not relate them.
		/// </summary>
		private string _codigo;
		private string _estatus;
		private bool _bit_evento;
		private bool _bit_publico;
		/// <summary>
		/// LINQ to SQL calls this parameterless constructor once per row before it fills the
		/// fields; it assigns nothing itself.
		/// </summary>
		public Vacante_View()
		{
		}
		/// <summary>
		/// Storage names the field that LINQ to SQL fills when it materializes a row, so loading
		/// data never runs this setter.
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
				if ((this._id_empresa != value))
				{
				    this._id_empresa = value;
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
				    this._id_vacante = value;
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
				// The lifted != on int? treats null and null as equal, so no write happens; 3
				// against null differs, so 3 is stored.
				if ((_id_requisicion != value))
				{
				    this._id_requisicion = value;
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
				if ((_id_puesto != value))
				{
				    this._id_puesto = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre_puesto", DbType="VarChar(100)")]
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descripcion_vacante", DbType="VarChar(200)")]
		public string descripcion_vacante
		{
			get
			{
				return this._descripcion_vacante;
			}
			set
			{
				if ((this._descripcion_vacante != value))
				{
				    this._descripcion_vacante = value;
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
				if ((_id_responsable != value))
				{
				    this._id_responsable = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre_responsable_general", DbType="VarChar(200)")]
		public string nombre_responsable_general
		{
			get
			{
				return this._nombre_responsable_general;
			}
			set
			{
				if ((this._nombre_responsable_general != value))
				{
				    this._nombre_responsable_general = value;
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
				if ((_id_jefe_vacante != value))
				{
				    this._id_jefe_vacante = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre_jefe_vacante", DbType="VarChar(200)")]
		public string nombre_jefe_vacante
		{
			get
			{
				return this._nombre_jefe_vacante;
			}
			set
			{
				if ((this._nombre_jefe_vacante != value))
				{
				    this._nombre_jefe_vacante = value;
				}
			}
		}
		/// <summary>
		/// DateTime != compares ticks and ignores Kind, so a Utc and a Local value with the same
		/// ticks skip the write.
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
				    this._fecha_activacion = value;
				}
			}
		}
		/// <summary>
		/// Unlike fecha_activacion, this property is DateTime?, so code reading it must check
		/// HasValue or use GetValueOrDefault before doing date arithmetic.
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
				if ((_fecha_meta != value))
				{
				    this._fecha_meta = value;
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
				if ((_id_nivel_organizacional != value))
				{
				    this._id_nivel_organizacional = value;
				}
			}
		}
		/// <summary>
		/// The setter does not enforce the VarChar(50) limit; a longer name is kept in memory as
		/// given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre_nivel_organizacional", DbType="VarChar(50)")]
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_elemento", DbType="Int")]
		public System.Nullable<int> id_elemento
		{
			get
			{
				return this._id_elemento;
			}
			set
			{
				if ((_id_elemento != value))
				{
				    this._id_elemento = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre_elemento_ua", DbType="VarChar(50)")]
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_candidatos_en_diagnostico", DbType="Int")]
		public System.Nullable<int> candidatos_en_diagnostico
		{
			get
			{
				return this._candidatos_en_diagnostico;
			}
			set
			{
				if ((this._candidatos_en_diagnostico != value))
				{
				    this._candidatos_en_diagnostico = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_candidatos_contratados", DbType="Int")]
		public System.Nullable<int> candidatos_contratados
		{
			get
			{
				return this._candidatos_contratados;
			}
			set
			{
				if ((this._candidatos_contratados != value))
				{
				    this._candidatos_contratados = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_candidatos_descartados", DbType="Int")]
		public System.Nullable<int> candidatos_descartados
		{
			get
			{
				return this._candidatos_descartados;
			}
			set
			{
				if ((this._candidatos_descartados != value))
				{
				    this._candidatos_descartados = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_candidatos_en_bolsa", DbType="Int")]
		public System.Nullable<int> candidatos_en_bolsa
		{
			get
			{
				return this._candidatos_en_bolsa;
			}
			set
			{
				if ((this._candidatos_en_bolsa != value))
				{
				    this._candidatos_en_bolsa = value;
				}
			}
		}
		/// <summary>
		/// total_candidatos comes from its own column and is not recomputed from the four candidate
		/// counts above.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total_candidatos", DbType="Int")]
		public System.Nullable<int> total_candidatos
		{
			get
			{
				return this._total_candidatos;
			}
			set
			{
				if ((this._total_candidatos != value))
				{
				    this._total_candidatos = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_plazas_activas", DbType="Int")]
		public System.Nullable<int> plazas_activas
		{
			get
			{
				return this._plazas_activas;
			}
			set
			{
				if ((this._plazas_activas != value))
				{
				    this._plazas_activas = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_plazas_cubiertas", DbType="Int")]
		public System.Nullable<int> plazas_cubiertas
		{
			get
			{
				return this._plazas_cubiertas;
			}
			set
			{
				if ((this._plazas_cubiertas != value))
				{
				    this._plazas_cubiertas = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total_plazas", DbType="Int")]
		public System.Nullable<int> total_plazas
		{
			get
			{
				return this._total_plazas;
			}
			set
			{
				if ((this._total_plazas != value))
				{
				    this._total_plazas = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dias_transcurridos", DbType="Int")]
		public System.Nullable<int> dias_transcurridos
		{
			get
			{
				return this._dias_transcurridos;
			}
			set
			{
				if ((this._dias_transcurridos != value))
				{
				    this._dias_transcurridos = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dias_vencidos", DbType="Int")]
		public System.Nullable<int> dias_vencidos
		{
			get
			{
				return this._dias_vencidos;
			}
			set
			{
				if ((this._dias_vencidos != value))
				{
				    this._dias_vencidos = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total_dias", DbType="Int")]
		public System.Nullable<int> total_dias
		{
			get
			{
				return this._total_dias;
			}
			set
			{
				if ((this._total_dias != value))
				{
				    this._total_dias = value;
				}
			}
		}
		/// <summary>
		/// The setter's != uses exact double equality, so 0.1 + 0.2 and 0.3 count as different and
		/// the write happens.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_porcentaje_avance", DbType="Float")]
		public System.Nullable<double> porcentaje_avance
		{
			get
			{
				return this._porcentaje_avance;
			}
			set
			{
				if ((_porcentaje_avance != value))
				{
				    this._porcentaje_avance = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_porcentaje_excedente", DbType="Float")]
		public System.Nullable<double> porcentaje_excedente
		{
			get
			{
				return this._porcentaje_excedente;
			}
			set
			{
				if ((_porcentaje_excedente != value))
				{
				    this._porcentaje_excedente = value;
				}
			}
		}
		/// <summary>
		/// fast_tracking is bool, not bool?, because its Bit column is NOT NULL; a row therefore
		/// always supplies true or false.
		/// </summary>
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
				    this._fast_tracking = value;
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
				    this._id_estatus = value;
				}
			}
		}
		/// <summary>
		/// The setter does not check the VarChar(3) limit, so a four-character code is kept in
		/// memory as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codigo", DbType="VarChar(3)")]
		public string codigo
		{
			get
			{
				return this._codigo;
			}
			set
			{
				if ((this._codigo != value))
				{
				    this._codigo = value;
				}
			}
		}
		/// <summary>
		/// CanBeNull=false marks estatus as never NULL from the database, but the setter still
		/// accepts null when code assigns it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_estatus", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string estatus
		{
			get
			{
				return this._estatus;
			}
			set
			{
				if ((this._estatus != value))
				{
				    this._estatus = value;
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
				    this._bit_evento = value;
				}
			}
		}
		/// <summary>
		/// bit_publico is read from a NOT NULL Bit column, so every loaded row gives it true or
		/// false and never null.
		/// </summary>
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
				    this._bit_publico = value;
				}
			}
		}
	}
}
