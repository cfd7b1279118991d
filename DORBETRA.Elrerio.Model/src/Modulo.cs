/*
 * Maps a module row to its pages and company actions through two one-to-many associations keyed on
 * id_modulo.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DORBETRA.Elrerio.Model
{
	/// <summary>
	/// Maps the ElrerioUser.Modulo table: module of the program that pages, company actions and user columns belong to.
	/// </summary>
	[Table(Name="ElrerioUser.Modulo")]
	public class Modulo
	{
		/// <summary>
		/// Both child sets are created with the object, so the getters never return null and the
		/// setters replace their contents through Assign.
		/// </summary>
		private EntitySet<Paginas_Web> _Paginas_Web = new EntitySet<Paginas_Web>();

		private EntitySet<Accion_Empresa> _Accion_Empresa = new EntitySet<Accion_Empresa>();

		/// <summary>
		/// The key is not database-generated, so the caller supplies id_modulo.
		/// </summary>
		[Column(DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_modulo { get; set; }

		[Column(DbType="VarChar(100)")]
		public string descripcion { get; set; }

		[Column(DbType="VarChar(10)")]
		public string codigo { get; set; }

		[Column(DbType="Bit")]
		public bool? bit_venta { get; set; }

		[Association(Name="Modulo_Paginas_Web", Storage="_Paginas_Web", ThisKey="id_modulo", OtherKey="id_modulo")]
		public EntitySet<Paginas_Web> Paginas_Web
		{
			get { return this._Paginas_Web; }
			set { this._Paginas_Web.Assign(value); }
		}

		[Association(Name="Modulo_Accion_Empresa", Storage="_Accion_Empresa", ThisKey="id_modulo", OtherKey="id_modulo")]
		public EntitySet<Accion_Empresa> Accion_Empresa
		{
			get { return this._Accion_Empresa; }
			set { this._Accion_Empresa.Assign(value); }
		}
	}
}
