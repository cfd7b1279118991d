/*
 * Maps ElrerioUser.Columnas_Modulo rows, each pairing a module id with a user-column id, for LINQ
 * to SQL. No column is marked as the primary key, so the DataContext can query these rows but will
 * not insert, update or delete them through this class.
 */
namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Columnas_Modulo")]
	public partial class Columnas_Modulo
	{
		
		private int _id_modulo;
		
		private int _id_columna_usuario;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onid_moduloChanging(int value);
    partial void Onid_moduloChanged();
    partial void Onid_columna_usuarioChanging(int value);
    partial void Onid_columna_usuarioChanged();
    #endregion
		
		public Columnas_Modulo()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_modulo", DbType="Int NOT NULL")]
		public int id_modulo
		{
			get
			{
				return this._id_modulo;
			}
			set
			{
				// The setter only calls the partial hooks. The class implements neither
				// notification interface, so no listener is told of a change.
				if ((this._id_modulo != value))
				{
					this.Onid_moduloChanging(value);
					this._id_modulo = value;
					this.Onid_moduloChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_columna_usuario", DbType="Int NOT NULL")]
		public int id_columna_usuario
		{
			get
			{
				return this._id_columna_usuario;
			}
			set
			{
				if ((this._id_columna_usuario != value))
				{
					this.Onid_columna_usuarioChanging(value);
					this._id_columna_usuario = value;
					this.Onid_columna_usuarioChanged();
				}
			}
		}
	}
}
