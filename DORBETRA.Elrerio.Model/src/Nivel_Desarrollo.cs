/*
 * Maps a company-owned development level and links it to its company and optional text. It also
 * exposes one-to-many sets of the course, reading and recommendation assignments, the score rows
 * and the per-process results that refer to it. The EntityRef fields hold single parents, and the
 * EntitySet fields hold child rows matched on id_nivel_desarrollo.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DORBETRA.Elrerio.Model
{
	/// <summary>
	/// Maps the ElrerioUser.Nivel_Desarrollo table: development level that a company defines for its courses, readings and recommendations.
	/// </summary>
	[Table(Name="ElrerioUser.Nivel_Desarrollo")]
	public class Nivel_Desarrollo
	{
		/// <summary>
		/// Holds the owning company and is resolved through id_empresa. Setting the Empresa
		/// property assigns the entity here.
		/// </summary>
		private EntityRef<Empresa> _Empresa;

		/// <summary>
		/// Holds the optional text and is matched on id_texto. When id_texto is null there is no
		/// text to resolve.
		/// </summary>
		private EntityRef<Texto> _Texto;

		/// <summary>
		/// Each child set starts empty at construction, so its getter is never null, and its setter
		/// copies the given rows in through Assign.
		/// </summary>
		private EntitySet<Curso_Nivel_Organizacional> _Curso_Nivel_Organizacional = new EntitySet<Curso_Nivel_Organizacional>();

		private EntitySet<Lectura_Nivel_Organizacional> _Lectura_Nivel_Organizacional = new EntitySet<Lectura_Nivel_Organizacional>();

		private EntitySet<Nivel_Desarrollo_Puntuacion> _Nivel_Desarrollo_Puntuacion = new EntitySet<Nivel_Desarrollo_Puntuacion>();

		private EntitySet<Recomendacion_Desarrollo_Nivel_Organizacional> _Recomendacion_Desarrollo_Nivel_Organizacional = new EntitySet<Recomendacion_Desarrollo_Nivel_Organizacional>();

		private EntitySet<Resultado_Curso_Persona_Proceso> _Resultado_Curso_Persona_Proceso = new EntitySet<Resultado_Curso_Persona_Proceso>();

		private EntitySet<Resultado_Lectura_Persona_Proceso> _Resultado_Lectura_Persona_Proceso = new EntitySet<Resultado_Lectura_Persona_Proceso>();

		private EntitySet<Resultado_Recomendacion_Persona_Proceso> _Resultado_Recomendacion_Persona_Proceso = new EntitySet<Resultado_Recomendacion_Persona_Proceso>();

		/// <summary>
		/// The database generates this identity key on insert, so any value set before
		/// SubmitChanges is not the value that gets stored.
		/// </summary>
		[Column(DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_nivel_desarrollo { get; set; }

		/// <summary>
		/// Because this column is NOT NULL, every level belongs to exactly one company.
		/// </summary>
		[Column(DbType="Int NOT NULL")]
		public int id_empresa { get; set; }

		[Column(DbType="VarChar(100)")]
		public string nombre_nivel_desarrollo { get; set; }

		/// <summary>
		/// This key is a nullable long, matching the BigInt column, so a level can exist without a
		/// text.
		/// </summary>
		[Column(DbType="BigInt")]
		public long? id_texto { get; set; }

		/// <summary>
		/// IsForeignKey marks this side as the child, and id_empresa holds the link.
		/// </summary>
		[Association(Name="Empresa_Nivel_Desarrollo", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
		public Empresa Empresa
		{
			get { return this._Empresa.Entity; }
			set { this._Empresa.Entity = value; }
		}

		/// <summary>
		/// This is the foreign-key side of the text link, keyed by the nullable id_texto.
		/// </summary>
		[Association(Name="Texto_Nivel_Desarrollo", Storage="_Texto", ThisKey="id_texto", OtherKey="id_texto", IsForeignKey=true)]
		public Texto Texto
		{
			get { return this._Texto.Entity; }
			set { this._Texto.Entity = value; }
		}

		[Association(Name="Nivel_Desarrollo_Curso_Nivel_Organizacional", Storage="_Curso_Nivel_Organizacional", ThisKey="id_nivel_desarrollo", OtherKey="id_nivel_desarrollo")]
		public EntitySet<Curso_Nivel_Organizacional> Curso_Nivel_Organizacional
		{
			get { return this._Curso_Nivel_Organizacional; }
			set { this._Curso_Nivel_Organizacional.Assign(value); }
		}

		[Association(Name="Nivel_Desarrollo_Lectura_Nivel_Organizacional", Storage="_Lectura_Nivel_Organizacional", ThisKey="id_nivel_desarrollo", OtherKey="id_nivel_desarrollo")]
		public EntitySet<Lectura_Nivel_Organizacional> Lectura_Nivel_Organizacional
		{
			get { return this._Lectura_Nivel_Organizacional; }
			set { this._Lectura_Nivel_Organizacional.Assign(value); }
		}

		[Association(Name="Nivel_Desarrollo_Nivel_Desarrollo_Puntuacion", Storage="_Nivel_Desarrollo_Puntuacion", ThisKey="id_nivel_desarrollo", OtherKey="id_nivel_desarrollo")]
		public EntitySet<Nivel_Desarrollo_Puntuacion> Nivel_Desarrollo_Puntuacion
		{
			get { return this._Nivel_Desarrollo_Puntuacion; }
			set { this._Nivel_Desarrollo_Puntuacion.Assign(value); }
		}

		[Association(Name="Nivel_Desarrollo_Recomendacion_Desarrollo_Nivel_Organizacional", Storage="_Recomendacion_Desarrollo_Nivel_Organizacional", ThisKey="id_nivel_desarrollo", OtherKey="id_nivel_desarrollo")]
		public EntitySet<Recomendacion_Desarrollo_Nivel_Organizacional> Recomendacion_Desarrollo_Nivel_Organizacional
		{
			get { return this._Recomendacion_Desarrollo_Nivel_Organizacional; }
			set { this._Recomendacion_Desarrollo_Nivel_Organizacional.Assign(value); }
		}

		/// <summary>
		/// This set and the next two hold result rows per person process that point at this level,
		/// alongside the assignment sets above.
		/// </summary>
		[Association(Name="Nivel_Desarrollo_Resultado_Curso_Persona_Proceso", Storage="_Resultado_Curso_Persona_Proceso", ThisKey="id_nivel_desarrollo", OtherKey="id_nivel_desarrollo")]
		public EntitySet<Resultado_Curso_Persona_Proceso> Resultado_Curso_Persona_Proceso
		{
			get { return this._Resultado_Curso_Persona_Proceso; }
			set { this._Resultado_Curso_Persona_Proceso.Assign(value); }
		}

		[Association(Name="Nivel_Desarrollo_Resultado_Lectura_Persona_Proceso", Storage="_Resultado_Lectura_Persona_Proceso", ThisKey="id_nivel_desarrollo", OtherKey="id_nivel_desarrollo")]
		public EntitySet<Resultado_Lectura_Persona_Proceso> Resultado_Lectura_Persona_Proceso
		{
			get { return this._Resultado_Lectura_Persona_Proceso; }
			set { this._Resultado_Lectura_Persona_Proceso.Assign(value); }
		}

		[Association(Name="Nivel_Desarrollo_Resultado_Recomendacion_Persona_Proceso", Storage="_Resultado_Recomendacion_Persona_Proceso", ThisKey="id_nivel_desarrollo", OtherKey="id_nivel_desarrollo")]
		public EntitySet<Resultado_Recomendacion_Persona_Proceso> Resultado_Recomendacion_Persona_Proceso
		{
			get { return this._Resultado_Recomendacion_Persona_Proceso; }
			set { this._Resultado_Recomendacion_Persona_Proceso.Assign(value); }
		}
	}
}
