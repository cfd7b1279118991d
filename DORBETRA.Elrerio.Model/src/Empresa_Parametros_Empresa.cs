/*
 * Stores one company's value for one parameter. The pair id_empresa and id_parametro is the
 * composite key, so each company holds at most one row per parameter. The three references load
 * the company, the parameter definition and an optional text through those keys.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DORBETRA.Elrerio.Model
{
	/// <summary>
	/// Maps the ElrerioUser.Empresa_Parametros_Empresa table: value of one company parameter for a company.
	/// </summary>
	[Table(Name="ElrerioUser.Empresa_Parametros_Empresa")]
	public class Empresa_Parametros_Empresa
	{
		private EntityRef<Empresa> _Empresa;

		private EntityRef<Parametros_Empresa> _Parametros_Empresa;

		private EntityRef<Texto> _Texto;

		/// <summary>
		/// The caller sets both key columns; the database generates neither.
		/// </summary>
		[Column(DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_empresa { get; set; }

		[Column(DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_parametro { get; set; }

		/// <summary>
		/// Stored as VarChar(MAX), so the value is text with no fixed length limit.
		/// </summary>
		[Column(DbType="VarChar(MAX)")]
		public string valor { get; set; }

		[Column(DbType="DateTime NOT NULL")]
		public DateTime fecha_registro { get; set; }

		[Column(DbType="BigInt")]
		public long? id_texto { get; set; }

		[Association(Name="Empresa_Empresa_Parametros_Empresa", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
		public Empresa Empresa
		{
			get { return this._Empresa.Entity; }
			set { this._Empresa.Entity = value; }
		}

		[Association(Name="Parametros_Empresa_Empresa_Parametros_Empresa", Storage="_Parametros_Empresa", ThisKey="id_parametro", OtherKey="id_parametro", IsForeignKey=true)]
		public Parametros_Empresa Parametros_Empresa
		{
			get { return this._Parametros_Empresa.Entity; }
			set { this._Parametros_Empresa.Entity = value; }
		}

		/// <summary>
		/// id_texto may be null, and then Texto is null.
		/// </summary>
		[Association(Name="Texto_Empresa_Parametros_Empresa", Storage="_Texto", ThisKey="id_texto", OtherKey="id_texto", IsForeignKey=true)]
		public Texto Texto
		{
			get { return this._Texto.Entity; }
			set { this._Texto.Entity = value; }
		}
	}
}
