/*
 * Maps each row of the ElrerioUser.Seccion_Cuestionario_View view to an object that LINQ to SQL
 * fills when a query runs. Each Column attribute ties a property to one view column and names the
 * private field that receives the value, so loading bypasses the setters. The setters assign only
 * when the value differs and raise no notifications. No column is marked IsPrimaryKey, so a
 * DataContext can read these objects but cannot write them back.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Seccion_Cuestionario_View")]
	public class Seccion_Cuestionario_View
	{
		
		private int _id_seccion_cuestionario;
		
		private int _id_cuestionario;
		
		private System.Nullable<int> _id_pagina;
		
		private System.Nullable<long> _nombre_texto_id;
		
		private System.Nullable<long> _instrucciones_cortas_texto_id;
		
		private System.Nullable<long> _instrucciones_largas_texto_id;
		
		/// <summary>
		/// _tiempo_minutos is decimal? to match Decimal(18,5), which allows up to 13 digits before
		/// the point and 5 after. For example, 1.5 minutes is stored as 1.50000.
		/// </summary>
		private System.Nullable<decimal> _tiempo_minutos;
		
		private System.Nullable<int> _columnas_por_renglon;
		
		private int _posicionamiento;
		
		private System.Nullable<bool> _desplegar_instrucciones;
		
		private System.Nullable<long> _instrucciones_captura_texto_id;
		
		private string _seccion_descripcion;
		
		private string _instrucciones_largas_texto;
		
		private string _instrucciones_cortas_texto;

		/// <summary>
		/// Field order does not affect the mapping, which finds each field through the Storage name
		/// in its attribute.
		/// </summary>
		private System.Nullable<int> _id_idioma;
		
		private string _instrucciones_captura_texto;

    /// <summary>
    /// LINQ to SQL requires this parameterless constructor to create each object before filling its
    /// fields.
    /// </summary>
    public Seccion_Cuestionario_View()
    {
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_seccion_cuestionario", DbType="Int NOT NULL")]
		public int id_seccion_cuestionario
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
		/// id_seccion_cuestionario and id_cuestionario are NOT NULL and map to plain int. A null
		/// from the view for either one would make loading throw.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_pagina", DbType="Int")]
		public System.Nullable<int> id_pagina
		{
			get
			{
				return this._id_pagina;
			}
			set
			{
				if ((this._id_pagina != value))
				{
					this._id_pagina = value;
				}
			}
		}
		
		/// <summary>
		/// The *_texto_id properties are long? because their columns are BigInt. Each may be null
		/// when the view has no id for that row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre_texto_id", DbType="BigInt")]
		public System.Nullable<long> nombre_texto_id
		{
			get
			{
				return this._nombre_texto_id;
			}
			set
			{
				if ((this._nombre_texto_id != value))
				{
					this._nombre_texto_id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_instrucciones_cortas_texto_id", DbType="BigInt")]
		public System.Nullable<long> instrucciones_cortas_texto_id
		{
			get
			{
				return this._instrucciones_cortas_texto_id;
			}
			set
			{
				if ((this._instrucciones_cortas_texto_id != value))
				{
					this._instrucciones_cortas_texto_id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_instrucciones_largas_texto_id", DbType="BigInt")]
		public System.Nullable<long> instrucciones_largas_texto_id
		{
			get
			{
				return this._instrucciones_largas_texto_id;
			}
			set
			{
				if ((this._instrucciones_largas_texto_id != value))
				{
					this._instrucciones_largas_texto_id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tiempo_minutos", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> tiempo_minutos
		{
			get
			{
				return this._tiempo_minutos;
			}
			set
			{
				// Lifted != on decimal? compares numeric values, so 1.5m and 1.50000m count as
				// equal. Assigning one over the other therefore leaves the field unchanged.
				if ((this._tiempo_minutos != value))
				{
					this._tiempo_minutos = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_columnas_por_renglon", DbType="Int")]
		public System.Nullable<int> columnas_por_renglon
		{
			get
			{
				return this._columnas_por_renglon;
			}
			set
			{
				if ((this._columnas_por_renglon != value))
				{
					this._columnas_por_renglon = value;
				}
			}
		}
		
		/// <summary>
		/// posicionamiento is Int NOT NULL, so every row carries a value and it maps to plain int
		/// instead of int?.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_posicionamiento", DbType="Int NOT NULL")]
		public int posicionamiento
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_desplegar_instrucciones", DbType="Bit")]
		public System.Nullable<bool> desplegar_instrucciones
		{
			get
			{
				return this._desplegar_instrucciones;
			}
			set
			{
				if ((this._desplegar_instrucciones != value))
				{
					this._desplegar_instrucciones = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_instrucciones_captura_texto_id", DbType="BigInt")]
		public System.Nullable<long> instrucciones_captura_texto_id
		{
			get
			{
				return this._instrucciones_captura_texto_id;
			}
			set
			{
				if ((this._instrucciones_captura_texto_id != value))
				{
					this._instrucciones_captura_texto_id = value;
				}
			}
		}
		
		/// <summary>
		/// seccion_descripcion is NVarChar(4000) and holds Unicode text up to 4000 characters. The
		/// instruction texts below are VarChar(MAX) with no declared cap.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seccion_descripcion", DbType="NVarChar(4000)")]
		public string seccion_descripcion
		{
			get
			{
				return this._seccion_descripcion;
			}
			set
			{
				if ((this._seccion_descripcion != value))
				{
					this._seccion_descripcion = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_instrucciones_largas_texto", DbType="VarChar(MAX)")]
		public string instrucciones_largas_texto
		{
			get
			{
				return this._instrucciones_largas_texto;
			}
			set
			{
				if ((this._instrucciones_largas_texto != value))
				{
					this._instrucciones_largas_texto = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_instrucciones_cortas_texto", DbType="VarChar(MAX)")]
		public string instrucciones_cortas_texto
		{
			get
			{
				return this._instrucciones_cortas_texto;
			}
			set
			{
				if ((this._instrucciones_cortas_texto != value))
				{
					this._instrucciones_cortas_texto = value;
				}
			}
		}

        /// <summary>
        /// id_idioma is nullable, so rows without a value load as null rather than 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id_idioma", DbType = "Int")]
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
		
		/// <summary>
		/// Like the other VarChar(MAX) text properties, instrucciones_captura_texto has no length
		/// cap and no setter validation. A null column value loads as a null string.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_instrucciones_captura_texto", DbType="VarChar(MAX)")]
		public string instrucciones_captura_texto
		{
			get
			{
				return this._instrucciones_captura_texto;
			}
			set
			{
				if ((this._instrucciones_captura_texto != value))
				{
					this._instrucciones_captura_texto = value;
				}
			}
		}
	}
}
