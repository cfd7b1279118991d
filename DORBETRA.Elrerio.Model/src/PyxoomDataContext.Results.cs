namespace DORBETRA.Elrerio.Model
{
	using System;
	using System.Data.Linq.Mapping;

	/// <summary>
	/// Row of PyxoomUser.GetJsonReportPsiInfo: the parts of one psychometric report, each a JSON
	/// text.
	/// </summary>
	public class GetJsonReportPsiInfoResult
	{
		[Column(DbType="VarChar(MAX)")]
		public string personInfo { get; set; }

		[Column(DbType="VarChar(MAX)")]
		public string frontInfo { get; set; }

		[Column(DbType="VarChar(MAX)")]
		public string interprInfo { get; set; }

		[Column(DbType="VarChar(MAX)")]
		public string indicadoresInfo { get; set; }

		[Column(DbType="VarChar(MAX)")]
		public string graphInfo { get; set; }
	}

	/// <summary>
	/// Row of Pyxoom.Interpretaciones_Kostick_Sel: one interpretation text of a Kostick variable,
	/// tipoint being its section (C.G, A.O or R).
	/// </summary>
	public class Interpretaciones_Kostick_SelResult
	{
		[Column(DbType="VarChar(10)")]
		public string tipoint { get; set; }

		[Column(DbType="VarChar(MAX)")]
		public string texto { get; set; }
	}

	/// <summary>
	/// Row of Pyxoom.Grafica_Kos: the value of one Kostick variable for the profile chart.
	/// </summary>
	public class Grafica_KosResult
	{
		[Column(DbType="VarChar(100)")]
		public string nombre { get; set; }

		[Column(DbType="Int")]
		public Nullable<int> valor { get; set; }

		[Column(DbType="VarChar(200)")]
		public string NombreVariable { get; set; }

		[Column(DbType="VarChar(200)")]
		public string NombreFamilia { get; set; }

		[Column(DbType="Int NOT NULL")]
		public int perfil { get; set; }

		[Column(DbType="Bit NOT NULL")]
		public bool clave { get; set; }
	}

	/// <summary>
	/// Result of Pyxoom.PersonaEncriptadaInsUpd, which stores a person's encrypted names; its
	/// callers read no columns.
	/// </summary>
	public class PersonaEncriptadaInsUpdResult
	{
	}
}
