/*
 * Maps one document-type row for LINQ to SQL. The column properties carry the table's values, and
 * the optional id_tipo_documento key links the row to a Tipo_Grupo_Documento. The two sets gather
 * the Documento_Vinculado_Persona and Persona_Usuario_documentos rows that point back at this
 * row's key.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DORBETRA.Elrerio.Model
{
	/// <summary>
	/// Maps the ElrerioUser.Documento_Vinculado table: document type that can be linked to a person.
	/// </summary>
	[Table(Name="ElrerioUser.Documento_Vinculado")]
	public class Documento_Vinculado
	{
		/// <summary>
		/// Holds the group type that id_tipo_documento points at; when id_tipo_documento is null
		/// there is no group to load and the property returns null.
		/// </summary>
		private EntityRef<Tipo_Grupo_Documento> _Tipo_Grupo_Documento;

		private EntitySet<Documento_Vinculado_Persona> _Documento_Vinculado_Persona = new EntitySet<Documento_Vinculado_Persona>();

		private EntitySet<Persona_Usuario_documentos> _Persona_Usuario_documentos = new EntitySet<Persona_Usuario_documentos>();

		/// <summary>
		/// The database fills this on insert, so a new object is saved with it unset and its key is
		/// read back after SubmitChanges.
		/// </summary>
		[Column(DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_documento_vinculado { get; set; }

		[Column(DbType="VarChar(200)")]
		public string nombre_documento { get; set; }

		[Column(DbType="VarChar(50)")]
		public string codigo { get; set; }

		[Column(DbType="Bit NOT NULL")]
		public bool bit_interactive { get; set; }

		[Column(DbType="Int")]
		public int? id_tipo_documento { get; set; }

		[Column(DbType="Int")]
		public int? orden { get; set; }

		[Column(DbType="Bit")]
		public bool? bit_vigencia { get; set; }

		/// <summary>
		/// The template's bytes as a LINQ to SQL Binary; VarBinary(MAX) puts no fixed limit on
		/// their size.
		/// </summary>
		[Column(DbType="VarBinary(MAX)")]
		public Binary plantilla { get; set; }

		[Column(DbType="VarChar(200)")]
		public string nombre_plantilla { get; set; }

		[Column(DbType="Bit")]
		public bool? bit_generico { get; set; }

		[Column(DbType="BigInt")]
		public long? id_texto { get; set; }

		[Column(DbType="Int")]
		public int? id_estatus_documento { get; set; }

		[Association(Name="Tipo_Grupo_Documento_Documento_Vinculado", Storage="_Tipo_Grupo_Documento", ThisKey="id_tipo_documento", OtherKey="id_tipo_grupo", IsForeignKey=true)]
		public Tipo_Grupo_Documento Tipo_Grupo_Documento
		{
			get { return this._Tipo_Grupo_Documento.Entity; }
			set { this._Tipo_Grupo_Documento.Entity = value; }
		}

		[Association(Name="Documento_Vinculado_Documento_Vinculado_Persona", Storage="_Documento_Vinculado_Persona", ThisKey="id_documento_vinculado", OtherKey="id_documento_vinculado")]
		public EntitySet<Documento_Vinculado_Persona> Documento_Vinculado_Persona
		{
			get { return this._Documento_Vinculado_Persona; }
			set { this._Documento_Vinculado_Persona.Assign(value); }
		}

		/// <summary>
		/// The other side is matched on id_documento, not id_documento_vinculado, so this set holds
		/// the rows whose id_documento equals this row's key.
		/// </summary>
		[Association(Name="Documento_Vinculado_Persona_Usuario_documentos", Storage="_Persona_Usuario_documentos", ThisKey="id_documento_vinculado", OtherKey="id_documento")]
		public EntitySet<Persona_Usuario_documentos> Persona_Usuario_documentos
		{
			get { return this._Persona_Usuario_documentos; }
			set { this._Persona_Usuario_documentos.Assign(value); }
		}
	}
}
