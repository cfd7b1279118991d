/*
 * LINQ to SQL mapping of the row that links a person's process to one of that person's exams. The
 * row also holds when the link was registered and whether the exam was retaken. The two EntityRef
 * fields hold the related objects, which the Association properties load or assign by matching
 * this row's key columns to the keys of Examen_persona and Persona_Proceso.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DORBETRA.Elrerio.Model
{
	/// <summary>
	/// Maps the ElrerioUser.Persona_Proceso_Examen table: test taken within a person's process.
	/// </summary>
	[Table(Name="ElrerioUser.Persona_Proceso_Examen")]
	public class Persona_Proceso_Examen
	{
		private EntityRef<Examen_persona> _Examen_persona;

		private EntityRef<Persona_Proceso> _Persona_Proceso;

		/// <summary>
		/// This column and id_examen_persona together form a composite primary key, so an exam can
		/// be linked to a given process only once.
		/// </summary>
		[Column(DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_persona_proceso { get; set; }

		[Column(DbType="BigInt NOT NULL", IsPrimaryKey=true)]
		public long id_examen_persona { get; set; }

		[Column(DbType="DateTime NOT NULL")]
		public DateTime fecha_registro { get; set; }

		[Column(DbType="Bit NOT NULL")]
		public bool bit_retomado { get; set; }

		[Association(Name="Examen_persona_Persona_Proceso_Examen", Storage="_Examen_persona", ThisKey="id_examen_persona", OtherKey="id_examen_persona", IsForeignKey=true)]
		public Examen_persona Examen_persona
		{
			get { return this._Examen_persona.Entity; }
			set { this._Examen_persona.Entity = value; }
		}

		[Association(Name="Persona_Proceso_Persona_Proceso_Examen", Storage="_Persona_Proceso", ThisKey="id_persona_proceso", OtherKey="id_persona_proceso", IsForeignKey=true)]
		public Persona_Proceso Persona_Proceso
		{
			get { return this._Persona_Proceso.Entity; }
			set { this._Persona_Proceso.Entity = value; }
		}
	}
}
