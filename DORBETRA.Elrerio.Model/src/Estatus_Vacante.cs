/*
 * A vacancy status lookup row with an assigned key. The two sets gather the vacancies and the
 * history rows that hold this id_estatus.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DORBETRA.Elrerio.Model
{
	/// <summary>
	/// Maps the ElrerioUser.Estatus_Vacante table: status of a vacancy.
	/// </summary>
	[Table(Name="ElrerioUser.Estatus_Vacante")]
	public class Estatus_Vacante
	{
		/// <summary>
		/// Both sets are created empty at construction. When deferred loading is on, an object that
		/// comes from a query fills them from the database on first access.
		/// </summary>
		private EntitySet<Vacante> _Vacante = new EntitySet<Vacante>();

		private EntitySet<Historia_Vacante> _Historia_Vacante = new EntitySet<Historia_Vacante>();

		[Column(DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_estatus { get; set; }

		[Column(DbType="VarChar(50)")]
		public string estatus { get; set; }

		[Association(Name="Estatus_Vacante_Vacante", Storage="_Vacante", ThisKey="id_estatus", OtherKey="id_estatus")]
		public EntitySet<Vacante> Vacante
		{
			get { return this._Vacante; }
			set { this._Vacante.Assign(value); }
		}

		[Association(Name="Estatus_Vacante_Historia_Vacante", Storage="_Historia_Vacante", ThisKey="id_estatus", OtherKey="id_estatus")]
		public EntitySet<Historia_Vacante> Historia_Vacante
		{
			get { return this._Historia_Vacante; }
			set { this._Historia_Vacante.Assign(value); }
		}
	}
}
