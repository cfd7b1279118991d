/*
 * A requisition status lookup row whose key is assigned, not generated. Requisicion_Flujo lists
 * the flow rows whose id_estatus matches this id_estatus.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DORBETRA.Elrerio.Model
{
	/// <summary>
	/// Maps the ElrerioUser.Estatus_Requisicion table: status of a requisition.
	/// </summary>
	[Table(Name="ElrerioUser.Estatus_Requisicion")]
	public class Estatus_Requisicion
	{
		private EntitySet<Requisicion_Flujo> _Requisicion_Flujo = new EntitySet<Requisicion_Flujo>();

		[Column(DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_estatus { get; set; }

		[Column(DbType="VarChar(50)")]
		public string estatus { get; set; }

		[Column(DbType="VarChar(10)")]
		public string codigo { get; set; }

		/// <summary>
		/// Setting the property replaces the set's contents through Assign; the set object itself
		/// stays the same.
		/// </summary>
		[Association(Name="Estatus_Requisicion_Requisicion_Flujo", Storage="_Requisicion_Flujo", ThisKey="id_estatus", OtherKey="id_estatus")]
		public EntitySet<Requisicion_Flujo> Requisicion_Flujo
		{
			get { return this._Requisicion_Flujo; }
			set { this._Requisicion_Flujo.Assign(value); }
		}
	}
}
