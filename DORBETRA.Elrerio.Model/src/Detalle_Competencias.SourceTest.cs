namespace DORBETRA.Elrerio.Model
{
	public partial class Detalle_Competencias
	{
		/// <summary>
		/// The test a calculated competence value comes from (not stored).
		/// </summary>
		public int id_prueba { get; set; }
	}
}
