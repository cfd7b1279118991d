/*
 * Maps a company's mail settings for LINQ to SQL. There is one row per company, because id_empresa
 * alone is the key. The owning company is exposed through an association.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DORBETRA.Elrerio.Model
{
	/// <summary>
	/// Maps the ElrerioUser.Configuracion_Correo table: mail server settings of a company.
	/// </summary>
	[Table(Name="ElrerioUser.Configuracion_Correo")]
	public class Configuracion_Correo
	{
		/// <summary>
		/// Backing store for Empresa. The EntityRef holds the related company and is the field that
		/// the Association's Storage names.
		/// </summary>
		private EntityRef<Empresa> _Empresa;

		[Column(DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_empresa { get; set; }

		[Column(DbType="Int")]
		public int? puerto { get; set; }

		[Column(DbType="VarChar(200)")]
		public string host { get; set; }

		[Column(DbType="VarChar(200)")]
		public string usuario { get; set; }

		[Column(DbType="VarChar(200)")]
		public string password { get; set; }

		[Column(DbType="Bit")]
		public bool? ssl { get; set; }

		[Column(DbType="VarChar(200)")]
		public string sender { get; set; }

		[Column(DbType="VarChar(500)")]
		public string ubicacion { get; set; }

		[Column(DbType="VarChar(500)")]
		public string ubicacion_int { get; set; }

		/// <summary>
		/// ThisKey and OtherKey both join on id_empresa. Reading Empresa returns the entity held in
		/// the EntityRef, which LINQ to SQL loads from the context when it is first read.
		/// </summary>
		[Association(Name="Empresa_Configuracion_Correo", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
		public Empresa Empresa
		{
			get { return this._Empresa.Entity; }
			set { this._Empresa.Entity = value; }
		}
	}
}
