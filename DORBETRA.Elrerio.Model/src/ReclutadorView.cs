/*
 * Maps each row of the ElrerioUser.ReclutadorView view onto a ReclutadorView object for LINQ to
 * SQL reads. Rows reach the private fields through the Storage names in the ColumnAttribute lines,
 * bypassing the property setters, and the properties then return those fields. The three ids and
 * the two dates come from NOT NULL columns and are plain int and DateTime. The plaza counts, day
 * counts and two Float percentages come from nullable columns and are int? or double?.
 */
namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.ReclutadorView")]
	public partial class ReclutadorView
	{
		/// <summary>
		/// One recruiter's assignment to a vacancy, read from ElrerioUser.ReclutadorView. As with
		/// Vacante_View, no member is a primary key. Rows are therefore read-only to LINQ to SQL,
		/// and equal id_vacante and id_reclutador pairs are never merged into one object.
		/// </summary>
		private int _id_vacante;
		/// <summary>
		/// _id_reclutador and _id_persona are separate NOT NULL columns; nothing in this class ties
		/// one value to the other.
		/// </summary>
		private int _id_reclutador;
		private int _id_persona;
		private string _nombre_reclutador;
		/// <summary>
		/// Both dates are NOT NULL DateTime columns and so are plain DateTime; before a row is
		/// loaded they hold DateTime.MinValue.
		/// </summary>
		private System.DateTime _fecha_inicio;
		private System.DateTime _fecha_meta;
		/// <summary>
		/// A NULL in any of the int? or double? fields below reaches callers as null, not 0, and
		/// lifted arithmetic passes it on: plazas_activas null plus plazas_cubiertas 3 gives null.
		/// </summary>
		private System.Nullable<int> _plazas_activas;
		private System.Nullable<int> _plazas_cubiertas;
		private System.Nullable<int> _total_plazas;
		private System.Nullable<int> _dias_transcurridos;
		private System.Nullable<int> _dias_vencidos;
		private System.Nullable<int> _total_dias;
		/// <summary>
		/// SQL Float maps to double, and the value is passed through from the view without
		/// rounding.
		/// </summary>
		private System.Nullable<double> _porcentaje_avance;
		private System.Nullable<double> _porcentaje_excedente;
		/// <summary>
		/// LINQ to SQL needs this parameterless constructor to create one object for each row; it
		/// sets no field.
		/// </summary>
		public ReclutadorView()
		{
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_reclutador", DbType="Int NOT NULL")]
		public int id_reclutador
		{
			get
			{
				return this._id_reclutador;
			}
			set
			{
				if ((this._id_reclutador != value))
				{
				    this._id_reclutador = value;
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre_reclutador", DbType="VarChar(200)")]
		public string nombre_reclutador
		{
			get
			{
				return this._nombre_reclutador;
			}
			set
			{
				if ((this._nombre_reclutador != value))
				{
				    this._nombre_reclutador = value;
				}
			}
		}
		/// <summary>
		/// DateTime != compares ticks only, so two values with equal ticks but a different Kind
		/// count as equal and the write is skipped.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_inicio", DbType="DateTime NOT NULL")]
		public System.DateTime fecha_inicio
		{
			get
			{
				return this._fecha_inicio;
			}
			set
			{
				if ((this._fecha_inicio != value))
				{
				    this._fecha_inicio = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_meta", DbType="DateTime NOT NULL")]
		public System.DateTime fecha_meta
		{
			get
			{
				return this._fecha_meta;
			}
			set
			{
				if ((this._fecha_meta != value))
				{
				    this._fecha_meta = value;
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
				// The lifted comparison skips the write when null is set over null, and stores the
				// value when 4 is set over null.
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
		/// For double?, NaN != NaN is true, so assigning NaN always writes, while an equal finite
		/// value skips the write.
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
		/// <summary>
		/// porcentaje_excedente is read from its own Float column; this class does not derive it
		/// from porcentaje_avance.
		/// </summary>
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
	}
}
