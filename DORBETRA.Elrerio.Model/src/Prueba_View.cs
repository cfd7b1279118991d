/*
 * Exposes rows of the ElrerioUser.Prueba_View view as LINQ to SQL query results, with one property
 * per column. Each Column attribute names the private field that LINQ to SQL writes when it loads
 * a row, and each setter assigns only when the new value differs. No column is marked
 * IsPrimaryKey, so a DataContext does not persist changes to these objects. The attributes use the
 * short Table and Column names made available by the System.Data.Linq.Mapping using directive.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace DORBETRA.Elrerio.Model
{
	[Table(Name="ElrerioUser.Prueba_View")]
	public class Prueba_View
	{
		
		/// <summary>
		/// The Nullable fields match columns that allow null. Wrapping int, long and bool lets a
		/// missing value be told apart from 0 or false.
		/// </summary>
		private int _id_prueba;
		
		private string _nombre;
		
		private string _nombre_estudio;
		
		private string _abreviatura;
		
		private System.Nullable<int> _orden;
		
		private System.Nullable<int> _tiempo_autoguardado;
		
		private System.Nullable<int> _manejo_tiempo;
		
		private System.Nullable<long> _id_instrucciones_cortas;
		
		private System.Nullable<long> _id_instrucciones_largas;
		
		private System.Nullable<int> _columnas_por_renglon;
		
		private System.Nullable<int> _id_pagina;
		
		private System.Nullable<long> _id_texto_codigo;
		
		private System.Nullable<bool> _desplegar_instrucciones;
		
		private string _descripcion;
		
		private string _instrucciones_largas;
		
		private string _instrucciones_cortas;
		
		private string _texto_codigo;
		
		private System.Nullable<int> _id_idioma;

    /// <summary>
    /// LINQ to SQL needs this parameterless constructor to create each object before it fills the
    /// storage fields.
    /// </summary>
    public Prueba_View()
    {
    }
		
		[Column(Storage="_id_prueba", DbType="Int NOT NULL")]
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
		
		/// <summary>
		/// CanBeNull=false and NOT NULL tell LINQ to SQL that this column never yields null. The
		/// setter itself still accepts null, and it does no length check against VarChar(100).
		/// </summary>
		[Column(Storage="_nombre", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string nombre
		{
			get
			{
				return this._nombre;
			}
			set
			{
				// String != compares by value, so assigning an equal string that is a different
				// instance makes no change.
				if ((this._nombre != value))
				{
					this._nombre = value;
				}
			}
		}
		
		[Column(Storage="_nombre_estudio", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string nombre_estudio
		{
			get
			{
				return this._nombre_estudio;
			}
			set
			{
				if ((this._nombre_estudio != value))
				{
					this._nombre_estudio = value;
				}
			}
		}
		
		[Column(Storage="_abreviatura", DbType="VarChar(10)")]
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
		
		[Column(Storage="_orden", DbType="Int")]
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
		/// tiempo_autoguardado and manejo_tiempo are raw ints. This class neither interprets them
		/// nor checks their range.
		/// </summary>
		[Column(Storage="_tiempo_autoguardado", DbType="Int")]
		public System.Nullable<int> tiempo_autoguardado
		{
			get
			{
				return this._tiempo_autoguardado;
			}
			set
			{
				if ((this._tiempo_autoguardado != value))
				{
					this._tiempo_autoguardado = value;
				}
			}
		}
		
		[Column(Storage="_manejo_tiempo", DbType="Int")]
		public System.Nullable<int> manejo_tiempo
		{
			get
			{
				return this._manejo_tiempo;
			}
			set
			{
				if ((this._manejo_tiempo != value))
				{
					this._manejo_tiempo = value;
				}
			}
		}
		
		/// <summary>
		/// The BigInt id columns map to long?, so values above int's limit of 2,147,483,647 still
		/// load.
		/// </summary>
		[Column(Storage="_id_instrucciones_cortas", DbType="BigInt")]
		public System.Nullable<long> id_instrucciones_cortas
		{
			get
			{
				return this._id_instrucciones_cortas;
			}
			set
			{
				if ((this._id_instrucciones_cortas != value))
				{
					this._id_instrucciones_cortas = value;
				}
			}
		}
		
		[Column(Storage="_id_instrucciones_largas", DbType="BigInt")]
		public System.Nullable<long> id_instrucciones_largas
		{
			get
			{
				return this._id_instrucciones_largas;
			}
			set
			{
				if ((this._id_instrucciones_largas != value))
				{
					this._id_instrucciones_largas = value;
				}
			}
		}
		
		[Column(Storage="_columnas_por_renglon", DbType="Int")]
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
		
		[Column(Storage="_id_pagina", DbType="Int")]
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
		
		[Column(Storage="_id_texto_codigo", DbType="BigInt")]
		public System.Nullable<long> id_texto_codigo
		{
			get
			{
				return this._id_texto_codigo;
			}
			set
			{
				if ((this._id_texto_codigo != value))
				{
					this._id_texto_codigo = value;
				}
			}
		}
		
		/// <summary>
		/// The Bit column maps to bool?, so a row may carry true, false or null, and null stays
		/// distinct from false.
		/// </summary>
		[Column(Storage="_desplegar_instrucciones", DbType="Bit")]
		public System.Nullable<bool> desplegar_instrucciones
		{
			get
			{
				return this._desplegar_instrucciones;
			}
			set
			{
				// Lifted != on bool? treats null and null as equal but null and false as
				// different. For example, changing null to false does assign the field.
				if ((this._desplegar_instrucciones != value))
				{
					this._desplegar_instrucciones = value;
				}
			}
		}
		
		[Column(Storage="_descripcion", DbType="VarChar(100)")]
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
		
		/// <summary>
		/// The three VarChar(MAX) text columns have no declared length cap, unlike descripcion's
		/// VarChar(100).
		/// </summary>
		[Column(Storage="_instrucciones_largas", DbType="VarChar(MAX)")]
		public string instrucciones_largas
		{
			get
			{
				return this._instrucciones_largas;
			}
			set
			{
				if ((this._instrucciones_largas != value))
				{
					this._instrucciones_largas = value;
				}
			}
		}
		
		[Column(Storage="_instrucciones_cortas", DbType="VarChar(MAX)")]
		public string instrucciones_cortas
		{
			get
			{
				return this._instrucciones_cortas;
			}
			set
			{
				if ((this._instrucciones_cortas != value))
				{
					this._instrucciones_cortas = value;
				}
			}
		}
		
		[Column(Storage="_texto_codigo", DbType="VarChar(MAX)")]
		public string texto_codigo
		{
			get
			{
				return this._texto_codigo;
			}
			set
			{
				if ((this._texto_codigo != value))
				{
					this._texto_codigo = value;
				}
			}
		}
		
		/// <summary>
		/// id_idioma is nullable, so rows with no value for it load as null rather than 0. Nothing
		/// in this class filters on it.
		/// </summary>
		[Column(Storage="_id_idioma", DbType="Int")]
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
