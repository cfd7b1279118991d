using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DORBETRA.Elrerio.Model
{
	/// <summary>
	/// Maps the ElrerioUser.Contratos_Usuarios table: users hired, available and total for a role under a contract.
	/// </summary>
	[Table(Name="ElrerioUser.Contratos_Usuarios")]
	public class Contratos_Usuarios
	{
		[Column(DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_contrato { get; set; }

		[Column(DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_rol { get; set; }

		[Column(DbType="VarChar(500)")]
		public string usuarios_contratados { get; set; }

		[Column(DbType="VarChar(500)")]
		public string usuarios_disponibles { get; set; }

		[Column(DbType="VarChar(500)")]
		public string usuarios_totales { get; set; }
	}
}
