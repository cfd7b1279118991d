using System.Data.Linq.Mapping;

namespace DORBETRA.Elrerio.Model
{
	/// <summary>
	/// The document settings of a person shared with a user: which reports do not apply to
	/// them, whether documents are mandatory, and the document group they belong to.
	/// </summary>
	public partial class Persona_Usuario
	{
		[Column(DbType="Bit NOT NULL")]
		public bool es_no_aplica_entorno_operacional { get; set; }

		[Column(DbType="Bit NOT NULL")]
		public bool es_no_aplica_entorno_social { get; set; }

		[Column(DbType="Bit NOT NULL")]
		public bool es_no_aplica_competencias { get; set; }

		[Column(DbType="Int NOT NULL")]
		public int es_obligatorio { get; set; }

		[Column(DbType="Int NOT NULL")]
		public int id_tipo_grupo { get; set; }
	}
}
