/*
 * LINQ to SQL mapping of a named value stored for a company, with its registration date. The
 * Empresa association matches Id_Empresa to the company's id_empresa through the _Empresa
 * EntityRef.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DORBETRA.Elrerio.Model
{
	/// <summary>
	/// Maps the ElrerioUser.Sesiones table: named value kept for a company session.
	/// </summary>
	[Table(Name="ElrerioUser.Sesiones")]
	public class Sesiones
	{
		private EntityRef<Empresa> _Empresa;

		/// <summary>
		/// The database assigns this identity value on insert, and LINQ to SQL reads it back into
		/// the object after SubmitChanges.
		/// </summary>
		[Column(DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Id_Sesion { get; set; }

		[Column(DbType="Int NOT NULL")]
		public int Id_Empresa { get; set; }

		[Column(DbType="VarChar(100)")]
		public string Sesion { get; set; }

		[Column(DbType="VarChar(MAX)")]
		public string Valor { get; set; }

		[Column(DbType="DateTime NOT NULL")]
		public DateTime Fecha_Registro { get; set; }

		[Association(Name="Empresa_Sesiones", Storage="_Empresa", ThisKey="Id_Empresa", OtherKey="id_empresa", IsForeignKey=true)]
		public Empresa Empresa
		{
			get { return this._Empresa.Entity; }
			set { this._Empresa.Entity = value; }
		}
	}
}
