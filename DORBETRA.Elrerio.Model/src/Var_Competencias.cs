using System.Data.Linq.Mapping;

namespace DORBETRA.Elrerio.Model
{
	public partial class Var_Competencias
	{
		/// <summary>
		/// How the competence is calculated from Cleaver: 1 one variable against one, 2 two
		/// against two, 3 two against one (Cleaver_Tipo_Calculo).
		/// </summary>
		[Column(DbType="Int")]
		public int? id_tipo_calculo_cleaver { get; set; }
	}
}
