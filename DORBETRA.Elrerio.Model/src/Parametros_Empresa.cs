/*
 * Maps ElrerioUser.Parametros_Empresa rows, each an identity key and a required name, and keeps
 * the Empresa_Parametros_Empresa child rows that share its id_parametro linked back to it. Column
 * setters run the partial hooks and raise the change events only when the value differs. The child
 * collection's attach and detach callbacks set or clear each child's Parametros_Empresa reference.
 */
namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Parametros_Empresa")]
	public partial class Parametros_Empresa : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One args instance with an empty property name is shared by every PropertyChanging raise.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_parametro;
		
		private string _nombre_parametro;
		
		private EntitySet<Empresa_Parametros_Empresa> _Empresa_Parametros_Empresa;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void Onid_parametroChanging(int value);
		partial void Onid_parametroChanged();
		partial void Onnombre_parametroChanging(string value);
		partial void Onnombre_parametroChanged();
		#endregion

		public Parametros_Empresa()
		{
			this._Empresa_Parametros_Empresa = new EntitySet<Empresa_Parametros_Empresa>(new Action<Empresa_Parametros_Empresa>(this.attach_Empresa_Parametros_Empresa), new Action<Empresa_Parametros_Empresa>(this.detach_Empresa_Parametros_Empresa));
			OnCreated();
		}
		
		/// <summary>
		/// Identity key assigned by the database and read back into the field after an insert. It
		/// is 0 on a new object until it is saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_parametro", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_parametro
		{
			get
			{
				return this._id_parametro;
			}
			set
			{
				if ((this._id_parametro != value))
				{
					this.Onid_parametroChanging(value);
					this.SendPropertyChanging();
					this._id_parametro = value;
					this.SendPropertyChanged("id_parametro");
					this.Onid_parametroChanged();
				}
			}
		}
		
		/// <summary>
		/// The mapping makes this a required VarChar(50) column, but the setter checks neither null
		/// nor length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre_parametro", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string nombre_parametro
		{
			get
			{
				return this._nombre_parametro;
			}
			set
			{
				if ((this._nombre_parametro != value))
				{
					this.Onnombre_parametroChanging(value);
					this.SendPropertyChanging();
					this._nombre_parametro = value;
					this.SendPropertyChanged("nombre_parametro");
					this.Onnombre_parametroChanged();
				}
			}
		}
		
		/// <summary>
		/// Assign swaps the contents of the existing set, so the callbacks set up in the
		/// constructor keep working.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Parametros_Empresa_Empresa_Parametros_Empresa", Storage="_Empresa_Parametros_Empresa", ThisKey="id_parametro", OtherKey="id_parametro")]
		public EntitySet<Empresa_Parametros_Empresa> Empresa_Parametros_Empresa
		{
			get
			{
				return this._Empresa_Parametros_Empresa;
			}
			set
			{
				this._Empresa_Parametros_Empresa.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a child joins the set. It raises PropertyChanging, then points the child's
		/// Parametros_Empresa at this object. The detach callback below does the reverse by setting
		/// that reference to null.
		/// </summary>
		private void attach_Empresa_Parametros_Empresa(Empresa_Parametros_Empresa entity)
		{
			this.SendPropertyChanging();
			entity.Parametros_Empresa = this;
		}
		
		private void detach_Empresa_Parametros_Empresa(Empresa_Parametros_Empresa entity)
		{
			this.SendPropertyChanging();
			entity.Parametros_Empresa = null;
		}
	}

}
#pragma warning restore 1591
