/*
 * A LINQ to SQL mapping class. The Table and Column attributes bind each property to the column of
 * the same name. The two IsPrimaryKey columns together identify a row, so one competence can have
 * one rule for each first psychometric variable.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DORBETRA.Elrerio.Model
{
	/// <summary>
	/// Maps the ElrerioUser.ConfiguracionCompetencias table: rule that scores a competence from one or two psychometric variables (their values, zones and weight).
	/// </summary>
	[Table(Name="ElrerioUser.ConfiguracionCompetencias")]
	public class ConfiguracionCompetencias
	{
		/// <summary>
		/// First half of the composite key; id_var_psicometrica1 below is the second half.
		/// </summary>
		[Column(DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_var_competencia { get; set; }

		[Column(DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_var_psicometrica1 { get; set; }

		[Column(DbType="Int")]
		public int id_var_psicometrica { get; set; }

		[Column(DbType="Int")]
		public int? id_var_psicometrica2 { get; set; }

		[Column(DbType="Int")]
		public int id_prueba { get; set; }

		[Column(DbType="Int")]
		public int? id_rango_prueba { get; set; }

		/// <summary>
		/// The fields ending in 1 and 2 form parallel pairs: pressure value, zone, and zone minimum
		/// and maximum.
		/// </summary>
		[Column(DbType="Int")]
		public int valorPresion1 { get; set; }

		[Column(DbType="Int")]
		public int valorPresion2 { get; set; }

		[Column(DbType="Int")]
		public int? zonaPresion1 { get; set; }

		[Column(DbType="Int")]
		public int? zonaPresion2 { get; set; }

		[Column(DbType="Int")]
		public int? rango_persona { get; set; }

		[Column(DbType="Int")]
		public int minimoZona1 { get; set; }

		[Column(DbType="Int")]
		public int maximoZona1 { get; set; }

		[Column(DbType="Int")]
		public int minimoZona2 { get; set; }

		[Column(DbType="Int")]
		public int maximoZona2 { get; set; }

		/// <summary>
		/// The rule's weight, stored with two decimals; it is nullable.
		/// </summary>
		[Column(DbType="Decimal(18,2)")]
		public decimal? peso { get; set; }
	}
}
