/*
 * Maps rows of ElrerioUser.Menu_Rol, each pairing an id_rol with an id_menu and an orden value, as
 * three plain integer properties. Unlike the other mapped types, these setters raise no change
 * events. No column is marked as a primary key or tied to an association, so a row carries no
 * identity key and no linked objects.
 */
#pragma warning disable 1591

namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Menu_Rol")]
	public class Menu_Rol
	{
		
		private int _id_rol;
		
		private int _id_menu;
		
		private int _orden;
		
		public Menu_Rol()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_rol", DbType="Int NOT NULL")]
		public int id_rol
		{
			get
			{
				return this._id_rol;
			}
			set
			{
				if ((this._id_rol != value))
				{
					this._id_rol = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_menu", DbType="Int NOT NULL")]
		public int id_menu
		{
			get
			{
				return this._id_menu;
			}
			set
			{
				if ((this._id_menu != value))
				{
					this._id_menu = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orden", DbType="Int NOT NULL")]
		public int orden
		{
			get
			{
				return this._orden;
			}
			set
			{
				if ((this._orden != value))
				{
					this._orden = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
