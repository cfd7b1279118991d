/*
 * LINQ to SQL mapping of the row that ties a person to a job position through a vacancy, with its
 * registration date. Each of the three key columns is also a foreign key. The matching Association
 * property uses its EntityRef field to load or assign the related Persona, Puesto or Vacante.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DORBETRA.Elrerio.Model
{
	/// <summary>
	/// Maps the ElrerioUser.Persona_Puesto table: job position a person holds through a vacancy.
	/// </summary>
	[Table(Name="ElrerioUser.Persona_Puesto")]
	public class Persona_Puesto
	{
		private EntityRef<Persona> _Persona;

		private EntityRef<Puesto> _Puesto;

		private EntityRef<Vacante> _Vacante;

		/// <summary>
		/// id_persona, id_puesto and id_vacante together form the primary key, so a person can hold
		/// the same position more than once only through different vacancies.
		/// </summary>
		[Column(DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_persona { get; set; }

		[Column(DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_puesto { get; set; }

		[Column(DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_vacante { get; set; }

		[Column(DbType="DateTime NOT NULL")]
		public DateTime fecha_registro { get; set; }

		[Association(Name="Persona_Persona_Puesto", Storage="_Persona", ThisKey="id_persona", OtherKey="id_persona", IsForeignKey=true)]
		public Persona Persona
		{
			get { return this._Persona.Entity; }
			set { this._Persona.Entity = value; }
		}

		[Association(Name="Puesto_Persona_Puesto", Storage="_Puesto", ThisKey="id_puesto", OtherKey="id_puesto", IsForeignKey=true)]
		public Puesto Puesto
		{
			get { return this._Puesto.Entity; }
			set { this._Puesto.Entity = value; }
		}

		[Association(Name="Vacante_Persona_Puesto", Storage="_Vacante", ThisKey="id_vacante", OtherKey="id_vacante", IsForeignKey=true)]
		public Vacante Vacante
		{
			get { return this._Vacante.Entity; }
			set { this._Vacante.Entity = value; }
		}
	}
}
