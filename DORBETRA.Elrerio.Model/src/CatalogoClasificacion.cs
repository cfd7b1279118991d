using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DORBETRA.Elrerio.Model
{
	/// <summary>
	/// Maps the ElrerioUser.CatalogoClasificacion table: classification catalog entry.
	/// </summary>
	[Table(Name="ElrerioUser.CatalogoClasificacion")]
	public class CatalogoClasificacion
	{
		[Column(DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_clasificacion { get; set; }

		[Column(DbType="VarChar(100)")]
		public string nombre { get; set; }
	}
}
