/*
 * Links a person to a nationality through a two-column key. A person may hold several
 * nationalities, but each pair appears only once.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DORBETRA.Elrerio.Model
{
	/// <summary>
	/// Maps the PyxoomUser.Persona_Nacionalidad table: nationality of a person.
	/// </summary>
	[Table(Name="PyxoomUser.Persona_Nacionalidad")]
	public class Persona_Nacionalidad
	{
		private EntityRef<Persona> _Persona;

		private EntityRef<Nacionalidad> _Nacionalidad;

		/// <summary>
		/// id_persona and id_nacionalidad together form the primary key, and neither is
		/// database-generated.
		/// </summary>
		[Column(DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_persona { get; set; }

		[Column(DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_nacionalidad { get; set; }

		[Association(Name="Persona_Persona_Nacionalidad", Storage="_Persona", ThisKey="id_persona", OtherKey="id_persona", IsForeignKey=true)]
		public Persona Persona
		{
			get { return this._Persona.Entity; }
			set { this._Persona.Entity = value; }
		}

		/// <summary>
		/// The key is matched to Nacionalidad's Id_Nacionalidad member, which is spelled with
		/// different capitals than this side's id_nacionalidad.
		/// </summary>
		[Association(Name="Nacionalidad_Persona_Nacionalidad", Storage="_Nacionalidad", ThisKey="id_nacionalidad", OtherKey="Id_Nacionalidad", IsForeignKey=true)]
		public Nacionalidad Nacionalidad
		{
			get { return this._Nacionalidad.Entity; }
			set { this._Nacionalidad.Entity = value; }
		}
	}
}
