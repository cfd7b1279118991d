/*
 * Maps one row of the ElrerioUser.Interpretaciones_CP table to a plain object for LINQ to SQL.
 * Each row holds a one-letter classification, two optional decimal bounds, and the ids of a text
 * and a baremo. Unlike the other entities here, it raises no change events, and its setters only
 * store a value when it differs from the current one.
 */
namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq.Mapping;
	using System.Data.Linq;
	using System;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Interpretaciones_CP")]
	public class Interpretaciones_CP
	{
		
		private int _id_interpretacion;
		
		private char _clasificacion;
		
		private System.Nullable<decimal> _rango_inferior;
		
		private System.Nullable<decimal> _rango_superior;
		
		private int _id_texto;
		
		private int _id_baremo;
		
    #region Constructors
		
		public Interpretaciones_CP()
		{
		}
    #endregion		
		
		/// <summary>
		/// The database assigns this identity key, and AutoSync.OnInsert copies the generated value
		/// back into the object after an insert, so any value set beforehand is replaced.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_interpretacion", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_interpretacion
		{
			get
			{
				return this._id_interpretacion;
			}
			set
			{
				if ((this._id_interpretacion != value))
				{
					this._id_interpretacion = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_clasificacion", DbType="Char(1) NOT NULL")]
		public char clasificacion
		{
			get
			{
				return this._clasificacion;
			}
			set
			{
				if ((this._clasificacion != value))
				{
					this._clasificacion = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(8,4) keeps four digits after the point and four before it, so the largest bound
		/// that can be stored is 9999.9999. The lifted != treats two nulls as equal, so assigning
		/// null over null is skipped.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango_inferior", DbType="Decimal(8,4)")]
		public System.Nullable<decimal> rango_inferior
		{
			get
			{
				return this._rango_inferior;
			}
			set
			{
				if ((this._rango_inferior != value))
				{
					this._rango_inferior = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango_superior", DbType="Decimal(8,4)")]
		public System.Nullable<decimal> rango_superior
		{
			get
			{
				return this._rango_superior;
			}
			set
			{
				if ((this._rango_superior != value))
				{
					this._rango_superior = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto", DbType="Int NOT NULL")]
		public int id_texto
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_baremo", DbType="Int NOT NULL")]
		public int id_baremo
		{
			get
			{
				return this._id_baremo;
			}
			set
			{
				if ((this._id_baremo != value))
				{
					this._id_baremo = value;
				}
			}
		}
	}
}
