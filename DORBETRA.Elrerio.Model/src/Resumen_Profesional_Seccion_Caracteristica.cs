using System.Data.Linq.Mapping;

namespace DORBETRA.Elrerio.Model
{
	public partial class Resumen_Profesional_Seccion_Caracteristica
	{
		/// <summary>
		/// Display order of the characteristic within its section.
		/// </summary>
		[Column(DbType="Int")]
		public int? orden { get; set; }
	}
}
