/*
 * Records an interview within a person's process, keyed by the pair of process and interview,
 * together with the date it was registered. Both parents are foreign-key references.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DORBETRA.Elrerio.Model
{
	/// <summary>
	/// Maps the ElrerioUser.Persona_Proceso_Entrevista table: interview held within a person's process.
	/// </summary>
	[Table(Name="ElrerioUser.Persona_Proceso_Entrevista")]
	public class Persona_Proceso_Entrevista
	{
		private EntityRef<Entrevista> _Entrevista;

		private EntityRef<Persona_Proceso> _Persona_Proceso;

		/// <summary>
		/// The composite key of id_persona_proceso and id_entrevista means a process can hold a
		/// given interview only once.
		/// </summary>
		[Column(DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_persona_proceso { get; set; }

		[Column(DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_entrevista { get; set; }

		/// <summary>
		/// This column is NOT NULL, so it must be set before insert, because the default
		/// DateTime.MinValue falls outside the range of SQL Server's DateTime type.
		/// </summary>
		[Column(DbType="DateTime NOT NULL")]
		public DateTime fecha_registro { get; set; }

		[Association(Name="Entrevista_Persona_Proceso_Entrevista", Storage="_Entrevista", ThisKey="id_entrevista", OtherKey="id_entrevista", IsForeignKey=true)]
		public Entrevista Entrevista
		{
			get { return this._Entrevista.Entity; }
			set { this._Entrevista.Entity = value; }
		}

		[Association(Name="Persona_Proceso_Persona_Proceso_Entrevista", Storage="_Persona_Proceso", ThisKey="id_persona_proceso", OtherKey="id_persona_proceso", IsForeignKey=true)]
		public Persona_Proceso Persona_Proceso
		{
			get { return this._Persona_Proceso.Entity; }
			set { this._Persona_Proceso.Entity = value; }
		}
	}
}
