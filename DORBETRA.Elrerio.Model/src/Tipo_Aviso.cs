/*
 * Maps one row of ElrerioUser.Tipo_Aviso for LINQ to SQL, with a database-assigned key, a required
 * name and a required code of up to three characters. Its Usuario_Tipo_Aviso collection is an
 * EntitySet whose attach and detach callbacks point each child at this object when it is added,
 * and at null when it is removed. Column setters act only on a real change, in the order hook,
 * PropertyChanging, write, PropertyChanged, hook.
 */
#pragma warning disable 1591

namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Tipo_Aviso")]
	public partial class Tipo_Aviso : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_tipo_aviso;
		
		private string _nombre_tipo_aviso;
		
		private string _codigo;
		
		private EntitySet<Usuario_Tipo_Aviso> _Usuario_Tipo_Aviso;
		
		public Tipo_Aviso()
		{
			// The set is built with the two callbacks, so Add and Remove on it reach
			// attach_Usuario_Tipo_Aviso and detach_Usuario_Tipo_Aviso.
			this._Usuario_Tipo_Aviso = new EntitySet<Usuario_Tipo_Aviso>(new Action<Usuario_Tipo_Aviso>(this.attach_Usuario_Tipo_Aviso), new Action<Usuario_Tipo_Aviso>(this.detach_Usuario_Tipo_Aviso));
			OnCreated();
		}
		
		/// <summary>
		/// IDENTITY with AutoSync.OnInsert means the database picks the key and the value is copied
		/// back into this property after the insert, so a new object reads 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_tipo_aviso", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_tipo_aviso
		{
			get
			{
				return this._id_tipo_aviso;
			}
			set
			{
				if ((this._id_tipo_aviso != value))
				{
					this.Onid_tipo_avisoChanging(value);
					this.SendPropertyChanging();
					this._id_tipo_aviso = value;
					this.SendPropertyChanged("id_tipo_aviso");
					this.Onid_tipo_avisoChanged();
				}
			}
		}
		
		/// <summary>
		/// The setter itself accepts null; only the mapping marks this column as required.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre_tipo_aviso", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string nombre_tipo_aviso
		{
			get
			{
				return this._nombre_tipo_aviso;
			}
			set
			{
				if ((this._nombre_tipo_aviso != value))
				{
					this.Onnombre_tipo_avisoChanging(value);
					this.SendPropertyChanging();
					this._nombre_tipo_aviso = value;
					this.SendPropertyChanged("nombre_tipo_aviso");
					this.Onnombre_tipo_avisoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codigo", DbType="VarChar(3) NOT NULL", CanBeNull=false)]
		public string codigo
		{
			get
			{
				return this._codigo;
			}
			set
			{
				if ((this._codigo != value))
				{
					this.OncodigoChanging(value);
					this.SendPropertyChanging();
					this._codigo = value;
					this.SendPropertyChanged("codigo");
					this.OncodigoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Tipo_Aviso_Usuario_Tipo_Aviso", Storage="_Usuario_Tipo_Aviso", ThisKey="id_tipo_aviso", OtherKey="id_tipo_aviso")]
		public EntitySet<Usuario_Tipo_Aviso> Usuario_Tipo_Aviso
		{
			get
			{
				return this._Usuario_Tipo_Aviso;
			}
			set
			{
				// Assign replaces the set's contents with the given items instead of swapping in a
				// new set object, so the callbacks wired in the constructor stay in place.
				this._Usuario_Tipo_Aviso.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		partial void OnCreated();
		
		partial void Onid_tipo_avisoChanging(int value);
		
		partial void Onid_tipo_avisoChanged();
		
		partial void Onnombre_tipo_avisoChanging(string value);
		
		partial void Onnombre_tipo_avisoChanged();
		
		partial void OncodigoChanging(string value);
		
		partial void OncodigoChanged();
		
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
		
		private void attach_Usuario_Tipo_Aviso(Usuario_Tipo_Aviso entity)
		{
			// Raises this parent's PropertyChanging before the child is pointed back at it.
			this.SendPropertyChanging();
			entity.Tipo_Aviso = this;
		}
		
		private void detach_Usuario_Tipo_Aviso(Usuario_Tipo_Aviso entity)
		{
			this.SendPropertyChanging();
			entity.Tipo_Aviso = null;
		}
	}
}
#pragma warning restore 1591
