/*
 * A process status lookup row whose key is set by hand, not generated. It has no associations, so
 * linked rows must be found by querying on id_estatus_proceso.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DORBETRA.Elrerio.Model
{
	/// <summary>
	/// Maps the ElrerioUser.Estatus_Proceso table: status of a person's process.
	/// </summary>
	[Table(Name="ElrerioUser.Estatus_Proceso")]
	public class Estatus_Proceso
	{
		[Column(DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_estatus_proceso { get; set; }

		[Column(DbType="VarChar(50)")]
		public string nombre_estatus { get; set; }

		[Column(DbType="VarChar(10)")]
		public string codigo { get; set; }

		[Column(DbType="Bit NOT NULL")]
		public bool bit_activo { get; set; }

		[Column(DbType="BigInt")]
		public long? id_texto { get; set; }
	}
}
